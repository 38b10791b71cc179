using System.Windows.Forms;

namespace Syncer
{
    /// <summary>
    /// The net48 equivalent of the ApplicationConfiguration class that the .NET 6 Windows Forms SDK generates.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
