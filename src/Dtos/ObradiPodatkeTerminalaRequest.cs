/*
 * Carries a terminal's results back to the server: the BaseTerminal fields, a PopisId matching the
 * one PosaljiPodatkeTerminaluResponse carries, and a TerminalOsnovnaSredstva list that starts
 * empty; nothing is returned.
 */
using System.Collections.Generic;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{    
    [Route("/terminal/obradjeniPodaci", "POST")]
    public class ObradiPodatkeTerminalaRequest : BaseTerminal, IReturnVoid
    {
        public ObradiPodatkeTerminalaRequest()
        {
            OsnovnaSredstva = new List<TerminalOsnovnaSredstva>();
        }

        public virtual int PopisId { get; set; }
        public virtual List<TerminalOsnovnaSredstva> OsnovnaSredstva { get; set; }
    }
}
