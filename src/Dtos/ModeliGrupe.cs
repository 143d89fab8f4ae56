/*
 * Declares the service contracts for Grupa records: an import endpoint, an AutoQuery listing over
 * the Grupa table, and a single-record request keyed by id whose response wraps one Grupa.
 */
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{   
    [Route("/grupe/import")]
    public class ImportGrupe : ImportGrupeResponse, IReturn<ImportGrupeResponse>
    {
    }

    public class ImportGrupeResponse
    {   
        public virtual int Importovano { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    } 

    [Route("/querygrupe")]
    public class GrupeQuery : QueryDb<Grupa>
    {
    }

    [Route("/grupe/{id}")]
    public class GrupeRequest : IReturn<GrupeResponse>, IRequestWithId
    {
        public virtual int Id { get; set; }
        public virtual string Naziv { get; set; }
        public virtual decimal? Stopa { get; set; }
        public virtual string Napomena { get; set; }
    }


    public class GrupeResponse
    {   
        public virtual Grupa Response { get; set; }

        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
