/*
 * Keeps the process-wide current license record in one static field and hands license text or raw
 * bytes to a new LicenseEngine for validation. The two setters differ only in which argument
 * carries the input, with the other left empty.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using VistaDB;
using VistaDB.Diagnostic;

namespace rm4HF0p2bpWAINscnh
{
    internal class LicenseState
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseState()
        {
        }

        /// <summary>
        /// Starts as a default record, so CurrentLicense returns an object before any setter runs.
        /// </summary>
        private static LicenseInfo currentLicense = new LicenseInfo();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static LicenseInfo CurrentLicense()
        {
            return currentLicense;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void SetCurrentLicense(LicenseInfo value)
        {
            currentLicense = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetLicenseData()
        {
            return LicenseEngine.LicenseBytes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLicenseText(string s)
        {
            LicenseEngine licenseEngine = new LicenseEngine();
            // The text goes in the string argument while the byte argument stays null.
            licenseEngine.ValidateLicense(null, typeof(LicensedProduct), null, true, true, false, false, "", s, null, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLicenseBytes(byte[] lk)
        {
            LicenseEngine licenseEngine = new LicenseEngine();
            licenseEngine.ValidateLicense(null, typeof(LicensedProduct), null, true, true, false, false, "", "", lk, false);
        }
    }
}
