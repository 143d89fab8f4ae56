/*
 * Defines the contracts for Popis runs and their terminals: generating PopisStavke for a date,
 * fetching one by id, the id-keyed actions IzmenaPopisa, PotvrdiPopis, OdustaniPopis and
 * ObrisiPopis, searching and numbering by year, and sending data to a terminal.
 * PosaljiPodatkeTerminaluResponse hands a terminal a PopisId with its Lokacije and
 * OsnovnaSredstva, and ObradiPodatkeTerminalaRequest carries a PopisId back with the terminal's
 * results.
 */
using System;
using System.Collections.Generic;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    /// <summary>
    /// NaDatum binds from the path, while PostojecaOsnovnaSredstvaId travels in the body and starts
    /// empty, so it is an empty list when omitted.
    /// </summary>
    [Route("/popis/generisi/{NaDatum}")]
    public class GenerisiStavkePopisaRequest : IReturn<GenerisiStavkePopisaResponse>
    {   
        public GenerisiStavkePopisaRequest()
        {
            PostojecaOsnovnaSredstvaId = new List<int>();
        }

        public virtual DateTime NaDatum { get; set; }
        public virtual List<int> PostojecaOsnovnaSredstvaId { get; set; }
    }

    public class GenerisiStavkePopisaResponse
    {   
        public GenerisiStavkePopisaResponse()
        {
            Results = new List<PopisStavke>();
        }

        public virtual List<PopisStavke> Results { get; set; }
    }

    /// <summary>
    /// GET and DELETE share /popis/{id}; the verb picks GetPopisRequest or ObrisiPopisRequest.
    /// </summary>
    [Route("/popis/{id}", HttpMethods.Get)]
    public class GetPopisRequest : IReturn<GetPopisResponse>
    {
        public virtual int Id { get; set; }
    }

    public class GetPopisResponse
    {
        public GetPopisResponse()
        {
            Stavke = new List<PopisStavke>();
        }

        public virtual ResponseStatus ResponseStatus { get; set; }
        public virtual PopisZaglavlje Popis { get; set; }
        public virtual List<PopisStavke> Stavke { get; set; }
    }

    /// <summary>
    /// IzmenaPopisaRequest, OdustaniPopisRequest and PotvrdiPopisRequest declare no verb, so their
    /// routes accept any HTTP method, and all three return nothing.
    /// </summary>
    [Route("/popis/{id}/izmena")]
    public class IzmenaPopisaRequest : IReturnVoid
	{   
        public virtual int Id { get; set; }
        public virtual string Otkljucao { get; set; }
	}

    [Route("/popis/{id}", "DELETE")]
    public class ObrisiPopisRequest : IReturnVoid
	{   
        public virtual int Id { get; set; }
	}

    [Route("/popis/{id}/odustani")]
    public class OdustaniPopisRequest : IReturnVoid
	{   
        public virtual int Id { get; set; }
	}

    [Route("/popis/parametri/{godina}", HttpMethods.Get)]
    public class ParametriNovogPopisaRequest : IReturn<ParametriNovogPopisaResponse>
    {
        public virtual int Godina { get; set; }
    }

    public class ParametriNovogPopisaResponse
    {
        public virtual string Broj { get; set; }
        public virtual DateTime Datum { get; set; }
    }

    [Route("/popis/pretraga/{godina}", HttpMethods.Get)]
    public class PopisiPretragaRequest : IReturn<List<PopisiPretragaResponse>>
    {
        public virtual int Godina { get; set; }
    }

    public class PopisiPretragaResponse
    {
        public virtual int Id { get; set; }
        public virtual string Broj { get; set; }
        public virtual DateTime Datum { get; set; }
    }

    /// <summary>
    /// Adds nothing to BaseTerminal, so Firma, TerminalLozinka and SerijskiBroj make up the whole
    /// POST body.
    /// </summary>
    [Route("/terminal/podaci", HttpMethods.Post)]
    public class PosaljiPodatkeTerminaluRequest : BaseTerminal, IReturn<PosaljiPodatkeTerminaluResponse>
    {
        
    }

    public class PosaljiPodatkeTerminaluResponse
    {
        public PosaljiPodatkeTerminaluResponse()
        {
            Lokacije = new List<TerminalLokacije>();
            OsnovnaSredstva = new List<TerminalOsnovnaSredstva>();
        }

        public virtual int PopisId { get; set; }
        public virtual string AdminLozinka { get; set; }
        public virtual List<TerminalLokacije> Lokacije { get; set; }
        public virtual List<TerminalOsnovnaSredstva> OsnovnaSredstva { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }

        public virtual int TerminalVerzija { get; set; }
    }

    [Route("/popis/{id}/potvrda")]
    public class PotvrdiPopisRequest : IReturnVoid
    {
        public virtual int Id { get; set; }
    }

    /// <summary>
    /// Unlike PromenaGodineObracunaRequest, this year request has its own route,
    /// /popis/broj/{godina}, and it likewise returns a bare string.
    /// </summary>
    [Route("/popis/broj/{godina}")]
    public class PromenaGodinePopisaRequest : IReturn<string>
    {
        public virtual int Godina { get; set; }
    }
}
