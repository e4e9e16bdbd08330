/*
 * Stores one object-typed selection; callers must cast it back themselves.
 */
namespace MobileDeployment.Helper.Inner
{
    public class ExpanderOption
    {
        public object SelectedExpander { get; set; }
    }
}
