namespace FenroNor.Swp
{
    /// <summary>
    /// State of a product licence. Stored as a number in the registry copy and as a name in the
    /// licence file, so the values stay as they are.
    /// </summary>
    public enum ProductStatus
    {
        Trial = 0,
        TrialExpired = 1,
        Active = 2,
        Swapped = 3,
        Disabled = 4,
        RentalExpired = 5
    }
}
