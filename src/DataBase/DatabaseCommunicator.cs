using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace Jalnetia.DataBase
{
    /// <summary>
    /// Reads the sheets of a workbook as tables.
    /// </summary>
    public class DatabaseCommunicator
    {
        private readonly string fileName;

        public DatabaseCommunicator(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// Reads the sheet that the query names ("SELECT * FROM [Regs$]"): the first row gives the
        /// column names, empty cells are DBNull. A file that is no workbook, or a missing sheet,
        /// throws.
        /// </summary>
        public DataTable VeriTablosuGetir(string sql)
        {
            string sheetName = Regex.Match(sql, @"\[(.+)\$\]").Groups[1].Value;

            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    if (reader.Name != sheetName)
                        continue;

                    DataTable table = new DataTable(sheetName);
                    if (!reader.Read())
                        return table;
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(Convert.ToString(reader.GetValue(i)) ?? "", typeof(object));
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[i] = reader.GetValue(i) ?? DBNull.Value;
                        table.Rows.Add(row);
                    }
                    return table;
                } while (reader.NextResult());
            }
            throw new ArgumentException("Sayfa bulunamadı: " + sheetName);
        }
    }
}
