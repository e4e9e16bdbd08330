namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Character set index of a VT session; UTF8 is the one that offers a replacement character.
    /// </summary>
    public enum TermCharacter
    {
        UTF8 = 1
    }
}
