/*
 * Declares the contracts for Podesavanje records: an AutoQuery listing and an id-keyed request and
 * response pair wrapping one Podesavanje.
 */
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/querypodesavanje")]
    public class PodesavanjeQuery : QueryDb<Podesavanje>
    {
    }

    [Route("/podesavanje/{id}")]
    public class PodesavanjeRequest : IReturn<PodesavanjeResponse>, IRequestWithId
    {
        public virtual int Id { get; set; }  
        public virtual string Korisnik { get; set; }   
        public virtual string Adresa { get; set; } 
        public virtual string AdminLozinkaZaTerminal { get; set; } 
        /// <summary>
        /// The bool flags default to false when absent.
        /// </summary>
        public virtual bool IskljuciHronologiju { get; set; } 
        public virtual bool IskljuciAutomatskiInventarniBroj { get; set; }   
        /// <summary>
        /// DuzinaInventarnogBroja, BrojTerminala and BrojOsnovnihSredstava are non-nullable ints,
        /// so an omitted value binds as 0 rather than null.
        /// </summary>
        public virtual int DuzinaInventarnogBroja { get; set; } 
        public virtual string TerminalLozinka { get; set; }   
        public virtual string SerijskiBroj { get; set; } 
        public virtual int BrojTerminala { get; set; }  
        public virtual int BrojOsnovnihSredstava { get; set; }
    }

    public class PodesavanjeResponse
    {   
        public virtual ResponseStatus ResponseStatus { get; set; }
        public virtual Podesavanje Response { get; set; }
    }
}
