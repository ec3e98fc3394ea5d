/*
 * Pairs a string id with a BasicFilterM and a DataValueArray of argument values as an immutable
 * record. create is the only public way to build one and rejects null in any field. Each set
 * method checks its new value the same way, then returns a new record with that field replaced and
 * the other two shared. Equality goes field by field through eqId, eqFilter and eqArgs, and
 * GetHashCode mixes the three field hashes and caches the result in hash.
 */
namespace genrap.ui.appLogic.filter.types {
    /// <summary>
    /// Immutable implementation of record <c>IdBasicFilter</c>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IdBasicFilterM : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Seed of the XOR chain in GetHashCode, and the value stored when that chain yields 0.
        /// </summary>
        private const int TYPE_HASH = -481405790;

        /// <summary>
        /// Lazily cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly string id;

        private readonly genrap.ui.appLogic.filter.types.BasicFilterM filter;

        private readonly genrap.odl.intf.types.datatypes.DataValueArray args;

        /// <summary>
        /// Private and does no checks itself; create and the setters validate their arguments
        /// before calling it.
        /// </summary>
        private IdBasicFilterM(string id, genrap.ui.appLogic.filter.types.BasicFilterM filter, genrap.odl.intf.types.datatypes.DataValueArray args) {
            this.hash = 0;
            this.id = id;
            this.filter = filter;
            this.args = args;
        }

        /// <summary>
        /// The ensure calls run in field order, so when several arguments are null the failure is
        /// raised for id first.
        /// </summary>
        public static genrap.ui.appLogic.filter.types.IdBasicFilterM create(string id, genrap.ui.appLogic.filter.types.BasicFilterM filter, genrap.odl.intf.types.datatypes.DataValueArray args) {
            schema.runtime.err.SchemaException.ensure((id != null));
            schema.runtime.err.SchemaException.ensure((filter != null));
            schema.runtime.err.SchemaException.ensure((args != null));
            return new genrap.ui.appLogic.filter.types.IdBasicFilterM(id, filter, args);
        }

        public virtual string getId() {
            return this.id;
        }

        public virtual genrap.ui.appLogic.filter.types.BasicFilterM getFilter() {
            return this.filter;
        }

        public virtual genrap.odl.intf.types.datatypes.DataValueArray getArgs() {
            return this.args;
        }

        /// <summary>
        /// Returns a new record and leaves this one with its old id; filter and args are shared by
        /// reference with the original.
        /// </summary>
        public virtual genrap.ui.appLogic.filter.types.IdBasicFilterM setId(string id) {
            schema.runtime.err.SchemaException.ensure((id != null));
            return new genrap.ui.appLogic.filter.types.IdBasicFilterM(id, this.filter, this.args);
        }

        public virtual genrap.ui.appLogic.filter.types.IdBasicFilterM setFilter(genrap.ui.appLogic.filter.types.BasicFilterM filter) {
            schema.runtime.err.SchemaException.ensure((filter != null));
            return new genrap.ui.appLogic.filter.types.IdBasicFilterM(this.id, filter, this.args);
        }

        public virtual genrap.ui.appLogic.filter.types.IdBasicFilterM setArgs(genrap.odl.intf.types.datatypes.DataValueArray args) {
            schema.runtime.err.SchemaException.ensure((args != null));
            return new genrap.ui.appLogic.filter.types.IdBasicFilterM(this.id, this.filter, args);
        }

        public override bool Equals(object obj) {
            return ((obj is genrap.ui.appLogic.filter.types.IdBasicFilterM) 
                        && this.eq(((genrap.ui.appLogic.filter.types.IdBasicFilterM)(obj))));
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise id, filter and args are
        /// compared in that order, stopping at the first mismatch.
        /// </summary>
        public new virtual bool eq(genrap.ui.appLogic.filter.types.IdBasicFilterM obj) {
            if ((obj == null)) {
                return false;
            }
            
            if ((this == obj)) {
                return true;
            }
            else {
                return (IdBasicFilterM.eqId(this, obj) 
                            && (IdBasicFilterM.eqFilter(this, obj) 
                            && IdBasicFilterM.eqArgs(this, obj)));
            }
        }

        /// <summary>
        /// Compares the ids by content through StringImpl.equals. The null branches handle a null
        /// on either side, though create and the setters never store a null id.
        /// </summary>
        private static bool eqId(genrap.ui.appLogic.filter.types.IdBasicFilterM o1, genrap.ui.appLogic.filter.types.IdBasicFilterM o2) {
            string v1 = o1.getId();
            string v2 = o2.getId();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
            }
        }

        /// <summary>
        /// Delegates to BasicFilterM.eq, so filter equality is whatever that type defines.
        /// </summary>
        private static bool eqFilter(genrap.ui.appLogic.filter.types.IdBasicFilterM o1, genrap.ui.appLogic.filter.types.IdBasicFilterM o2) {
            genrap.ui.appLogic.filter.types.BasicFilterM v1 = o1.getFilter();
            genrap.ui.appLogic.filter.types.BasicFilterM v2 = o2.getFilter();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }

        /// <summary>
        /// Delegates to DataValueArray.eq, so argument order and element comparison follow that
        /// type.
        /// </summary>
        private static bool eqArgs(genrap.ui.appLogic.filter.types.IdBasicFilterM o1, genrap.ui.appLogic.filter.types.IdBasicFilterM o2) {
            genrap.odl.intf.types.datatypes.DataValueArray v1 = o1.getArgs();
            genrap.odl.intf.types.datatypes.DataValueArray v2 = o2.getArgs();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }

        /// <summary>
        /// Produces {id=..., filter=..., args=...}; for example, it gives "{id=f1, filter=F,
        /// args=A}" when the filter and args print as F and A.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("id=");
            buffer.append(this.getId());
            buffer.append(", ");
            buffer.append("filter=");
            buffer.append(this.getFilter());
            buffer.append(", ");
            buffer.append("args=");
            buffer.append(this.getArgs());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Each field hash is offset by its own constant before the XOR, so two fields with
                // the same hash h contribute (h+c1) and (h+c2), which do not cancel the way h^h
                // would. The hash of id comes from StringImpl.hashCode.
                int local = (((TYPE_HASH 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469)) 
                            ^ (this.filter.GetHashCode() + 1696011464)) 
                            ^ (this.args.GetHashCode() + -606196179));
                // A chain result of 0 is stored as TYPE_HASH, keeping the cache nonzero.
                this.hash = ((local == 0) ? TYPE_HASH : local);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The record returned is base.MemberwiseClone's shallow copy, sharing id, filter, args
            // and the cached hash; the result of ObjectImpl.clone is not used.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
