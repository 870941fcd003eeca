/*
 * Shared test support: folders beside the exe, a polling wait, a minimal xlsx writer for model
 * workbooks, and a simulated serial line. SimulatedLine starts a shell script that creates a
 * linked pair of port device files, then starts DeviceSimulator on the instrument side;
 * StartedProgram opens the other side. The assembly attribute runs all tests one at a time, since
 * they share files on disk and one running program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalnetia.Tests
{
    /// <summary>
    /// The folders the program writes into beside its exe, and waiting with the UI pumped.
    /// </summary>
    internal static class TestSupport
    {
        public static string StartupPath
        {
            get
            {
                // Created on each access, so any test that reads the path can write settings and
                // log files straight away.
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "settings"));
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "dlog"));
                return Application.StartupPath;
            }
        }

        public static string RepositoryPath
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the output folder to the first parent that has a "stubs" folder.
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>
        /// Waits until the condition holds; false on time-out. It pumps no messages: the program's
        /// windows have their own thread, and pumping from this one can take the X events it waits for.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int timeoutSeconds = 30)
        {
            // Polls every 50 ms, so the 30-second default allows about 600 checks; a zero time-out
            // returns false without checking at all.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < timeoutSeconds)
            {
                if (condition())
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// A workbook of one or more sheets; rows of cells, null for an empty cell.
        /// </summary>
        public static void WriteWorkbook(string fileName, params Tuple<string, object[][]>[] sheets)
        {
            const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            const string rels = "http://schemas.openxmlformats.org/package/2006/relationships";
            const string docRels = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            // ZipFile.Open in Create mode fails if the file exists, so any earlier workbook is
            // removed first.
            File.Delete(fileName);
            using (ZipArchive zip = ZipFile.Open(fileName, ZipArchiveMode.Create))
            {
                StringBuilder types = new StringBuilder("<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>");
                StringBuilder workbook = new StringBuilder("<workbook xmlns=\"" + main + "\" xmlns:r=\"" + docRels + "\"><sheets>");
                StringBuilder workbookRels = new StringBuilder("<Relationships xmlns=\"" + rels + "\">");
                // Sheet s becomes part sheet{s+1}.xml with sheetId and relationship id rId{s+1};
                // the three must match for the workbook to resolve its sheets.
                for (int s = 0; s < sheets.Length; s++)
                {
                    types.Append("<Override PartName=\"/xl/worksheets/sheet" + (s + 1) + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                    workbook.Append("<sheet name=\"" + sheets[s].Item1 + "\" sheetId=\"" + (s + 1) + "\" r:id=\"rId" + (s + 1) + "\"/>");
                    workbookRels.Append("<Relationship Id=\"rId" + (s + 1) + "\" Type=\"" + docRels + "/worksheet\" Target=\"worksheets/sheet" + (s + 1) + ".xml\"/>");
                    StringBuilder sheet = new StringBuilder("<worksheet xmlns=\"" + main + "\"><sheetData>");
                    object[][] rows = sheets[s].Item2;
                    for (int r = 0; r < rows.Length; r++)
                    {
                        sheet.Append("<row r=\"" + (r + 1) + "\">");
                        for (int c = 0; c < rows[r].Length; c++)
                        {
                            // Column letters are 'A' + c, so a row can have at most 26 cells (A to
                            // Z).
                            string cell = (char)('A' + c) + (r + 1).ToString();
                            object value = rows[r][c];
                            // Strings are written inline and escaped, so no shared-strings part is
                            // needed; other values are written with ToString, and null cells are
                            // left out.
                            if (value is string)
                                sheet.Append("<c r=\"" + cell + "\" t=\"inlineStr\"><is><t>" + System.Security.SecurityElement.Escape((string)value) + "</t></is></c>");
                            else if (value != null)
                                sheet.Append("<c r=\"" + cell + "\"><v>" + value + "</v></c>");
                        }
                        sheet.Append("</row>");
                    }
                    sheet.Append("</sheetData></worksheet>");
                    Add(zip, "xl/worksheets/sheet" + (s + 1) + ".xml", sheet.ToString());
                }
                Add(zip, "[Content_Types].xml", types.Append("</Types>").ToString());
                Add(zip, "_rels/.rels", "<Relationships xmlns=\"" + rels + "\"><Relationship Id=\"rId1\" Type=\"" + docRels + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Add(zip, "xl/workbook.xml", workbook.Append("</sheets></workbook>").ToString());
                Add(zip, "xl/_rels/workbook.xml.rels", workbookRels.Append("</Relationships>").ToString());
            }
        }

        private static void Add(ZipArchive zip, string name, string content)
        {
            // Disposing the writer flushes and closes the entry stream before the next entry is
            // created.
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
                writer.Write(content);
        }
    }

    /// <summary>
    /// A serial line (stubs/serial-line) with the device simulator on its instrument side.
    /// </summary>
    internal sealed class SimulatedLine : IDisposable
    {
        private readonly Process line;
        private readonly Process simulator;

        private readonly string devicePort;

        /// <summary>
        /// The program side is ttyUSB{programSide} and the instruments are on the next number; for
        /// example, 20 gives /dev/ttyUSB20 and /dev/ttyUSB21.
        /// </summary>
        public SimulatedLine(int programSide, string devices)
        {
            ProgramPort = "/dev/ttyUSB" + programSide;
            devicePort = "/dev/ttyUSB" + (programSide + 1);
            line = Process.Start(new ProcessStartInfo("sh", Path.Combine(TestSupport.RepositoryPath, "stubs/serial-line/serial-line.sh") + " " + programSide + " " + (programSide + 1)) { UseShellExecute = false });
            // The script creates both port files; waits up to 10 seconds for them.
            Assert.True(TestSupport.WaitFor(() => File.Exists(devicePort) && File.Exists(ProgramPort), 10), "serial line");
            simulator = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceSimulator.exe") + " " + devicePort + " " + devices) { UseShellExecute = false, RedirectStandardOutput = true });
            // The first output line confirms that the simulator has opened its port.
            Assert.StartsWith("DeviceSimulator on", simulator.StandardOutput.ReadLine());
            // Reads the remaining output in the background, so the simulator never blocks on a
            // full output pipe.
            simulator.StandardOutput.ReadToEndAsync();
        }

        public string ProgramPort { get; private set; }

        public void Dispose()
        {
            // Both processes are killed before waiting for them, and then the port files are
            // deleted so the next run starts without them.
            simulator.Kill();
            line.Kill();
            simulator.WaitForExit();
            line.WaitForExit();
            File.Delete(ProgramPort);
            File.Delete(devicePort);
        }
    }
}
