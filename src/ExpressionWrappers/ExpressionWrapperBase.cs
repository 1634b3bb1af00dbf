using VistaDB;

namespace ExpressionWrappers
{
    /// <summary>
    /// Wraps a built expression together with its metadata.
    /// </summary>
    internal abstract class ExpressionWrapperBase
    {
        public abstract Expression WrapExpression(Expression expression, ExpressionArgument semanticMetadata);
    }
}
