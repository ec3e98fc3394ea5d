/*
 * Pairs a non-null strFormat string with an isNeg flag as an immutable value with equality, a
 * cached hash and a readable form. Both create and setStrFormat reject null through
 * SchemaException.ensure, and each setter returns a fresh NumberDescr that shares the untouched
 * field.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.exprformatter.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NumberDescr : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1914612200;

        /// <summary>
        /// Hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;

        /*final*/
        private readonly String strFormat;

        /*final*/
        private readonly bool isNeg;

        private NumberDescr(String strFormat, bool isNeg) {
            this.hash = 0;
            this.strFormat = strFormat;
            this.isNeg = isNeg;
        }

        /// <summary>
        /// Only null is rejected; any non-null string, of any length, is accepted.
        /// </summary>
        public static NumberDescr create(String strFormat, bool isNeg) {
            schema.runtime.err.SchemaException.ensure(strFormat != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new NumberDescr(strFormat, isNeg);
        }

        public virtual String getStrFormat() {
            return strFormat;
        }

        public virtual bool getIsNeg() {
            return isNeg;
        }

        public virtual NumberDescr setStrFormat(String strFormat) {
            schema.runtime.err.SchemaException.ensure(strFormat != null);
            return new NumberDescr(strFormat, isNeg);
        }

        public virtual NumberDescr setIsNeg(bool isNeg) {
            schema.runtime.err.SchemaException.ensure(true);
            return new NumberDescr(strFormat, isNeg);
        }

        public override bool Equals(Object obj) {
            return (obj is NumberDescr && eq((NumberDescr)obj));
        }

        
		public virtual bool eq(NumberDescr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Two descriptors are equal only when the format text matches by StringImpl.equals and
            // the flags agree; the string is compared first.
            return eqStrFormat(this, obj) && eqIsNeg(this, obj);
        }

        private static bool eqStrFormat(NumberDescr o1, NumberDescr o2) {
            String o1StrFormat = o1.getStrFormat();
            String o2StrFormat = o2.getStrFormat();
            return (o1StrFormat == null) ? (o2StrFormat == null) : (o2StrFormat != null && StringImpl.equals(o1StrFormat, o2StrFormat));
        }

        private static bool eqIsNeg(NumberDescr o1, NumberDescr o2) {
            bool o1IsNeg = o1.getIsNeg();
            bool o2IsNeg = o2.getIsNeg();
            return o1IsNeg == o2IsNeg;
        }

        /// <summary>
        /// Builds text of the form {strFormat=..., isNeg=...}, appending the flag through
        /// StringBuffer's boolean overload.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("strFormat=");
            sb.append(getStrFormat());
            sb.append(", ");
            sb.append("isNeg=");
            sb.append(getIsNeg());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                unchecked {
                    int h = TYPE_HASH;
                    // The format text contributes its StringImpl.hashCode plus a fixed offset, so
                    // descriptors equal under eq always get equal hashes.
                    h = h ^ (((strFormat == null) ? 0 : StringImpl.hashCode(strFormat)) + (-426316232));
                    // The two flag terms are bitwise complements of each other (~1604818761 equals
                    // -1604818762), so flipping isNeg flips every bit of this term.
                    h = h ^ (!isNeg ? 1604818761 : (-1604818762));
                    // A zero result is swapped for TYPE_HASH so the cache never holds its own
                    // unset marker.
                    hash = (h == 0 ? TYPE_HASH : h);
                }
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
