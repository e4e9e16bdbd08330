namespace MobileDeployment.Define
{
    /// <summary>
    /// Sound choices in list order; Sound10 is the entry that takes a custom wav path.
    /// </summary>
    public enum SoundOfKeypad
    {
        Mute = 0,
        Sound1,
        Sound2,
        Sound3,
        Sound4,
        Sound5,
        Sound6,
        Sound7,
        Sound8,
        Sound9,
        Sound10
    }
}
