/*
 * Pairs an RSParElems with an EVImportState as one immutable result, so a single value can carry
 * built elements together with the updated state. Both fields are required. create checks both for
 * null, and each setter checks its own argument and returns a new object that keeps the other
 * field. Equality compares the two fields with their eq methods. The hash is built from both
 * fields once and then cached.
 */
using System;

namespace genrap.geom.converter.rtfimport.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVParElemsRes : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 2395532;
        /// <summary>
        /// Cached hash, 0 while not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.document.RSParElems rsParElems;
        private readonly EVImportState state;
        private EVParElemsRes(genrap.reportschema.document.RSParElems rsParElems, EVImportState state) {
            this.hash = 0;
            this.rsParElems = rsParElems;
            this.state = state;
        }
        public static EVParElemsRes create(genrap.reportschema.document.RSParElems rsParElems, EVImportState state) {
            // The element list may not be null here. GetHashCode relies on this, and on the state
            // check below, to call both fields without null tests.
            schema.runtime.err.SchemaException.ensure((rsParElems != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((state != null ? 1 : 0) != 0);
            return new EVParElemsRes(rsParElems, state);
        }
        public virtual genrap.reportschema.document.RSParElems getRsParElems() {
            return this.rsParElems;
        }
        public virtual EVImportState getState() {
            return this.state;
        }
        public virtual EVParElemsRes setRsParElems(genrap.reportschema.document.RSParElems rsParElems) {
            schema.runtime.err.SchemaException.ensure((rsParElems != null ? 1 : 0) != 0);
            // Keeps this.state, which already passed the non-null check, so the new object keeps
            // both rules.
            return new EVParElemsRes(rsParElems, this.state);
        }
        public virtual EVParElemsRes setState(EVImportState state) {
            schema.runtime.err.SchemaException.ensure((state != null ? 1 : 0) != 0);
            return new EVParElemsRes(this.rsParElems, state);
        }
        
        public override bool Equals(System.Object obj) {
            return (obj is EVParElemsRes) && eq((EVParElemsRes)obj);
        }
        public virtual bool eq(EVParElemsRes obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The state is compared only when the element lists match.
            return eqRsParElems(this, obj) && eqState(this, obj);
        }
        private static bool eqRsParElems(EVParElemsRes o1, EVParElemsRes o2) {
            genrap.reportschema.document.RSParElems var0 = o1.getRsParElems();
            genrap.reportschema.document.RSParElems var1 = o2.getRsParElems();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        private static bool eqState(EVParElemsRes o1, EVParElemsRes o2) {
            EVImportState var0 = o1.getState();
            EVImportState var1 = o2.getState();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("rsParElems=");
            buf.append((object)this.getRsParElems());
            buf.append(", ");
            buf.append("state=");
            buf.append((object)this.getState());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Each field is offset by its own constant before the XOR, so equal field hashes
                // do not simply cancel out as a plain XOR of them would.
                h ^= (this.rsParElems.GetHashCode() + 784155988);
                h ^= (this.state.GetHashCode() + -1595535039);
                // A zero result is stored as TYPE_HASH, which keeps 0 free as the uncomputed
                // marker.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns a shallow copy that shares both field references and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
