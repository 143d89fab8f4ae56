/*
 * Two ways to reach Slika rows over ServiceStack. SlikeQuery is an AutoQuery over the table,
 * filtered from the query string. SlikeRequest addresses one row by id and carries the image bytes
 * and a note. SlikeResponse returns the row plus a ResponseStatus for errors.
 */
using System;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/queryslike")]
    public class SlikeQuery : QueryDb<Slika> { }

    [Route("/slike/{id}")]
    public class SlikeRequest : IReturn<SlikeResponse>, IRequestWithId
    {
        /// <summary>
        /// Both arrays start empty rather than null, so a request built without images still has
        /// non-null Image and Thumb.
        /// </summary>
        public SlikeRequest()
        {
            Image = new byte[0];
            Thumb = new byte[0];
        }
        public virtual int Id { get; set; }
        public virtual DateTime Datum { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual string Napomena { get; set; }
        public virtual byte[] Image { get; set; }
        public virtual byte[] Thumb { get; set; }
    }

    public class SlikeResponse
    {
        public virtual Slika Response { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
