/*
 * POST request carrying Lozinka. Its response lists SpisakBaza entries, each pairing a Naziv with
 * a Konekcija string.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    /// <summary>
    /// Lozinka travels in the POST body, not in the URL.
    /// </summary>
    [Route("/spisakbaza", "POST")]
    public class SpisakBazaRequest : IReturn<SpisakBazaResponse>
    {
        public virtual string Lozinka { get; set; }
    }

    public class SpisakBaza
    {
        public virtual string Naziv { get; set; }
        public virtual string Konekcija { get; set; }
    }
    public class SpisakBazaResponse
    {
        /// <summary>
        /// Results starts empty, so a reply with no entries is an empty list rather than null.
        /// </summary>
        public SpisakBazaResponse()
        {
            Results = new List<SpisakBaza>();
        }
        public virtual List<SpisakBaza> Results { get; set; }
    }
}
