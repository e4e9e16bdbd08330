/*
 * Holds a plain title, display text and visibility flag for a dialog, with no change
 * notifications.
 */
namespace MobileDeployment.Model
{
    public class ApplockDialogModel
    {
        public string Title
        {
            set; get;
        }

        public string Display
        {
            set; get;
        }

        public bool Visible
        {
            set; get;
        }
    }
}
