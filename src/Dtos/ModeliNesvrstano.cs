using System;
using System.Collections.Generic;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{    
    [Route("/macaddress")]
    public class MacAddress : IReturn<MacAddressResponse>
    {
    }

    public class MacAddressResponse
    {
        public virtual String Response { get; set; }
    }

    /// <summary>
    /// Both dates are parsed from path segments; a list response has no place for ResponseStatus.
    /// </summary>
    [Route("/log/{datumOd}/{datumDo}")]
    public class LogRequest : IReturn<List<Briraria.Modeli.Db.Log>>
    {
        public virtual DateTime DatumOd { get; set; }
        public virtual DateTime DatumDo { get; set; }
    }

    /// <summary>
    /// Naziv and NazivBaze are path segments, so a value containing a slash adds a segment and no
    /// longer matches this route. SecurityKey and Lozinka travel in the POST body.
    /// </summary>
    [Route("/novakonekcija/{naziv}/{nazivBaze}", "POST")]
    public class NovaKonekcijaRequest : IReturn<NovaKonekcijaResponse>
    {
        public virtual string SecurityKey { get; set; }
        public virtual string Naziv { get; set; }
        public virtual string NazivBaze { get; set; }
        public virtual string Lozinka { get; set; }
    }

    public class NovaKonekcijaResponse
    {
        public virtual bool Ok { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
