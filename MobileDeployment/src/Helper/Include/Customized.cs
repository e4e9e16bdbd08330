/*
 * Holds an encryption flag and an identifier, set in the constructor so Identifier never starts
 * null.
 */
using System;

namespace MobileDeployment.Helper.Include
{
    public class Customized
    {
        public bool Encrypt { get; set; }
        public String Identifier { get; set; }

        public Customized()
        {
            Encrypt = false;
            Identifier = string.Empty;
        }
    }
}
