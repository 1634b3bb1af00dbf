using System;
using VistaDB;

namespace ArgumentWrappers
{
    /// <summary>
    /// An argument as an expression: its value is the one its metadata stands for, its width the
    /// length of that value's text.
    /// </summary>
    internal class ArgumentWrapper : Expression
    {
        private readonly ExpressionArgument semanticMetadata;

        public ArgumentWrapper(ExpressionArgument semanticMetadata)
        {
            this.semanticMetadata = semanticMetadata;
        }

        public override object Value => semanticMetadata.Value;

        public override int GetWidth() => Convert.ToString(Value).Length;
    }
}
