/*
 * Table row with a required Naziv and a required decimal Stopa. OsnovnoSredstvo holds a GrupaId
 * for it.
 */
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class Grupa : BaseTable
    {
        public virtual int Id { get; set; }

        [Required]
        public virtual string Naziv { get; set; }

        [Required]
        public virtual decimal Stopa { get; set; }
    }
}
