/*
 * Reduced OsnovnoSredstvo shape with Id, InventarniBroj, Naziv and a single LokacijaId. It also
 * holds the Skenirao text found on PopisStavke and the Napomena text found on BaseTable.
 */
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    public class TerminalOsnovnaSredstva
    {
        public virtual int Id { get; set; }
        public virtual string InventarniBroj { get; set; }
        public virtual string Naziv { get; set; }
        public virtual int LokacijaId { get; set; }
        public virtual string Skenirao { get; set; }
        public virtual string Napomena { get; set; }
    }
}
