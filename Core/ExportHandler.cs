/*
 * Builds a UTF-8 CSV in a MemoryStream: a byte order mark first, then a header line from the first
 * item, then one value line per item. The second overload flattens the nested sequences in order.
 */
using Core.Models.Interface;
using Core.Models.Settings.FileTypes;
using System.Text;

namespace Core
{
    public static class ExportHandler
    {
        public static MemoryStream MeltCSV<T>(IEnumerable<T> data)
        {
            List<string> list = [];
            // First() throws on an empty sequence, so at least one item is required.
            list.Add(data.First().CSV_GetField());
            foreach (var item in data)
                list.Add(item.CSV_GetValue());

            StringBuilder builder = new();

            foreach(var item in list)
                builder.AppendLine(item);

            MemoryStream ms = new();
            ms.Write(Encoding.UTF8.GetPreamble());
            ms.Write(Encoding.UTF8.GetBytes(builder.ToString()));

            // The stream position stays at the end after writing, so a reader must rewind it
            // first.
            return ms;
        }

        public static MemoryStream MeltCSV<T>(IEnumerable<IEnumerable<T>> data)
        {
            List<string> list = [];
            // This also throws if the first inner sequence is empty.
            list.Add(data.First().First().CSV_GetField());
            foreach (var items in data)
                foreach (var item in items)
                    list.Add(item.CSV_GetValue());

            StringBuilder builder = new();

            foreach (var item in list)
                builder.AppendLine(item);

            MemoryStream ms = new();
            ms.Write(Encoding.UTF8.GetPreamble());
            ms.Write(Encoding.UTF8.GetBytes(builder.ToString()));

            return ms;
        }
    }
}
