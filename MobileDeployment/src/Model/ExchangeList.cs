using System.Collections.Generic;

namespace MobileDeployment.Model
{
    /// <summary>
    /// Both lists are created empty, so callers never need a null check after construction.
    /// </summary>
    public class ExchangeList
    {
        public List<string> JsonList { get; set; }
        public List<string> FileList { get; set; }

        public ExchangeList()
        {
            JsonList = new List<string>();
            FileList = new List<string>();
        }

        /// <summary>
        /// Empties both lists once the copy steps are done.
        /// </summary>
        public void Dispose()
        {
            JsonList.Clear();
            FileList.Clear();
        }
    }
}
