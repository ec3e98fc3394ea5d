/*
 * Pairs an int val with an int lastPos as an immutable value with equality, a cached hash and a
 * readable form. Neither field is restricted, and setVal and setLastPos each return a new ParseRes
 * rather than changing the receiver.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.exprformatter.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParseRes : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1252436237;

        /// <summary>
        /// Hash cache, 0 until GetHashCode first runs.
        /// </summary>
        private int hash;

        /*final*/
        private readonly int val;

        /*final*/
        private readonly int lastPos;

        private ParseRes(int val, int lastPos) {
            this.hash = 0;
            this.val = val;
            this.lastPos = lastPos;
        }

        /// <summary>
        /// Both ints are accepted without any range check, so a negative val or lastPos is stored
        /// as given.
        /// </summary>
        public static ParseRes create(int val, int lastPos) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new ParseRes(val, lastPos);
        }

        public virtual int getVal() {
            return val;
        }

        public virtual int getLastPos() {
            return lastPos;
        }

        public virtual ParseRes setVal(int val) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ParseRes(val, lastPos);
        }

        public virtual ParseRes setLastPos(int lastPos) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ParseRes(val, lastPos);
        }

        public override bool Equals(Object obj) {
            return (obj is ParseRes && eq((ParseRes)obj));
        }

        
		public virtual bool eq(ParseRes obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Stops early: lastPos is read only when val matches.
            return eqVal(this, obj) && eqLastPos(this, obj);
        }

        private static bool eqVal(ParseRes o1, ParseRes o2) {
            int o1Val = o1.getVal();
            int o2Val = o2.getVal();
            return o1Val == o2Val;
        }

        private static bool eqLastPos(ParseRes o1, ParseRes o2) {
            int o1LastPos = o1.getLastPos();
            int o2LastPos = o2.getLastPos();
            return o1LastPos == o2LastPos;
        }

        /// <summary>
        /// Produces text such as {val=42, lastPos=3}.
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
                    // Each field plus its offset is XORed in; with val 0 and lastPos 0, h is
                    // TYPE_HASH ^ 1227390929 ^ 1844213902, and unchecked lets larger values wrap
                    // on overflow.
                    h = h ^ (val + 1227390929);
                    h = h ^ (lastPos + 1844213902);
                    // Substituting TYPE_HASH for 0 keeps the cache from looking unset after a real
                    // computation.
                    hash = (h == 0 ? TYPE_HASH : h);
                }
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            // Returns a shallow copy after ObjectImpl.clone, carrying over any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
