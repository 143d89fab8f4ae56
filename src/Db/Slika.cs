/*
 * Dated image row for an OsnovnoSredstvo, holding full Image bytes and Thumb bytes.
 */
using System;
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class Slika : BaseTable
    {
        /// <summary>
        /// Both arrays start empty rather than null, so a freshly built row has non-null Image and
        /// Thumb.
        /// </summary>
        public Slika()
        {
            Image = new byte[0];
            Thumb = new byte[0];
        }
        public virtual int Id { get; set; }
        public virtual DateTime Datum { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual byte[] Image { get; set; }
        public virtual byte[] Thumb { get; set; }
    }
}
