/*
 * Dated row tying an OsnovnoSredstvoId to a NovaOsobaId, which is nullable here.
 * PromenaOsobeRequest carries that id as a plain int.
 */
using System;
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class PromenaOsobe : BaseTable
    {
        public virtual int Id { get; set; }
        public virtual DateTime Datum { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual int? NovaOsobaId { get; set; }
    }
}
