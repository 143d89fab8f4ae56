/*
 * Defines the request and response pair for the /desktopAppVerzija route. The client sends a
 * MasterPassword and a list of AppFile path and Md5 pairs, and gets back a list of AppFileDiff
 * entries.
 */
using System.Collections.Generic;
using Briraria.Modeli.Db;
using ServiceStack;

namespace Briraria.Modeli.Dtos
{
    [Route("/desktopAppVerzija")]
    public class DesktopAppVerzijaRequest : IReturn<DesktopAppVerzijaResponse>
    {
        /// <summary>
        /// Both constructors start their lists empty, not null, so callers can add or enumerate at
        /// once.
        /// </summary>
        public DesktopAppVerzijaRequest()
        {
            ClientAppFiles = new List<AppFile>();
        }

        public virtual string MasterPassword { get; set; }
        public virtual List<AppFile> ClientAppFiles { get; set; }
    }

    public class DesktopAppVerzijaResponse
    {
        public DesktopAppVerzijaResponse()
        {
            Response = new List<AppFileDiff>();
        }

        public virtual List<AppFileDiff> Response { get; set; }
        public virtual ResponseStatus ResponseStatus { get; set; }
    }
}
