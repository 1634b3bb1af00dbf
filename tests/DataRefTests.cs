using VistaDB.Engine.Core;
using Xunit;

namespace Database.Tests
{
    public class DataRefTests
    {
        [Fact]
        public void AnyNegativeOrderSpansAll()
        {
            // Any negative second argument, not only -1, spans all rows. A negative third argument
            // spans all columns.
            Assert.True(new DataRef(null, -7, 0).MultiRow);
            Assert.False(new DataRef(null, -7, 0).MultiColumn);
            Assert.False(new DataRef(null, 0, -1).MultiRow);
            Assert.True(new DataRef(null, 0, -1).MultiColumn);
        }
    }
}
