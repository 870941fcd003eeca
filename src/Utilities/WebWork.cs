/*
 * Starts a process named by the given address; disposing the Process object afterwards does not
 * end the started program.
 */
using System.Diagnostics;

namespace Jalnetia.Utilities
{
    public static class WebWork
    {
        public static void OpenWebPage(string address)
        {
            using (Process p = new Process())
            {
                p.StartInfo.FileName = address;
                p.Start();
            }
        }
    }
}
