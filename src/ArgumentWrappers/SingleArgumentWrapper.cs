/*
 * Supplies argument expressions once a license check has passed: construction validates through
 * LicenseEngine, and WrapArgument then wraps each ExpressionArgument in a new ArgumentWrapper.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VistaDB;
using VistaDB.Diagnostic;

namespace ArgumentWrappers
{
    [LicenseProvider(typeof(LicenseEngine))]
    internal class SingleArgumentWrapper : ArgumentWrapperBase
    {
        /// <summary>
        /// Construction validates the license, so an unlicensed caller cannot obtain this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SingleArgumentWrapper()
        {
            // Validate throws when the license is rejected, which ends construction; the returned
            // license is held only in this local.
            License license = LicenseManager.Validate(typeof(SingleArgumentWrapper), this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Expression WrapArgument(ExpressionArgument semanticMetadata)
        {
            return new ArgumentWrapper(semanticMetadata);
        }
    }
}
