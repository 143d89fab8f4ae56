/*
 * Table row holding Korisnik and Adresa, two terminal password fields, a decimal Verzija and two
 * boolean switches, which read false unless set.
 */
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class Podesavanje : BaseTable
    {
        public virtual int Id { get; set; }
        public virtual string Korisnik { get; set; }
        public virtual string Adresa { get; set; }   
        public virtual string AdminLozinkaZaTerminal { get; set; }   
        public virtual decimal Verzija { get; set; }
        public virtual bool IskljuciHronologiju { get; set; }
        public virtual bool IskljuciAutomatskiInventarniBroj { get; set; }
        /// <summary>
        /// An int, so it reads 0 when no length has been stored.
        /// </summary>
        public virtual int DuzinaInventarnogBroja { get; set; }
        public virtual string TerminalLozinka { get; set; }

        /// <summary>
        /// SerijskiBroj sits beside two counts, BrojTerminala and BrojOsnovnihSredstava, kept in
        /// the same row.
        /// </summary>
        public virtual string SerijskiBroj { get; set; }
        public virtual int BrojTerminala { get; set; }
        public virtual int BrojOsnovnihSredstava { get; set; }
    }
}
