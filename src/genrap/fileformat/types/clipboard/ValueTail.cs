/*
 * Holds six required fields describing a value tail (kind, identity, element type, tail type, list
 * flag and root path) as an immutable object with value equality, a cached hash, and setters that
 * return modified copies. Constr builds an instance one field at a time through the schema
 * runtime's constructor protocol. Each nextFieldConstr call finishes the previously opened child
 * constructor and opens the next one, done seals the sequence, and dispose produces the object
 * through create. FieldsTraverser reads the same six fields back by index, in the same order
 * Constr writes them. Every route to the private constructor checks the reference fields against
 * null, so no instance holds a null.
 */
using java.lang;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.types.clipboard{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ValueTail:schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Schema descriptor built once, at class initialization, from this class's runtime type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ValueTail));
    
    public const string TYPE_NAME = "ValueTail";
    
    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 1238251841;
    
    /// <summary>
    /// Lazily computed hash cache, where zero means not yet computed; it is not readonly because
    /// GetHashCode fills it on first use.
    /// </summary>
    private int hash;
    
    /// <summary>
    /// This field and the five below are set only by the private constructor, which every create,
    /// setter and Constr.dispose call reaches after its own null checks.
    /// </summary>
    private readonly TailKind kind;
    
    private readonly TailIdent ident;
    
    private readonly genrap.fileformat.types.expr.EntityRef elemType;
    
    private readonly genrap.fileformat.types.datatypes.DataType tailType;
    
    private readonly bool isList;
    
    private readonly genrap.fileformat.types.expr.LinkPath rootPath;
    
    /// <summary>
    /// Performs no validation itself, so it must stay private and be reached only through create or
    /// the setters, which perform the checks.
    /// </summary>
    private ValueTail(TailKind kind, TailIdent ident, genrap.fileformat.types.expr.EntityRef elemType, genrap.fileformat.types.datatypes.DataType tailType, bool isList, genrap.fileformat.types.expr.LinkPath rootPath)
    {
        
        // Each new instance, including one returned by a setter, starts with an uncomputed hash.
        this.hash = 0;
        this.kind = kind;
        this.ident = ident;
        this.elemType = elemType;
        this.tailType = tailType;
        this.isList = isList;
        this.rootPath = rootPath;
    }
    
    /// <summary>
    /// Public factory that checks every reference argument with ensure before construction, so
    /// equality and hashing never meet a null field.
    /// </summary>
    public static ValueTail create(TailKind kind, TailIdent ident, genrap.fileformat.types.expr.EntityRef elemType, genrap.fileformat.types.datatypes.DataType tailType, bool isList, genrap.fileformat.types.expr.LinkPath rootPath)
    {
        schema.runtime.err.SchemaException.ensure(kind != null);
        schema.runtime.err.SchemaException.ensure(ident != null);
        schema.runtime.err.SchemaException.ensure(elemType != null);
        schema.runtime.err.SchemaException.ensure(tailType != null);
        // A bool has no null state, so this check always passes and isList accepts either value.
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(rootPath != null);
        return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }
    
    public virtual TailKind getKind()
    {
        return this.kind;
    }
    
    public virtual TailIdent getIdent()
    {
        return this.ident;
    }
    
    public virtual genrap.fileformat.types.expr.EntityRef getElemType()
    {
        return this.elemType;
    }
    
    public virtual genrap.fileformat.types.datatypes.DataType getTailType()
    {
        return this.tailType;
    }
    
    public virtual bool getIsList()
    {
        return this.isList;
    }
    
    public virtual genrap.fileformat.types.expr.LinkPath getRootPath()
    {
        return this.rootPath;
    }
    
    /// <summary>
    /// Each setter returns a new instance with one field replaced and leaves this one unchanged.
    /// Only the new argument is checked, because the other five were already checked when this
    /// instance was built.
    /// </summary>
    public virtual ValueTail setKind(TailKind kind)
    {
        schema.runtime.err.SchemaException.ensure(kind != null);
        return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }
    
    public virtual ValueTail setIdent(TailIdent ident)
    {
        schema.runtime.err.SchemaException.ensure(ident != null);
        return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }
    
    public virtual ValueTail setElemType(genrap.fileformat.types.expr.EntityRef elemType)
    {
        schema.runtime.err.SchemaException.ensure(elemType != null);
        return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }
    
    public virtual ValueTail setTailType(genrap.fileformat.types.datatypes.DataType tailType)
    {
        schema.runtime.err.SchemaException.ensure(tailType != null);
        return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }
    
    /// <summary>
    /// Always returns a new instance, even when the flag is unchanged.
    /// </summary>
    public virtual ValueTail setIsList(bool isList)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }
    
    public virtual ValueTail setRootPath(genrap.fileformat.types.expr.LinkPath rootPath)
    {
        schema.runtime.err.SchemaException.ensure(rootPath != null);
        return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }
    
    /// <summary>
    /// Any object that passes the ValueTail type test, including a subclass instance, is compared
    /// field by field through eq.
    /// </summary>
    public override bool Equals(object obj)
    {
        return (obj is ValueTail)&&eq(((ValueTail)(obj)));
    }
    
    /// <summary>
    /// Compares in the order kind, ident, elemType, tailType, isList, rootPath, and the &amp;&amp;
    /// chain stops at the first mismatch. The reference test only short-circuits comparing an
    /// object with itself.
    /// </summary>
    public virtual bool eq(ValueTail obj)
    {
        if(obj == null)
        {
            return false;
        }
        if((object)this == (object)obj)
        {
            return true;
        }
        return ((eqKind(this, obj)&&eqIdent(this, obj))&&eqElemType(this, obj))&&eqTailType(this, obj)&&eqIsList(this, obj)&&eqRootPath(this, obj);
    }
    
    /// <summary>
    /// Two nulls count as equal and a single null as unequal; otherwise the field's own eq decides.
    /// The ?1:0 != 0 step only turns the condition back into a bool. The other reference-field
    /// comparers below follow the same pattern.
    /// </summary>
    private static bool eqKind(ValueTail o1, ValueTail o2)
    {
        TailKind x = o1.getKind();
        TailKind y = o2.getKind();
        return (((x == null&&y == null)||((x != null&&y != null)&&x.eq(y)))?1:0)!=0;
    }
    
    private static bool eqIdent(ValueTail o1, ValueTail o2)
    {
        TailIdent x = o1.getIdent();
        TailIdent y = o2.getIdent();
        return (((x == null&&y == null)||((x != null&&y != null)&&x.eq(y)))?1:0)!=0;
    }
    
    private static bool eqElemType(ValueTail o1, ValueTail o2)
    {
        genrap.fileformat.types.expr.EntityRef x = o1.getElemType();
        genrap.fileformat.types.expr.EntityRef y = o2.getElemType();
        return (((x == null&&y == null)||((x != null&&y != null)&&x.eq(y)))?1:0)!=0;
    }
    
    private static bool eqTailType(ValueTail o1, ValueTail o2)
    {
        genrap.fileformat.types.datatypes.DataType x = o1.getTailType();
        genrap.fileformat.types.datatypes.DataType y = o2.getTailType();
        return (((x == null&&y == null)||((x != null&&y != null)&&x.eq(y)))?1:0)!=0;
    }
    
    /// <summary>
    /// A plain value comparison, since a bool cannot be null.
    /// </summary>
    private static bool eqIsList(ValueTail o1, ValueTail o2)
    {
        bool x = o1.getIsList();
        bool y = o2.getIsList();
        return ((x == y)?1:0)!=0;
    }
    
    private static bool eqRootPath(ValueTail o1, ValueTail o2)
    {
        genrap.fileformat.types.expr.LinkPath x = o1.getRootPath();
        genrap.fileformat.types.expr.LinkPath y = o2.getRootPath();
        return (((x == null&&y == null)||((x != null&&y != null)&&x.eq(y)))?1:0)!=0;
    }
    
    /// <summary>
    /// Produces text such as {kind=K, ident=I, elemType=E, tailType=T, isList=false, rootPath=P},
    /// where each reference part is that object's own string form.
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer b = new java.lang.StringBuffer();
        b.append("{");
        b.append("kind=");
        b.append(((object)(getKind())));
        b.append(", ");
        b.append("ident=");
        b.append(((object)(getIdent())));
        b.append(", ");
        b.append("elemType=");
        b.append(((object)(getElemType())));
        b.append(", ");
        b.append("tailType=");
        b.append(((object)(getTailType())));
        b.append(", ");
        b.append("isList=");
        b.append(getIsList());
        b.append(", ");
        b.append("rootPath=");
        b.append(((object)(getRootPath())));
        b.append("}");
        return b.ToString();
    }
    
    /// <summary>
    /// Computed on the first call and cached. Because the field hashes are combined with XOR, their
    /// order does not change the result.
    /// </summary>
    public override int GetHashCode()
    {
        if(this.hash == 0)
        {
            // Each field's hash is offset by its own constant before XOR, so two fields with equal
            // hashes do not simply cancel each other out.
            int h = TYPE_HASH;
            h ^= (this.kind.GetHashCode() + -605906716);
            h ^= (this.ident.GetHashCode() + -1605243232);
            h ^= (this.elemType.GetHashCode() + -1508219719);
            h ^= (this.tailType.GetHashCode() + 2100086010);
            // The flag contributes one of two fixed constants instead of its own hash.
            h ^= (isList?1790170680:-1790170681);
            h ^= (this.rootPath.GetHashCode() + -1666364041);
            // A mix of exactly zero is replaced by TYPE_HASH, so the cache still reads as filled.
            // Otherwise the computation would repeat on every call, for example when the XORs
            // cancel to 0 and 1238251841 is stored instead.
            this.hash = h == 0?TYPE_HASH:h;
        }
        return this.hash;
    }
    
    /// <summary>
    /// Each call wraps a new FieldsTraverser that reads this instance's fields by index.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new ValueTail.FieldsTraverser(this));
    }
    
    [JavaFlags(25)]
    public static ValueTail.Constr constructor()
    {
        return new ValueTail.Constr();
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        // The copy from base.MemberwiseClone is shallow, so it shares the immutable field objects
        // with this instance.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    /// <summary>
    /// Mutable builder driven strictly in field order. An instance is single-use: after done it
    /// accepts no more fields, though dispose may still be called.
    /// </summary>
    [JavaFlags(41)]
    public class Constr
    {
        
        /// <summary>
        /// Count of fields opened so far. Field next - 1 is the one whose child constructor may
        /// still be open.
        /// </summary>
        private int next;
        
        /// <summary>
        /// Set by done once all six fields are finished; dispose requires it.
        /// </summary>
        private bool isDone;
        
        /// <summary>
        /// This slot and the matching ones below hold a field's child constructor only while that
        /// field is open, and are cleared once its value is taken.
        /// </summary>
        private TailKind.Constr kindConstrOrNull;
        
        private TailIdent.Constr identConstrOrNull;
        
        private genrap.fileformat.types.expr.EntityRef.Constr elemTypeConstrOrNull;
        
        private genrap.fileformat.types.datatypes.DataType.Constr tailTypeConstrOrNull;
        
        private schema.runtime.accessors.constructors.SimpleConstr isListConstrOrNull;
        
        private genrap.fileformat.types.expr.LinkPath.Constr rootPathConstrOrNull;
        
        /// <summary>
        /// This value and the ones below are filled one at a time, as the next field opens or done
        /// is called.
        /// </summary>
        private TailKind kindVal;
        
        private TailIdent identVal;
        
        private genrap.fileformat.types.expr.EntityRef elemTypeVal;
        
        private genrap.fileformat.types.datatypes.DataType tailTypeVal;
        
        private bool isListVal;
        
        private genrap.fileformat.types.expr.LinkPath rootPathVal;
        
        [JavaFlags(2)]
        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.kindConstrOrNull = null;
            this.identConstrOrNull = null;
            this.elemTypeConstrOrNull = null;
            this.tailTypeConstrOrNull = null;
            this.isListConstrOrNull = null;
            this.rootPathConstrOrNull = null;
        }
        
        /// <summary>
        /// Each call makes a new FieldsConstr, but all of them share this builder's counter and
        /// slots, so driving any one of them advances the same state.
        /// </summary>
        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new ValueTail.Constr.FieldsConstr(this));
        }
        
        /// <summary>
        /// Requires done. Goes through create, so the collected values are null-checked again.
        /// Repeated calls each return a new, equal instance.
        /// </summary>
        public virtual ValueTail dispose()
        {
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return ValueTail.create(kindVal, identVal, elemTypeVal, tailTypeVal, isListVal, rootPathVal);
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // The shallow copy shares any open child constructor with this builder, so driving one
            // affects the other.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class FieldsConstr:schema.runtime.accessors.constructors.StructConstr
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            private ValueTail.Constr owner;
            
            /// <summary>
            /// Finishes the child constructor of field next - 1, stores its value and clears its
            /// slot. For example, after three nextFieldConstr calls next is 3, so this finishes
            /// field 2, elemType. A value of -1 means nothing has been opened yet.
            /// </summary>
            private void disposePrevious()
            {
                switch(owner.next - 1)
                {
                    case -1:
                    {
                        break;
                    }
                    
                    
                    case 0:
                    {
                        // The slot must still be filled; a field finished earlier has a null slot
                        // and fails this check.
                        schema.runtime.err.SchemaException.ensure(owner.kindConstrOrNull != null);
                        owner.kindVal = owner.kindConstrOrNull.dispose();
                        owner.kindConstrOrNull = null;
                        break;
                    }
                    
                    
                    case 1:
                    {
                        schema.runtime.err.SchemaException.ensure(owner.identConstrOrNull != null);
                        owner.identVal = owner.identConstrOrNull.dispose();
                        owner.identConstrOrNull = null;
                        break;
                    }
                    
                    
                    case 2:
                    {
                        schema.runtime.err.SchemaException.ensure(owner.elemTypeConstrOrNull != null);
                        owner.elemTypeVal = owner.elemTypeConstrOrNull.dispose();
                        owner.elemTypeConstrOrNull = null;
                        break;
                    }
                    
                    
                    case 3:
                    {
                        schema.runtime.err.SchemaException.ensure(owner.tailTypeConstrOrNull != null);
                        owner.tailTypeVal = owner.tailTypeConstrOrNull.dispose();
                        owner.tailTypeConstrOrNull = null;
                        break;
                    }
                    
                    
                    case 4:
                    {
                        schema.runtime.err.SchemaException.ensure((object)owner.isListConstrOrNull != null);
                        // The flag comes from a generic SimpleConstr, so its finished value is
                        // converted with asBool.
                        owner.isListVal = owner.isListConstrOrNull.dispose().asBool();
                        owner.isListConstrOrNull = null;
                        break;
                    }
                    
                    
                    case 5:
                    {
                        schema.runtime.err.SchemaException.ensure(owner.rootPathConstrOrNull != null);
                        owner.rootPathVal = owner.rootPathConstrOrNull.dispose();
                        owner.rootPathConstrOrNull = null;
                        break;
                    }
                    
                    
                    // Reached when next has already passed 6, for example after nextFieldConstr
                    // was called once too often.
                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                    
                }
                
            }
            
            /// <summary>
            /// Finishes the previous field before opening the next, so at most one child
            /// constructor is open at a time. The counter is advanced before the switch, so a
            /// seventh call finishes rootPath, moves next to 7 and then throws. After that, done's
            /// next == 6 check fails.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
                this.disposePrevious();
                int index = owner.next;
                owner.next = index + 1;
                switch(index)
                {
                    case 0:
                    {
                        owner.kindConstrOrNull = TailKind.constructor();
                        return owner.kindConstrOrNull.asUntyped();
                    }
                    
                    
                    case 1:
                    {
                        owner.identConstrOrNull = TailIdent.constructor();
                        return owner.identConstrOrNull.asUntyped();
                    }
                    
                    
                    case 2:
                    {
                        owner.elemTypeConstrOrNull = genrap.fileformat.types.expr.EntityRef.constructor();
                        return owner.elemTypeConstrOrNull.asUntyped();
                    }
                    
                    
                    case 3:
                    {
                        owner.tailTypeConstrOrNull = genrap.fileformat.types.datatypes.DataType.constructor();
                        return owner.tailTypeConstrOrNull.asUntyped();
                    }
                    
                    
                    case 4:
                    {
                        // The flag has no generated builder, so a generic SimpleConstr collects it
                        // and is wrapped directly.
                        owner.isListConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new UntypedConstr(owner.isListConstrOrNull);
                    }
                    
                    
                    case 5:
                    {
                        owner.rootPathConstrOrNull = genrap.fileformat.types.expr.LinkPath.constructor();
                        return owner.rootPathConstrOrNull.asUntyped();
                    }
                    
                    
                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                    
                }
                
            }
            
            /// <summary>
            /// No field is optional. The previous field is still finished and the counter advanced
            /// before the throw, so the builder's state has changed when the exception leaves.
            /// </summary>
            public virtual void skipNextOptField()
            {
                this.disposePrevious();
                owner.next = owner.next + 1;
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// No field has a default, which matches FieldsTraverser.isDefault always returning
            /// false.
            /// </summary>
            public virtual void skipNextDefField()
            {
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Requires that done has not yet been called and that all six fields have been opened.
            /// It then finishes field 5, rootPath, which no later nextFieldConstr call would
            /// finish.
            /// </summary>
            public virtual void done()
            {
                schema.runtime.err.SchemaException.ensure(!owner.isDone);
                schema.runtime.err.SchemaException.ensure(owner.next == 6);
                this.disposePrevious();
                owner.isDone = true;
            }
            
            public FieldsConstr(ValueTail.Constr owner)
            {
                this.owner = owner;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
    }
    
    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [JavaFlags(32)]
    [InnerAttribute()]
    public class FieldsTraverser:schema.runtime.accessors.traversers.StructTraverser
    {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private ValueTail owner;
        
        /// <summary>
        /// Uses the same indices as nextFieldConstr, from 0 for kind to 5 for rootPath. The flag is
        /// wrapped as a bool SimpleVal because it has no traverser of its own, and any other index,
        /// including a negative one, throws.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex)
        {
            switch(fieldIndex)
            {
                case 0:
                {
                    return owner.getKind().traverser();
                }
                
                
                case 1:
                {
                    return owner.getIdent().traverser();
                }
                
                
                case 2:
                {
                    return owner.getElemType().traverser();
                }
                
                
                case 3:
                {
                    return owner.getTailType().traverser();
                }
                
                
                case 4:
                {
                    return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getIsList()));
                }
                
                
                case 5:
                {
                    return owner.getRootPath().traverser();
                }
                
                
                default:
                {
                    throw schema.runtime.err.SchemaException.err();
                }
                
            }
            
        }
        
        /// <summary>
        /// Every field is required and none has a default, so no index reports one.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            return false;
        }
        
        public FieldsTraverser(ValueTail owner)
        {
            this.owner = owner;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}}
