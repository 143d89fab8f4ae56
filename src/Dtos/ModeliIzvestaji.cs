/*
 * Defines the report contract for the /izvestajOsnovnihSredstava route. The client supplies one
 * NaDatum date and receives a list of IzvestajOsnovnihSredstava rows, each a flat record of
 * identifying text, dates, a group name and decimal value columns.
 */
using Briraria.Modeli.Db;
using System;
using System.Collections.Generic;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    public class IzvestajOsnovnihSredstava
    {
        public virtual string InventarniBroj { get; set; }
        public virtual string Naziv { get; set; }
        public virtual string Konto { get; set; }
        public virtual TipLikvidacije? TipLikvidacije { get; set; }
        public virtual DateTime DatumAktiviranja { get; set; }
        /// <summary>
        /// DatumLikvidacije and TipLikvidacije are nullable while DatumAktiviranja is required, so
        /// a row may have neither Likvidacija value set.
        /// </summary>
        public virtual DateTime? DatumLikvidacije { get; set; }
        public virtual string Grupa { get; set; }
        public virtual decimal Stopa { get; set; }
        public virtual decimal NabavnaVrednost { get; set; }
        public virtual decimal PrenesenaIspravka { get; set; }
        public virtual decimal UvecanjeVrednosti { get; set; }
        public virtual decimal UvecanaNabavnaVrednost { get; set; }
        public virtual decimal Amortizacija { get; set; }
        public virtual decimal DosadasnjaIspravka { get; set; }
        public virtual decimal PreostalaVrednost { get; set; }
    }

    [Route("/izvestajOsnovnihSredstava")]
    public class IzvestajOsnovnihSredstavaRequest : IReturn<IzvestajOsnovnihSredstavaResponse>
    {
        public virtual DateTime NaDatum { get; set; }
    }

    public class IzvestajOsnovnihSredstavaResponse
    {
        public IzvestajOsnovnihSredstavaResponse()
        {
            // Results starts as an empty list, so a report with no rows still returns an empty
            // list rather than null.
            Results = new List<IzvestajOsnovnihSredstava>();
        }

        public virtual List<IzvestajOsnovnihSredstava> Results { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
