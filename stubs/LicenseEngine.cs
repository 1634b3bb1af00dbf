// Stand-in for the licence key check, which cannot be had here: it grants only the licence that
// LicenseState already holds with a key, and refuses every key it is asked to validate.
using System;
using System.ComponentModel;
using rm4HF0p2bpWAINscnh;

namespace VistaDB
{
    /// <summary>
    /// Licence provider of the licensed classes (stand-in).
    /// </summary>
    internal class LicenseEngine : LicenseProvider
    {
        /// <summary>
        /// The raw bytes of the current validated licence; no key is validated here, so none.
        /// </summary>
        public static byte[] LicenseBytes { get; }

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            LicenseInfo license = LicenseState.CurrentLicense();
            if (license != null && !string.IsNullOrEmpty(license.LicenseKey)) return license;
            if (allowExceptions) throw new LicenseException(type, instance, "No valid licence is held for " + type.Name + ".");
            return null;
        }

        public void ValidateLicense(LicenseContext context, Type type, object instance, bool first, bool second, bool third, bool fourth, string name, string licenseText, byte[] licenseBytes, bool last)
        {
            throw new LicenseException(type, instance, "The licence key was refused.");
        }
    }
}
