using System;
using System.Text;

namespace ProcessMemory
{
    internal static class MemoryPatcher
    {
        /// <summary>
        /// Returns the string stored at byte offset id of the string table:
        /// a 4-byte length in bytes followed by the UTF-16 text..
        /// </summary>
        internal static string LoadEncryptedString(int id)
        {
            byte[] table = Runtime.Bootstrap.Initializer.StringTable;
            return Encoding.Unicode.GetString(table, id + 4, BitConverter.ToInt32(table, id));
        }
    }
}
