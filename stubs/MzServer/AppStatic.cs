// Stand-in for the maker's MzServer library: the application facts its callers read.
// No licence is ever granted here: LicenseState stays unlicensed (100 or below).
using Newtonsoft.Json.Linq;
using System.IO;
using System.Windows.Forms;

namespace MzServer
{
    public static class AppStatic
    {
        public static int LicenseState { get; } = 0;

        public static string AppName { get; } = Application.ProductName;

        /// <summary>The program's folder with a trailing separator.</summary>
        public static string AppPath { get; } = Application.StartupPath + Path.DirectorySeparatorChar;

        /// <summary>The maker's identifier for this program; the maker's server that assigns it can't be had.</summary>
        public static string Ide { get; } = "";
    }

    public static class SoftInfo
    {
        /// <summary>The software info that the maker's server sends; that server can't be had, so it stays empty.</summary>
        public static JObject JsonObj { get; } = new JObject();
    }
}
