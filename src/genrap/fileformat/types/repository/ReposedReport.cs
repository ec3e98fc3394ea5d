/*
 * Holds a stored report as an immutable value of four fields: rpt, data, an optional oddlSchema
 * and args. The value can be made in two ways. One is create or a setter, which check the non-null
 * fields and call the private constructor. The other is the nested Constr builder, driven field by
 * field through StructConstrImpl, whose done and dispose end in create, so the same checks run.
 * StructTraverserImpl reads the fields back by the same indices the builder uses. The hash is
 * cached on each instance, and every setter returns a new instance with a fresh cache.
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
using genrap.fileformat.types.datatypes;
using genrap.fileformat.types.document;
using genrap.fileformat.types.erschema;
using genrap.fileformat.types.query;
using genrap.fileformat.types.repository;

namespace genrap.fileformat.types.repository {
    /// <summary>
    /// Immutable stored report: a definition (rpt), tree data, an optional data-model schema, and
    /// query arguments. Setters return copies.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReposedReport : ImmObject {
        /// <summary>
        /// Field order, used as builder and traverser indices: rpt 0, data 1, oddlSchema 2, args 3.
        /// oddlSchema is wrapped in an ODDLSchemaOrNull schema with a single "some" member to mark
        /// it as optional.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(new FileFormatCons(), "ReposedReport", new string[] {
                                                                                                                  "rpt",
                                                                                                                  "data",
                                                                                                                  "oddlSchema",
                                                                                                                  "args"
                                                                                                              }, new Schema[] {
                                                                                                                                  ReportSchema.SCHEMA,
                                                                                                                                  TreeData.SCHEMA,
                                                                                                                                  new Schema(new FileFormatCons(), "ODDLSchemaOrNull", new string[] {
                                                                                                                                                                                    "some"
                                                                                                                                                                                }, new Schema[] {
                                                                                                                                                                                                    ODDLSchema.SCHEMA
                                                                                                                                                                                                }),
                                                                                                                                  RSQueryArgs.SCHEMA
                                                                                                                              });
        
        /// <summary>
        /// Same text as the name given to the Schema, so both name the same type.
        /// </summary>
        public const string TYPE_NAME = "ReposedReport";
        
        /// <summary>
        /// Seeds the hash mix and also takes the place of a mix that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1361677524;
        
        /// <summary>
        /// Zero until the first GetHashCode call, and it is only written there.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Never null, because create, setRpt and Constr.dispose, which goes through create, all
        /// check it.
        /// </summary>
        private readonly ReportSchema rpt;
        
        private readonly TreeData data;
        
        /// <summary>
        /// The only field that may be null.
        /// </summary>
        private readonly ODDLSchema oddlSchema;
        
        private readonly RSQueryArgs args;
        
        /// <summary>
        /// Skips all null checks; create and the setters run them before calling it.
        /// </summary>
        ReposedReport(ReportSchema rpt, TreeData data, ODDLSchema oddlSchema, RSQueryArgs args) : base() {
            // Starts at zero so the first GetHashCode call computes the hash instead of using a
            // stale value.
            this.hash = 0;
            this.rpt = rpt;
            this.data = data;
            this.oddlSchema = oddlSchema;
            this.args = args;
        }
        
        /// <summary>
        /// rpt, data and args must be non-null; oddlSchemaOrNull may be null to mean the schema is
        /// absent.
        /// </summary>
        public static ReposedReport create(ReportSchema rpt, TreeData data, ODDLSchema oddlSchemaOrNull, RSQueryArgs args) {
            // The checks run in field order, so a call with both rpt and data null fails on the
            // rpt check.
            SchemaException.ensure(rpt != null);
            SchemaException.ensure(data != null);
            SchemaException.ensure(args != null);
            return new ReposedReport(rpt, data, oddlSchemaOrNull, args);
        }
        
        public virtual ReportSchema getRpt() {
            return rpt;
        }
        
        public virtual TreeData getData() {
            return data;
        }
        
        /// <summary>
        /// Returns null when no data-model schema is stored; callers must check before use.
        /// </summary>
        public virtual ODDLSchema tryGetOddlSchema() {
            return oddlSchema;
        }
        
        public virtual RSQueryArgs getArgs() {
            return args;
        }
        
        /// <summary>
        /// The other three fields, including a null oddlSchema, carry over unchanged, and the
        /// copy's hash cache starts at zero.
        /// </summary>
        public virtual ReposedReport setRpt(ReportSchema rpt) {
            SchemaException.ensure(rpt != null);
            return new ReposedReport(rpt, data, oddlSchema, args);
        }
        
        public virtual ReposedReport setData(TreeData data) {
            SchemaException.ensure(data != null);
            return new ReposedReport(rpt, data, oddlSchema, args);
        }
        
        /// <summary>
        /// No check: passing null removes the schema from the copy.
        /// </summary>
        public virtual ReposedReport setOddlSchema(ODDLSchema oddlSchemaOrNull) {
            return new ReposedReport(rpt, data, oddlSchemaOrNull, args);
        }
        
        public virtual ReposedReport setArgs(RSQueryArgs args) {
            SchemaException.ensure(args != null);
            return new ReposedReport(rpt, data, oddlSchema, args);
        }
        
        /// <summary>
        /// Any object that is not a ReposedReport, null included, is unequal without calling eq.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is ReposedReport) ? ((bool)eq(((ReposedReport)obj))) : false;
        }
        
        public virtual bool eq(ReposedReport obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // Short-circuits in field order. Two absent oddlSchema values count as equal.
            return (((eqRpt(this, obj) && eqData(this, obj)) && eqOddlSchema(this, obj)) && eqArgs(this, obj));
        }
        
        /// <summary>
        /// The null branches here matter only for eqOddlSchema, because rpt, data and args can
        /// never be null in a constructed instance.
        /// </summary>
        static bool eqRpt(ReposedReport o1, ReposedReport o2) {
            ReportSchema a = o1.getRpt();
            ReportSchema b = o2.getRpt();
            return ((a == null) ? (b == null) : (b != null && a.eq(b)));
        }
        
        static bool eqData(ReposedReport o1, ReposedReport o2) {
            TreeData a = o1.getData();
            TreeData b = o2.getData();
            return ((a == null) ? (b == null) : (b != null && a.eq(b)));
        }
        
        static bool eqOddlSchema(ReposedReport o1, ReposedReport o2) {
            ODDLSchema a = o1.tryGetOddlSchema();
            ODDLSchema b = o2.tryGetOddlSchema();
            return ((a == null) ? (b == null) : (b != null && a.eq(b)));
        }
        
        static bool eqArgs(ReposedReport o1, ReposedReport o2) {
            RSQueryArgs a = o1.getArgs();
            RSQueryArgs b = o2.getArgs();
            return ((a == null) ? (b == null) : (b != null && a.eq(b)));
        }
        
        /// <summary>
        /// An absent schema prints as null, as in {rpt=..., data=..., oddlSchema=null, args=...}.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("rpt=");
            sb.append((object)getRpt());
            sb.append(", ");
            sb.append("data=");
            sb.append((object)getData());
            sb.append(", ");
            sb.append("oddlSchema=");
            sb.append((object)tryGetOddlSchema());
            sb.append(", ");
            sb.append("args=");
            sb.append((object)getArgs());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Lazily cached like the repository hash. If the mix is zero, TYPE_HASH is stored so the
        /// cache is not recomputed.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int c = TYPE_HASH;
                // Each field is mixed in with its own offset. The additions may overflow, and the
                // hash is only mixed, not compared by size.
                c ^= (this.rpt.GetHashCode() + 1227387558);
                c ^= (this.data.GetHashCode() + -606122758);
                // An absent schema contributes the bare offset. This keeps the hash defined for
                // null, and an absent schema hashes differently from most present ones.
                c ^= (this.oddlSchema != null ? (this.oddlSchema.GetHashCode() + -770100626) : -770100626);
                c ^= (this.args.GetHashCode() + -606196179);
                // Example: if the four XORs cancel to 0, TYPE_HASH is stored, so later calls see a
                // non-zero cache and return at once.
                this.hash = (c != 0) ? c : TYPE_HASH;
            }
            return this.hash;
        }
        
        /// <summary>
        /// Makes a new traverser on each call, and it reads this instance's fields by index.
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
        
        /// <summary>
        /// Builder for ReposedReport. The four fields are started in schema order. Field 2 may
        /// either be built or skipped with skipNextOptField.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Runs from 0 to 4, and is incremented once by each nextFieldConstr or
            /// skipNextOptField call. A field at index next-1 may still have its sub-builder open.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set only by done. dispose refuses to build until it is true.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Each ...ConstrOrNull holds the sub-builder of a field only while that field is open,
            /// and is reset to null once disposePrevious stores the value.
            /// </summary>
            private ReportSchema.Constr rptConstrOrNull;
            
            private TreeData.Constr dataConstrOrNull;
            
            private ODDLSchema.Constr oddlSchemaConstrOrNull;
            
            private RSQueryArgs.Constr argsConstrOrNull;
            
            /// <summary>
            /// Filled when the field is closed. oddlSchemaVal stays null when field 2 is skipped.
            /// </summary>
            private ReportSchema rptVal;
            
            private TreeData dataVal;
            
            private ODDLSchema oddlSchemaVal;
            
            private RSQueryArgs argsVal;
            
            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.rptConstrOrNull = null;
                this.dataConstrOrNull = null;
                this.oddlSchemaConstrOrNull = null;
                this.argsConstrOrNull = null;
            }
            
            /// <summary>
            /// Each call wraps this same builder, so several wrappers share and advance the same
            /// next and values.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new StructConstrImpl(this));
            }
            
            /// <summary>
            /// Nothing is reset after a build, so repeated calls return new reports that are equal
            /// to each other. create checks rpt, data and args again.
            /// </summary>
            public virtual ReposedReport dispose() {
                SchemaException.ensure(this.isDone);
                return ReposedReport.create(this.rptVal, this.dataVal, this.oddlSchemaVal, this.argsVal);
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
                /// Stores the result of the field started last. Field 2 is optional: its
                /// sub-builder is null when it was skipped, and in that case nothing is disposed.
                /// </summary>
                private void disposePrevious() {
                    // The index of the field started last. For example, next = 3 gives 2, which
                    // closes oddlSchema before args opens.
                    int a = (this.outer.next - 1);
                    switch (a) {
                    case -1:
                        break;
                    case 0:
                        SchemaException.ensure(this.outer.rptConstrOrNull != null);
                        this.outer.rptVal = this.outer.rptConstrOrNull.dispose();
                        this.outer.rptConstrOrNull = null;
                        break;
                    case 1:
                        SchemaException.ensure(this.outer.dataConstrOrNull != null);
                        this.outer.dataVal = this.outer.dataConstrOrNull.dispose();
                        this.outer.dataConstrOrNull = null;
                        break;
                    case 2:
                        // Null here means skipNextOptField was used for field 2, so oddlSchemaVal
                        // was already set to null there.
                        if(this.outer.oddlSchemaConstrOrNull != null) {
                            this.outer.oddlSchemaVal = this.outer.oddlSchemaConstrOrNull.dispose();
                            this.outer.oddlSchemaConstrOrNull = null;
                        }
                        
                        break;
                    case 3:
                        SchemaException.ensure(this.outer.argsConstrOrNull != null);
                        this.outer.argsVal = this.outer.argsConstrOrNull.dispose();
                        this.outer.argsConstrOrNull = null;
                        break;
                    // Reached only when next has gone past 4, after calls beyond the last field.
                    default:
                        throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Starts field next and returns its sub-builder. Callers must fill the sub-builder
                /// before the next call, because the next call disposes it.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    // Closes the open field first, so its value is stored before a new sub-builder
                    // replaces the reference.
                    disposePrevious();
                    // Switches on the value before the increment. For example, next = 1 opens data
                    // and leaves next at 2.
                    switch (this.outer.next++) {
                    case 0:
                        this.outer.rptConstrOrNull = ReportSchema.constructor();
                        return this.outer.rptConstrOrNull.asUntyped();
                    case 1:
                        this.outer.dataConstrOrNull = TreeData.constructor();
                        return this.outer.dataConstrOrNull.asUntyped();
                    case 2:
                        // Opening field 2 here, instead of skipping it, means dispose will give a
                        // report with a schema present.
                        this.outer.oddlSchemaConstrOrNull = ODDLSchema.constructor();
                        return this.outer.oddlSchemaConstrOrNull.asUntyped();
                    case 3:
                        this.outer.argsConstrOrNull = RSQueryArgs.constructor();
                        return this.outer.argsConstrOrNull.asUntyped();
                    // next has already been incremented, so any later call also lands past the end
                    // and fails.
                    default:
                        throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Only index 2 (oddlSchema) may be skipped. At any other position this throws, and
                /// next has already been advanced.
                /// </summary>
                public virtual void skipNextOptField() {
                    // At next = 2 this closes data first, then records oddlSchema as absent.
                    disposePrevious();
                    switch (this.outer.next++) {
                    case 2:
                        // Set explicitly, and with oddlSchemaConstrOrNull left null, the next
                        // disposePrevious skips field 2.
                        this.outer.oddlSchemaVal = null;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Throws without touching next or any stored value.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Runs once, after all four fields have been started or skipped (next == 4). It
                /// closes the args field.
                /// </summary>
                public virtual void done() {
                    // isDone ^ true is the same as !isDone, so a second done call fails.
                    bool c = true;
                    SchemaException.ensure(this.outer.isDone ^ c);
                    // For example, next == 3 means args was never opened, so done fails.
                    SchemaException.ensure(this.outer.next == 4);
                    // With next at 4 this closes args (index 3), and so stores argsVal.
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
            private ReposedReport outer;
            
            /// <summary>
            /// Returns null for an absent oddlSchema instead of a traverser. Callers must treat
            /// null as "field missing".
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                // Indices match the SCHEMA field order and the builder's indices. Each call makes
                // a new sub-traverser.
                switch (fieldIndex) {
                case 0:
                    return this.outer.getRpt().traverser();
                case 1:
                    return this.outer.getData().traverser();
                case 2:
                    // Calling the getter twice is harmless, since the field cannot change between
                    // the calls.
                    return this.outer.tryGetOddlSchema() == null ? null : this.outer.tryGetOddlSchema().traverser();
                case 3:
                    return this.outer.getArgs().traverser();
                default:
                    // Any index outside 0..3, negative ones included, throws.
                    throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// No field has a default. An absent optional field is signalled by the null from
            /// tryGetField instead.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            public StructTraverserImpl(ReposedReport a) : base() {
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
