/*
 * Wraps one int as an immutable row height. create and setValue accept any int and both return a
 * new instance, eq compares the wrapped value, and GetHashCode computes once and caches its
 * result.
 */
using genrap.reportschema.document;
using genrap.reportschema.@base;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;

namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfRowHeight : ImmObject {
        
        private const int TYPE_HASH = -470018627;
        /// <summary>
        /// Cached hash code, which stays 0 until it is first computed.
        /// </summary>
        private int hash;
        private readonly int value;
        
        private RtfRowHeight(int value) {
            this.hash = 0;
            this.value = value;
        }
        
        public static RtfRowHeight create(int value) {
            { SchemaException.ensure(true);}
            return new RtfRowHeight(value);
        }
        
        public virtual int getValue() {
            return this.value;
        }
        
        public virtual RtfRowHeight setValue(int value) {
            { SchemaException.ensure(true);}
            return new RtfRowHeight(value);
        }
        
        public override bool Equals(System.Object obj) {
            return ((obj) is RtfRowHeight) && (this.eq(((RtfRowHeight)(obj))));
        }
        
        public virtual bool eq(RtfRowHeight obj) {
            if ((obj) == (null)) {
                return false;
            }
            if ((this) == ((obj))) {
                return true;
            }
            // Two heights are equal exactly when their ints match.
            return RtfRowHeight.eqValue(this, obj);
        }
        
        private static bool eqValue(RtfRowHeight o1, RtfRowHeight o2) {
            int a = o1.getValue();
            int b = o2.getValue();
            return (a) == (b);
        }
        
        public override System.String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("value=");
            buf.append(this.getValue());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash) == (0)) {
                unchecked {
                    int h = -470018627;
                    // Uses wrapping arithmetic. For example, value 1123301276 plus -1593319903
                    // gives -470018627, and XOR with the seed -470018627 yields 0.
                    h ^= this.getValue() + -1593319903;
                    // In that case TYPE_HASH is stored instead, because 0 marks the cache as
                    // empty.
                    this.hash = (h) != (0) ? h : RtfRowHeight.TYPE_HASH;
                }
            }
            return this.hash;
        }
    }
}
