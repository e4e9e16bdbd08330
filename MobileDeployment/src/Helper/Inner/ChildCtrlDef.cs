namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Identifiers of the dialog hosts of child windows.
    /// </summary>
    public static class ChildCtrlDef
    {
        public const string WizardDialogHost = "WizardDialogHost";
    }
}
