/*
 * Declares the Lokacija contracts in the same shape as the other catalog files: an import endpoint
 * whose request inherits its own response, an AutoQuery listing at /lokacije/query, and a
 * single-record request keyed by id.
 */
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/lokacije/import")]
    public class ImportLokacije : ImportLokacijeResponse, IReturn<ImportLokacijeResponse>
    {
    }

    public class ImportLokacijeResponse
    {   
        public virtual int Importovano { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/lokacije/query")]
    public class LokacijeQuery : QueryDb<Lokacija>
    {
    }

    [Route("/lokacije/{id}")]
    public class LokacijeRequest : IReturn<LokacijeResponse>, IRequestWithId
    {
        public virtual int Id { get; set; }
        public virtual string Sifra { get; set; }
        public virtual string Naziv { get; set; }
        /// <summary>
        /// BrojTerminala is nullable, so a Lokacija can be saved with no BrojTerminala value.
        /// </summary>
        public virtual int? BrojTerminala { get; set; } 
        public virtual string Napomena { get; set; }
    }

    public class LokacijeResponse
    {   

        public virtual Lokacija Response { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
