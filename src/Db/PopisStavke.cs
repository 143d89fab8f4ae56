/*
 * Line row linked to its PopisZaglavlje by ZaglavljeId. It pairs an OsnovnoSredstvo's old and new
 * Lokacija ids and old and new Osoba ids. Likvidacija and BrojUredjaja are nullable, and Popisano
 * is a plain boolean flag. SnimiPopisRequest sends these rows as its Stavke.
 */
using ServiceStack.DataAnnotations;

namespace Briraria.Modeli.Db
{
    public class PopisStavke : BaseTable
    {
        public virtual int Id { get; set; }
        public virtual int ZaglavljeId { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual int StaraLokacijaId { get; set; }
        public virtual int NovaLokacijaId { get; set; }
        public virtual int StaraOsobaId { get; set; }
        public virtual int NovaOsobaId { get; set; }
        public virtual TipLikvidacije? Likvidacija { get; set; }
        public virtual string Skenirao { get; set; }
        public virtual bool Popisano { get; set; }
        public virtual int? BrojUredjaja { get; set; }
    }
}
