using ArgumentWrappers;
using Database.Functions;
using ExpressionWrappers;
using RightFunctions;
using VistaDB;
using Xunit;

namespace Database.Tests
{
    public class ExpressionTests : LicenseHeld
    {
        private static ExpressionArgument Operands(object text, object count)
        {
            SingleArgumentWrapper wrapper = new SingleArgumentWrapper();
            // Each operand is wrapped, so the functions read it through an expression's Value.
            return new ExpressionArgument(wrapper.WrapArgument(new ExpressionArgument(text)), wrapper.WrapArgument(new ExpressionArgument(count)));
        }

        [Fact]
        public void RightTakesTheLastCharacters()
        {
            Assert.Equal("lo", new RightStringFunction(Operands("hello", 2)).Value);
            Assert.Equal("abc", new RightStringFunction(Operands("abc", 5)).Value);
            // A count past the length gives the whole text. A negative count gives the empty
            // string instead of throwing.
            Assert.Equal("", new RightStringFunction(Operands("hello", -1)).Value);
            // The width is that of the whole input, 5 for "hello", not the 2 characters returned.
            Assert.Equal(5, new RightStringFunction(Operands("hello", 2)).GetWidth());
        }

        [Fact]
        public void ReplicateRepeatsTheText()
        {
            Assert.Equal("ababab", new RepeatStringFunction(Operands("ab", 3)).Value);
            // A count of 0 gives null, not an empty string.
            Assert.Null(new RepeatStringFunction(Operands("ab", 0)).Value);
            // The width is 8192 whatever the text and count.
            Assert.Equal(8192, new RepeatStringFunction(Operands("ab", 3)).GetWidth());
        }

        [Fact]
        public void NullArgumentGivesNull()
        {
            Assert.Null(new RightStringFunction(Operands(null, 2)).Value);
            // A null in either operand gives null.
            Assert.Null(new RepeatStringFunction(Operands("ab", null)).Value);
        }

        [Fact]
        public void WrapArgumentGivesItsValue()
        {
            Assert.Equal(42, new SingleArgumentWrapper().WrapArgument(new ExpressionArgument(42)).Value);
        }

        [Fact]
        public void WrapExpressionGivesTheWrappedValueAndWidth()
        {
            // The wrapper reports the wrapped function's value and width.
            Expression wrapped = new ExpressionWrapper().WrapExpression(new RightStringFunction(Operands("hello", 2)), Operands("hello", 2));
            Assert.Equal("lo", wrapped.Value);
            Assert.Equal(5, wrapped.GetWidth());
        }
    }
}
