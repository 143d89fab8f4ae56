/*
 * Table row with a required ImePrezime and optional Funkcija and contact fields. OsnovnoSredstvo
 * and PopisStavke refer to these rows through their Osoba id fields.
 */
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class Osoba : BaseTable
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string ImePrezime { get; set; }
        public virtual string Funkcija { get; set; }
        public virtual string Telefon { get; set; }
        public virtual string Mobilni { get; set; }
        public virtual string Email { get; set; }
    }
}
