// Stands in for MaterialDesignThemes: the Transitions namespace, which the program only imports.
namespace MaterialDesignThemes.Wpf.Transitions
{
    public enum TransitionEffectKind
    {
        None
    }
}
