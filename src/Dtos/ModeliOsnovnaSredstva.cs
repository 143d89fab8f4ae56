/*
 * Defines the contracts for OsnovnoSredstvo records: bulk import with a timing value, an AutoQuery
 * listing, Napomene attached to one record, a batch save of many records, and a single-record
 * request. OsnovnaSredstvaResponse returns the record together with its PromenaLokacije and
 * PromenaOsobe entries, Napomene, Slika entries and KarticaAmortizacije rows, so one call fills a
 * whole detail view.
 */
using System;
using System.Collections.Generic;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/osnovnasredstva/import")]
    public class ImportOsnovnaSredstva : ImportOsnovnaSredstvaResponse, IReturn<ImportOsnovnaSredstvaResponse>
    {
    }

    public class ImportOsnovnaSredstvaResponse
    {   
        public virtual int Importovano { get; set; }
        /// <summary>
        /// Vreme is a long that the other import responses lack; they report only Importovano.
        /// </summary>
        public virtual long Vreme { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/osnovnaSredstva/query")]
    public class OsnovnaSredstvaQuery : QueryDb<OsnovnoSredstvo>
    {
    }

    /// <summary>
    /// The route placeholder is OsnovnoSredstvoId, not Id, so the path selects the parent record
    /// and the Id required by IRequestWithId travels outside the path.
    /// </summary>
    [Route("/osnovnaSredstva/{OsnovnoSredstvoId}/napomena")]
    public class NapomeneOsnovnogSredstvaRequest : IReturn<NapomeneOsnovnogSredstvaResponse>, IRequestWithId
    {
        public virtual int Id { get; set; }
        public virtual DateTime Datum { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual string Napomena { get; set; }
    }

    public class NapomeneOsnovnogSredstvaResponse
    {   
        public virtual NapomeneOsnovnogSredstva Response { get; set; }
    }

    [Route("/osnovnasredstva/multi")]
    public class MultiOsnovnaSredstvaRequest : IReturnVoid
	{
        public MultiOsnovnaSredstvaRequest()
        {
            OsnovnaSredstva = new List<OsnovnaSredstvaRequest>();
        }

        public virtual List<OsnovnaSredstvaRequest> OsnovnaSredstva { get; set; }
	}

    [Route("/osnovnasredstva/{id}")]
    public class OsnovnaSredstvaRequest : IReturn<OsnovnaSredstvaResponse>, IRequestWithId
    {
        public virtual int Id { get; set; }
        public virtual string DokumentNabavke { get; set; }  
        public virtual string Dobavljac { get; set; }  
        /// <summary>
        /// OsobaId and TrenutnaLokacijaId are nullable, so a record may have no Osoba or Lokacija,
        /// while GrupaId is a required int that binds as 0 when omitted.
        /// </summary>
        public virtual int? OsobaId { get; set; }  
        public virtual int GrupaId { get; set; }     
        public virtual string InventarniBroj { get; set; }  
        public virtual string SerijskiBroj { get; set; }  
        public virtual string GodinaProizvodnje { get; set; } 
        public virtual string Naziv { get; set; }   
        public virtual decimal Kolicina { get; set; }  
        public virtual DateTime DatumNabavke { get; set; }  
        public virtual DateTime DatumAktiviranja { get; set; }  
        /// <summary>
        /// DatumLikvidacije, TipLikvidacije, Kupac, DokumentProdaje and ProdajnaCena are all
        /// nullable or strings, so a record can be saved with every one of them unset.
        /// </summary>
        public virtual DateTime? DatumLikvidacije { get; set; } 
        public virtual string BrojUlaznogDok { get; set; }     
        public virtual decimal NabavnaVrednost { get; set; }   
        public virtual decimal DosadasnjaIspravka { get; set; }    
        public virtual int? TrenutnaLokacijaId { get; set; }   
        public virtual string Kupac { get; set; }     
        public virtual TipLikvidacije? TipLikvidacije { get; set; } 
        public virtual string DokumentProdaje { get; set; }  
        public virtual decimal? ProdajnaCena { get; set; }     
        public virtual Vrsta Vrsta { get; set; }
        public virtual string Konto { get; set; }     
        public virtual string Napomena { get; set; }  
    }

    public class OsnovnaSredstvaResponse
    {   
        public OsnovnaSredstvaResponse()
        {
            // Every list starts empty, so a record without any related entries still returns empty
            // lists.
            PromeneLokacije = new List<PromenaLokacije>();
            PromeneOsobe = new List<PromenaOsobe>();
            Napomene = new List<NapomeneOsnovnogSredstva>();
            Slike = new List<Slika>();
            KarticaAmortizacije = new List<KarticaAmortizacije>();
        }

        public virtual OsnovnoSredstvo Response { get; set; }
        public virtual List<PromenaLokacije> PromeneLokacije { get; set; }
        public virtual List<PromenaOsobe> PromeneOsobe { get; set; }
        public virtual List<NapomeneOsnovnogSredstva> Napomene { get; set; }
        public virtual List<Slika> Slike { get; set; }
        public virtual List<KarticaAmortizacije> KarticaAmortizacije { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
