/*
 * Exception type for number, date and conversion failures that carries a one-byte error code. A
 * code set through the sbyte constructor or setErrorCode selects a fixed message from a static
 * table, which the type initializer builds once. A code of zero, the default left by the other
 * constructors, falls back to the ordinary exception message.
 */
namespace oracle.core.lmx {
    using System;
    using com.ms.vjsharp.cor;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using com.ms.vjsharp.lang;
    using java.io;
    using java.lang;
    using java.math;

    public class CoreException : java.lang.Exception
    {
        public const sbyte UNIMPLEMENTED = 1;
        public const sbyte UNDERFLOW = 2;
        public const sbyte OVERFLOW = 3;
        public const sbyte INVALIDORLN = 4;
        public const sbyte BADFORMATORLN = 5;
        public const sbyte INVALIDORLD = 6;
        public const sbyte BADFORMATORLD = 7;
        public const sbyte BADYEAR = 8;
        public const sbyte BADDAYYEAR = 9;
        public const sbyte BADJULIANDATE = 10;
        public const sbyte INVALIDINPUTN = 11;
        public const sbyte NLSNOTSUPPORTED = 12;
        public const sbyte INVALIDINPUT = 13;
        public const sbyte CONVERSIONERROR = 14;
        /// <summary>
        /// Indexed directly by error code, so entry n is the text for constant n; for example,
        /// OVERFLOW (3) maps to entry 3, "Overflow Exception".
        /// </summary>
        private static readonly string[] _errmsgs;
        private sbyte ecode;

        [JavaFlags(8)]
        static CoreException()
        {
            string[] messages = new string[15];
            messages[0] = "Unknown Exception";
            messages[1] = "Unimplemented method called";
            messages[2] = "Underflow Exception";
            messages[3] = "Overflow Exception";
            messages[4] = "Invalid Oracle Number";
            messages[5] = "Bad Oracle Number format";
            messages[6] = "Invalid Oracle Date";
            messages[7] = "Bad Oracle Date format";
            messages[8] = "Year Not in Range";
            messages[9] = "Day of Year Not in Range";
            messages[10] = "Julian Date Not in Range";
            messages[11] = "Invalid Input Number";
            messages[12] = "NLS Not Supported";
            messages[13] = "Invalid Input";
            messages[14] = "Conversion Error";
            _errmsgs = messages;
        }

        public CoreException()
        {
        }

        public CoreException(sbyte errorCode)
        {
            this.ecode = errorCode;
        }

        public CoreException(string message) : base(message)
        {
        }

        public virtual sbyte getErrorCode()
        {
            return this.ecode;
        }

        public override string getMessage()
        {
            // Zero means no code was set, as with the no-argument or string constructor, so the
            // text passed to the base exception is returned. Calling setErrorCode later switches
            // this to the table text.
            if (this.ecode == 0)
            {
                return base.getMessage();
            }
            else
            {
                return getMessage(this.ecode);
            }
        }

        public static string getMessage(sbyte errorCode)
        {
            // Codes outside 1 to 14, including zero and negatives, get a generic text instead of
            // indexing the table. For example, 15 or -1 returns "Unknown exception".
            if (errorCode < (sbyte)1 || errorCode > (sbyte)14)
            {
                return "Unknown exception";
            }
            else
            {
                return _errmsgs[(int)errorCode];
            }
        }

        public virtual void setErrorCode(sbyte errorCode)
        {
            this.ecode = errorCode;
        }
    }
}
