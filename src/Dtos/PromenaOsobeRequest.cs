/*
 * ServiceStack request and response for a PromenaOsobe, with OsnovnoSredstvoId bound from the URL.
 * NovaOsobaId is a plain int here, so a request without it sends 0, while the table column is
 * nullable.
 */
using System;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/osnovnaSredstva/{OsnovnoSredstvoId}/promenaOsobe/")]
    public class PromenaOsobeRequest : IReturn<PromenaOsobeResponse>, IRequestWithId
    {
        public virtual int Id { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual DateTime Datum { get; set; }
        public virtual int NovaOsobaId { get; set; }
        public virtual string Napomena { get; set; }
    }

    public class PromenaOsobeResponse
    {
        public virtual PromenaOsobe Response { get; set; }
    }
}
