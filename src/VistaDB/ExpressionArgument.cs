namespace VistaDB
{
    /// <summary>
    /// Semantic metadata of the expression being built: either the value that an argument stands
    /// for, or the operand expressions that an expression takes, in order.
    /// </summary>
    internal class ExpressionArgument
    {
        public ExpressionArgument(object value)
        {
            Value = value;
        }

        public ExpressionArgument(params Expression[] operands)
        {
            Operands = operands;
        }

        public object Value { get; }

        public Expression[] Operands { get; }
    }
}
