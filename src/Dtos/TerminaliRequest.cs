/*
 * ServiceStack access to Terminal rows. TerminaliQuery is an AutoQuery over the table.
 * TerminaliRequest addresses one Terminal by id with Broj, SerijskiBroj and Napomena.
 * TerminaliResponse returns the row plus a ResponseStatus for errors.
 */
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/queryterminali")]
    public class TerminaliQuery : QueryDb<Terminal> { }

    [Route("/terminali/{id}")]
    public class TerminaliRequest : IReturn<TerminaliResponse>, IRequestWithId
    {
        public virtual int Id { get; set; }
        public virtual int Broj { get; set; }
        public virtual string SerijskiBroj { get; set; }
        public virtual string Napomena { get; set; }
    }

    public class TerminaliResponse
    {
        public virtual Terminal Response { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
