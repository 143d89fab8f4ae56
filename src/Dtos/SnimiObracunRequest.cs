/*
 * POST body for an Obracun, with the header fields plus Stavke, which maps int keys to decimal
 * amounts. Its declared reply type is GetObracunResponse.
 */
using System.Collections.Generic;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/obracuni/{id}", "POST")]
    public class SnimiObracunRequest : IReturn<GetObracunResponse>
    {
        public SnimiObracunRequest()
        {
            // Stavke starts as an empty dictionary rather than null. Being a dictionary, it holds
            // each int key only once.
            Stavke = new Dictionary<int, decimal>();
        }

        public virtual int Id { get; set; }
        public virtual string Broj { get; set; }
        public virtual int Godina { get; set; }
        public virtual int OdMeseca { get; set; }
        public virtual int DoMeseca { get; set; }
        public virtual string Napomena { get; set; }
        public virtual Dictionary<int, decimal> Stavke { get; set; }
    }
}
