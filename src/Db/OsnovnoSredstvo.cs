/*
 * Table row for an OsnovnoSredstvo. It holds purchase documents and dates, plus ids for an Osoba,
 * a Grupa and the current Lokacija. It also holds liquidation and sale data. InventarniBroj and
 * Naziv are required. DatumLikvidacije, TipLikvidacije and ProdajnaCena are nullable, so a row can
 * have no liquidation data.
 */
using System;
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class OsnovnoSredstvo : BaseTable
    {
        public virtual int Id { get; set; }
        public virtual string DokumentNabavke { get; set; }
        public virtual string Dobavljac { get; set; }
        public virtual int OsobaId { get; set; }
        public virtual int GrupaId { get; set; }

        [Required]
        public virtual string InventarniBroj { get; set; }
        public virtual string SerijskiBroj { get; set; }
        /// <summary>
        /// GodinaProizvodnje is stored as text, not a number, so its format isn't constrained.
        /// </summary>
        public virtual string GodinaProizvodnje { get; set; }

        [Required]
        public virtual string Naziv { get; set; }
        public virtual decimal Kolicina { get; set; }
        public virtual DateTime DatumNabavke { get; set; }
        public virtual DateTime DatumAktiviranja { get; set; }
        public virtual DateTime? DatumLikvidacije { get; set; }
        public virtual string BrojUlaznogDok { get; set; }
        public virtual decimal NabavnaVrednost { get; set; }
        public virtual decimal DosadasnjaIspravka { get; set; }
        /// <summary>
        /// Only one location id is held here; PromenaLokacije rows carry NovaLokacijaId values for
        /// the same OsnovnoSredstvoId.
        /// </summary>
        public virtual int TrenutnaLokacijaId { get; set; }
        public virtual string Kupac { get; set; }
        public virtual TipLikvidacije? TipLikvidacije { get; set; }
        public virtual string DokumentProdaje { get; set; }
        public virtual decimal? ProdajnaCena { get; set; }
        public virtual Vrsta Vrsta { get; set; }
        public virtual string Konto { get; set; }

        /// <summary>
        /// [Ignore] keeps this value and the next two out of the table. They are never read from or
        /// written to it, and they stay 0 unless set in code.
        /// </summary>
        [Ignore]
        public virtual decimal SadasnjaVrednost { get; set; }
        [Ignore]
        public virtual decimal IzmenjenaNabavnaVrednost { get; set; }
        [Ignore]
        public virtual decimal UkupnaIspravka { get; set; }
    }
}
