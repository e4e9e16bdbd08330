namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// The text shown for an error code: the "MSG_" resource named after the code when the
    /// language file has one, otherwise the code's number and name.
    /// </summary>
    public class MDSErrMessage
    {
        public static string Get(MDSErr err)
        {
            string text = System.Windows.Application.Current?.TryFindResource("MSG_" + err.ToString()) as string;
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }
            return string.Format("[{0}] {1}", (int)err, err.ToString());
        }
    }
}
