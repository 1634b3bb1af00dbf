using System;

namespace VistaDB
{
    /// <summary>
    /// A function over a fixed number of operand expressions, computed from their values.
    /// </summary>
    internal abstract class FunctionBase : Expression
    {
        protected VistaDBType ReturnType;
        protected readonly VistaDBType[] ArgumentTypes;
        protected readonly Expression[] Arguments;
        private readonly bool nullOnNullArgument;

        /// <summary>
        /// Copies the first argumentCount operands. Fewer operands than argumentCount makes
        /// Array.Copy throw.
        /// </summary>
        protected FunctionBase(ExpressionArgument semanticMetadata, int argumentCount, bool nullOnNullArgument)
        {
            Arguments = new Expression[argumentCount];
            Array.Copy(semanticMetadata.Operands, Arguments, argumentCount);
            // ArgumentTypes is only sized here, so its entries keep their default values.
            ArgumentTypes = new VistaDBType[argumentCount];
            this.nullOnNullArgument = nullOnNullArgument;
        }

        public override object Value
        {
            get
            {
                // Array.Exists stops at the first null operand. Any null then yields null without
                // calling Compute.
                if (nullOnNullArgument && Array.Exists(Arguments, argument => argument.Value == null)) return null;
                return Compute();
            }
        }

        protected Expression GetArgument(int index) => Arguments[index];

        protected abstract object Compute();
    }
}
