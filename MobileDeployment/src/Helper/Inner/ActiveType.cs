namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Data slot of the deploy-one-action script (DeployOneAction.json in Global's table).
    /// </summary>
    public enum ActiveType
    {
        OnlyAction = Global.XML_ACTION
    }
}
