/*
 * Holds an immutable pair of an entity reference and an attribute reference, both required, and
 * supplies the value semantics and schema accessors the runtime uses for it. Instances come from
 * create, which checks both fields for null through SchemaException.ensure, or from the nested
 * Constr builder. That builder's FieldConstr fills the two fields in order, entity then attribute,
 * each through its own nested constructor, and dispose then passes both values to create. The set
 * methods never mutate; each returns a fresh instance with one field replaced. FieldTraverser
 * reads the fields back by the same indices, 0 for entity and 1 for attribute, so the builder and
 * the traverser must keep the same index order.
 */
namespace genrap.fileformatold.types.clipboard {
using System.ComponentModel;


using com.ms.vjsharp.lang;


using schema.runtime.accessors.constructors;

using schema.runtime.accessors.traversers;

using schema.runtime.datatypes;

using schema.runtime.err;

using schema.runtime.types;

using com.ms.vjsharp.cor;
public class AttributeClipboard : schema.runtime.datatypes.ImmObject {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(AttributeClipboard));
    public const string TYPE_NAME = "AttributeClipboard";
    
    /// <summary>
    /// Seed for GetHashCode, and also the value stored instead when the mixed hash comes out as
    /// exactly 0.
    /// </summary>
    private const int TYPE_HASH = 382353018;
    
    /// <summary>
    /// Lazily cached hash code, where 0 means not yet computed; this is why the constructor resets
    /// it and GetHashCode never stores 0.
    /// </summary>
    private int hash;
    
    private readonly genrap.fileformatold.types.erschema.EntityRef entity;
    
    private readonly genrap.fileformatold.types.erschema.AttrRef attribute;
    
    /// <summary>
    /// Private, so instances are made only by create and the setters, which do the null checks;
    /// this constructor itself checks nothing.
    /// </summary>
    private AttributeClipboard(genrap.fileformatold.types.erschema.EntityRef entity, genrap.fileformatold.types.erschema.AttrRef attribute) {
        this.hash = 0;
        this.entity = entity;
        this.attribute = attribute;
    }
    
    /// <summary>
    /// Public factory: both arguments are checked for null before any object is built.
    /// </summary>
    public static AttributeClipboard create(genrap.fileformatold.types.erschema.EntityRef entity, genrap.fileformatold.types.erschema.AttrRef attribute) {
        schema.runtime.err.SchemaException.ensure(entity != null);
        schema.runtime.err.SchemaException.ensure(attribute != null);
        return new AttributeClipboard(entity, attribute);
    }
    
    public virtual genrap.fileformatold.types.erschema.EntityRef getEntity() {
        return entity;
    }
    
    public virtual genrap.fileformatold.types.erschema.AttrRef getAttribute() {
        return attribute;
    }
    
    /// <summary>
    /// Returns a new instance with the given entity and the current attribute; the receiver is
    /// unchanged, so callers must use the return value.
    /// </summary>
    public virtual AttributeClipboard setEntity(genrap.fileformatold.types.erschema.EntityRef entity) {
        schema.runtime.err.SchemaException.ensure(entity != null);
        return new AttributeClipboard(entity, attribute);
    }
    
    /// <summary>
    /// Same pattern as setEntity: the current entity is kept and a new instance carries the given
    /// attribute.
    /// </summary>
    public virtual AttributeClipboard setAttribute(genrap.fileformatold.types.erschema.AttrRef attribute) {
        schema.runtime.err.SchemaException.ensure(attribute != null);
        return new AttributeClipboard(entity, attribute);
    }
    
    /// <summary>
    /// Tests the type first and then delegates to eq, so null or an object of any other type
    /// compares unequal.
    /// </summary>
    public override bool Equals(object obj) {
        return ((obj is AttributeClipboard) && eq(((AttributeClipboard)obj))? 1 : 0) != 0;
    }
    
    /// <summary>
    /// Reference equality short-circuits the common case; otherwise both fields must match through
    /// their own eq methods.
    /// </summary>
    public virtual bool eq(AttributeClipboard obj) {
        if (obj == null) {
            return false;
        }
        if ((object)this == (object)obj) {
            return true;
        }
        return (eqEntity(this, obj) && eqAttribute(this, obj)? 1 : 0) != 0;
    }
    
    /// <summary>
    /// Two null entities count as equal and a single null as unequal; when both are present the
    /// result comes from EntityRef.eq.
    /// </summary>
    private static bool eqEntity(AttributeClipboard o1, AttributeClipboard o2) {
        genrap.fileformatold.types.erschema.EntityRef v1 = o1.getEntity();
        genrap.fileformatold.types.erschema.EntityRef v2 = o2.getEntity();
        if (v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) {
            return true;
        } else {
            return false;
        }
    }
    
    private static bool eqAttribute(AttributeClipboard o1, AttributeClipboard o2) {
        genrap.fileformatold.types.erschema.AttrRef v1 = o1.getAttribute();
        genrap.fileformatold.types.erschema.AttrRef v2 = o2.getAttribute();
        if (v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) {
            return true;
        } else {
            return false;
        }
    }
    
    /// <summary>
    /// Produces text of the form {entity=E, attribute=A}, using each field's own string form.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("entity=");
        sb.append((object)getEntity());
        sb.append(", ");
        sb.append("attribute=");
        sb.append((object)getAttribute());
        sb.append("}");
        return sb.ToString();
    }
    
    /// <summary>
    /// The hash starts from TYPE_HASH, and each field's hash plus a fixed per-field offset is XORed
    /// into it, so equal field values give equal hashes as Equals requires. A result of exactly 0
    /// is replaced by TYPE_HASH, because 0 in the cache means not computed and would force
    /// recomputation on every call. Both fields must be non-null here.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            // This local shadows the field, so the cache is written only once, at the end.
            int hash = TYPE_HASH;
            hash = hash ^ (entity.GetHashCode() + 1672228147);
            hash = hash ^ (attribute.GetHashCode() + 776806220);
            this.hash = (hash != 0? hash : TYPE_HASH);
        }
        return hash;
    }
    
    /// <summary>
    /// Wraps a FieldTraverser so that schema-generic code can walk the two fields by index.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new AttributeClipboard.FieldTraverser(this));
    }
    
    [JavaFlags(25)]
    public static AttributeClipboard.Constr constructor() {
        return new AttributeClipboard.Constr();
    }
    
    /// <summary>
    /// Builder state shared with its FieldConstr: next is the index of the next field to start and
    /// isDone is set by done. The ConstrOrNull fields hold the nested constructor of the field
    /// currently being filled, and the Val fields hold the finished values.
    /// </summary>
    [JavaFlags(41)]
    public class Constr {
        private int next;
        
        private bool isDone;
        
        private genrap.fileformatold.types.erschema.EntityRef.Constr entityConstrOrNull;
        
        private genrap.fileformatold.types.erschema.AttrRef.Constr attributeConstrOrNull;
        
        private genrap.fileformatold.types.erschema.EntityRef entityVal;
        
        private genrap.fileformatold.types.erschema.AttrRef attributeVal;
        
        [JavaFlags(2)]
        public Constr() {
            this.next = 0;
            this.isDone = false;
            this.entityConstrOrNull = null;
            this.attributeConstrOrNull = null;
        }
        
        /// <summary>
        /// Generic code drives the build through this untyped view: it calls nextFieldConstr for
        /// each field, fills the nested constructor it gets back, and then calls done.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new AttributeClipboard.Constr.FieldConstr(this));
        }
        
        /// <summary>
        /// Valid only after done. The result goes through create, so a field that was never filled
        /// is null and gets caught by create's checks.
        /// </summary>
        public virtual AttributeClipboard dispose() {
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return AttributeClipboard.create(entityVal, attributeVal);
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
        
        [InnerAttribute(), JavaFlags(32)]
        public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
            private AttributeClipboard.Constr constr;
            
            /// <summary>
            /// Finishes the nested constructor of the most recently started field, at index next -
            /// 1, and stores its value. Case -1 means no field has been started yet (next is 0).
            /// Clearing the nested constructor afterwards means a repeated dispose for the same
            /// index meets the null check rather than disposing twice.
            /// </summary>
            private void disposePrevious() {
                switch (this.constr.next - 1) {
                    case 0: {
                        SchemaException.ensure(this.constr.entityConstrOrNull != null);
                        this.constr.entityVal = this.constr.entityConstrOrNull.dispose();
                        this.constr.entityConstrOrNull = null;
                        break;
                    }
                    
                    case 1: {
                        SchemaException.ensure(this.constr.attributeConstrOrNull != null);
                        this.constr.attributeVal = this.constr.attributeConstrOrNull.dispose();
                        this.constr.attributeConstrOrNull = null;
                        break;
                    }
                    
                    case -1: {
                        break;
                    }
                    
                    default: {
                        throw SchemaException.err();
                    }
                    
                }
            }
            
            /// <summary>
            /// Closes the previous field, then starts the nested constructor for the field at next
            /// and advances next. On the first call (next 0), the entity constructor starts and
            /// next becomes 1. On the second call, the entity constructor is disposed into
            /// entityVal, the attribute constructor starts and next becomes 2. A third call reaches
            /// default.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                this.disposePrevious();
                switch (this.constr.next++) {
                    case 0: {
                        this.constr.entityConstrOrNull = genrap.fileformatold.types.erschema.EntityRef.constructor();
                        return this.constr.entityConstrOrNull.asUntyped();
                    }
                    
                    case 1: {
                        this.constr.attributeConstrOrNull = genrap.fileformatold.types.erschema.AttrRef.constructor();
                        return this.constr.attributeConstrOrNull.asUntyped();
                    }
                    
                    default: {
                        throw SchemaException.err();
                    }
                    
                }
            }
            
            /// <summary>
            /// Both fields are required, so there is no optional field to skip and every call ends
            /// in the error. The previous field has already been closed and next advanced by then.
            /// </summary>
            public virtual void skipNextOptField() {
                this.disposePrevious();
                switch (this.constr.next++) {
                    default: {
                        throw SchemaException.err();
                    }
                    
                }
            }
            
            /// <summary>
            /// Neither field has a default, so skipping one is always an error.
            /// </summary>
            public virtual void skipNextDefField() {
                throw SchemaException.err();
            }
            
            /// <summary>
            /// Allowed only once, and only after both fields have been started (next == 2). The
            /// final disposePrevious turns the pending attribute constructor into attributeVal
            /// before isDone is set, so dispose sees both values.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(!this.constr.isDone);
                SchemaException.ensure((this.constr.next == 2? 1 : 0) != 0);
                this.disposePrevious();
                this.constr.isDone = true;
            }
            
            public FieldConstr(AttributeClipboard.Constr constr) {
                this.constr = constr;
                ObjectImpl.getClass(constr);
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    
    [InnerAttribute(), JavaFlags(32)]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
        private AttributeClipboard target;
        
        /// <summary>
        /// Index 0 yields the entity's traverser and index 1 the attribute's; any other index is an
        /// error.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
                case 0: {
                    return this.target.getEntity().traverser();
                }
                
                case 1: {
                    return this.target.getAttribute().traverser();
                }
                
                default: {
                    throw SchemaException.err();
                }
                
            }
        }
        
        /// <summary>
        /// Neither field has a default value, so every index reports false.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) {
            return false;
        }
        
        public FieldTraverser(AttributeClipboard target) {
            this.target = target;
            ObjectImpl.getClass(target);
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
}
