/*
 * Table row recording an Akcija with Korisnik, Opis and Vreme. Unlike the other table classes it
 * does not derive from BaseTable, so it has no audit columns.
 */
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class Log
    {
        public virtual int Id { get; set; }
        public virtual LogAkcija Akcija { get; set; }
        public virtual string Korisnik { get; set; }
        public virtual string Opis { get; set; }
        public virtual System.DateTime Vreme { get; set; }
    }
}
