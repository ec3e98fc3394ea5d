/*
 * Defines an immutable record holding a root RRepDirectory and an integer identifier, described to
 * the schema runtime by SCHEMA. Instances come from create, from the copy-returning setters, or
 * from Constr, a builder that receives fields through StructConstrImpl in schema order and is
 * finished with done and then dispose. StructTraverserImpl exposes the same two fields by index so
 * the runtime can walk an instance. Field index 0 is always root and 1 is always uniqueIdent
 * across SCHEMA, the constructor and the traverser.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types;
using genrap.fileformat.types.repository;

namespace genrap.fileformat.types.repository {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReportRepository : ImmObject {
        /// <summary>
        /// Field names and their schemas are listed in the same order as the field indices used by
        /// StructConstrImpl and StructTraverserImpl, so reordering either array would misalign
        /// construction and traversal.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(new FileFormatCons(), "ReportRepository", new string[] {
                                                                                                                   "root",
                                                                                                                   "uniqueIdent"
                                                                                                               }, new Schema[] {
                                                                                                                                   RRepDirectory.SCHEMA,
                                                                                                                                   Schema.SIMPLE_INT
                                                                                                                               });
        
        public const string TYPE_NAME = "ReportRepository";
        
        private const int TYPE_HASH = -1074307138;
        
        /// <summary>
        /// Lazily computed hash cache; 0 means it has not been computed yet, which GetHashCode
        /// relies on.
        /// </summary>
        private int hash;
        
        private readonly RRepDirectory root;
        
        private readonly int uniqueIdent;
        
        /// <summary>
        /// Performs no validation; the null check on root lives in create and setRoot, which are
        /// the checked entry points.
        /// </summary>
        ReportRepository(RRepDirectory root, int uniqueIdent) : base() {
            this.hash = 0;
            this.root = root;
            this.uniqueIdent = uniqueIdent;
        }
        
        /// <summary>
        /// Rejects a null root through SchemaException.ensure; any int is accepted for uniqueIdent.
        /// </summary>
        public static ReportRepository create(RRepDirectory root, int uniqueIdent) {
            SchemaException.ensure(root != null);
            SchemaException.ensure(true);
            return new ReportRepository(root, uniqueIdent);
        }
        
        public virtual RRepDirectory getRoot() {
            return root;
        }
        
        public virtual int getUniqueIdent() {
            return uniqueIdent;
        }
        
        /// <summary>
        /// Returns a new instance rather than changing this one, so existing references and their
        /// cached hash stay valid.
        /// </summary>
        public virtual ReportRepository setRoot(RRepDirectory root) {
            SchemaException.ensure(root != null);
            return new ReportRepository(root, uniqueIdent);
        }
        
        /// <summary>
        /// Like setRoot, this leaves the current object untouched and returns a copy carrying the
        /// new identifier.
        /// </summary>
        public virtual ReportRepository setUniqueIdent(int uniqueIdent) {
            SchemaException.ensure(true);
            return new ReportRepository(root, uniqueIdent);
        }
        
        public override bool Equals(object obj) {
            return (obj is ReportRepository) ? ((bool)eq(((ReportRepository)obj))) : false;
        }
        
        /// <summary>
        /// Checks null first, then reference identity as a shortcut, and only then compares root
        /// structurally and uniqueIdent by value.
        /// </summary>
        public virtual bool eq(ReportRepository obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return eqRoot(this, obj) && eqUniqueIdent(this, obj);
        }
        
        /// <summary>
        /// Treats two null roots as equal and a single null as unequal; otherwise it defers to
        /// RRepDirectory.eq rather than reference comparison.
        /// </summary>
        static bool eqRoot(ReportRepository o1, ReportRepository o2) {
            RRepDirectory a = o1.getRoot();
            RRepDirectory b = o2.getRoot();
            return ((a == null) ? (b == null) : (b != null && a.eq(b)));
        }
        
        static bool eqUniqueIdent(ReportRepository o1, ReportRepository o2) {
            int a = o1.getUniqueIdent();
            int b = o2.getUniqueIdent();
            return a == b;
        }
        
        /// <summary>
        /// Produces text such as {root=&lt;root text&gt;, uniqueIdent=5}, with the root rendered by
        /// its own string conversion.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("root=");
            sb.append((object)getRoot());
            sb.append(", ");
            sb.append("uniqueIdent=");
            sb.append(getUniqueIdent());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Because 0 marks an uncomputed cache, a mixed value that happens to be 0 is replaced by
        /// TYPE_HASH; without that, such an instance would recompute its hash on every call. The
        /// hash depends on the same two fields that eq compares.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int c = TYPE_HASH;
                c ^= (this.root.GetHashCode() + -605692366);
                c ^= (this.uniqueIdent + 1850468687);
                this.hash = (c != 0) ? c : TYPE_HASH;
            }
            return this.hash;
        }
        
        /// <summary>
        /// Wraps this instance in StructTraverserImpl so generic schema code can read fields by
        /// index.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new StructTraverserImpl(this));
        }
        
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Index of the next field to hand out: 0 before root, 1 before uniqueIdent, 2 once
            /// both have been started.
            /// </summary>
            private int next;
            
            private bool isDone;
            
            /// <summary>
            /// The child builder for the field currently being filled is held here until the next
            /// step disposes it into rootVal or uniqueIdentVal and clears it.
            /// </summary>
            private RRepDirectory.Constr rootConstrOrNull;
            
            private SimpleConstr uniqueIdentConstrOrNull;
            
            private RRepDirectory rootVal;
            
            private int uniqueIdentVal;
            
            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.rootConstrOrNull = null;
                this.uniqueIdentConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new StructConstrImpl(this));
            }
            
            /// <summary>
            /// Valid only after done has run; create then enforces the non-null root check on the
            /// assembled value.
            /// </summary>
            public virtual ReportRepository dispose() {
                SchemaException.ensure(this.isDone);
                return ReportRepository.create(this.rootVal, this.uniqueIdentVal);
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
            
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32)]
            [InnerAttribute()]
            public class StructConstrImpl : StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr outer;
                
                /// <summary>
                /// Finishes the child builder that was handed out last, using next minus one as its
                /// index. Trace: the first nextFieldConstr sees -1 and disposes nothing. The second
                /// sees 0 and stores the root. done sees 1 and stores the int.
                /// </summary>
                private void disposePrevious() {
                    int a = (this.outer.next - 1);
                    switch (a) {
                    case -1:
                        break;
                    case 0:
                        SchemaException.ensure(this.outer.rootConstrOrNull != null);
                        this.outer.rootVal = this.outer.rootConstrOrNull.dispose();
                        this.outer.rootConstrOrNull = null;
                        break;
                    case 1:
                        SchemaException.ensure(this.outer.uniqueIdentConstrOrNull != null);
                        // The simple constructor yields a generic value, so asInt converts it to
                        // the int stored for uniqueIdent.
                        this.outer.uniqueIdentVal = this.outer.uniqueIdentConstrOrNull.dispose().asInt();
                        this.outer.uniqueIdentConstrOrNull = null;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Finalizes the previous field before starting the next one, so callers must fill
                /// each returned builder before asking again. A third call disposes uniqueIdent and
                /// then throws, because only indices 0 and 1 exist.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    switch (this.outer.next++) {
                    case 0:
                        this.outer.rootConstrOrNull = RRepDirectory.constructor();
                        return this.outer.rootConstrOrNull.asUntyped();
                    case 1:
                        this.outer.uniqueIdentConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(this.outer.uniqueIdentConstrOrNull);
                    default:
                        throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Neither field is optional, so after disposing the previous field the switch has
                /// only a default branch and every call throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    disposePrevious();
                    switch (this.outer.next++) {
                    default:
                        throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Always throws because no field of this record has a default value.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// The first check requires that done has not already run. The second requires that
                /// both fields were started, so next must be 2. The last field is disposed before
                /// isDone is set, which is what dispose checks.
                /// </summary>
                public virtual void done() {
                    bool c = true;
                    SchemaException.ensure(this.outer.isDone ^ c);
                    SchemaException.ensure(this.outer.next == 2);
                    disposePrevious();
                    this.outer.isDone = true;
                }
                
                public StructConstrImpl(Constr a) : base() {
                    if (a == null) {
                        ObjectImpl.getClass(a);
                    }
                    this.outer = a;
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
        
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute()]
        public class StructTraverserImpl : StructTraverser {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ReportRepository outer;
            
            /// <summary>
            /// Index 0 delegates to the root's own traverser. Index 1 wraps the int in a simple
            /// value. Any other index throws, matching the two entries in SCHEMA.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                case 0:
                    return this.outer.getRoot().traverser();
                case 1:
                    return new SchemaTraverser(SimpleVal.createInt(this.outer.getUniqueIdent()));
                default:
                    throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// Returns false for every index, consistent with skipNextDefField rejecting default
            /// fields during construction.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            public StructTraverserImpl(ReportRepository a) : base() {
                if (a == null) {
                    ObjectImpl.getClass(a);
                }
                this.outer = a;
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
