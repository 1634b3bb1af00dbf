using VistaDB;

namespace ExpressionWrappers
{
    /// <summary>
    /// An expression whose value and width are those of the expression it wraps.
    /// </summary>
    internal class WrappedExpression : Expression
    {
        private readonly Expression schemaStatement;

        public WrappedExpression(Expression schemaStatement, ExpressionArgument semanticMetadata)
        {
            this.schemaStatement = schemaStatement;
        }

        public override object Value => schemaStatement.Value;

        public override int GetWidth() => schemaStatement.GetWidth();
    }
}
