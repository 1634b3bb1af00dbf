using VistaDB;

namespace ExpressionWrappers
{
    /// <summary>
    /// An expression whose value and width are those of the expression it wraps.
    /// </summary>
    internal class WrappedExpression : Expression
    {
        private readonly Expression expression;

        public WrappedExpression(Expression expression, ExpressionArgument semanticMetadata)
        {
            this.expression = expression;
        }

        public override object Value => expression.Value;

        public override int GetWidth() => expression.GetWidth();
    }
}
