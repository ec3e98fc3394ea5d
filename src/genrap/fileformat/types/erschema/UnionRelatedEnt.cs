/*
 * Represents an immutable pair of a non-null entity name and a non-null UnionRelatedCols, with
 * setters that return modified copies. eq compares both fields, and GetHashCode mixes the name's
 * string hash with the columns' hash once and caches the result. FieldsTraverser exposes the two
 * fields to the schema runtime by index: 0 for the name and 1 for the columns. Constr builds an
 * instance field by field through FieldsConstr. FieldsConstr accepts the fields only in that fixed
 * order, requires both of them, and hands the collected values to create in dispose.
 */
namespace genrap.fileformat.types.erschema {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using System.ComponentModel;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionRelatedEnt : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UnionRelatedEnt));
        
        public const string TYPE_NAME = "UnionRelatedEnt";
        
        [JavaFlags(26)]
        private const int TYPE_HASH = 1872852175;
        
        /// <summary>
        /// Cached GetHashCode result; 0 means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly string entName;
        
        private readonly UnionRelatedCols cols;

        private UnionRelatedEnt(string entName, UnionRelatedCols cols) {
            this.hash = 0;
            this.entName = entName;
            this.cols = cols;
        }
        
        /// <summary>
        /// Rejects a null name or a null column set through SchemaException.ensure. The setters
        /// check the same way, so every path that creates an instance rejects null fields, and
        /// GetHashCode can read both fields without null checks.
        /// </summary>
        public static UnionRelatedEnt create(string entName, UnionRelatedCols cols) {
            bool x1 = (entName != null);
            SchemaException.ensure(x1);
            bool x2 = (cols != null);
            SchemaException.ensure(x2);
            return new UnionRelatedEnt(entName, cols);
        }
        
        public virtual string getEntName() {
            return this.entName;
        }
        
        public virtual UnionRelatedCols getCols() {
            return this.cols;
        }
        
        /// <summary>
        /// Returns a copy with the new name and the same cols; the receiver's readonly fields stay
        /// as they are.
        /// </summary>
        public virtual UnionRelatedEnt setEntName(string entName) {
            bool x = (entName != null);
            SchemaException.ensure(x);
            return new UnionRelatedEnt(entName, this.cols);
        }

        public virtual UnionRelatedEnt setCols(UnionRelatedCols cols) {
            bool x = (cols != null);
            SchemaException.ensure(x);
            return new UnionRelatedEnt(this.entName, cols);
        }
        
        public override bool Equals(object obj) {
            bool result = ((obj is UnionRelatedEnt) 
                        && this.eq(((UnionRelatedEnt)(obj))));
            return result;
        }
        
        /// <summary>
        /// A null obj gives false and the same reference gives true. Otherwise the names and the
        /// column sets must both match, and the column sets are compared by UnionRelatedCols.eq,
        /// which matches columns by key.
        /// </summary>
        public virtual bool eq(UnionRelatedEnt obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            bool result = (UnionRelatedEnt.eqEntName(this, obj) 
                        && UnionRelatedEnt.eqCols(this, obj));
            return result;
        }
        
        /// <summary>
        /// Null-tolerant, though create keeps names non-null; names are compared with the string
        /// equals.
        /// </summary>
        private static bool eqEntName(UnionRelatedEnt o1, UnionRelatedEnt o2) {
            string f1 = o1.getEntName();
            string f2 = o2.getEntName();
            bool result = ((f1 == null) 
                        ? (f2 == null) 
                        : ((f2 != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(f1, ((object)(f2)))));
            return result;
        }
        
        private static bool eqCols(UnionRelatedEnt o1, UnionRelatedEnt o2) {
            UnionRelatedCols f1 = o1.getCols();
            UnionRelatedCols f2 = o2.getCols();
            bool result = ((f1 == null) 
                        ? (f2 == null) 
                        : ((f2 != null) 
                        && f1.eq(f2)));
            return result;
        }
        
        /// <summary>
        /// Produces {entName=..., cols=[...]}, with the columns printed by
        /// UnionRelatedCols.ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer builder = new java.lang.StringBuffer();
            builder.append("{");
            builder.append("entName=");
            builder.append(this.getEntName());
            builder.append(", ");
            builder.append("cols=");
            builder.append(((object)(this.getCols())));
            builder.append("}");
            return builder.ToString();
        }
        
        /// <summary>
        /// Starts from the same constant as TYPE_HASH. It XORs in the name hash plus one offset and
        /// the columns hash plus another, then stores the result. A result of 0 falls back to
        /// TYPE_HASH so the cache test still works.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = 1872852175;
                tmp = (tmp ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.entName) + 298642118));
                tmp = (tmp ^ (this.cols.GetHashCode() + -606139325));
                this.hash = ((tmp != 0) 
                            ? tmp : TYPE_HASH);
            }
            return this.hash;
        }
        
        [InnerAttribute()]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser {

            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private UnionRelatedEnt owner;

            public FieldsTraverser(UnionRelatedEnt a) {
                this.owner = a;
            }
            
            /// <summary>
            /// Field 0 yields the name wrapped as a string SimpleVal, and field 1 delegates to the
            /// columns' own traverser; any other index raises SchemaException.err().
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                int x1 = fieldIndex;
                switch (x1) {
                    case 0:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(SimpleVal.createString(this.owner.getEntName()));
                    case 1:
                        return this.owner.getCols().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// No field has a default value, so every index answers false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new UnionRelatedEnt.FieldsTraverser(this));
        }
        
        [JavaFlags(25)]
        public static UnionRelatedEnt.Constr constructor() {
            return new UnionRelatedEnt.Constr();
        }
        
        [JavaFlags(41)]
        public class Constr {
            private int next;

            private bool isDone;

            private schema.runtime.accessors.constructors.SimpleConstr entNameConstrOrNull;

            private UnionRelatedCols.Constr colsConstrOrNull;

            private string entNameVal;

            private UnionRelatedCols colsVal;
            
            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.entNameConstrOrNull = null;
                this.colsConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new UnionRelatedEnt.Constr.FieldsConstr(this));
            }

            /// <summary>
            /// Only valid after done; create then checks again that both collected values are
            /// non-null.
            /// </summary>
            public virtual UnionRelatedEnt dispose() {
                SchemaException.ensure(this.isDone);
                return UnionRelatedEnt.create(this.entNameVal, this.colsVal);
            }
            
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private UnionRelatedEnt.Constr owner;
                
                /// <summary>
                /// Finishes the field started most recently, chosen by next - 1. A value of -1
                /// means no field has been started; 0 stores the name from the SimpleConstr as a
                /// string; 1 stores the built UnionRelatedCols. Clearing the constructor afterwards
                /// means each field is finished only once, and any other value raises an error.
                /// </summary>
                private void disposePrevious() {
                    int x1 = (owner.next - 1);
                    switch (x1) {
                        case -1:
                            break;
                        case 0:
                            bool x2 = (owner.entNameConstrOrNull != null);
                            SchemaException.ensure(x2);
                            this.owner.entNameVal = owner.entNameConstrOrNull.dispose().asString();
                            this.owner.entNameConstrOrNull = null;
                            break;
                        case 1:
                            bool x3 = (owner.colsConstrOrNull != null);
                            SchemaException.ensure(x3);
                            this.owner.colsVal = owner.colsConstrOrNull.dispose();
                            this.owner.colsConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public FieldsConstr(UnionRelatedEnt.Constr a) {
                    this.owner = a;
                }

                /// <summary>
                /// Finishes the previous field, then hands out the constructor for field next and
                /// advances next. Trace: the first call sees next 0, finishes nothing and returns a
                /// SimpleConstr for the name. The second call stores the name and returns a
                /// UnionRelatedCols constructor. A third call stores the columns and then fails at
                /// the default case.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    UnionRelatedEnt.Constr.FieldsConstr self = this;
                    self.disposePrevious();
                    int x1 = this.owner.next;
                    this.owner.next = (x1 + 1);
                    switch (x1) {
                        case 0:
                            this.owner.entNameConstrOrNull = SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(owner.entNameConstrOrNull);
                        case 1:
                            this.owner.colsConstrOrNull = UnionRelatedCols.constructor();
                            return this.owner.colsConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Neither field is optional: after finishing the previous field and advancing
                /// next, this always throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    UnionRelatedEnt.Constr.FieldsConstr self = this;
                    self.disposePrevious();
                    this.owner.next = (this.owner.next + 1);
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Neither field has a default, so skipping one always fails.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                
                public virtual void done() {
                    bool x = true;
                    UnionRelatedEnt.Constr.FieldsConstr self = this;
                    // Fails if done already ran (isDone ^ true is !isDone), or if next is anything
                    // but 2, meaning both fields must have been started. The columns field is then
                    // finished before the builder is marked done.
                    SchemaException.ensure(this.owner.isDone ^ x);
                    bool x1 = (this.owner.next == 2);
                    SchemaException.ensure(x1);self.disposePrevious();
                    this.owner.isDone = true;
                }
            }
        }
    }
}
