using System.IO;

namespace Runtime.Bootstrap
{
    internal static class Initializer
    {
        internal static byte[] StringTable;

        /// <summary>
        /// Loads the library's string table once; later calls do nothing..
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
