namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// One action of a data formatting rule with its two arguments.
    /// </summary>
    public class ReaderAction
    {
        public DataFormattingAction type { get; set; }
        public string arg1 { get; set; }
        public string arg2 { get; set; }

        public ReaderAction Clone()
        {
            return new ReaderAction()
            {
                type = type,
                arg1 = arg1,
                arg2 = arg2
            };
        }
    }
}
