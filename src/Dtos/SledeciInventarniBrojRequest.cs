/*
 * Request with no fields on the sledeciInventarniBroj route; its reply is a plain string.
 */
using ServiceStack;
using Briraria.Modeli.Db;


namespace Briraria.Modeli.Dtos
{
    [Route("/osnovnasredstva/sledeciInventarniBroj")]
    public class SledeciInventarniBrojRequest : IReturn<string> { }
}
