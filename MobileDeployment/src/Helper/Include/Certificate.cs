/*
 * Describes one certificate entry to install, with CertType defaulting to "wifi", plus a list type
 * for several entries. Only CertName and Generator go through SetProperty from
 * PropertyChangedBase; the others are plain properties.
 */
using MobileDeployment.Helper.Extern;
using System;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    public class CertificateDefinition : PropertyChangedBase, ICloneable
    {
        private bool _Generator;
        private string _CertName;

        public CertificateDefinition()
        {
            CertType = "wifi";
        }

        public String CertFilePath { get; set; }
        public String CertLocalPath { get; set; }
        public String CertPassword { get; set; }
        public String CertType { get; set; }
        public String CertName
        {
            get { return _CertName; }
            set { SetProperty(ref _CertName, value); }
        }
        public Boolean Generator  // 自行產生
        {
            get { return _Generator; }
            set { SetProperty(ref _Generator, value); }
        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every field is a string or a bool, so the copy can
        /// be edited without changing the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class CertificateList : List<CertificateDefinition>
    {
    }
}
