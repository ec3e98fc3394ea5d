/*
 * Pairs a non-null string val with an int lastPos as an immutable value with equality, a cached
 * hash and a readable form. create and setVal reject a null string through SchemaException.ensure,
 * setLastPos accepts any int, and every setter returns a new token instead of changing this one.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.exprformatter.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FormatToken : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1178805214;

        /// <summary>
        /// Hash cache, 0 while unset.
        /// </summary>
        private int hash;

        /*final*/
        private readonly String val;

        /*final*/
        private readonly int lastPos;

        private FormatToken(String val, int lastPos) {
            this.hash = 0;
            this.val = val;
            this.lastPos = lastPos;
        }

        public static FormatToken create(String val, int lastPos) {
            // Fails through SchemaException.ensure when val is null; lastPos takes any int.
            schema.runtime.err.SchemaException.ensure(val != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new FormatToken(val, lastPos);
        }

        public virtual String getVal() {
            return val;
        }

        public virtual int getLastPos() {
            return lastPos;
        }

        public virtual FormatToken setVal(String val) {
            schema.runtime.err.SchemaException.ensure(val != null);
            return new FormatToken(val, lastPos);
        }

        public virtual FormatToken setLastPos(int lastPos) {
            schema.runtime.err.SchemaException.ensure(true);
            return new FormatToken(val, lastPos);
        }

        public override bool Equals(Object obj) {
            return (obj is FormatToken && eq((FormatToken)obj));
        }

        
		/// <summary>
		/// Reference-equal tokens return true without comparing fields; otherwise val is compared
		/// before lastPos.
		/// </summary>
		public virtual bool eq(FormatToken obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqVal(this, obj) && eqLastPos(this, obj);
        }

        private static bool eqVal(FormatToken o1, FormatToken o2) {
            String o1Val = o1.getVal();
            String o2Val = o2.getVal();
            // Every construction path passes a non-null val, so the StringImpl.equals branch is
            // the one that decides.
            return (o1Val == null) ? (o2Val == null) : (o2Val != null && StringImpl.equals(o1Val, o2Val));
        }

        private static bool eqLastPos(FormatToken o1, FormatToken o2) {
            int o1LastPos = o1.getLastPos();
            int o2LastPos = o2.getLastPos();
            return o1LastPos == o2LastPos;
        }

        /// <summary>
        /// Produces text such as {val=ab, lastPos=2}; val is appended as is, without quotes.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("val=");
            sb.append(getVal());
            sb.append(", ");
            sb.append("lastPos=");
            sb.append(getLastPos());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                unchecked {
                    int h = TYPE_HASH;
                    // String content feeds the hash through StringImpl.hashCode, so tokens with
                    // equal text and position hash alike, matching eq; a result of 0 is stored as
                    // TYPE_HASH.
                    h = h ^ (((val == null) ? 0 : StringImpl.hashCode(val)) + 1227390929);
                    h = h ^ (lastPos + 1844213902);
                    hash = (h == 0 ? TYPE_HASH : h);
                }
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
