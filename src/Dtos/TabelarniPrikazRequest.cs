/*
 * Flat row shape for a tabular view, with a request that has no filter fields. Each
 * TabelarniPrikaz repeats most OsnovnoSredstvo columns, but Vrsta, Grupa, Lokacija and Osoba are
 * text where the table holds a Vrsta value and ids. It adds the Grupa's Stopa and decimal value
 * columns that the table lacks. The response starts with an empty Results list and carries a
 * ResponseStatus for errors.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/tabelarniprikaz")]
    public class TabelarniPrikazRequest : IReturn<TabelarniPrikazResponse>
    {
    }

    public class TabelarniPrikaz
    {
        /// <summary>
        /// Vrsta is text here, while OsnovnoSredstvo holds it as a Vrsta value.
        /// </summary>
        public virtual string Vrsta { get; set; }
        public virtual string InventarniBroj { get; set; }
        public virtual string Naziv { get; set; }
        public virtual string Konto { get; set; }
        public virtual DateTime DatumAktiviranja { get; set; }
        public virtual DateTime DatumNabavke { get; set; }
        public virtual string DokumentNabavke { get; set; }
        public virtual string BrojUlaznogDok { get; set; }
        public virtual string Dobavljac { get; set; }
        public virtual string SerijskiBroj { get; set; }
        public virtual string GodinaProizvodnje { get; set; }
        public virtual decimal Kolicina { get; set; }
        public virtual DateTime? DatumLikvidacije { get; set; }
        public virtual TipLikvidacije? TipLikvidacije { get; set; }
        public virtual string Kupac { get; set; }
        public virtual string DokumentProdaje { get; set; }
        public virtual decimal? ProdajnaCena { get; set; }
        /// <summary>
        /// Grupa is text here, while OsnovnoSredstvo holds a GrupaId. Stopa has the same decimal
        /// type as the Grupa column.
        /// </summary>
        public virtual string Grupa { get; set; }
        public virtual decimal Stopa { get; set; }
        /// <summary>
        /// Lokacija and Osoba are text here, while OsnovnoSredstvo holds TrenutnaLokacijaId and
        /// OsobaId.
        /// </summary>
        public virtual string Lokacija { get; set; }
        public virtual string Osoba { get; set; }
        public virtual decimal NabavnaVrednost { get; set; }
        /// <summary>
        /// PrenesenaIspravka has no column of that name in OsnovnoSredstvo, and, being a decimal,
        /// it reads 0 unless set.
        /// </summary>
        public virtual decimal PrenesenaIspravka { get; set; }
        /// <summary>
        /// Unet and Modifikovan are non-nullable here but nullable in BaseTable, so an unset value
        /// reads as DateTime.MinValue.
        /// </summary>
        public virtual DateTime Unet { get; set; }
        public virtual DateTime Modifikovan { get; set; }
        public virtual string Modifikovao { get; set; }
        /// <summary>
        /// Apart from DosadasnjaIspravka, these value columns have no column of the same name in
        /// OsnovnoSredstvo. They are decimals and read 0 unless set.
        /// </summary>
        public virtual decimal UvecanjeVrednosti { get; set; }
        public virtual decimal UvecanaNabavnaVrednost { get; set; }
        public virtual decimal Amortizacija { get; set; }
        public virtual decimal DosadasnjaIspravka { get; set; }
        public virtual decimal PreostalaVrednost { get; set; }
    }

    public class TabelarniPrikazResponse
    {
        /// <summary>
        /// Results starts empty, so a report with no rows is an empty list rather than null.
        /// </summary>
        public TabelarniPrikazResponse()
        {
            Results = new List<TabelarniPrikaz>();
        }

        public virtual List<TabelarniPrikaz> Results { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
