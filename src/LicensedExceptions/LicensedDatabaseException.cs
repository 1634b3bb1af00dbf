using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VistaDB;
using VistaDB.Diagnostic;

namespace LicensedExceptions
{
    /// <summary>
    /// LicenseManager uses LicenseEngine to validate this type when an instance is built.
    /// </summary>
    [LicenseProvider(typeof(LicenseEngine))]
    internal class LicensedDatabaseException : VistaDBException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicensedDatabaseException(string message) : base(25, message)
        {
            // Validation runs after the base constructor has set error code 25 and the message.
            License license = LicenseManager.Validate(typeof(LicensedDatabaseException), this);
        }
    }
}
