/*
 * Function that repeats an NChar string a given Int number of times, with two arguments whose
 * types are set in the constructor. GetWidth reports a fixed 8192 whatever the input.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VistaDB;

namespace Database.Functions
{
    [LicenseProvider(typeof(LicenseEngine))]
    internal class RepeatStringFunction : FunctionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RepeatStringFunction(ExpressionArgument argument) : base(argument, 2, true)
        {
            LicenseManager.Validate(typeof(RepeatStringFunction));
            ReturnType = VistaDBType.NChar;
            ArgumentTypes[0] = VistaDBType.NChar;
            ArgumentTypes[1] = VistaDBType.Int;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override object Compute()
        {
            // A count of 3 gives extra 2, so the text is appended twice to itself. A count of 1
            // returns the text unchanged, and a count of 0 or less returns null.
            int extra = (int)Arguments[1].Value - 1;
            if (extra < 0) return null;
            string text = (string)Arguments[0].Value;
            string result = text;
            for (int k = 0; k < extra; k++) result += text;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetWidth() => 8 * 1024;
    }
}
