/*
 * Builds the text of a script function, InterfaceImplementation, that maps an input code plus a
 * modifier event to an output array, using one branch per ADCScript in the list given to the
 * constructor. TransformText writes a fixed header, then one branch per entry, then a return
 * statement, and returns the text collected in GenerationEnvironment. Each branch first pushes
 * "hex" or "shortcut", chosen by Category, and then pushes the entry's NewValue.
 */
namespace MobileDeployment.Helper.Setting
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "15.0.0.0")]
    public class RTT4 : RTT4Base
    {
        /// <summary>
        /// Set only by the constructor; a null list makes the foreach in TransformText throw, and
        /// an empty list yields a function that always returns an empty array.
        /// </summary>
        private System.Collections.Generic.List<Helper.Inner.ADCScript> posts;

        public virtual string TransformText()
        {
            // output starts empty, so input that matches no branch returns [].
            this.Write("function InterfaceImplementation(input, event) {\r\n/* Ctrl => event = 0x01 */\r\n/* " +
                    "Shift => event = 0x02 */\r\n/* Alt => event = 0x04 */\r\nvar output = []; \r\n");

            int counter = 0;
            foreach (Helper.Inner.ADCScript P in posts)
            { 
                this.Write(" \r\n");
 
                // The first entry opens the chain with a plain if and each later entry continues
                // it with else if; three entries give if / else if / else if, so only the first
                // matching branch runs.
                if (counter == 0)
                {
                    this.Write("    \r\nif(input == ");
                    // HexCode and Event are inserted without quotes and Remark only inside a block
                    // comment, so HexCode and Event must already read as script values.
                    this.Write(this.ToStringHelper.ToStringWithCulture(P.HexCode));
                    this.Write(" && event == ");
                    this.Write(this.ToStringHelper.ToStringWithCulture(P.Event));
                    this.Write(") /* KeyEvent = ");
                    this.Write(this.ToStringHelper.ToStringWithCulture(P.Remark));
                    this.Write(" */\r\n{  \r\n  ");
 
                    // Category 0 gives "hex"; any other value gives "shortcut".
                    if (P.Category == 0)
                    { 
                        this.Write(" output.push(\"hex\"); ");
                    }
                    else
                    {
                        this.Write(" output.push(\"shortcut\"); ");
                    }

                    this.Write("   \r\n   output.push(\"");
                    this.Write(this.ToStringHelper.ToStringWithCulture(P.NewValue));
                    this.Write("\");\r\n}");
                }
                else
                {
                    this.Write("else if(input == ");
                    this.Write(this.ToStringHelper.ToStringWithCulture(P.HexCode));
                    this.Write(" && event == ");
                    this.Write(this.ToStringHelper.ToStringWithCulture(P.Event));
                    this.Write(") /* KeyEvent = ");
                    this.Write(this.ToStringHelper.ToStringWithCulture(P.Remark));
                    this.Write(" */\r\n{ \r\n  ");
 
                    if (P.Category == 0)
                    { 
                        this.Write(" output.push(\"hex\"); ");
                    }
                    else
                    {
                        this.Write(" output.push(\"shortcut\"); ");
                    }

                    this.Write("   \r\n   output.push(\"");
                    this.Write(this.ToStringHelper.ToStringWithCulture(P.NewValue));
                    this.Write("\");\r\n}");
                }
                counter++;
            }

            this.Write("\r\n\r\nreturn output;\n}\r\n");
            return this.GenerationEnvironment.ToString();
        }

        public RTT4(List<Helper.Inner.ADCScript> posts)
        {
            this.posts = posts;
        }
    }
}
