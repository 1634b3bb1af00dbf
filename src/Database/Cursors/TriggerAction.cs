namespace Database.Cursors
{
    /// <summary>
    /// The table action that triggers are run for.
    /// </summary>
    internal enum TriggerAction
    {
    }
}
