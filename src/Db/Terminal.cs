/*
 * Table row with an int Broj and a required SerijskiBroj. TerminaliRequest mirrors these fields.
 */
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class Terminal : BaseTable
    {
        public virtual int Id { get; set; }
        public virtual int Broj { get; set; }

        [Required]
        public virtual string SerijskiBroj { get; set; }
    }
}
