/*
 * Common columns inherited by the table classes: a free-text Napomena, two nullable times and who
 * last modified the row.
 */
using System;

namespace Briraria.Modeli.Db
{
    public class BaseTable
    {
        public virtual string Napomena { get; set; }
        public virtual DateTime? Unet { get; set; }
        public virtual DateTime? Modifikovan { get; set; }
        public virtual string Modifikovao { get; set; }
    }
}
