/*
 * Groups string constants that name device models, plus one general label, for callers to compare
 * against when deciding support. The class holds no logic.
 */
using AdcProductLib;
using Serilog;

namespace MobileDeployment.Helper.Info
{
    /// <summary>
    /// Model name strings used to check support. The values do not follow the constant names; for
    /// example, TalvaVel_97 holds "9700A".
    /// </summary>
    public class Supportability
    {
        /// <summary>
        /// The (string) casts change nothing. As const fields, these values are copied into calling
        /// code when it compiles, so a changed value needs dependent assemblies rebuilt.
        /// </summary>
        public const string Common = (string)"General";

        public const string VALDERIA_31 = (string)"BHT1600";

        public const string TalvaVel_25 = (string)"RK25";
        public const string TalvaVel_26 = (string)"RK26";
        public const string TalvaVel_30 = (string)"RS30";
        public const string TalvaVel_31 = (string)"RS31";
        public const string TalvaVel_35 = (string)"RS35";
        public const string TalvaVel_36 = (string)"RS36";
        public const string TalvaVel_38 = (string)"RS38";
        public const string TalvaVel_50 = (string)"RS50";
        public const string TalvaVel_51 = (string)"RS51";
        public const string TalvaVel_Hera51 = (string)"Hera51";
        public const string TalvaVel_97 = (string)"9700A";
        public const string TalvaVel_95 = (string)"RK95";
        public const string TalvaVel_96 = (string)"RK96";
        public const string TalvaVel_20 = (string)"RS20";
    }
}
