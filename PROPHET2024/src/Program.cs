/*
 * Starts the program with visual styles and FrmMain2 as its main window, and gives the maps
 * service base address with any trailing slash removed.
 */
using System;
using System.Windows.Forms;

namespace PROPHET2024
{
    static class Program
    {
        /// <summary>Base address of the maps web services, from PROPHET2024_MAPS_URL.</summary>
        public static string MapsUrl { get; } = (Environment.GetEnvironmentVariable("PROPHET2024_MAPS_URL") ?? "https://maps.googleapis.com").TrimEnd('/');

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain2());
        }
    }
}
