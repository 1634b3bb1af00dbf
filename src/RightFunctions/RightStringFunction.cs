using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VistaDB;
using VistaDB.Diagnostic;

namespace RightFunctions
{
    [LicenseProvider(typeof(LicenseEngine))]
    internal class RightStringFunction : FunctionBase
    {
        /// <summary>
        /// Takes two arguments and declares the string and count types that argument binding
        /// expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RightStringFunction(ExpressionArgument semanticMetadata) : base(semanticMetadata, 2, true)
        {
            License license = LicenseManager.Validate(typeof(RightStringFunction), this);
            this.ReturnType = VistaDBType.NChar;
            this.ArgumentTypes[0] = VistaDBType.NChar;
            this.ArgumentTypes[1] = VistaDBType.Int;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override object Compute()
        {
            string str = (string)Arguments[0].Value;
            int num = (int)Arguments[1].Value;
            // Clamps the count to the string length, so "abc" with 5 returns "abc" rather than
            // failing, and a negative count to zero, so it returns an empty string.
            if (num > str.Length)
            {
                num = str.Length;
            }
            if (num < 0)
            {
                num = 0;
            }
            // Start index is length minus count: "hello" with 2 starts at 3 and gives "lo".
            return str.Substring(str.Length - num, num);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetWidth()
        {
            return GetArgument(0).GetWidth();
        }
    }
}
