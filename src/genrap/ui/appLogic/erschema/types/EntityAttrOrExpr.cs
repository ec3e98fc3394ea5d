/*
 * Holds an immutable triple of an attribute reference or value expression, a data type and a name,
 * all three required to be non-null. Instances come only from create or the set* methods, and each
 * of these checks its argument with SchemaException.ensure and builds a fresh object instead of
 * changing this one. Equality compares the three parts field by field through eq. The hash is
 * computed once from the same three parts and cached in the only field that is not readonly.
 */
namespace genrap.ui.appLogic.erschema.types {
    using com.ms.vjsharp.lang;
    
    public class EntityAttrOrExpr : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = - 723901396;
        
        /// <summary>
        /// Cached hash code, where zero means not yet computed. For that reason GetHashCode never
        /// stores zero as the result.
        /// </summary>
        private int hash;
        
        private readonly AttrRefOrValExpr attrOrExpr;
        
        private readonly genrap.odl.intf.types.datatypes.DataType type;
        
        private readonly string name;
        
        /// <summary>
        /// Does no checks itself. Its only callers are create and the set* methods, which reject
        /// null first, so every field of every instance is non-null.
        /// </summary>
        private EntityAttrOrExpr(AttrRefOrValExpr attrOrExpr, genrap.odl.intf.types.datatypes.DataType type, string name) : 
                base() {
            this.hash = 0;
            this.attrOrExpr = attrOrExpr;
            this.type = type;
            this.name = name;
        }
        
        /// <summary>
        /// Fails through SchemaException.ensure if any argument is null. The checks run in the
        /// order attribute-or-expression, type, name, and the first one to fail stops the call.
        /// </summary>
        public static EntityAttrOrExpr create(AttrRefOrValExpr attrOrExpr, genrap.odl.intf.types.datatypes.DataType type, string name) {
            schema.runtime.err.SchemaException.ensure((attrOrExpr != null));
            schema.runtime.err.SchemaException.ensure((type != null));
            schema.runtime.err.SchemaException.ensure((name != null));
            return new EntityAttrOrExpr(attrOrExpr, type, name);
        }
        
        public virtual AttrRefOrValExpr getAttrOrExpr() {
            return attrOrExpr;
        }
        
        public virtual genrap.odl.intf.types.datatypes.DataType getType() {
            return type;
        }
        
        public virtual string getName() {
            return name;
        }
        
        /// <summary>
        /// Returns a copy with one part replaced and leaves this instance as it was, so callers
        /// must keep the returned object. setType and setName work the same way.
        /// </summary>
        public virtual EntityAttrOrExpr setAttrOrExpr(AttrRefOrValExpr attrOrExpr) {
            schema.runtime.err.SchemaException.ensure((attrOrExpr != null));
            return new EntityAttrOrExpr(attrOrExpr, type, name);
        }
        
        public virtual EntityAttrOrExpr setType(genrap.odl.intf.types.datatypes.DataType type) {
            schema.runtime.err.SchemaException.ensure((type != null));
            return new EntityAttrOrExpr(attrOrExpr, type, name);
        }
        
        public virtual EntityAttrOrExpr setName(string name) {
            schema.runtime.err.SchemaException.ensure((name != null));
            return new EntityAttrOrExpr(attrOrExpr, type, name);
        }
        
        public override bool Equals(object obj) {
            return ((obj is EntityAttrOrExpr) 
                        && eq(((EntityAttrOrExpr)(obj))));
        }
        
        /// <summary>
        /// The identity check lets an object compared with itself skip the field comparisons. The
        /// field checks then short-circuit, so a differing attrOrExpr ends the comparison without
        /// looking at type or name.
        /// </summary>
        public virtual bool eq(EntityAttrOrExpr obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (((eqAttrOrExpr(this, obj) && eqType(this, obj)) 
                        && eqName(this, obj)));
        }
        
        private static bool eqAttrOrExpr(EntityAttrOrExpr o1, EntityAttrOrExpr o2) {
            AttrRefOrValExpr v1 = o1.getAttrOrExpr();
            AttrRefOrValExpr v2 = o2.getAttrOrExpr();
            // Both sides null counts as equal and one side null as unequal. Because create and the
            // setters check for null, these null branches are not reached for instances of this
            // class.
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }
        
        private static bool eqType(EntityAttrOrExpr o1, EntityAttrOrExpr o2) {
            genrap.odl.intf.types.datatypes.DataType v1 = o1.getType();
            genrap.odl.intf.types.datatypes.DataType v2 = o2.getType();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }
        
        private static bool eqName(EntityAttrOrExpr o1, EntityAttrOrExpr o2) {
            string v1 = o1.getName();
            string v2 = o2.getName();
            // Names are compared with StringImpl.equals, which pairs with the StringImpl.hashCode
            // used for the name in GetHashCode.
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && StringImpl.equals(v1, v2)));
        }
        
        /// <summary>
        /// Produces text such as {attrOrExpr=A, type=T, name=n}, where each part is rendered by its
        /// own ToString.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("attrOrExpr=");
            buf.Append(this.getAttrOrExpr());
            buf.Append(", ");
            buf.Append("type=");
            buf.Append(this.getType());
            buf.Append(", ");
            buf.Append("name=");
            buf.Append(this.getName());
            buf.Append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Seeds with TYPE_HASH, then XORs in each field's hash plus a fixed per-field offset.
        /// Fields are never null here, so no null guard is needed. A combined result of zero is
        /// replaced by TYPE_HASH because zero marks an empty cache; without this, such an object
        /// would recompute its hash on every call.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result = TYPE_HASH;
                result = (result ^ (this.attrOrExpr.GetHashCode() 
                            + 1875149081));
                result = (result ^ (this.type.GetHashCode() + -605623158));
                result = (result ^ (StringImpl.hashCode(this.name) + -605825061));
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
