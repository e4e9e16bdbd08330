/*
 * Describes a reset request whose type defaults to Factory and whose Duration starts as an empty
 * string rather than null.
 */
using System;

namespace GaldeVik.Declare
{
    public class ClReset
    {
        /// <summary>
        /// Reset type.(default value:Factory)
        /// </summary>
        public ClResetType Type { get; set; }
        public string Duration { get; set; }

        public ClReset()
        {
            Type = ClResetType.Factory;
            Duration = string.Empty;
        }
    }
}
