/*
 * Table row with a required Broj, a Godina, a Datum and a month range from OdMeseca to DoMeseca.
 * SnimiObracunRequest carries the same header fields plus Stavke.
 */
using System;
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class Obracun : BaseTable
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string Broj { get; set; }
        public virtual int Godina { get; set; }
        public virtual DateTime Datum { get; set; }
        public virtual int OdMeseca { get; set; }
        public virtual int DoMeseca { get; set; }
    }
}
