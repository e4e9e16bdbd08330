/*
 * Holds a named rule made of criterion fields and a list of ReaderAction entries, and Clone copies
 * it so the copy's list can change without touching the original.
 */
using MobileDeployment.Helper.Extern;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class ReaderFormatting : PropertyChangedBase
    {
        public string mRuleName { get; set; }

        public DataFormattingCodeType mCriterionCodeType { get; set; }

        public int mCriterionCodeLength { get; set; }
        public string mCriterionSpecific { get; set; }

        public int mCriterionPosition { get; set; }

        public List<ReaderAction> mList { get; set; }

        public ReaderFormatting()
        {
            // Starting with an empty list lets Clone and other callers add to mList without a null
            // check.
            mList = new List<ReaderAction>();
        }

        public ReaderFormatting Clone()
        {
            ReaderFormatting newInstance = new ReaderFormatting
            {
                mRuleName = this.mRuleName,
                mCriterionCodeType = this.mCriterionCodeType,
                mCriterionCodeLength = this.mCriterionCodeLength,
                mCriterionSpecific = this.mCriterionSpecific,
                mCriterionPosition = this.mCriterionPosition
            };
            
            // Entries are added through ReaderAction.Clone rather than by reference, and the new
            // list object is separate from this.mList.
            foreach (var i in this.mList)
            {
                newInstance.mList.Add(i.Clone());
            }

            return newInstance;
        }
    }
}
