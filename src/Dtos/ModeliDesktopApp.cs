/*
 * Shared building blocks: AppFile pairs a path with an Md5 string, AppFileDiff adds an Operacija
 * label, and BaseTerminal holds the three fields that both terminal requests inherit.
 */
using Briraria.Modeli.Db;

namespace Briraria.Modeli.Dtos
{   
    #region DesktopApp

    public class AppFile 
    {
        public virtual string FilePath { get; set; }
        public virtual string Md5 { get; set; }
    }

    public class AppFileDiff : AppFile
    {
        public virtual string Operacija { get; set; }
    }

    public class BaseTerminal
    {
        public virtual string Firma { get; set; }
        public virtual string TerminalLozinka { get; set; }
        public virtual string SerijskiBroj { get; set; }
    }
    #endregion
}
