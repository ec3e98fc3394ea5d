/*
 * Pairs an RSPar with an EVImportState as one immutable result, so a single value can return a
 * built paragraph object together with the updated state. Both fields are required. create checks
 * both, and each setter checks its argument and returns a new object that copies the other field.
 * Equality compares the fields with their eq methods, and the hash is computed once and cached.
 */
using System;

namespace genrap.geom.converter.rtfimport.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVParRes : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1394125904;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.document.RSPar rsPar;
        private readonly EVImportState state;
        private EVParRes(genrap.reportschema.document.RSPar rsPar, EVImportState state) {
            this.hash = 0;
            this.rsPar = rsPar;
            this.state = state;
        }
        public static EVParRes create(genrap.reportschema.document.RSPar rsPar, EVImportState state) {
            // Both fields must be non-null, and GetHashCode relies on this when it calls their
            // GetHashCode directly.
            schema.runtime.err.SchemaException.ensure((rsPar != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((state != null ? 1 : 0) != 0);
            return new EVParRes(rsPar, state);
        }
        public virtual genrap.reportschema.document.RSPar getRsPar() {
            return this.rsPar;
        }
        public virtual EVImportState getState() {
            return this.state;
        }
        public virtual EVParRes setRsPar(genrap.reportschema.document.RSPar rsPar) {
            schema.runtime.err.SchemaException.ensure((rsPar != null ? 1 : 0) != 0);
            // Returns a new result that carries the current state and leaves this one unchanged.
            return new EVParRes(rsPar, this.state);
        }
        public virtual EVParRes setState(EVImportState state) {
            schema.runtime.err.SchemaException.ensure((state != null ? 1 : 0) != 0);
            return new EVParRes(this.rsPar, state);
        }
        
        public override bool Equals(System.Object obj) {
            return (obj is EVParRes) && eq((EVParRes)obj);
        }
        public virtual bool eq(EVParRes obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // A mismatch in rsPar stops the comparison before the state is compared.
            return eqRsPar(this, obj) && eqState(this, obj);
        }
        private static bool eqRsPar(EVParRes o1, EVParRes o2) {
            genrap.reportschema.document.RSPar var0 = o1.getRsPar();
            genrap.reportschema.document.RSPar var1 = o2.getRsPar();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        private static bool eqState(EVParRes o1, EVParRes o2) {
            EVImportState var0 = o1.getState();
            EVImportState var1 = o2.getState();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("rsPar=");
            buf.append((object)this.getRsPar());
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
                // do not cancel each other out.
                h ^= (this.rsPar.GetHashCode() + -1596505264);
                h ^= (this.state.GetHashCode() + -1595535039);
                // A zero result becomes TYPE_HASH, so the zero marker still means uncomputed.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns a shallow copy that shares the field references and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
