/*
 * Dated row tying an OsnovnoSredstvoId to a NovaLokacijaId. PromenaLokacijeResponse returns one of
 * these.
 */
using System;
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class PromenaLokacije : BaseTable
    {
        public virtual int Id { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual DateTime Datum { get; set; }
        public virtual int NovaLokacijaId { get; set; }
    }
}
