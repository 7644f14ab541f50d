namespace Nirvana
{
    /// <summary>
    /// Player events reported to the platform by name through BehaviourTrigger.
    /// </summary>
    public enum BehaviourType
    {
        CreateRole,
        EnterGame,
        LevelUp,
    }
}
