/*
 * Wraps an existing expression together with its ExpressionArgument, gated by a license check: the
 * constructor validates through LicenseEngine, and each WrapExpression call returns a new
 * WrappedExpression, with no state kept between calls.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VistaDB;
using VistaDB.Diagnostic;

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
            License license = LicenseManager.Validate(typeof(ExpressionWrapper), this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Expression WrapExpression(Expression expression, ExpressionArgument semanticMetadata)
        {
            // Both inputs pass through unchanged, and neither is checked for null here.
            return new WrappedExpression(expression, semanticMetadata);
        }
    }
}
