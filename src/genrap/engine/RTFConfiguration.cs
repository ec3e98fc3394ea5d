/*
 * Holds the RTF export options as two flags, high-resolution pictures and WordPad compatibility.
 * The constructor sets both together, and the properties can set each one separately.
 */
namespace genrap.engine
{
    public class RTFConfiguration
    {
        private bool hiResPictures;
        private bool wordpadCompatibility;

        /// <summary>
        /// Both flags must be supplied here, because the class has no parameterless constructor.
        /// </summary>
        public RTFConfiguration(bool hiResPictures, bool wordpadCompatibility)
        {
            this.hiResPictures = hiResPictures;
            this.wordpadCompatibility = wordpadCompatibility;
        }

        public bool HiResPictures
        {
            set
            {
                this.hiResPictures = value;
            }
            get
            {
                return this.hiResPictures;
            }
        }
        public bool WordpadCompatibility
        {
            set
            {
                this.wordpadCompatibility = value;
            }
            get
            {
                return this.wordpadCompatibility;
            }
        }

    }
}
