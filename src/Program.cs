/*
 * Starts the application as a single instance: a named mutex is waited on for up to one second,
 * and if another process holds it a localized warning is shown instead. Otherwise it waits until
 * the machine has been up for ten seconds, sets the UI culture from a stored language file, raises
 * process priority and runs the main form. Errors escaping the form are logged and reported, after
 * which the splash process is killed and the mutex released.
 */
using System;
using System.Windows.Forms;
using Jalnetia.DeviceInterface;
using DevLib;
using System.Threading;
using Jalnetia.Utilities;
using Jalnetia.Settings;
using System.Security.Permissions;

namespace Jalnetia
{
    static class Program
    {
        static Mutex mutex = new Mutex(false, "Jalnetia485_87625847468543765353");

        /// <summary>
        /// Bu uygulamanın ana giriş noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!mutex.WaitOne(1000, false))
            {
                MessageBox.Show(Localization.SLocale.GetString("AlreadyWorking"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
                // TickCount is milliseconds since boot; at 4000 the thread sleeps 6000, so startup
                // never happens before the ten second mark. A negative value after long uptime
                // skips the wait.
                if (Environment.TickCount >= 0 && Environment.TickCount < 10000)
                {
                    System.Threading.Thread.Sleep(10000 - Environment.TickCount);
                }
                
                // Culture is set before the form is created so its strings load in the stored
                // language.
                string languageString = GetLanguageString();
                Localization.SLocale.Cinfo = new System.Globalization.CultureInfo(languageString);
                System.Threading.Thread.CurrentThread.CurrentUICulture = Localization.SLocale.Cinfo;
                System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.AboveNormal;
                System.Diagnostics.Process.GetCurrentProcess().PriorityBoostEnabled = true;
                System.Threading.Thread.CurrentThread.Name = "MainThread";

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                try
                {
                    Application.Run(new JalnetiaInterface());
                }
                catch(Exception err)
                {
                    LogLib.EventLogManager.Instance.WriteLog(new LogLib.LogMessage(LogLib.LogType.ERROR, err.ToString()));
                    MessageBox.Show(Localization.SLocale.GetString("UnknownError"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
                JalnetiaInterface.killSplashProcess();

                mutex.ReleaseMutex();
            }  
        }

        static void Application_ApplicationExit(object sender, EventArgs e)
        {
            JalnetiaInterface.killSplashProcess();
        }

        /// <summary>
        /// Reads a length-prefixed string from inf.lng; when the file is missing it is created
        /// holding tr-TR, so later starts read the same default.
        /// </summary>
        private static string GetLanguageString()
        {
            if (System.IO.File.Exists(Application.StartupPath + "\\inf.lng"))
            {
                System.IO.BinaryReader rdr = new System.IO.BinaryReader(System.IO.File.Open(Application.StartupPath + "\\inf.lng", System.IO.FileMode.Open, System.IO.FileAccess.Read));
                string ss = rdr.ReadString();
                rdr.Close();
                return ss;
            }
            else
            {
                System.IO.BinaryWriter wtr = new System.IO.BinaryWriter(System.IO.File.Open(Application.StartupPath + "\\inf.lng", System.IO.FileMode.Create, System.IO.FileAccess.Write));
                wtr.Write("tr-TR");
                wtr.Close();
                return "tr-TR";
            }
        }
    }
}
