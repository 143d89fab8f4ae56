/*
 * ServiceStack request and response for a PromenaLokacije. The route binds OsnovnoSredstvoId from
 * the URL, and the body supplies Datum, NovaLokacijaId and Napomena. The response wraps a
 * PromenaLokacije row.
 */
using System;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/osnovnaSredstva/{OsnovnoSredstvoId}/promenaLokacije/")]
    public class PromenaLokacijeRequest : IReturn<PromenaLokacijeResponse>, IRequestWithId
    {
        public virtual int Id { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual DateTime Datum { get; set; }
        public virtual int NovaLokacijaId { get; set; }
        public virtual string Napomena { get; set; }
    }

    public class PromenaLokacijeResponse
    {
        public virtual PromenaLokacije Response { get; set; }
    }
}
