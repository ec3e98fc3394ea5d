/*
 * Holds an immutable folder record made of a temporary identifier, a name, a parent entity
 * reference and an array of child attribute references. New instances come only from create or
 * from the set methods. Each of these checks its arguments for null and builds a fresh object
 * rather than altering the receiver. Equals delegates to eq, which compares all four fields by
 * value. GetHashCode mixes the same four fields and caches the result in the one field that can
 * change after construction, so equal folders hash alike.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types {
    
    
    public class Folder : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Starting value for the hash mix, and also the value stored when the mix comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 2109868174;
        
        /// <summary>
        /// Cached hash. Zero means it has not been computed yet; GetHashCode fills it in on first
        /// use.
        /// </summary>
        private int hash;
        
        private readonly string tmpIdent;
        
        private readonly string name;
        
        private readonly genrap.odl.intf.types.expr.EntityRef parent;
        
        private readonly AttrRefArray children;
        
        /// <summary>
        /// Private, so every instance goes through the null checks in create or a set method. The
        /// given references are stored directly.
        /// </summary>
        private Folder(string tmpIdent, string name, genrap.odl.intf.types.expr.EntityRef parent, AttrRefArray children) {
            this.hash = 0;
            this.tmpIdent = tmpIdent;
            this.name = name;
            this.parent = parent;
            this.children = children;
        }
        
        /// <summary>
        /// Each argument must pass SchemaException.ensure before construction, so all four fields
        /// are non-null. GetHashCode relies on this when it calls parent and children without
        /// checking them.
        /// </summary>
        public static Folder create(string tmpIdent, string name, genrap.odl.intf.types.expr.EntityRef parent, AttrRefArray children) {
            schema.runtime.err.SchemaException.ensure(tmpIdent != null);
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(parent != null);
            schema.runtime.err.SchemaException.ensure(children != null);
            return new Folder(tmpIdent, name, parent, children);
        }
        
        public virtual string getTmpIdent() {
            return this.tmpIdent;
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        public virtual genrap.odl.intf.types.expr.EntityRef getParent() {
            return this.parent;
        }
        
        public virtual AttrRefArray getChildren() {
            return this.children;
        }
        
        /// <summary>
        /// Returns a new folder with only tmpIdent replaced. The other three fields are shared with
        /// this instance, and the new object's hash cache starts at zero.
        /// </summary>
        public virtual Folder setTmpIdent(string tmpIdent) {
            schema.runtime.err.SchemaException.ensure(tmpIdent != null);
            return new Folder(tmpIdent, this.name, this.parent, this.children);
        }
        
        public virtual Folder setName(string name) {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new Folder(this.tmpIdent, name, this.parent, this.children);
        }
        
        public virtual Folder setParent(genrap.odl.intf.types.expr.EntityRef parent) {
            schema.runtime.err.SchemaException.ensure(parent != null);
            return new Folder(this.tmpIdent, this.name, parent, this.children);
        }
        
        public virtual Folder setChildren(AttrRefArray children) {
            schema.runtime.err.SchemaException.ensure(children != null);
            return new Folder(this.tmpIdent, this.name, this.parent, children);
        }
        
        public override bool Equals(object obj) {
            return ((obj is Folder) 
                        && this.eq(((Folder)(obj))));
        }
        
        /// <summary>
        /// Compares fields in declaration order and stops at the first mismatch. The reference
        /// check lets an object equal itself without visiting its fields. Strings are compared with
        /// string equality, while parent and children use their own eq.
        /// </summary>
        public virtual bool eq(Folder obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((((Folder.eqTmpIdent(this, obj) 
                        && Folder.eqName(this, obj)) 
                        && Folder.eqParent(this, obj)) 
                        && Folder.eqChildren(this, obj)));
        }
        
        /// <summary>
        /// Two nulls count as equal and a single null as unequal. Since create and the setters
        /// reject null, only the non-null branch is reached for fields built through them.
        /// </summary>
        private static bool eqTmpIdent(Folder o1, Folder o2) {
            string v0 = o1.getTmpIdent();
            string v1 = o2.getTmpIdent();
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.Equals(((string)(v1))));
            }
        }
        
        private static bool eqName(Folder o1, Folder o2) {
            string v0 = o1.getName();
            string v1 = o2.getName();
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.Equals(((string)(v1))));
            }
        }
        
        private static bool eqParent(Folder o1, Folder o2) {
            genrap.odl.intf.types.expr.EntityRef v0 = ((genrap.odl.intf.types.expr.EntityRef)(o1.getParent()));
            genrap.odl.intf.types.expr.EntityRef v1 = ((genrap.odl.intf.types.expr.EntityRef)(o2.getParent()));
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.eq(v1));
            }
        }
        
        private static bool eqChildren(Folder o1, Folder o2) {
            AttrRefArray v0 = ((AttrRefArray)(o1.getChildren()));
            AttrRefArray v1 = ((AttrRefArray)(o2.getChildren()));
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.eq(v1));
            }
        }
        
        /// <summary>
        /// Produces {tmpIdent=..., name=..., parent=..., children=...}, using each nested value's
        /// own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer v0 = new java.lang.StringBuffer();
            v0.append("{");
            v0.append("tmpIdent=");
            v0.append(this.getTmpIdent());
            v0.append(", ");
            v0.append("name=");
            v0.append(this.getName());
            v0.append(", ");
            v0.append("parent=");
            v0.append(((object)(this.getParent())));
            v0.append(", ");
            v0.append("children=");
            v0.append(((object)(this.getChildren())));
            v0.append("}");
            return v0.ToString();
        }
        
        /// <summary>
        /// Starting from TYPE_HASH, XORs in each field's hash plus a fixed per-field offset, so
        /// equal folders give equal hashes. A zero result is replaced by TYPE_HASH, because zero
        /// marks an empty cache and would otherwise force recomputation on every call.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int v0 = Folder.TYPE_HASH;
                v0 = (v0 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.tmpIdent) + 33766505));
                v0 = (v0 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061));
                v0 = (v0 
                            ^ (this.parent.GetHashCode() + 1975079418));
                v0 = (v0 
                            ^ (this.children.GetHashCode() + 160142159));
                this.hash = ((v0 == 0) 
                            ? Folder.TYPE_HASH : v0);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this object and ignores its result, then returns the base
        /// shallow copy, which shares every field reference and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }
    }
}
