using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VistaDB;
using VistaDB.Provider;
using VistaDB.Diagnostic;
using Zj9nZQtXAxRh63nLP6r;
using jFNCjg3wnxkiFTInOYl;
using jQCoXZUoNG6MQJrC5fk;
using SLZKhbfyXT2BOIhJxOB;
using meZu7ZUbs0LWA9Py3fo;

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
            License license = LicenseManager.Validate(typeof(SingleArgumentWrapper));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Expression WrapArgument(ExpressionArgument semanticMetadata)
        {
            return new ArgumentWrapper(semanticMetadata);
        }
    }
}
