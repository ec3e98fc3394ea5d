/*
 * Holds an optional RSParElem together with a required EVImportState as one immutable value, so a
 * single result can carry a built element and the updated state. New objects come only from
 * create, setRsParElem and setState, and each returns a fresh object rather than changing this
 * one. create and setState reject a null state, while the element may be null. Equality compares
 * the two fields with their own eq methods and treats two missing elements as equal. The hash is
 * computed once and then cached.
 */
using System;

namespace genrap.geom.converter.rtfimport.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVParElemRes : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -554143167;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; for that reason GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.document.RSParElem rsParElem;
        private readonly EVImportState state;
        private EVParElemRes(genrap.reportschema.document.RSParElem rsParElem, EVImportState state) {
            this.hash = 0;
            this.rsParElem = rsParElem;
            this.state = state;
        }
        public static EVParElemRes create(genrap.reportschema.document.RSParElem rsParElemOrNull, EVImportState state) {
            // The state is the only required field, so a null state fails here before any object
            // is built.
            schema.runtime.err.SchemaException.ensure((state != null ? 1 : 0) != 0);
            return new EVParElemRes(rsParElemOrNull, state);
        }
        public virtual genrap.reportschema.document.RSParElem tryGetRsParElem() {
            return this.rsParElem;
        }
        public virtual EVImportState getState() {
            return this.state;
        }
        public virtual EVParElemRes setRsParElem(genrap.reportschema.document.RSParElem rsParElemOrNull) {
            // Keeps the current state, which already passed the non-null check, so the rule holds
            // without checking again.
            return new EVParElemRes(rsParElemOrNull, this.state);
        }
        public virtual EVParElemRes setState(EVImportState state) {
            schema.runtime.err.SchemaException.ensure((state != null ? 1 : 0) != 0);
            return new EVParElemRes(this.rsParElem, state);
        }
        
        public override bool Equals(System.Object obj) {
            return (obj is EVParElemRes) && eq((EVParElemRes)obj);
        }
        public virtual bool eq(EVParElemRes obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The state is compared only when the elements already match.
            return eqRsParElem(this, obj) && eqState(this, obj);
        }
        private static bool eqRsParElem(EVParElemRes o1, EVParElemRes o2) {
            genrap.reportschema.document.RSParElem var0 = o1.tryGetRsParElem();
            genrap.reportschema.document.RSParElem var1 = o2.tryGetRsParElem();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        private static bool eqState(EVParElemRes o1, EVParElemRes o2) {
            EVImportState var0 = o1.getState();
            EVImportState var1 = o2.getState();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("rsParElem=");
            buf.append((object)this.tryGetRsParElem());
            buf.append(", ");
            buf.append("state=");
            buf.append((object)this.getState());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // A null element still XORs in the bare constant, so the hash stays defined. State
                // needs no null test because every construction path rejects a null state.
                h ^= ((this.rsParElem != null ? (this.rsParElem.GetHashCode() + 302390015) : 302390015));
                h ^= (this.state.GetHashCode() + -1595535039);
                // If the XORs give 0, TYPE_HASH is stored instead, so the zero marker keeps
                // meaning uncomputed and the next call uses the cache.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The returned object is a shallow copy that shares the field references and the
            // cached hash.
            return base.MemberwiseClone();
        }
    }
}
