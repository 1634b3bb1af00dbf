using System;

namespace VistaDB.Diagnostic
{
    /// <summary>
    /// A database error: an error number beside its message.
    /// </summary>
    internal class VistaDBException : Exception
    {
        public VistaDBException(int errorNumber, string message) : base(message)
        {
            ErrorNumber = errorNumber;
        }

        public int ErrorNumber { get; }
    }
}
