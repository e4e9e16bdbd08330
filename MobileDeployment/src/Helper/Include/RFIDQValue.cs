/*
 * Four unvalidated settings; nothing here checks that Min ≤ Value ≤ Max or acts on Dynamic.
 */
namespace MobileDeployment.Helper.Include
{
    public class RFIDQValue
    {
        public bool Dynamic { get; set; }

        public int Value { get; set; }

        public int Min { get; set; }

        public int Max { get; set; }
    }
}
