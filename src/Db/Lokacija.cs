/*
 * Table row with a required Sifra and Naziv. BrojTerminala is nullable, so a Lokacija can have no
 * terminal number at all.
 */
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class Lokacija : BaseTable
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string Sifra { get; set; }

        [Required]
        public virtual string Naziv { get; set; }

        public virtual int? BrojTerminala { get; set; }
    }
}
