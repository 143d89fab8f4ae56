/*
 * Defines the contracts for Obracun runs: fetching one with its ObracuniStavke lines, searching by
 * Godina, deleting by id, generating lines for an OdMeseca to DoMeseca span, asking for the next
 * Broj and span for a year, and PromenaGodineObracunaRequest. GetObracunResponse pairs the header
 * with its lines, and ObracuniStavke flattens related OsnovnoSredstvo and group fields into each
 * line so a client can show it without further lookups.
 */
using Briraria.Modeli.Db;
using System;
using System.Collections.Generic;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    /// <summary>
    /// GET and DELETE share /obracuni/{id}; the verb selects GetObracunRequest or
    /// ObrisiObracunRequest.
    /// </summary>
    [Route("/obracuni/{id}", HttpMethods.Get)]
    public class GetObracunRequest : IReturn<GetObracunResponse>
    {
        public virtual int Id { get; set; }
    }

    public class GetObracunResponse
    {   
        public GetObracunResponse()
        {
            Stavke = new List<ObracuniStavke>();
        }

        public virtual ResponseStatus ResponseStatus { get; set; }
        public virtual Obracun Obracun { get; set; }
        public virtual List<ObracuniStavke> Stavke { get; set; }
    }

    public class ObracuniStavke
    {   
        public virtual int Id { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; } 
        /// <summary>
        /// OsnovnoSredstvoNaziv, OsnovnoSredstvoInventarniBroj, GrupaNaziv and Konto are plain
        /// strings carried next to OsnovnoSredstvoId, so a line can be displayed without loading
        /// the asset.
        /// </summary>
        public virtual string OsnovnoSredstvoNaziv { get; set; }
        public virtual string OsnovnoSredstvoInventarniBroj { get; set; }
        public virtual int Meseci { get; set; } 
        public virtual Decimal NabavnaVrednost { get; set; }
        public virtual Decimal Ispravka { get; set; }
        public virtual Decimal Stopa { get; set; }
        public virtual Decimal Amortizacija { get; set; }
        public virtual Decimal UvecanjeVrednosti { get; set; }
        public virtual String Napomena  { get; set; }
        public virtual DateTime? Unet { get; set; }
        public virtual DateTime? Modifikovan { get; set; }
        public virtual string Modifikovao { get; set; }
        public virtual string GrupaNaziv { get; set; }
        public virtual string Konto { get; set; }
        public virtual Decimal UkupnaIspravka { get; set; }
        public virtual Decimal SadasnjaVrednost { get; set; }
    }

    [Route("/obracuni/pretraga/{godina}", HttpMethods.Get)]
    public class ObracuniPretragaRequest : IReturn<List<ObracuniPretragaResponse>>
    {
        public virtual int Godina { get; set; }
    }

    public class ObracuniPretragaResponse
    {   
        public virtual int Id { get; set; }
        public virtual string Broj { get; set; } 
        public virtual int OdMeseca { get; set; }  
        public virtual int DoMeseca { get; set; } 
    }

    [Route("/obracuni/{id}", HttpMethods.Delete)]
    public class ObrisiObracunRequest : IReturnVoid
	{   
        public virtual int Id { get; set; }
	}

    /// <summary>
    /// Id comes from the route, while Godina, OdMeseca and DoMeseca travel in the POST body; the
    /// response is the bare list of generated lines, with no ResponseStatus wrapper.
    /// </summary>
    [Route("/obracuni/generisi/{id}", HttpMethods.Post)]
    public class GenerisiStavkeObracunaRequest : IReturn<List<ObracuniStavke>>
    {   
        public virtual int Id { get; set; }
        public virtual int Godina { get; set; }
        public virtual int OdMeseca { get; set; }
        public virtual int DoMeseca { get; set; }
    }

    [Route("/obracuni/parametri/{godina}", HttpMethods.Get)]
    public class ParametriNovogObracunaRequest : IReturn<ParametriNovogObracunaResponse>
    {
        public virtual int Godina { get; set; }
    }

    public class ParametriNovogObracunaResponse
    {   
        public virtual string Broj { get; set; }    
        public virtual int Godina { get; set; }
        public virtual int OdMeseca { get; set; }  
        public virtual int DoMeseca { get; set; }
    }

    /// <summary>
    /// PromenaGodineObracunaRequest has no Route attribute, so it is reachable only through
    /// ServiceStack's predefined routes, and it returns a bare string.
    /// </summary>
    public class PromenaGodineObracunaRequest : IReturn<String>
    {   
        public virtual int Godina { get; set; }
    }
}
