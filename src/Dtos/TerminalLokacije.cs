/*
 * Reduced Lokacija shape with Id, Sifra and Naziv, plus two boolean flags, Dodeljeno and
 * Obradjeno, that the Lokacija table does not have.
 */
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    public class TerminalLokacije
    {
        public virtual int Id { get; set; }
        public virtual string Sifra { get; set; }
        public virtual string Naziv { get; set; }
        public virtual bool Dodeljeno { get; set; }
        public virtual bool Obradjeno { get; set; }
    }
}
