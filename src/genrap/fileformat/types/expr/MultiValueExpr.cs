/*
 * Holds an immutable pair of a ValueExprs list and a MultiExprKind, with a step-by-step builder
 * and a field traverser for the schema runtime. Values come from create, the set methods or
 * Constr.dispose, and each of these rejects a null field through SchemaException.ensure. The set
 * methods return new objects and leave this one unchanged. Constr hands out one child constructor
 * per field in a fixed order, exprs then kind, and finishes each child when the next is requested
 * or when done runs. Only after that can dispose build the value, and FieldsTraverser reads the
 * same two fields back as indexes 0 and 1.
 */
namespace genrap.fileformat.types.expr
{
    using com.ms.vjsharp.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MultiValueExpr : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Schema descriptor built from typeof(MultiValueExpr) and shared by all instances.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MultiValueExpr));
        
        public const string TYPE_NAME = "MultiValueExpr";
        
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 605128173;
        
        /// <summary>
        /// Lazily filled hash cache. Zero means not yet computed, which is why GetHashCode never
        /// stores zero.
        /// </summary>
        private int hash;
        
        private readonly ValueExprs exprs;
        
        private readonly MultiExprKind kind;
        
        /// <summary>
        /// Private, so every instance goes through create, a set method or Constr.dispose, and each
        /// of these checks for nulls first. The hash starts at 0 so that the first GetHashCode call
        /// computes it.
        /// </summary>
        private MultiValueExpr(ValueExprs exprs, MultiExprKind kind)
        {
            this.hash = 0;
            this.exprs = exprs;
            this.kind = kind;
        }
        
        /// <summary>
        /// Fails SchemaException.ensure on a null exprs or a null kind before anything is
        /// allocated.
        /// </summary>
        public static MultiValueExpr create(ValueExprs exprs, MultiExprKind kind)
        {
            int num;
            num = exprs == null ? 0 : 1;
            schema.runtime.err.SchemaException.ensure((num != 0));
            int num2;
            num2 = kind == null ? 0 : 1;
            schema.runtime.err.SchemaException.ensure((num2 != 0));
            return new genrap.fileformat.types.expr.MultiValueExpr(exprs, kind);
        }
        
        public virtual ValueExprs getExprs()
        {
            return exprs;
        }
        
        public virtual MultiExprKind getKind()
        {
            return kind;
        }
        
        /// <summary>
        /// Returns a copy with exprs replaced and kind kept. This instance and its cached hash stay
        /// as they are.
        /// </summary>
        public virtual genrap.fileformat.types.expr.MultiValueExpr setExprs(ValueExprs exprs)
        {
            int num;
            num = exprs == null ? 0 : 1;
            schema.runtime.err.SchemaException.ensure((num != 0));
            return new genrap.fileformat.types.expr.MultiValueExpr(exprs, this.kind);
        }
        
        /// <summary>
        /// Returns a copy with kind replaced and exprs kept. A null kind fails the ensure, just as
        /// in create.
        /// </summary>
        public virtual genrap.fileformat.types.expr.MultiValueExpr setKind(MultiExprKind kind)
        {
            int num;
            num = kind == null ? 0 : 1;
            schema.runtime.err.SchemaException.ensure((num != 0));
            return new genrap.fileformat.types.expr.MultiValueExpr(this.exprs, kind);
        }
        
        /// <summary>
        /// Accepts only MultiValueExpr instances, subclasses included. Anything else, null too, is
        /// unequal without eq being called.
        /// </summary>
        public override bool Equals(object obj)
        {
            int num;
            num = (obj is genrap.fileformat.types.expr.MultiValueExpr && this.eq(((genrap.fileformat.types.expr.MultiValueExpr)(obj)))) ? 1 : 0;
            return (num != 0);
        }
        
        /// <summary>
        /// Null is never equal and the same reference is equal at once. Otherwise exprs and kind
        /// must both match through their own eq methods, and the exprs check short-circuits the
        /// kind check.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.expr.MultiValueExpr obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if (((object)this == (object)obj))
            {
                return true;
            }
            int num;
            num = ((genrap.fileformat.types.expr.MultiValueExpr.eqExprs(this, obj) && genrap.fileformat.types.expr.MultiValueExpr.eqKind(this, obj)) ? 1 : 0);
            return (num != 0);
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal, although create and the set methods
        /// never let exprs be null.
        /// </summary>
        private static bool eqExprs(genrap.fileformat.types.expr.MultiValueExpr o1, genrap.fileformat.types.expr.MultiValueExpr o2)
        {
            ValueExprs exprs1 = o1.getExprs();
            ValueExprs exprs2 = o2.getExprs();
            int num;
            num = (exprs1 == null) ? ((exprs2 == null) ? 1 : 0) : ((exprs2 == null || !exprs1.eq(exprs2)) ? 0 : 1);
            return (num != 0);
        }
        
        /// <summary>
        /// Uses the same null rule as eqExprs, here applied to kind through MultiExprKind.eq.
        /// </summary>
        private static bool eqKind(genrap.fileformat.types.expr.MultiValueExpr o1, genrap.fileformat.types.expr.MultiValueExpr o2)
        {
            MultiExprKind kind1 = o1.getKind();
            MultiExprKind kind2 = o2.getKind();
            int num;
            num = (kind1 == null) ? ((kind2 == null) ? 1 : 0) : ((kind2 == null || !kind1.eq(kind2)) ? 0 : 1);
            return (num != 0);
        }
        
        /// <summary>
        /// Produces {exprs=…, kind=…} from each field's own string form, with the fields passed as
        /// objects.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("exprs=");
            buffer.append((object)this.getExprs());
            buffer.append(", ");
            buffer.append("kind=");
            buffer.append((object)this.getKind());
            buffer.append("}");
            return buffer.ToString();
        }
        
        /// <summary>
        /// XORs TYPE_HASH with each field's hash plus a fixed per-field offset and caches the
        /// result. If the XOR comes out as 0, TYPE_HASH is stored instead, so the cache stays
        /// nonzero and later calls skip the work. Equal values hash alike only as far as ValueExprs
        /// and MultiExprKind hash consistently with their eq.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int num;
                num = genrap.fileformat.types.expr.MultiValueExpr.TYPE_HASH;
                num ^= (this.exprs.GetHashCode() + -1608330802);
                num ^= (this.kind.GetHashCode() + -605906716);
                this.hash = ((num != 0) ? num : genrap.fileformat.types.expr.MultiValueExpr.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Lets the schema runtime walk this value's fields: exprs at index 0 and kind at index 1.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new genrap.fileformat.types.expr.MultiValueExpr.FieldsTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static genrap.fileformat.types.expr.MultiValueExpr.Constr constructor()
        {
            return new genrap.fileformat.types.expr.MultiValueExpr.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Mutable builder for the two fields. next counts the field constructors handed out, the
        /// *ConstrOrNull fields hold the child still open, and the *Val fields hold finished
        /// results. FieldsConstr, reached through asUntyped, moves this state forward:
        /// nextFieldConstr twice, then done, then dispose here.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            
            /// <summary>
            /// 0 before any field, 1 while exprs is open and 2 while kind is open. done insists on
            /// exactly 2.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by done. dispose refuses to build until it is true, and done refuses to run a
            /// second time.
            /// </summary>
            private bool isDone;
            
            private ValueExprs.Constr exprsConstrOrNull;
            
            private MultiExprKind.Constr kindConstrOrNull;
            
            private ValueExprs exprsVal;
            
            private MultiExprKind kindVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.exprsConstrOrNull = null;
                this.kindConstrOrNull = null;
            }
            
            /// <summary>
            /// Each call wraps this same builder in a new FieldsConstr, so every wrapper shares the
            /// progress kept here.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.MultiValueExpr.Constr.FieldsConstr(this));
            }
            
            /// <summary>
            /// Fails unless done has run. It builds through create, so a null field result is still
            /// rejected. After done it can be called again, and each call makes a new instance from
            /// the stored values.
            /// </summary>
            public virtual genrap.fileformat.types.expr.MultiValueExpr dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return genrap.fileformat.types.expr.MultiValueExpr.create(this.exprsVal, this.kindVal);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// Uses ObjectImpl.jloToString rather than listing builder state.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.InnerAttribute()]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
            {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.fileformat.types.expr.MultiValueExpr.Constr owner;
                
                /// <summary>
                /// Finishes the child handed out last, chosen by next - 1: -1 means none yet, 0
                /// means exprs and 1 means kind. The child's result moves into its *Val field and
                /// the open reference is cleared. A second attempt on the same field therefore
                /// fails the non-null ensure instead of disposing the child twice.
                /// </summary>
                private void disposePrevious()
                {
                    int num;
                    num = (owner.next - 1);
                    switch (num)
                    {
                        case -1:
                            break;
                        case 0:
                            int num2;
                            num2 = (owner.exprsConstrOrNull == null) ? 0 : 1;
                            SchemaException.ensure((num2 != 0));
                            owner.exprsVal = owner.exprsConstrOrNull.dispose();
                            owner.exprsConstrOrNull = null;
                            break;
                        case 1:
                            int num3;
                            num3 = (owner.kindConstrOrNull == null) ? 0 : 1;
                            SchemaException.ensure((num3 != 0));
                            owner.kindVal = owner.kindConstrOrNull.dispose();
                            owner.kindConstrOrNull = null;
                            break;
                        // Reached when next is 3 or more, meaning more fields were requested than
                        // exist.
                        default:
                            throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Closes the previous field, then opens a child for the field at the old count.
                /// Trace: the first call sees next 0, finishes nothing, sets next to 1 and returns
                /// the exprs child. The second finishes exprs into exprsVal, sets next to 2 and
                /// returns the kind child. A third finishes kind, then throws because index 2 has
                /// no field.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    // This must run before next is incremented, because disposePrevious chooses
                    // the field from the current count.
                    this.disposePrevious();
                    int num;
                    num = owner.next;
                    owner.next = (num + 1);
                    switch (num)
                    {
                        case 0:
                            owner.exprsConstrOrNull = genrap.fileformat.types.expr.ValueExprs.constructor();
                            return owner.exprsConstrOrNull.asUntyped();
                        case 1:
                            owner.kindConstrOrNull = genrap.fileformat.types.expr.MultiExprKind.constructor();
                            return owner.kindConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }
                
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    int num;
                    num = owner.next;
                    owner.next = (num + 1);
                    throw SchemaException.err();
                }
                
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Requires both children to have been handed out (next == 2) and done not to have
                /// run yet. It then finishes the kind child so that kindVal is set before isDone
                /// lets dispose go ahead.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure(owner.next == 2);
                    this.disposePrevious();
                    owner.isDone = true;
                }
                
                public FieldsConstr(genrap.fileformat.types.expr.MultiValueExpr.Constr owner)
                {
                    this.owner = owner;
                    if ((owner == null))
                    {
                        ObjectImpl.getClass(owner);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private genrap.fileformat.types.expr.MultiValueExpr owner;
            
            /// <summary>
            /// Returns each field's own traverser. Any index other than 0 or 1 throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                int num;
                num = fieldIndex;
                switch (num)
                {
                    case 0:
                        return owner.getExprs().traverser();
                    case 1:
                        return owner.getKind().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// Reports every index as not defaulted, out-of-range ones included, since no bounds
            /// check is made.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldsTraverser(genrap.fileformat.types.expr.MultiValueExpr owner)
            {
                this.owner = owner;
                if ((owner == null))
                {
                    ObjectImpl.getClass(owner);
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
