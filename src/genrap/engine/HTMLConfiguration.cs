/*
 * Holds the HTML export options, an XHTML flag and an image directory. The constructor sets both,
 * and the properties can change them later.
 */
using System;

namespace genrap.engine
{
    public class HTMLConfiguration
    {
        private bool xHtml;
        /// <summary>
        /// The value is stored exactly as passed, because neither the constructor nor the setter
        /// checks it, so null reaches any reader.
        /// </summary>
        private string imageDirOrNull;

        public HTMLConfiguration(bool xHtml, string imageDirOrNull)
        {
            this.xHtml = xHtml;
            this.imageDirOrNull = imageDirOrNull;
        }

        public bool XHtml
        {
            set
            {
                this.xHtml = value;
            }
            get
            {
                return this.xHtml;
            }
        }
        public String ImageDirOrNull
        {
            set
            {
                this.imageDirOrNull = value;
            }
            get
            {
                return this.imageDirOrNull;
            }
        }

    }
}
