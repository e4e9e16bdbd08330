using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Serialization;

namespace MobileDeployment.Helper.File
{
    /// <summary>
    /// 序列化 Json 時移除部分屬性
    /// refer to https://stackoverflow.com/questions/57125251/remove-readonly-property-from-serialization
    /// </summary>
    public class JsonHiddenProperties : DefaultContractResolver
    {
        //new list of string
        public string[] aryHidden { get; set; } = new string[] { };

        //create custom json serialize to skip specific properties
        protected override IList<Newtonsoft.Json.Serialization.JsonProperty> CreateProperties(System.Type oType, Newtonsoft.Json.MemberSerialization oMS)
        {
            // Matches the serialized JSON name, case-sensitively. aryHidden must not be null. The
            // base resolver caches contracts per instance, so set aryHidden before the first
            // serialization.
            return base.CreateProperties(oType, oMS).Where(x => !aryHidden.Contains(x.PropertyName)).ToList();
        }
    }
}
