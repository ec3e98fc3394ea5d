/*
 * Holds an immutable pair of one ValueExpr path element and a separator string, with a builder and
 * a traverser for the schema runtime. Every way of making a value (create, setPathElem, setSep,
 * Constr.dispose) rejects a null field through SchemaException.ensure. An empty separator passes,
 * because only null is checked. The separator differs from the first field: it is built with a
 * SimpleConstr and read back through asString, and on traversal it is wrapped as a SimpleVal
 * string. Constr requires both fields in order, element then separator, before done and dispose.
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
    public class PathExpr : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Schema descriptor built from typeof(PathExpr) and shared by all instances.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(PathExpr));
        
        public const string TYPE_NAME = "PathExpr";
        
        /// <summary>
        /// Seed for GetHashCode, and also the value stored whenever the mixed hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 1298619354;
        
        /// <summary>
        /// Cached hash. Zero means not yet computed, so GetHashCode never leaves a zero here.
        /// </summary>
        private int hash;
        
        private readonly ValueExpr pathElem;
        
        private readonly string sep;
        
        /// <summary>
        /// Private, so every instance goes through a path that null-checks pathElem and sep. The
        /// hash starts at 0 for lazy computation.
        /// </summary>
        private PathExpr(ValueExpr pathElem, string sep)
        {
            this.hash = 0;
            this.pathElem = pathElem;
            this.sep = sep;
        }
        
        /// <summary>
        /// Fails SchemaException.ensure on a null pathElem or a null sep before anything is
        /// allocated. An empty string for sep is accepted.
        /// </summary>
        public static PathExpr create(ValueExpr pathElem, string sep)
        {
            int num;
            num = pathElem == null ? 0 : 1;
            schema.runtime.err.SchemaException.ensure((num != 0));
            int num2;
            num2 = sep == null ? 0 : 1;
            schema.runtime.err.SchemaException.ensure((num2 != 0));
            return new genrap.fileformat.types.expr.PathExpr(pathElem, sep);
        }
        
        public virtual ValueExpr getPathElem()
        {
            return pathElem;
        }
        
        public virtual string getSep()
        {
            return sep;
        }
        
        /// <summary>
        /// Returns a new PathExpr with the element replaced and sep kept. The receiver does not
        /// change.
        /// </summary>
        public virtual genrap.fileformat.types.expr.PathExpr setPathElem(ValueExpr pathElem)
        {
            int num;
            num = pathElem == null ? 0 : 1;
            schema.runtime.err.SchemaException.ensure((num != 0));
            return new genrap.fileformat.types.expr.PathExpr(pathElem, this.sep);
        }
        
        /// <summary>
        /// Returns a new PathExpr with sep replaced and the element kept. Null is rejected, and an
        /// empty string is not.
        /// </summary>
        public virtual genrap.fileformat.types.expr.PathExpr setSep(string sep)
        {
            int num;
            num = sep == null ? 0 : 1;
            schema.runtime.err.SchemaException.ensure((num != 0));
            return new genrap.fileformat.types.expr.PathExpr(this.pathElem, sep);
        }
        
        /// <summary>
        /// Anything that is not a PathExpr, null included, is unequal. Otherwise the check goes to
        /// eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            int num;
            num = (obj is genrap.fileformat.types.expr.PathExpr && this.eq(((genrap.fileformat.types.expr.PathExpr)(obj)))) ? 1 : 0;
            return (num != 0);
        }
        
        /// <summary>
        /// Null is unequal and the same reference is equal at once. Otherwise the element is
        /// compared first through ValueExpr.eq, and sep only if the elements match.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.expr.PathExpr obj)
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
            num = ((genrap.fileformat.types.expr.PathExpr.eqPathElem(this, obj) && genrap.fileformat.types.expr.PathExpr.eqSep(this, obj)) ? 1 : 0);
            return (num != 0);
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal, although no construction path allows a
        /// null element.
        /// </summary>
        private static bool eqPathElem(genrap.fileformat.types.expr.PathExpr o1, genrap.fileformat.types.expr.PathExpr o2)
        {
            ValueExpr pathElem1 = o1.getPathElem();
            ValueExpr pathElem2 = o2.getPathElem();
            int num;
            num = (pathElem1 == null) ? ((pathElem2 == null) ? 1 : 0) : ((pathElem2 == null || !pathElem1.eq(pathElem2)) ? 0 : 1);
            return (num != 0);
        }
        
        /// <summary>
        /// Compares the strings with StringImpl.equals rather than by reference. The null handling
        /// matches eqPathElem.
        /// </summary>
        private static bool eqSep(genrap.fileformat.types.expr.PathExpr o1, genrap.fileformat.types.expr.PathExpr o2)
        {
            string sep1 = o1.getSep();
            string sep2 = o2.getSep();
            int num;
            num = (sep1 == null) ? ((sep2 == null) ? 1 : 0) : ((sep2 == null || !StringImpl.equals(sep1, sep2)) ? 0 : 1);
            return (num != 0);
        }
        
        /// <summary>
        /// Produces {pathElem=…, sep=…}. sep is appended as a string, so an empty separator leaves
        /// nothing between "sep=" and "}".
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("pathElem=");
            buffer.append((object)this.getPathElem());
            buffer.append(", ");
            buffer.append("sep=");
            buffer.append(this.getSep());
            buffer.append("}");
            return buffer.ToString();
        }
        
        /// <summary>
        /// XORs TYPE_HASH with the element's hash and the separator's StringImpl hash, each shifted
        /// by its own fixed offset, then caches the result. A zero result is replaced by TYPE_HASH
        /// so the cache check still sees it as computed. GetHashCode goes through
        /// StringImpl.hashCode, and eqSep through StringImpl.equals.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int num;
                num = genrap.fileformat.types.expr.PathExpr.TYPE_HASH;
                num ^= (this.pathElem.GetHashCode() + -265421148);
                num ^= (StringImpl.hashCode(this.sep) + 1227388174);
                this.hash = ((num != 0) ? num : genrap.fileformat.types.expr.PathExpr.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Exposes the element as field 0 and the separator as field 1 to the schema runtime.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new genrap.fileformat.types.expr.PathExpr.FieldsTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static genrap.fileformat.types.expr.PathExpr.Constr constructor()
        {
            return new genrap.fileformat.types.expr.PathExpr.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Mutable builder filled one field at a time. next counts the children handed out,
        /// pathElemConstrOrNull or sepConstrOrNull holds the child still open, and pathElemVal and
        /// sepVal keep the finished values. The needed order is nextFieldConstr twice, then done,
        /// then dispose.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            
            /// <summary>
            /// 0 before any field, 1 while the element is open and 2 while the separator is open.
            /// done requires 2.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Guards both ends: dispose needs it true, and done fails if it is already true.
            /// </summary>
            private bool isDone;
            
            private ValueExpr.Constr pathElemConstrOrNull;
            
            /// <summary>
            /// Unlike the element, the separator is built by a plain SimpleConstr, and
            /// disposePrevious turns its result into a string.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr sepConstrOrNull;
            
            private ValueExpr pathElemVal;
            
            private string sepVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.pathElemConstrOrNull = null;
                this.sepConstrOrNull = null;
            }
            
            /// <summary>
            /// Each call makes another FieldsConstr over this builder, and all of them advance the
            /// same shared state.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.PathExpr.Constr.FieldsConstr(this));
            }
            
            /// <summary>
            /// Fails unless done has run, then builds through create, so a null sepVal or
            /// pathElemVal is still rejected. Repeated calls after done each return a new instance
            /// from the same values.
            /// </summary>
            public virtual genrap.fileformat.types.expr.PathExpr dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return genrap.fileformat.types.expr.PathExpr.create(this.pathElemVal, this.sepVal);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// Uses ObjectImpl.jloToString and does not show which fields are set.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
            {
                
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private genrap.fileformat.types.expr.PathExpr.Constr owner;
                
                /// <summary>
                /// Finishes the child opened last, chosen by next - 1: -1 means nothing is open, 0
                /// the element and 1 the separator. For the separator the SimpleConstr result is
                /// turned into a string with asString. Clearing the open reference afterwards means
                /// a repeat on the same field fails the non-null ensure.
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
                            num2 = (owner.pathElemConstrOrNull == null) ? 0 : 1;
                            SchemaException.ensure((num2 != 0));
                            owner.pathElemVal = owner.pathElemConstrOrNull.dispose();
                            owner.pathElemConstrOrNull = null;
                            break;
                        case 1:
                            int num3;
                            num3 = (owner.sepConstrOrNull == null) ? 0 : 1;
                            SchemaException.ensure((num3 != 0));
                            owner.sepVal = owner.sepConstrOrNull.dispose().asString();
                            owner.sepConstrOrNull = null;
                            break;
                        // A count of 3 or more means more fields were asked for than PathExpr has.
                        default:
                            throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Closes the prior field, bumps next, then opens a child for the old count. Trace:
                /// the first call sees next 0, returns a ValueExpr constructor and leaves next at
                /// 1. The second stores pathElemVal, returns a SimpleConstr wrapped in
                /// UntypedConstr and leaves next at 2. A third stores sepVal, then throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    // Must precede the increment, since disposePrevious reads the current count to
                    // know which child to finish.
                    this.disposePrevious();
                    int num;
                    num = owner.next;
                    owner.next = (num + 1);
                    switch (num)
                    {
                        case 0:
                            owner.pathElemConstrOrNull = genrap.fileformat.types.expr.ValueExpr.constructor();
                            return owner.pathElemConstrOrNull.asUntyped();
                        case 1:
                            owner.sepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            // SimpleConstr is wrapped directly in UntypedConstr here, where the
                            // element child supplies its own asUntyped.
                            return new schema.runtime.accessors.constructors.UntypedConstr(owner.sepConstrOrNull);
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
                /// Needs both children handed out (next == 2) and no earlier done. It finishes the
                /// separator child so sepVal is filled before isDone is set.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure(owner.next == 2);
                    this.disposePrevious();
                    owner.isDone = true;
                }
                
                public FieldsConstr(genrap.fileformat.types.expr.PathExpr.Constr owner)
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
        
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private genrap.fileformat.types.expr.PathExpr owner;
            
            /// <summary>
            /// Index 0 gives the element's own traverser. Index 1 wraps the separator string in a
            /// SimpleVal, since a string has no traverser method. Other indexes throw.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                int num;
                num = fieldIndex;
                switch (num)
                {
                    case 0:
                        return owner.getPathElem().traverser();
                    case 1:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getSep()));
                    default:
                        throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// Returns false for any index, out-of-range ones included, so neither field is
            /// reported as defaulted.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldsTraverser(genrap.fileformat.types.expr.PathExpr owner)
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
