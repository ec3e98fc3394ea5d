/*
 * Represents an immutable query expression that reads an attribute through a link path and carries
 * its data type, and lets schema tooling walk it and rebuild it. Instances come only from create
 * or the setters, which copy the other fields. Both reject null, so all four fields are always
 * set. A Constr builds an instance step by step through its FieldConstr: each step finishes the
 * previous field's child constructor before opening the next one, and dispose succeeds only after
 * done. FieldTraverser exposes the four fields by index 0 to 3, in the same order the constructor
 * fills them.
 */
using genrap.fileformatold.types.datatypes;
using genrap.fileformatold.types.erschema;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using DataType = genrap.fileformatold.types.datatypes.DataType;
using AttrRef = genrap.fileformatold.types.erschema.AttrRef;

namespace genrap.fileformatold.types.query
{
    
    
    /// <summary>
    /// Equality and hashing compare all four fields by value, so two separately built expressions
    /// with equal parts are interchangeable as dictionary keys.
    /// </summary>
    public class AttrValueExpr : ImmObject
    {
        
        public readonly static Schema SCHEMA = new Schema(typeof(AttrValueExpr));
        
        public const string TYPE_NAME = "AttrValueExpr";
        
        private const int TYPE_HASH = -1780435979;
        
        /// <summary>
        /// Caches the hash code; 0 means it has not been computed yet. New instances from the
        /// setters start at 0 again.
        /// </summary>
        private int hash;
        
        private readonly EnvRef envRef;
        
        private readonly AttrRef attrRef;
        
        private readonly LinkPath linkPath;
        
        private readonly DataType type;
        
        /// <summary>
        /// The value used when the link path is skipped as a default field during construction, and
        /// the value isDefault compares against.
        /// </summary>
        private readonly static LinkPath DEFAULT_LINKPATH_VALUE = genrap.fileformatold.types.query.LinkPath.EMPTY;
        
        /// <summary>
        /// Takes its arguments unchecked, so callers must go through create or a setter, which
        /// reject nulls first.
        /// </summary>
        private AttrValueExpr(EnvRef envRef, AttrRef attrRef, LinkPath linkPath, DataType type)
        {
            this.hash = 0;
            this.envRef = envRef;
            this.attrRef = attrRef;
            this.linkPath = linkPath;
            this.type = type;
        }
        
        /// <summary>
        /// Each argument must be non-null or the ensure check fails before anything is built.
        /// </summary>
        public static AttrValueExpr create(EnvRef envRef, AttrRef attrRef, LinkPath linkPath, DataType type)
        {
            SchemaException.ensure((envRef != null? 1: 0) != 0);
            SchemaException.ensure((((Object)attrRef) != null? 1: 0) != 0);
            SchemaException.ensure((((Object)linkPath) != null? 1: 0) != 0);
            SchemaException.ensure((type != null? 1: 0) != 0);
            return new AttrValueExpr(envRef, attrRef, linkPath, type);
        }
        
        public virtual EnvRef getEnvRef()
        {
            return this.envRef;
        }
        
        public virtual AttrRef getAttrRef()
        {
            return this.attrRef;
        }
        
        public virtual LinkPath getLinkPath()
        {
            return this.linkPath;
        }
        
        public virtual DataType getType()
        {
            return this.type;
        }
        
        /// <summary>
        /// The setters leave this instance unchanged and return a new one with one field replaced.
        /// The replacement must be non-null, like in create.
        /// </summary>
        public virtual AttrValueExpr setEnvRef(EnvRef envRef)
        {
            SchemaException.ensure((envRef != null? 1: 0) != 0);
            return new AttrValueExpr(envRef, this.attrRef, this.linkPath, this.type);
        }
        
        public virtual AttrValueExpr setAttrRef(AttrRef attrRef)
        {
            SchemaException.ensure((((Object)attrRef) != null? 1: 0) != 0);
            return new AttrValueExpr(this.envRef, attrRef, this.linkPath, this.type);
        }
        
        public virtual AttrValueExpr setLinkPath(LinkPath linkPath)
        {
            SchemaException.ensure((((Object)linkPath) != null? 1: 0) != 0);
            return new AttrValueExpr(this.envRef, this.attrRef, linkPath, this.type);
        }
        
        public virtual AttrValueExpr setType(DataType type)
        {
            SchemaException.ensure((type != null? 1: 0) != 0);
            return new AttrValueExpr(this.envRef, this.attrRef, this.linkPath, type);
        }
        
        /// <summary>
        /// Because of the "as" cast, a subclass instance can compare equal; anything else,
        /// including null, gives false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (((Object)(obj as AttrValueExpr)) != null) && this.eq(((AttrValueExpr)(obj as AttrValueExpr)));
        }
        
        /// <summary>
        /// The reference check is a shortcut. Otherwise the fields are compared in order with
        /// &amp;&amp;, so the first unequal field stops the comparison.
        /// </summary>
        public virtual bool eq(AttrValueExpr obj)
        {
            if ((object)(Object)this == (object)obj)
            {
                return true;
            }
            else if (((Object)obj) == null)
            {
                return false;
            }
            return AttrValueExpr.eqEnvRef(this, obj) && AttrValueExpr.eqAttrRef(this, obj) && AttrValueExpr.eqLinkPath(this, obj) && AttrValueExpr.eqType(this, obj);
        }
        
        /// <summary>
        /// Each field comparison counts two nulls as equal and a null against a non-null as
        /// unequal, and otherwise defers to the field type's own eq.
        /// </summary>
        private static bool eqEnvRef(AttrValueExpr o1, AttrValueExpr o2)
        {
            EnvRef v1 = o1.getEnvRef();
            EnvRef v2 = o2.getEnvRef();
            if (((Object)v1) != null)
            {
                return (((Object)v2) != null) && v1.eq(v2);
            }
            return ((Object)v2) == null;
        }
        
        private static bool eqAttrRef(AttrValueExpr o1, AttrValueExpr o2)
        {
            genrap.fileformatold.types.erschema.AttrRef v1 = o1.getAttrRef();
            genrap.fileformatold.types.erschema.AttrRef v2 = o2.getAttrRef();
            if (((Object)v1) != null)
            {
                return (((Object)v2) != null) && v1.eq(v2);
            }
            return ((Object)v2) == null;
        }
        
        private static bool eqLinkPath(AttrValueExpr o1, AttrValueExpr o2)
        {
            LinkPath v1 = o1.getLinkPath();
            LinkPath v2 = o2.getLinkPath();
            if (((Object)v1) != null)
            {
                return (((Object)v2) != null) && v1.eq(v2);
            }
            return ((Object)v2) == null;
        }
        
        private static bool eqType(AttrValueExpr o1, AttrValueExpr o2)
        {
            DataType v1 = o1.getType();
            DataType v2 = o2.getType();
            if (((Object)v1) != null)
            {
                return (((Object)v2) != null) && v1.eq(v2);
            }
            return ((Object)v2) == null;
        }
        
        /// <summary>
        /// Produces text like {envRef=..., attrRef=..., linkPath=..., type=...}, using each field's
        /// own ToString.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("envRef=");
            s.append(((Object)this.getEnvRef()));
            s.append(", ");
            s.append("attrRef=");
            s.append(((Object)this.getAttrRef()));
            s.append(", ");
            s.append("linkPath=");
            s.append(((Object)this.getLinkPath()));
            s.append(", ");
            s.append("type=");
            s.append(((Object)this.getType()));
            s.append("}");
            return s.ToString();
        }
        
        /// <summary>
        /// Computed at most once per instance and then served from the cache. If two threads race,
        /// both compute the same value, so the result does not change.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // XORs each field's hash, shifted by a fixed offset, into a fixed seed. The
                // offsets keep fields with equal hashes from cancelling each other out.
                int h = -1780435979;
                h = h ^ (this.envRef.GetHashCode() + 1672265142);
                h = h ^ (this.attrRef.GetHashCode() + 1216427410);
                h = h ^ (this.linkPath.GetHashCode() + -305319793);
                h = h ^ (this.type.GetHashCode() + -605623158);
                // A computed 0 is replaced by the seed, because 0 would otherwise look like "not
                // yet computed" and be recomputed on every call.
                this.hash = (h != 0? h: -1780435979);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Wraps a FieldTraverser so generic schema code can visit the fields by index.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new AttrValueExpr.FieldTraverser(this));
        }
        
        /// <summary>
        /// Returns a fresh, empty builder; each Constr builds one instance.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        
        /// <summary>
        /// Returns the shallow copy made by base.MemberwiseClone, so the clone shares the field
        /// objects and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// A stateful builder driven through its FieldConstr. The fields must be produced in the
        /// order envRef, attrRef, linkPath, type. For example: nextFieldConstr opens envRef (next 0
        /// to 1); nextFieldConstr finishes envRef and opens attrRef (1 to 2); skipNextDefField
        /// finishes attrRef and sets the default link path (2 to 3); nextFieldConstr finds no link
        /// path constructor to finish and opens type (3 to 4); done finishes type, and dispose can
        /// then create.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            
            /// <summary>
            /// Index of the next field to produce, from 0 to 4. The field at next - 1 may still
            /// have an open child constructor.
            /// </summary>
            internal int next;
            
            /// <summary>
            /// Set by done; dispose refuses to build until it is true, and done refuses to run
            /// twice.
            /// </summary>
            internal bool isDone;
            
            /// <summary>
            /// The child constructor for the field in progress. It is non-null only between opening
            /// that field and the next step, which disposes it into the matching Val field.
            /// </summary>
            internal EnvRef.Constr envRefConstrOrNull;
            
            internal genrap.fileformatold.types.erschema.AttrRef.Constr attrRefConstrOrNull;
            
            internal LinkPath.Constr linkPathConstrOrNull;
            
            internal DataType.Constr typeConstrOrNull;
            
            /// <summary>
            /// The finished field values that dispose passes to create. Any value still null at
            /// that point makes create fail.
            /// </summary>
            internal EnvRef envRefVal;
            
            internal genrap.fileformatold.types.erschema.AttrRef attrRefVal;
            
            internal LinkPath linkPathVal;
            
            internal DataType typeVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.envRefConstrOrNull = null;
                this.attrRefConstrOrNull = null;
                this.linkPathConstrOrNull = null;
                this.typeConstrOrNull = null;
            }
            
            /// <summary>
            /// Exposes this builder through the generic UntypedConstr interface that schema readers
            /// use to fill nested values.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new Constr.FieldConstr(this));
            }
            
            /// <summary>
            /// Must follow done; create then checks again that every field value ended up non-null.
            /// </summary>
            public virtual AttrValueExpr dispose()
            {
                SchemaException.ensure(this.isDone);
                return AttrValueExpr.create(this.envRefVal, this.attrRefVal, this.linkPathVal, this.typeVal);
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual new Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class FieldConstr : StructConstr
            {
                
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;
                
                /// <summary>
                /// Finishes the field opened by the previous step, if any: it disposes its child
                /// constructor into the value field and clears the constructor reference.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        // next is 0, so no field has been started and there is nothing to finish.
                        case -1:
                            break;
                        // Fields 0, 1 and 3 must have been opened with nextFieldConstr, because
                        // they can only be built, never skipped; so their constructor has to
                        // exist.
                        case 0:
                            SchemaException.ensure((this.owner.envRefConstrOrNull != null? 1: 0) != 0);
                            this.owner.envRefVal = this.owner.envRefConstrOrNull.dispose();
                            this.owner.envRefConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure((this.owner.attrRefConstrOrNull != null? 1: 0) != 0);
                            this.owner.attrRefVal = this.owner.attrRefConstrOrNull.dispose();
                            this.owner.attrRefConstrOrNull = null;
                            break;
                        case 2:
                            // The link path may have been skipped with skipNextDefField, which
                            // sets the value directly and opens no constructor, so a missing
                            // constructor is allowed here.
                            if (this.owner.linkPathConstrOrNull != null)
                            {
                                this.owner.linkPathVal = this.owner.linkPathConstrOrNull.dispose();
                                this.owner.linkPathConstrOrNull = null;
                            }
                            break;
                        case 3:
                            SchemaException.ensure((this.owner.typeConstrOrNull != null? 1: 0) != 0);
                            this.owner.typeVal = this.owner.typeConstrOrNull.dispose();
                            this.owner.typeConstrOrNull = null;
                            break;
                        // next is beyond 4, which means a step was attempted after all four
                        // fields.
                        default:
                            throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Opens the child constructor for the field at next and advances next. The caller
                /// fills the returned UntypedConstr before the next call, which finishes it.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // next is read before it is incremented, so the case labels match the field
                    // being opened.
                    switch (this.owner.next ++)
                    {
                        case 0:
                        {
                            this.owner.envRefConstrOrNull = EnvRef.constructor();
                            return this.owner.envRefConstrOrNull.asUntyped();
                        }
                        case 1:
                        {
                            this.owner.attrRefConstrOrNull = genrap.fileformatold.types.erschema.AttrRef.constructor();
                            return this.owner.attrRefConstrOrNull.asUntyped();
                        }
                        case 2:
                        {
                            this.owner.linkPathConstrOrNull = LinkPath.constructor();
                            return this.owner.linkPathConstrOrNull.asUntyped();
                        }
                        case 3:
                        {
                            this.owner.typeConstrOrNull = genrap.fileformatold.types.datatypes.DataType.constructor();
                            return this.owner.typeConstrOrNull.asUntyped();
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// No case is listed, so every call still finishes the previous field, then
                /// increments next, then fails.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next ++)
                    {
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Only index 2, the link path, may be skipped. Any other index fails, after next
                /// has already been incremented.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    switch (this.owner.next ++)
                    {
                        case 2:
                        {
                            this.owner.linkPathVal = AttrValueExpr.DEFAULT_LINKPATH_VALUE;
                            break;
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Call it exactly once, after all four fields have been opened or skipped.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.owner.isDone ^ true);
                    // Requires next to be 4, so a builder with missing fields fails here instead
                    // of in dispose.
                    SchemaException.ensure((this.owner.next == 4? 1: 0) != 0);
                    // Finishes the last field, the type, which no later step would dispose.
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public FieldConstr(Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual new Object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        
        /// <summary>
        /// Gives read access to the fields by index 0 to 3, in the order envRef, attrRef, linkPath,
        /// type, matching the order used by the builder.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class FieldTraverser : StructTraverser
        {
            
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private AttrValueExpr expr;
            
            /// <summary>
            /// Returns a traverser for the chosen field's own value; an index outside 0 to 3 fails.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                    {
                        return this.expr.getEnvRef().traverser();
                    }
                    case 1:
                    {
                        return this.expr.getAttrRef().traverser();
                    }
                    case 2:
                    {
                        return this.expr.getLinkPath().traverser();
                    }
                    case 3:
                    {
                        return this.expr.getType().traverser();
                    }
                    default:
                    {
                        throw SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// Only the link path has a default, so every other index reports false. A traversal
            /// can use this to leave out link paths equal to the default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 2:
                    {
                        // Compares with the default using LinkPath.eq, not by reference, so an
                        // equal path built separately still counts as the default. The null
                        // branches apply only if the default or the field is null.
                        return AttrValueExpr.DEFAULT_LINKPATH_VALUE != null? (this.expr.getLinkPath() != null? AttrValueExpr.DEFAULT_LINKPATH_VALUE.eq(this.expr.getLinkPath()): false): this.expr.getLinkPath() == null;
                    }
                    default:
                    {
                        return false;
                    }
                }
            }
            
            public FieldTraverser(AttrValueExpr expr)
            {
                this.expr = expr;
                if (expr == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(expr);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual new Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
