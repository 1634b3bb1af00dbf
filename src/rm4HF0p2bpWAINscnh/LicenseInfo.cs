using System.ComponentModel;

namespace rm4HF0p2bpWAINscnh
{
    /// <summary>
    /// A licence as LicenseState holds it; one made without a key grants nothing.
    /// </summary>
    internal class LicenseInfo : License
    {
        public LicenseInfo()
        {
        }

        public LicenseInfo(string licenseKey)
        {
            LicenseKey = licenseKey;
        }

        public override string LicenseKey { get; }

        /// <summary>
        /// LicenseManager disposes each licence it validates; the current licence stays in force.
        /// </summary>
        public override void Dispose()
        {
        }
    }
}
