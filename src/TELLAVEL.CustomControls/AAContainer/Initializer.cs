using System.IO;

namespace Runtime.Bootstrap
{
    internal static class Initializer
    {
        internal static byte[] StringTable;

        /// <summary>
        /// Loads the library's string table once; later calls do nothing..
        /// StringTable.bin keeps each string at the byte offset its callers name; the bytes
        /// before offset 2510 are left zero..
        /// </summary>
        internal static void Initialize()
        {
            if (StringTable != null)
            {
                return;
            }
            using (Stream stream = typeof(Initializer).Assembly.GetManifestResourceStream("TELLAVEL.CustomControls.StringTable.bin"))
            using (MemoryStream table = new MemoryStream())
            {
                stream.CopyTo(table);
                StringTable = table.ToArray();
            }
        }
    }
}
