/*
 * Declares the Osoba contracts in the same shape as the other catalogs: an import request that
 * inherits its response and so carries Importovano and ResponseStatus itself, an AutoQuery listing
 * at /osobe/query, and an id-keyed request whose response wraps one Osoba.
 */
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/osobe/import")]
    public class ImportOsobe : ImportOsobeResponse, IReturn<ImportOsobeResponse>
    {
    }

    public class ImportOsobeResponse
    {   
        public virtual int Importovano { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/osobe/query")]
    public class OsobeQuery : QueryDb<Osoba>
    {
    }

    /// <summary>
    /// Id binds from the route path, while the remaining string fields travel in the query string
    /// or body.
    /// </summary>
    [Route("/osobe/{id}")]
    public class OsobeRequest : IReturn<OsobeResponse>, IRequestWithId
    {   
        public virtual int Id { get; set; }
        public virtual string ImePrezime { get; set; }
        public virtual string Funkcija { get; set; }
        public virtual string Telefon { get; set; }
        public virtual string Mobilni { get; set; }
        public virtual string Email { get; set; }
        public virtual string Napomena { get; set; }
    }

    public class OsobeResponse
    {   
        public virtual Osoba Response { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
