/*
 * Collects the full paths of .oddf files in the device data folder, refreshing the list on every
 * request.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnetia.Utilities;
using System.IO;

namespace Jalnetia.FileIO
{
    /// <summary>
    /// Bu caz dosya okur.
    /// </summary>
    public class FileReader
    {
        /// <summary>
        /// Desteklenen cihaz dosya ismi listesi
        /// </summary>
        List<string> deviceFileNames = new List<string>();

        public FileReader()
        {
        }

        /// <summary>
        /// Desteklenen cihazları tespit edip liste üretir.
        /// </summary>
        /// <returns>Üretme durumu hakkında bir değer iletir.</returns>
        private bool detectSupportedDevices()
        {
            // Returns false when the folder is missing, leaving any earlier list untouched.
            string dir = PathInformation.DeviceDataFilePath;

            if (!System.IO.Directory.Exists(dir))
                return false;

            // Cleared before refilling so repeated calls don't pile up duplicate names.
            deviceFileNames.Clear();

            foreach (string fname in System.IO.Directory.GetFiles(dir))
            {
                FileInfo inf = new FileInfo(fname);
                // Extension includes the leading dot and the comparison is case-sensitive, so a
                // .ODDF file is skipped.
                if (inf.Extension == ".oddf")
                {
                    deviceFileNames.Add(fname);
                }
            }

            return true;
        }

        /// <summary>
        /// Desteklenen cihaz dosya ismi listesini iletir.
        /// </summary>
        /// <returns>Desteklenen cihaz dosya isimlerinin dizisini iletir.</returns>
        public string[] GetDeviceFileNames()
        {
            // Null means the folder is missing; an empty array means it holds no matching files.
            if (!detectSupportedDevices())
                return null;
            return deviceFileNames.ToArray();
        }

    }
}
