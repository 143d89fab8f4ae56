/*
 * POST body for a Popis, with PopisZaglavlje header fields (Datum is nullable here) plus a list of
 * PopisStavke rows. Its declared reply type is GetPopisResponse.
 */
using System;
using System.Collections.Generic;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/popis/{id}", "POST")]
    public class SnimiPopisRequest : IReturn<GetPopisResponse>
    {
        public SnimiPopisRequest()
        {
            // Stavke starts as an empty list rather than null. Unlike a dictionary, it can hold
            // two rows for the same OsnovnoSredstvoId.
            Stavke = new List<PopisStavke>();
        }

        public virtual int Id { get; set; }
        public virtual string Broj { get; set; }
        public virtual DateTime? Datum { get; set; }
        public virtual string Komisija { get; set; }
        public virtual bool Potvrdjeno { get; set; }
        public virtual string Otkljucao { get; set; }
        public virtual string Napomena { get; set; }
        public virtual List<PopisStavke> Stavke { get; set; }
    }
}
