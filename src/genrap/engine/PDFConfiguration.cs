/*
 * Holds the PDF export options: a user password, an owner password, and four flags for printing,
 * content changes, copying and annotation changes. The constructor requires all six values, and
 * each property reads or overwrites one field with no validation.
 */
using System;

namespace genrap.engine
{
    public class PDFConfiguration
    {
        /// <summary>
        /// Both passwords are kept as plain strings exactly as given, and null or empty values are
        /// accepted unchanged.
        /// </summary>
        private string userPassword;
        private string ownerPassword;
        /// <summary>
        /// These flags have no default, because the only constructor sets all four, so a caller
        /// must choose each one.
        /// </summary>
        private bool allowPrinting;
        private bool allowContentModifying;
        private bool allowCopying;
        private bool allowAnnotationsModifying;

        public PDFConfiguration(string userPassword, string ownerPassword, bool allowPrinting, bool allowContentModifying, bool allowCopying, bool allowAnnotationsModifying)
        {
            this.userPassword = userPassword;
            this.ownerPassword = ownerPassword;
            this.allowPrinting = allowPrinting;
            this.allowContentModifying = allowContentModifying;
            this.allowCopying = allowCopying;
            this.allowAnnotationsModifying = allowAnnotationsModifying;
        }

        public String UserPassword
        {
            set
            {
                this.userPassword = value;
            }
            get
            {
                return this.userPassword;
            }
        }
        public String OwnerPassword
        {
            set
            {
                this.ownerPassword = value;
            }
            get
            {
                return this.ownerPassword;
            }
        }
        /// <summary>
        /// Each setter replaces its field at once, so a change made after construction shows up on
        /// the next read of the object.
        /// </summary>
        public bool AllowPrinting
        {
            set
            {
                this.allowPrinting = value;
            }
            get
            {
                return this.allowPrinting;
            }
        }
        public bool AllowContentModifying
        {
            set
            {
                this.allowContentModifying = value;
            }
            get
            {
                return this.allowContentModifying;
            }
        }
        public bool AllowCopying
        {
            set
            {
                this.allowCopying = value;
            }
            get
            {
                return this.allowCopying;
            }
        }
        public bool AllowAnnotationsModifying
        {
            set
            {
                this.allowAnnotationsModifying = value;
            }
            get
            {
                return this.allowAnnotationsModifying;
            }
        }
    }
}
