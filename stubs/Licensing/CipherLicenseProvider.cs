// Stand-in for the maker's licensing library (Licensing.CipherLicenseProvider), which can't be had.
// No key exists for it, so it grants no licence: LicenseManager refuses every control that names it.
using System;
using System.ComponentModel;

namespace Licensing
{
    public class CipherLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}
