/*
 * A flat record of per-period figures for one OsnovnoSredstvo inside one Obracun, keyed by
 * ObracunId and OsnovnoSredstvoId. OsnovnaSredstvaResponse carries a list of these in its
 * KarticaAmortizacije property.
 */
using System;
using ServiceStack;
using Briraria.Modeli;
using Briraria.Modeli.Db;

namespace Briraria.Modeli.Dtos
{    
    public class KarticaAmortizacije
    {
        public virtual int ObracunId { get; set; }
        public virtual int OsnovnoSredstvoId { get; set; }
        public virtual string Broj { get; set; }
        public virtual int Godina { get; set; }
        public virtual DateTime Datum { get; set; }
        /// <summary>
        /// OdMeseca, DoMeseca and Meseci are independent ints, and nothing here checks that they
        /// agree.
        /// </summary>
        public virtual int OdMeseca { get; set; }
        public virtual int DoMeseca { get; set; }
        public virtual int Meseci { get; set; }
        public virtual decimal NabavnaVrednost { get; set; }
        public virtual decimal Ispravka { get; set; }
        public virtual decimal Stopa { get; set; }
        public virtual decimal Amortizacija { get; set; }
        public virtual decimal UvecanjeVrednosti { get; set; }
        public virtual decimal UkupnaIspravka { get; set; }
        public virtual decimal SadasnjaVrednost { get; set; }
    }
}
