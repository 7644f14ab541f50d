namespace Nirvana
{
    /// <summary>
    /// Outcome of the game's check of a payment, handed to OnPayResultVerify.
    /// </summary>
    public enum PayVerifyResult
    {
        Success,
        Failure,
    }
}
