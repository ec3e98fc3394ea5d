/*
 * Defines an immutable six-field record (an entity reference, an attribute reference, a value
 * expression, a data type, an optional format and a break symbol that has a default) and an
 * immutable list of such records. Each type offers a traverser for reading values through the
 * schema runtime, and a builder for assembling new values from nested sub-builders. Reading walks
 * fields by index 0 to 5, or list elements from first to last. Building must follow a strict
 * order: open or skip each field in sequence, call done, and only then dispose to get the finished
 * value. The builder's mutable state lives in Constr, and the nested FieldConstr or ElemConstr
 * advances it.
 */
namespace genrap.fileformat.types.ufn
{
    using System;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using genrap.fileformat.types.datatypes;
    using genrap.fileformat.types.expr;
    
    /// <summary>
    /// Instances never change after construction: every setX returns a new UFExpr, and create
    /// requires every field except the format to be non-null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFExpr : ImmObject
    {
        
        public static readonly Schema SCHEMA = new Schema(typeof(UFExpr));
        
        public const string TYPE_NAME = "UFExpr";
        
        /// <summary>
        /// Seed for GetHashCode, also stored in place of a computed hash that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -1794668506;
        
        /// <summary>
        /// Lazily filled hash cache, so it is not readonly; zero means "not yet computed".
        /// </summary>
        private int hash;
        
        private readonly EntityRef entity;
        
        private readonly AttrRef attr;
        
        private readonly ValueExpr expr;
        
        private readonly DataType type;
        
        /// <summary>
        /// The only field that may legitimately be null; callers read it through tryGetFormat.
        /// </summary>
        private readonly ExprFormat format;
        
        private readonly BreakSymbolFormat breakSymbol;
        
        /// <summary>
        /// Value that skipNextDefField assigns and that isDefault compares against for the
        /// break-symbol field.
        /// </summary>
        private static readonly BreakSymbolFormat DEFAULT_BREAKSYMBOL_VALUE = BreakSymbolFormat.createDefault();
        
        /// <summary>
        /// Performs no checks of its own; every public path reaches it through create or a setter,
        /// which validate first.
        /// </summary>
        private UFExpr(EntityRef entity, AttrRef attr, ValueExpr expr, DataType type, 
                ExprFormat format, BreakSymbolFormat breakSymbol)
        {
            this.hash = 0;
            this.entity = entity;
            this.attr = attr;
            this.expr = expr;
            this.type = type;
            this.format = format;
            this.breakSymbol = breakSymbol;
        }
        
        /// <summary>
        /// Each required argument is checked with SchemaException.ensure before construction; only
        /// formatOrNull may be null.
        /// </summary>
        public static UFExpr create(EntityRef entity, AttrRef attr, ValueExpr expr, 
                DataType type, ExprFormat formatOrNull, BreakSymbolFormat breakSymbol)
        {
            SchemaException.ensure((entity != null));
            SchemaException.ensure((attr != null));
            SchemaException.ensure((expr != null));
            SchemaException.ensure((type != null));
            SchemaException.ensure((breakSymbol != null));
            return new UFExpr(entity, attr, expr, type, formatOrNull, breakSymbol);
        }
        
        public virtual EntityRef getEntity()
        {
            return this.entity;
        }
        
        public virtual AttrRef getAttr()
        {
            return this.attr;
        }
        
        public virtual ValueExpr getExpr()
        {
            return this.expr;
        }
        
        public virtual DataType getType()
        {
            return this.type;
        }
        
        /// <summary>
        /// May return null when no format was set, hence the try prefix; callers must test before
        /// use.
        /// </summary>
        public virtual ExprFormat tryGetFormat()
        {
            return this.format;
        }
        
        public virtual BreakSymbolFormat getBreakSymbol()
        {
            return this.breakSymbol;
        }
        
        /// <summary>
        /// Returns a copy with only the entity replaced; the receiver is unchanged, and the null
        /// check matches create.
        /// </summary>
        public virtual UFExpr setEntity(EntityRef entity)
        {
            SchemaException.ensure((entity != null));
            return new UFExpr(entity, this.attr, this.expr, this.type, this.format, 
                    this.breakSymbol);
        }
        
        public virtual UFExpr setAttr(AttrRef attr)
        {
            SchemaException.ensure((attr != null));
            return new UFExpr(this.entity, attr, this.expr, this.type, this.format, 
                    this.breakSymbol);
        }
        
        public virtual UFExpr setExpr(ValueExpr expr)
        {
            SchemaException.ensure((expr != null));
            return new UFExpr(this.entity, this.attr, expr, this.type, this.format, 
                    this.breakSymbol);
        }
        
        public virtual UFExpr setType(DataType type)
        {
            SchemaException.ensure((type != null));
            return new UFExpr(this.entity, this.attr, this.expr, type, this.format, 
                    this.breakSymbol);
        }
        
        /// <summary>
        /// Takes no null check, so passing null produces a copy without a format.
        /// </summary>
        public virtual UFExpr setFormat(ExprFormat formatOrNull)
        {
            return new UFExpr(this.entity, this.attr, this.expr, this.type, formatOrNull, 
                    this.breakSymbol);
        }
        
        public virtual UFExpr setBreakSymbol(BreakSymbolFormat breakSymbol)
        {
            SchemaException.ensure((breakSymbol != null));
            return new UFExpr(this.entity, this.attr, this.expr, this.type, this.format, 
                    breakSymbol);
        }
        
        /// <summary>
        /// A null or non-UFExpr argument fails the is test, so the result is false without calling
        /// eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is UFExpr) 
                        && this.eq(((UFExpr)(obj))));
        }
        
        /// <summary>
        /// Equal references short-circuit to true; otherwise fields are compared in declaration
        /// order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(UFExpr obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            return (((((eqEntity(this, obj) 
                        && eqAttr(this, obj)) 
                        && eqExpr(this, obj)) 
                        && eqType(this, obj)) 
                        && eqFormat(this, obj)) 
                        && eqBreakSymbol(this, obj));
        }
        
        /// <summary>
        /// Null-tolerant comparison: two nulls are equal and one null is unequal. The same pattern
        /// repeats for every field, although only the format can be null in values built through
        /// create.
        /// </summary>
        private static bool eqEntity(UFExpr o1, UFExpr o2)
        {
            EntityRef t1 = o1.getEntity();
            EntityRef t2 = o2.getEntity();
            return ((t1 == null) ? (t2 == null) : ((t2 != null) 
                        && t1.eq(t2)));
        }
        
        private static bool eqAttr(UFExpr o1, UFExpr o2)
        {
            AttrRef t1 = o1.getAttr();
            AttrRef t2 = o2.getAttr();
            return ((t1 == null) ? (t2 == null) : ((t2 != null) 
                        && t1.eq(t2)));
        }
        
        private static bool eqExpr(UFExpr o1, UFExpr o2)
        {
            ValueExpr t1 = o1.getExpr();
            ValueExpr t2 = o2.getExpr();
            return ((t1 == null) ? (t2 == null) : ((t2 != null) 
                        && t1.eq(t2)));
        }
        
        private static bool eqType(UFExpr o1, UFExpr o2)
        {
            DataType t1 = o1.getType();
            DataType t2 = o2.getType();
            return ((t1 == null) ? (t2 == null) : ((t2 != null) 
                        && t1.eq(t2)));
        }
        
        /// <summary>
        /// For example, both formats absent gives true, one absent gives false, and both present
        /// defers to ExprFormat.eq.
        /// </summary>
        private static bool eqFormat(UFExpr o1, UFExpr o2)
        {
            ExprFormat t1 = o1.tryGetFormat();
            ExprFormat t2 = o2.tryGetFormat();
            return ((t1 == null) ? (t2 == null) : ((t2 != null) 
                        && t1.eq(t2)));
        }
        
        private static bool eqBreakSymbol(UFExpr o1, UFExpr o2)
        {
            BreakSymbolFormat t1 = o1.getBreakSymbol();
            BreakSymbolFormat t2 = o2.getBreakSymbol();
            return ((t1 == null) ? (t2 == null) : ((t2 != null) 
                        && t1.eq(t2)));
        }
        
        /// <summary>
        /// Produces text of the form {entity=..., attr=..., expr=..., type=..., format=...,
        /// breakSymbol=...}, with each part taken from that field's own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("entity=");
            sb.append(this.getEntity());
            sb.append(", ");
            sb.append("attr=");
            sb.append(this.getAttr());
            sb.append(", ");
            sb.append("expr=");
            sb.append(this.getExpr());
            sb.append(", ");
            sb.append("type=");
            sb.append(this.getType());
            sb.append(", ");
            sb.append("format=");
            sb.append(this.tryGetFormat());
            sb.append(", ");
            sb.append("breakSymbol=");
            sb.append(this.getBreakSymbol());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Combines each field's hash, plus a fixed per-field constant, by XOR. An absent format
        /// contributes only its constant. The result is computed once and cached in hash.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                System.Int32 h = TYPE_HASH;
                h = (h ^ ((this.entity.GetHashCode() + 1672228147)));
                h = (h ^ ((this.attr.GetHashCode() + -606193855)));
                h = (h ^ ((this.expr.GetHashCode() + -606070971)));
                h = (h ^ ((this.type.GetHashCode() + -605623158)));
                h = (h ^ ((this.format != null) ? (this.format.GetHashCode() + 1701724487) : 1701724487));
                h = (h ^ ((this.breakSymbol.GetHashCode() + 910608423)));
                // If the combination happens to be 0, TYPE_HASH is stored instead, so the cache
                // never holds the "not computed" marker and later calls skip the recomputation.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>Traverser.</summary>
        public virtual SchemaTraverser traverser()
        {
            // Wraps a FieldTraverser bound to this instance; the traverser reads fields live
            // through the getters.
            return new SchemaTraverser(new FieldTraverser(this));
        }
        
        /// <summary>
        /// Gives indexed access to the owner's fields, using the same 0 to 5 order in which Constr
        /// builds them.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class FieldTraverser : StructTraverser
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFExpr owner;

            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                // Index map: 0 entity, 1 attr, 2 expr, 3 type, 4 format, 5 breakSymbol.
                switch (fieldIndex)
                {
                    case 0:
                    {
                        return this.owner.getEntity().traverser();
                    }
                    
                    case 1:
                    {
                        return this.owner.getAttr().traverser();
                    }
                    
                    case 2:
                    {
                        return this.owner.getExpr().traverser();
                    }
                    
                    case 3:
                    {
                        return this.owner.getType().traverser();
                    }
                    
                    case 4:
                    {
                        // A missing format yields a null traverser, which tells the reader that
                        // the optional field is absent.
                        return ((this.owner.tryGetFormat() == null) ? null : this.owner.tryGetFormat().traverser());
                    }
                    
                    case 5:
                    {
                        return this.owner.getBreakSymbol().traverser();
                    }
                    
                    default:
                    {
                        // Any index outside 0 to 5 is an error.
                        throw SchemaException.err();
                    }
                    
                }
            }
            
            /// <summary>
            /// Only field 5 has a default. It counts as default when it equals
            /// DEFAULT_BREAKSYMBOL_VALUE under eq, so a writer can skip it.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 5:
                    {
                        return ((UFExpr.DEFAULT_BREAKSYMBOL_VALUE == null) ? (this.owner.getBreakSymbol() == null) : ((this.owner.getBreakSymbol() != null) 
                                    && UFExpr.DEFAULT_BREAKSYMBOL_VALUE.eq(this.owner.getBreakSymbol())));
                    }
                    
                    default:
                    {
                        // Fields 0 to 4 never report a default, including the optional format,
                        // whose absence is shown by a null traverser instead.
                        return false;
                    }
                    
                }
            }
            
            public FieldTraverser(UFExpr paramouter)
            {
                this.owner = paramouter;
                if ((paramouter == null))
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(paramouter);
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
        
        /// <summary>
        /// Returns a fresh builder. Each builder yields one value and cannot be reused after done.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Mutable builder state. next is the index of the next field to open, each xConstrOrNull
        /// holds the sub-builder for the currently open field, and each xVal holds a finished field
        /// value.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Ranges from 0 (nothing opened) to 6 (all fields handled); done requires 6.
            /// </summary>
            private System.Int32 next;
            
            private System.Boolean isDone;
            
            /// <summary>
            /// Holds a sub-builder only while its field is open; it is set back to null once its
            /// result moves into entityVal.
            /// </summary>
            private EntityRef.Constr entityConstrOrNull;
            
            private AttrRef.Constr attrConstrOrNull;
            
            private ValueExpr.Constr exprConstrOrNull;
            
            private DataType.Constr typeConstrOrNull;
            
            private ExprFormat.Constr formatConstrOrNull;
            
            private BreakSymbolFormat.Constr breakSymbolConstrOrNull;
            
            private EntityRef entityVal;
            
            private AttrRef attrVal;
            
            private ValueExpr exprVal;
            
            private DataType typeVal;
            
            private ExprFormat formatVal;
            
            private BreakSymbolFormat breakSymbolVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.entityConstrOrNull = null;
                this.attrConstrOrNull = null;
                this.exprConstrOrNull = null;
                this.typeConstrOrNull = null;
                this.formatConstrOrNull = null;
                this.breakSymbolConstrOrNull = null;
            }
            
            /// <summary>
            /// Every call creates a new FieldConstr over the same builder state, so all such
            /// wrappers advance one shared next counter.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }
            
            /// <summary>
            /// Requires done to have run. create then re-checks the values, so a required field
            /// left null still fails here, while a skipped format stays null.
            /// </summary>
            public virtual UFExpr dispose()
            {
                SchemaException.ensure(this.isDone);
                return UFExpr.create(this.entityVal, this.attrVal, this.exprVal, this.typeVal, 
                        this.formatVal, this.breakSymbolVal);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// Drives the owner builder one field at a time. Each call first finishes the field
            /// opened by the previous call, then opens or skips the next one.
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class FieldConstr : StructConstr
            {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private UFExpr.Constr owner;
                
                /// <summary>
                /// Finishes the field at index next - 1, the one opened or skipped by the most
                /// recent call, by moving its sub-builder's result into the matching value slot.
                /// </summary>
                private void disposePrevious()
                {
                    switch ((this.owner.next - 1))
                    {
                        // next is 0, so no field has been handled yet and there is nothing to
                        // finish.
                        case -1:
                        {
                            break;
                        }
                        
                        case 0:
                        {
                            // Required fields cannot be skipped, so a sub-builder must be open
                            // here; its result is stored and the slot is cleared.
                            SchemaException.ensure((this.owner.entityConstrOrNull != null));
                            this.owner.entityVal = this.owner.entityConstrOrNull.dispose();
                            this.owner.entityConstrOrNull = null;
                            break;
                        }
                        
                        case 1:
                        {
                            SchemaException.ensure((this.owner.attrConstrOrNull != null));
                            this.owner.attrVal = this.owner.attrConstrOrNull.dispose();
                            this.owner.attrConstrOrNull = null;
                            break;
                        }
                        
                        case 2:
                        {
                            SchemaException.ensure((this.owner.exprConstrOrNull != null));
                            this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                            this.owner.exprConstrOrNull = null;
                            break;
                        }
                        
                        case 3:
                        {
                            SchemaException.ensure((this.owner.typeConstrOrNull != null));
                            this.owner.typeVal = this.owner.typeConstrOrNull.dispose();
                            this.owner.typeConstrOrNull = null;
                            break;
                        }
                        
                        case 4:
                        {
                            // The format may have been skipped, leaving no sub-builder. In that
                            // case formatVal keeps the null that skipNextOptField set.
                            if ((this.owner.formatConstrOrNull != null))
                            {
                                this.owner.formatVal = this.owner.formatConstrOrNull.dispose();
                                this.owner.formatConstrOrNull = null;
                            }
                            
                            break;
                        }
                        
                        case 5:
                        {
                            // The break symbol may have been default-skipped. In that case
                            // breakSymbolVal keeps the default assigned by skipNextDefField.
                            if ((this.owner.breakSymbolConstrOrNull != null))
                            {
                                this.owner.breakSymbolVal = this.owner.breakSymbolConstrOrNull.dispose();
                                this.owner.breakSymbolConstrOrNull = null;
                            }
                            
                            break;
                        }
                        
                        // next - 1 beyond 5 means the call came after all six fields were handled.
                        default:
                        {
                            throw SchemaException.err();
                        }
                        
                    }
                }
                
                /// <summary>
                /// Example: the first call (next 0) finishes nothing, opens an entity builder and
                /// leaves next at 1. The second call finishes the entity into entityVal, opens the
                /// attr builder and leaves next at 2.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // Post-increment: the case uses the current index, and the next call's
                    // disposePrevious then sees it as next - 1.
                    switch (this.owner.next++)
                    {
                        case 0:
                        {
                            this.owner.entityConstrOrNull = EntityRef.constructor();
                            return this.owner.entityConstrOrNull.asUntyped();
                        }
                        
                        case 1:
                        {
                            this.owner.attrConstrOrNull = AttrRef.constructor();
                            return this.owner.attrConstrOrNull.asUntyped();
                        }
                        
                        case 2:
                        {
                            this.owner.exprConstrOrNull = ValueExpr.constructor();
                            return this.owner.exprConstrOrNull.asUntyped();
                        }
                        
                        case 3:
                        {
                            this.owner.typeConstrOrNull = DataType.constructor();
                            return this.owner.typeConstrOrNull.asUntyped();
                        }
                        
                        case 4:
                        {
                            this.owner.formatConstrOrNull = ExprFormat.constructor();
                            return this.owner.formatConstrOrNull.asUntyped();
                        }
                        
                        case 5:
                        {
                            this.owner.breakSymbolConstrOrNull = BreakSymbolFormat.constructor();
                            return this.owner.breakSymbolConstrOrNull.asUntyped();
                        }
                        
                        default:
                        {
                            // Only six fields exist, so opening a seventh is an error.
                            throw SchemaException.err();
                        }
                        
                    }
                }
                
                /// <summary>
                /// Only the format at index 4 may be skipped as optional; it is set to null instead
                /// of being built.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 4:
                        {
                            this.owner.formatVal = null;
                            break;
                        }
                        
                        default:
                        {
                            throw SchemaException.err();
                        }
                        
                    }
                }
                
                /// <summary>
                /// Only the break symbol at index 5 may be skipped as defaulted; it takes
                /// DEFAULT_BREAKSYMBOL_VALUE instead of being built.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 5:
                        {
                            this.owner.breakSymbolVal = UFExpr.DEFAULT_BREAKSYMBOL_VALUE;
                            break;
                        }
                        
                        default:
                        {
                            throw SchemaException.err();
                        }
                        
                    }
                }
                
                /// <summary>
                /// Must run exactly once, after all six fields were opened or skipped. It finishes
                /// field 5 and then marks the owner done so that dispose will succeed.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure((this.owner.isDone ^ true));
                    // For example, six calls among nextFieldConstr and the skip methods leave next
                    // at 6; after only five calls, next is 5 and this check fails.
                    SchemaException.ensure(((this.owner.next == 6) == true));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public FieldConstr(UFExpr.Constr paramouter)
                {
                    this.owner = paramouter;
                    if ((paramouter == null))
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(paramouter);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
            }
        }
    }
    
    /// <summary>
    /// Immutable list of UFExpr. Every modifying method returns a new UFExprs around the array
    /// produced by the matching ObjectArray operation, and the receiver stays as it was.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFExprs : ImmObject
    {
        
        /// <summary>
        /// Shared empty list; list builders start from it.
        /// </summary>
        public static readonly UFExprs EMPTY = new UFExprs();
        
        public static readonly Schema SCHEMA = new Schema(typeof(UFExprs));
        
        public const string TYPE_NAME = "UFExprs";
        
        /// <summary>
        /// Element storage. Index bounds and element equality follow ObjectArray's rules.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private UFExprs(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public UFExprs() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Equality, including element order, is decided entirely by ObjectArray.Equals on the two
        /// backing arrays.
        /// </summary>
        public virtual bool eq(UFExprs obj)
        {
            return arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is UFExprs) 
                        && this.eq(((UFExprs)(obj))));
        }
        
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null elements are rejected here and in put and insert, so get can rely on non-null
        /// UFExpr entries.
        /// </summary>
        public virtual UFExprs add(UFExpr elem)
        {
            SchemaException.ensure((elem != null));
            return new UFExprs(this.arr.add(elem));
        }
        
        public virtual UFExprs put(int i, UFExpr elem)
        {
            SchemaException.ensure((elem != null));
            return new UFExprs(this.arr.put(i, elem));
        }
        
        public virtual UFExprs insert(int pos, UFExpr elem)
        {
            SchemaException.ensure((elem != null));
            return new UFExprs(this.arr.insert(pos, elem));
        }
        
        /// <summary>
        /// Carries no element check because no new element enters the list; index validity is left
        /// to ObjectArray.
        /// </summary>
        public virtual UFExprs remove(int index)
        {
            return new UFExprs(this.arr.remove(index));
        }
        
        public virtual UFExprs move(int oldpos, int newpos)
        {
            return new UFExprs(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time. For example, [a, b] concat [c] runs one add and
        /// yields [a, b, c]. An empty obj returns this same instance unchanged.
        /// </summary>
        public virtual UFExprs concat(UFExprs obj)
        {
            UFExprs result = this;
            for (int i = 0; (i < obj.size()); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// The only elements stored come through add, put or insert, each of which takes a UFExpr,
        /// so the cast matches what was stored.
        /// </summary>
        public virtual UFExpr get(int ix)
        {
            UFExpr t0 = ((UFExpr)(this.arr.get(ix)));
            return ((UFExpr)(t0));
        }
        
        public virtual int find(UFExpr elem)
        {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Separators go only between elements, so two elements print as [x, y] and an empty list
        /// prints as [].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < this.size()); i++)
            {
                sb.append(this.get(i));
                if ((i < (this.size() - 1)))
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// Uses the backing array's hash, matching eq, which also compares only the arrays.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        
        /// <summary>Traverser.</summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemTraverser(this));
        }
        
        /// <summary>
        /// Forward-only cursor over the owner's elements; i is the index of the next element to
        /// return.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class ElemTraverser : ArrayTraverser
        {
            private System.Int32 i;
            
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFExprs owner;

            /// <summary>
            /// Example: with i at 0, this checks that element 0 exists, moves i to 1 and returns
            /// element 0's traverser. Calling it past the end fails the hasNext check.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.i = (this.i + 1);
                return this.owner.get((i - 1)).traverser();
            }
            
            public virtual bool hasNext()
            {
                return (((this.i < this.owner.size())) 
                            ? true : false);
            }
            
            /// <summary>
            /// Binds to the list and starts at the first element.
            /// </summary>
            public ElemTraverser(UFExprs paramouter)
            {
                this.owner = paramouter;
                if ((paramouter == null))
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(paramouter);
                }
                this.i = 0;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds a list by appending one element builder's result at a time, starting from EMPTY.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Grows through immutable add calls; it is returned as is by dispose.
            /// </summary>
            private UFExprs constructed;
            
            private System.Boolean isDone;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.constructed = UFExprs.EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new Constr.ElemConstr(this));
            }
            
            /// <summary>
            /// Only valid after done, which appends the last open element.
            /// </summary>
            public virtual UFExprs dispose()
            {
                SchemaException.ensure(this.isDone);
                return constructed;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class ElemConstr : ArrayConstr
            {
                /// <summary>
                /// The element builder opened most recently, whose result has not yet been
                /// appended; null before the first element.
                /// </summary>
                private UFExpr.Constr nextOrNull;
                
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private UFExprs.Constr owner;
                
                /// <summary>
                /// Appends the open element, if any. Its own dispose requires that the element
                /// builder was completed with its done.
                /// </summary>
                private void disposePrevious()
                {
                    if ((this.nextOrNull != null))
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Finishes the previous element before opening a builder for the next one, so
                /// elements keep the order in which they were opened.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = UFExpr.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                /// <summary>
                /// Appends the last open element and marks the list finished; with no elements
                /// opened, the result stays EMPTY. A second call fails the isDone check.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure((this.owner.isDone ^ true));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public ElemConstr(UFExprs.Constr paramouter)
                {
                    this.owner = paramouter;
                    if ((paramouter == null))
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(paramouter);
                    }
                    this.nextOrNull = null;
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
            }
        }
    }
}
