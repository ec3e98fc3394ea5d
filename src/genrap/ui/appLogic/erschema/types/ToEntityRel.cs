/*
 * Pairs a relation link with a target entity reference as an immutable value, with both parts
 * required non-null by create and by the set* methods. It is the payload of both variants of
 * EntityRel, whose equality and hashing call into eq and GetHashCode here. Each setter returns a
 * copy with one part replaced, and the hash is computed on first use and then cached.
 */
namespace genrap.ui.appLogic.erschema.types {
    using com.ms.vjsharp.lang;
    
    public class ToEntityRel : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 305168731;
        
        /// <summary>
        /// Cached hash code, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly genrap.odl.intf.types.expr.RelLink link;
        
        private readonly genrap.odl.intf.types.expr.EntityRef toEntity;
        
        /// <summary>
        /// Does no checks. Every caller (create, setLink and setToEntity) has already rejected
        /// null.
        /// </summary>
        private ToEntityRel(genrap.odl.intf.types.expr.RelLink link, genrap.odl.intf.types.expr.EntityRef toEntity) : 
                base() {
            this.hash = 0;
            this.link = link;
            this.toEntity = toEntity;
        }
        
        public static ToEntityRel create(genrap.odl.intf.types.expr.RelLink link, genrap.odl.intf.types.expr.EntityRef toEntity) {
            schema.runtime.err.SchemaException.ensure((link != null));
            schema.runtime.err.SchemaException.ensure((toEntity != null));
            return new ToEntityRel(link, toEntity);
        }
        
        public virtual genrap.odl.intf.types.expr.RelLink getLink() {
            return link;
        }
        
        public virtual genrap.odl.intf.types.expr.EntityRef getToEntity() {
            return toEntity;
        }
        
        /// <summary>
        /// Returns a new object with the link replaced and the target kept, and leaves this
        /// instance unchanged.
        /// </summary>
        public virtual ToEntityRel setLink(genrap.odl.intf.types.expr.RelLink link) {
            schema.runtime.err.SchemaException.ensure((link != null));
            return new ToEntityRel(link, toEntity);
        }
        
        public virtual ToEntityRel setToEntity(genrap.odl.intf.types.expr.EntityRef toEntity) {
            schema.runtime.err.SchemaException.ensure((toEntity != null));
            return new ToEntityRel(link, toEntity);
        }
        
        public override bool Equals(object obj) {
            return ((obj is ToEntityRel) 
                        && eq(((ToEntityRel)(obj))));
        }
        
        /// <summary>
        /// Checks identity first, then compares the link before the target, stopping at the first
        /// difference.
        /// </summary>
        public virtual bool eq(ToEntityRel obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((eqLink(this, obj) && eqToEntity(this, obj)));
        }
        
        private static bool eqLink(ToEntityRel o1, ToEntityRel o2) {
            genrap.odl.intf.types.expr.RelLink v1 = o1.getLink();
            genrap.odl.intf.types.expr.RelLink v2 = o2.getLink();
            // The null branches treat two nulls as equal, but create and the setters keep both
            // fields non-null.
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }
        
        private static bool eqToEntity(ToEntityRel o1, ToEntityRel o2) {
            genrap.odl.intf.types.expr.EntityRef v1 = o1.getToEntity();
            genrap.odl.intf.types.expr.EntityRef v2 = o2.getToEntity();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }
        
        /// <summary>
        /// Produces text such as {link=L, toEntity=E} using each part's own ToString.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("link=");
            buf.Append(this.getLink());
            buf.Append(", ");
            buf.Append("toEntity=");
            buf.Append(this.getToEntity());
            buf.Append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus its own offset. Both fields are
        /// non-null, so no guard is needed. A zero result is stored as TYPE_HASH so that the cache
        /// is not taken as empty on the next call.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result = TYPE_HASH;
                result = (result ^ (this.link.GetHashCode() + -605876918));
                result = (result ^ (this.toEntity.GetHashCode() + 612371342));
                this.hash = ((result != 0) 
                            ? result
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
