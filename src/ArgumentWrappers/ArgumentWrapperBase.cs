using VistaDB;

namespace ArgumentWrappers
{
    /// <summary>
    /// Turns the metadata of one argument into an expression.
    /// </summary>
    internal abstract class ArgumentWrapperBase
    {
        public abstract Expression WrapArgument(ExpressionArgument semanticMetadata);
    }
}
