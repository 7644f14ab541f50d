namespace Nirvana
{
    /// <summary>
    /// Names of the entries in LoginData.CustomArray; the platform's map is keyed by these names.
    /// </summary>
    public enum LoginKey
    {
        NotNeedPhp,
        AccountType,
        FcmFlag,
        ChannelId,
        Extra,
    }
}
