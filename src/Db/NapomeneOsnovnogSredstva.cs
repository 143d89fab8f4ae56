/*
 * Dated row tied to an OsnovnoSredstvo by OsnovnoSredstvoId. Its text lives in the Napomena column
 * inherited from BaseTable.
 */
using System;
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class NapomeneOsnovnogSredstva : BaseTable
    {
        public virtual int Id { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual DateTime Datum { get; set; }
    }
}
