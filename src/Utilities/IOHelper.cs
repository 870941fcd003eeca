/*
 * Saves any serializable object graph to a file with BinaryFormatter and reads it back; both
 * methods catch every exception, print it with a timestamp to the console and carry on.
 */
using System;
using System.IO;
using Jalnetia.Utilities;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Jalnetia.Utilities
{
    /// <summary>
    /// Dosya I/O işlemlerini kolaylaştırır.
    /// </summary>
    public static class IOHelper
    {
        public static void SerializeToFile(string fileName, object settings)
        {
            try
            {
                // Create replaces any existing file of that name.
                using (Stream fileStream = File.Open(fileName, FileMode.Create))
                {
                    BinaryFormatter ser = new BinaryFormatter();
                    ser.Serialize(fileStream, settings);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(DateTime.Now);
                Console.WriteLine(ex.ToString());
            }
        }

        public static object DeSerializeFromFile(string fileName)
        {
            // Null means the file is missing or could not be read, so callers can't tell the two
            // apart and must cast the result themselves.
            if (!File.Exists(fileName))
                return null;

            object deserialized;

            try
            {
                using (Stream fileStream = File.Open(fileName, FileMode.Open))
                {
                    BinaryFormatter ser = new BinaryFormatter();
                    deserialized = ser.Deserialize(fileStream);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(DateTime.Now);
                Console.WriteLine(ex.ToString());
                return null;
            }

            return deserialized;
        }
    }
}
