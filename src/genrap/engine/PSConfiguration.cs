/*
 * Holds the PostScript export options: deflate use, font embedding on every page, two gradient
 * switches, a gradient value and a gradient type. The constructor sets the four flags. The
 * gradient value starts at its default and changes only through its property, and the gradient
 * type keeps its initializer's value.
 */
using genrap.ui.host.dotnet.intf.types;

namespace genrap.engine
{
    public class PSConfiguration
    {
        /// <summary>
        /// This field initializer runs for every instance before the constructor body. Each object
        /// therefore starts with the value from PSGradientType.createShades(), and no member here
        /// replaces it.
        /// </summary>
        private PSGradientType grType = PSGradientType.createShades();
        private bool useDeflate;
        private bool embedFontOnEveryPage;
        private bool useGradient;
        private bool simpleGradient;
        /// <summary>
        /// This value is not a constructor argument, so it stays 0 until FunctionGradientValue is
        /// assigned.
        /// </summary>
        private int functionGradientValue;
        
        /// <summary>
        /// The constructor takes four bools in a row, so arguments passed in the wrong order still
        /// compile silently.
        /// </summary>
        public PSConfiguration(bool useDeflate, bool embedFontOnEveryPage, bool useGradient, bool simpleGradient)
        {
            this.useDeflate = useDeflate;
            this.embedFontOnEveryPage = embedFontOnEveryPage;
            this.useGradient = useGradient;
            this.simpleGradient = simpleGradient;
        }
        public bool UseDeflate
        {
            get
            {
                return this.useDeflate;
            }
            set
            {
                this.useDeflate = value;
            }
        }
        public bool EmbedFontOnEveryPage
        {
            get
            {
                return this.embedFontOnEveryPage;
            }
            set
            {
                this.embedFontOnEveryPage = value;
            }
        }
        public bool UseGradient
        {
            get
            {
                return this.useGradient;
            }
            set
            {
                this.useGradient = value;
            }
        }
        public bool SimpleGradient
        {
            get
            {
                return this.simpleGradient;
            }
            set
            {
                this.simpleGradient = value;
            }
        }

        public int FunctionGradientValue
        {
            get
            {
                return this.functionGradientValue;
            }
            set
            {
                this.functionGradientValue = value;
            }
        }

        
    }
}
