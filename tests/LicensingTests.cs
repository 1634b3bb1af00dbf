using System.ComponentModel;
using ArgumentWrappers;
using Database.Cursors;
using ExpressionWrappers;
using LicensedExceptions;
using RightFunctions;
using rm4HF0p2bpWAINscnh;
using VistaDB;
using VistaDB.Diagnostic;
using Xunit;

namespace Database.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void LicensedClassesRefuseWithoutLicence()
        {
            // Plain ArgumentWrapper is used, so the only constructions expected to throw are
            // inside Assert.Throws.
            ExpressionArgument operands = new ExpressionArgument(new ArgumentWrapper(new ExpressionArgument("hello")), new ArgumentWrapper(new ExpressionArgument(2)));
            Assert.Throws<LicenseException>(() => new RightStringFunction(operands));
            // The cursor is licensed too, so construction throws before the table is used.
            Assert.Throws<LicenseException>(() => new MemoryTableCursor(new SessionContext(), new MemoryTable(new[] { "id" }), "t", null, 0, 0, 0));
        }

        [Fact]
        public void KeysAreRefusedAndCurrentLicenceStays()
        {
            LicenseInfo before = LicenseState.CurrentLicense();
            // Each key tried here is refused. A refused key leaves the very same licence object
            // current.
            Assert.Throws<LicenseException>(() => LicenseState.SetLicenseText("some key"));
            Assert.Throws<LicenseException>(() => LicenseState.SetLicenseBytes(new byte[] { 1, 2, 3 }));
            Assert.Same(before, LicenseState.CurrentLicense());
        }

        [Fact]
        public void HeldLicenceGrantsLicensedClasses()
        {
            // LicenseHeld holds a licence only until it is disposed.
            using (new LicenseHeld())
            {
                ExpressionWrapper wrapper = new ExpressionWrapper();
                // While the licence is held, Validate returns that exact licence object.
                Assert.Same(LicenseState.CurrentLicense(), LicenseManager.Validate(typeof(ExpressionWrapper), wrapper));
                Assert.NotNull(new SingleArgumentWrapper());
            }
        }

        [Fact]
        public void LicensedDatabaseExceptionCarriesErrorNumber()
        {
            // Without a licence, even building this exception throws.
            Assert.Throws<LicenseException>(() => new LicensedDatabaseException("disk full"));
            using (new LicenseHeld())
            {
                VistaDBException exception = new LicensedDatabaseException("disk full");
                // It carries error number 25 and keeps the given message.
                Assert.Equal(25, exception.ErrorNumber);
                Assert.Equal("disk full", exception.Message);
            }
        }
    }
}
