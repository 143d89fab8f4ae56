/*
 * Defines the user-management contracts: create and delete through /korisnici, lookup by id, an
 * edit request without password fields, a separate password request on /lozinke, and a query
 * listing. Each single-user call answers with KorisniciResponse wrapping one Korisnik.
 */
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/korisnici/{id}", "POST")]
    public class IzmenaKorisnikRequest : IReturn<KorisniciResponse>
    {
        public virtual int Id { get; set; } 
        public virtual string KorisnickoIme { get; set; }
        public virtual string ImePrezime { get; set; }
        public virtual bool Admin { get; set; }
        public virtual string Napomena { get; set; }
    }

    /// <summary>
    /// KorisniciQuery is a plain request returning QueryResponse&lt;Korisnik&gt;, not a QueryDb
    /// AutoQuery like the other listings, so a service has to handle it explicitly.
    /// </summary>
    [Route("/querykorisnici", HttpMethods.Get)]
    public class KorisniciQuery : IReturn<QueryResponse<Korisnik>>
    {
    }

    [Route("/korisnici", "POST, DELETE")]
    public class KorisniciRequest : IReturn<KorisniciResponse>, IRequestWithId
    {
        public virtual int Id { get; set; } 
        public virtual string ImePrezime { get; set; }
        public virtual bool Admin { get; set; }
        public virtual string KorisnickoIme { get; set; }
        public virtual string Lozinka { get; set; }
        public virtual string Lozinka2 { get; set; }
        public virtual string Napomena { get; set; }
    }

    public class KorisniciResponse
    {   
        public virtual Korisnik Response { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    public class Korisnik : BaseTable
    {
        public virtual int Id { get; set; }
        public virtual string ImePrezime { get; set; }
        public virtual bool Admin { get; set; }
        public virtual string KorisnickoIme { get; set; }  
    }

    /// <summary>
    /// GET on /korisnici/{id} maps here, while POST on the same path maps to IzmenaKorisnikRequest,
    /// so the HTTP verb alone picks the request type.
    /// </summary>
    [Route("/korisnici/{id}", HttpMethods.Get)]
    public class KorisnikRequest : IReturn<KorisniciResponse>, IRequestWithId
    {
        public virtual int Id { get; set; }
        public virtual string KorisnickoIme { get; set; }
    }

    [Route("/lozinke/{id}", "POST")]
    public class LozinkaRequest : IReturn<KorisniciResponse>
    {
        public virtual int Id { get; set; } 
        public virtual string Lozinka { get; set; }
        public virtual string Lozinka2 { get; set; }
    }
}
