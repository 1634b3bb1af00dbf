using System;
using rm4HF0p2bpWAINscnh;
using Xunit;

// The current licence is process-wide, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Database.Tests
{
    /// <summary>
    /// Holds a licence with a key while a test runs, then puts back the licence held before.
    /// </summary>
    public class LicenseHeld : IDisposable
    {
        private readonly LicenseInfo previous = LicenseState.CurrentLicense();

        public LicenseHeld()
        {
            LicenseState.SetCurrentLicense(new LicenseInfo("test key"));
        }

        public void Dispose()
        {
            LicenseState.SetCurrentLicense(previous);
        }
    }
}
