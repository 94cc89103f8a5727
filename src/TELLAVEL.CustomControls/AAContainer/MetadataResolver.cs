/*
 * Maps each of three fixed TypeDef token values to the runtime handle of one control class.
 */
using System;
using TELLAVEL.CustomControls;

namespace Runtime.Metadata
{
    internal static class MetadataResolver
    {
        /// <summary>
        /// Returns the handle of the class that a TypeDef token names..
        /// </summary>
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            switch (token)
            {
                case 0x0200001D:
                    return typeof(AACombobox).TypeHandle;
                case 0x0200001E:
                    return typeof(AALabel).TypeHandle;
                case 0x0200001F:
                    return typeof(AAListBox).TypeHandle;
                default:
                    // Any other token is rejected, with its value carried in the exception.
                    throw new ArgumentOutOfRangeException("token", token, "Unknown type token..");
            }
        }
    }
}
