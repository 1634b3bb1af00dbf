namespace rm4HF0p2bpWAINscnh
{
    /// <summary>
    /// The product that licence keys are validated for.
    /// </summary>
    internal class LicensedProduct
    {
    }
}
