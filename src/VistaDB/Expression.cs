namespace VistaDB
{
    /// <summary>
    /// An expression of a statement: what it evaluates to and its width.
    /// </summary>
    internal abstract class Expression
    {
        public abstract object Value { get; }

        public abstract int GetWidth();
    }
}
