namespace MobileDeployment.Helper.Setting
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// Base class of the RTT4 text template: collects the written text and formats values with
    /// the invariant culture.
    /// </summary>
    public class RTT4Base
    {
        private StringBuilder generationEnvironmentField;
        private ToStringInstanceHelper toStringHelperField = new ToStringInstanceHelper();

        /// <summary>
        /// The text written so far.
        /// </summary>
        protected StringBuilder GenerationEnvironment
        {
            get
            {
                if (this.generationEnvironmentField == null)
                {
                    this.generationEnvironmentField = new StringBuilder();
                }
                return this.generationEnvironmentField;
            }
            set
            {
                this.generationEnvironmentField = value;
            }
        }

        public ToStringInstanceHelper ToStringHelper
        {
            get
            {
                return this.toStringHelperField;
            }
        }

        public void Write(string textToAppend)
        {
            if (string.IsNullOrEmpty(textToAppend))
            {
                return;
            }
            this.GenerationEnvironment.Append(textToAppend);
        }

        /// <summary>
        /// Formats values through their IFormattable form with the invariant culture when they
        /// have one, otherwise through ToString.
        /// </summary>
        public class ToStringInstanceHelper
        {
            private IFormatProvider formatProviderField = CultureInfo.InvariantCulture;

            public string ToStringWithCulture(object objectToConvert)
            {
                if (objectToConvert == null)
                {
                    throw new ArgumentNullException("objectToConvert");
                }
                IFormattable formattable = objectToConvert as IFormattable;
                if (formattable != null)
                {
                    return formattable.ToString(null, this.formatProviderField);
                }
                return objectToConvert.ToString();
            }
        }
    }
}
