/*
 * The console's start: logging, the splash screen (fed by the start-up progress of the application
 * object), the application object (database, settings, licence), the saved skin, the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NorroVio;
using OverseerLib;
using PelviTra;

namespace Overseer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // as on Windows, a fault in a window's handler is reported and the console goes on
            Application.ThreadException += (sender, e) =>
                {
                    Log.Write(e.Exception.ToString());
                    MessageBox.Show(e.Exception.Message, "Overseer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                };

            string strLogDirectory = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BelviMex"), "Overseer"), "Logs");
            Directory.CreateDirectory(strLogDirectory);
            Log.Init(Log.LogLevel.Default, 10, strLogDirectory);

            OverseerSplash.ShowSplash();
            OverseerApp app;
            try
            {
                app = OverseerApp.GetInstance(OverseerSplash.SetStatus);
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                OverseerSplash.HideSplash();
                MessageBox.Show(ex.Message, "Overseer could not start", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            AppLookAndFeel.CurrentSkin = AppLookAndFeel.FindSkin(app.Settings.GetSetting("SKIN"));

            Application.Run(new MainForm());
        }
    }
}
