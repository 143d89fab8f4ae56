/*
 * Header row for a Popis; PopisStavke rows point back to it through ZaglavljeId. Potvrdjeno is a
 * boolean flag, and Otkljucao holds free text.
 */
using System;
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class PopisZaglavlje : BaseTable
    {
        public virtual int Id { get; set; }
        public virtual DateTime Datum { get; set; }
        public virtual string Broj { get; set; }
        public virtual string Komisija { get; set; }
        public virtual bool Potvrdjeno { get; set; }
        public virtual string Otkljucao { get; set; }
    }
}
