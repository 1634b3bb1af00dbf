using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VistaDB;
using VistaDB.Provider;
using VistaDB.Diagnostic;
using BbqFwSf0I1haf5YKjd1;
using jFNCjg3wnxkiFTInOYl;
using Zj9nZQtXAxRh63nLP6r;
using L4LdZT8cg0kVMdBksI6;
using SLZKhbfyXT2BOIhJxOB;

namespace ExpressionWrappers
{
    [LicenseProvider(typeof(LicenseEngine))]
    internal class ExpressionWrapper : ExpressionWrapperBase
    {
        /// <summary>
        /// The license check runs on construction, before the wrapper can produce any expression.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExpressionWrapper()
        {
            License license = LicenseManager.Validate(typeof(ExpressionWrapper));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Expression WrapExpression(Expression schemaStatement, ExpressionArgument semanticMetadata)
        {
            return new WrappedExpression(schemaStatement, semanticMetadata);
        }
    }
}
