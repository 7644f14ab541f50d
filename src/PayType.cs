namespace Nirvana
{
    /// <summary>
    /// Kind of a payment; serialized with a request or a verify result, never sent to the platform.
    /// </summary>
    public enum PayType
    {
        Normal,
    }
}
