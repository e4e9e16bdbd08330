namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// The trigger-mode values (Preference pages' cbo_mode items) that carry a presentation
    /// timeout: 7 presentation mode, 80 presentation trigger, 81 pull on/pull off.
    /// </summary>
    public enum TriggerMode
    {
        LevelTimeout = 7,
        CL_OnMulti = 80,
        OnOffTimeout = 81
    }
}
