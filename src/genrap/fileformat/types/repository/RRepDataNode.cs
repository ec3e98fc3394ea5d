/*
 * Builds and holds an immutable three-field record: an id string, a ReposedReport and a label
 * string, all required to be non-null. Instances come from create() or from the copy-returning
 * setters. Equality compares the three fields in order, and the hash is computed lazily and
 * cached. The nested Constr builds a node step by step through StructConstrImpl. That builder
 * hands out one sub-constructor per field in the fixed order id, report, label, and turns each one
 * into a value when the next is requested or when done() runs. RRepDataNodeTraverser exposes the
 * same three fields by index 0, 1 and 2.
 */
using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformat.types.repository {

    public class RRepDataNode : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RRepDataNode));
        public const String TYPE_NAME = "RRepDataNode";

        /// <summary>
        /// Seed for GetHashCode, also used as the stored hash when the mixed value comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = unchecked((int)0xd58cfcd7);

        /// <summary>
        /// Cached hash; 0 means not yet computed, which is why this field is not readonly.
        /// </summary>
        private int hash;
        private readonly String id;
        private readonly ReposedReport report;
        private readonly String label;

        /// <summary>
        /// Performs no null checks itself; create and the three setters check their arguments
        /// before calling it.
        /// </summary>
        private RRepDataNode(String id, ReposedReport report, String label) {
            this.hash = 0;
            this.id = id;
            this.report = report;
            this.label = label;
        }

        /// <summary>
        /// Each argument is checked with SchemaException.ensure before the node is built, so every
        /// node made here holds three non-null fields.
        /// </summary>
        public static RRepDataNode create(String id, ReposedReport report, String label) {
            SchemaException.ensure(id != null);
            SchemaException.ensure(report != null);
            SchemaException.ensure(label != null);
            return new RRepDataNode(id, report, label);
        }

        public String getId() {
            return this.id;
        }

        public ReposedReport getReport() {
            return this.report;
        }

        public String getLabel() {
            return this.label;
        }

        /// <summary>
        /// Returns a new node with only the id replaced; this node is left unchanged, as with
        /// setReport and setLabel.
        /// </summary>
        public RRepDataNode setId(String id) {
            SchemaException.ensure(id != null);
            return new RRepDataNode(id, this.report, this.label);
        }

        public RRepDataNode setReport(ReposedReport report) {
            SchemaException.ensure(report != null);
            return new RRepDataNode(this.id, report, this.label);
        }

        public RRepDataNode setLabel(String label) {
            SchemaException.ensure(label != null);
            return new RRepDataNode(this.id, this.report, label);
        }

        public override bool Equals(Object obj) {
            return obj is RRepDataNode && eq((RRepDataNode)obj);
        }

        /// <summary>
        /// A null argument gives false, and the same reference gives true at once; otherwise the
        /// fields are compared in the order id, report, label, stopping at the first mismatch.
        /// </summary>
        public bool eq(RRepDataNode obj) {
            if (obj == null) return false;
            if (((Object)this) == ((Object)obj)) return true;
            return eqId(this, obj) && eqReport(this, obj) && eqLabel(this, obj);
        }

        /// <summary>
        /// Two null ids count as equal here, although create never lets a null id in.
        /// </summary>
        private static bool eqId(RRepDataNode o1, RRepDataNode o2) {
            String v1 = o1.getId();
            String v2 = o2.getId();

            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.Equals(v2);
            }
        }

        private static bool eqReport(RRepDataNode o1, RRepDataNode o2) {
            ReposedReport v1 = o1.getReport();
            ReposedReport v2 = o2.getReport();

            if (v1 == null) {
                return v2 == null;
            } else {
                // The report is compared with its own eq, so report equality follows
                // ReposedReport's rules rather than reference identity.
                return v2 != null && v1.eq(v2);
            }
        }

        private static bool eqLabel(RRepDataNode o1, RRepDataNode o2) {
            String v1 = o1.getLabel();
            String v2 = o2.getLabel();

            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.Equals(v2);
            }
        }

        /// <summary>
        /// Produces text such as {id=n1, report=..., label=Sales}, using the report's own ToString.
        /// </summary>
        public override String ToString() {
            StringBuilder buff = new StringBuilder();

            buff.Append("{");
            buff.Append("id=");
            buff.Append(getId());
            buff.Append(", ");
            buff.Append("report=");
            buff.Append(getReport());
            buff.Append(", ");
            buff.Append("label=");
            buff.Append(getLabel());
            buff.Append("}");

            return buff.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus a constant unique to that
        /// field. The sums wrap in unchecked int arithmetic. A zero result is replaced by
        /// TYPE_HASH, so the value stored is never 0 and the hash is computed only once per
        /// instance.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = RRepDataNode.TYPE_HASH;
                h = (h ^ ((StringImpl.hashCode(this.id) + unchecked((int)0xafc77e6b))));
                // create guarantees report is non-null, so this call needs no null guard.
                h = (h ^ ((this.report.GetHashCode() + unchecked((int)0x795a9e84))));
                h = (h ^ ((StringImpl.hashCode(this.label) + unchecked((int)0xa07acba4))));
                this.hash = h != 0 ? h : RRepDataNode.TYPE_HASH;
            }
            return this.hash;
        }


        public SchemaTraverser traverser() {
            return new SchemaTraverser(new RRepDataNodeTraverser(this));
        }
    


        public static Constr constructor() {
            return new Constr();
        }










        public new Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


        /// <summary>
        /// Mutable builder state: next counts the fields handed out so far; each *ConstrOrNull
        /// holds the sub-constructor of the field now being filled; each *Val holds a finished
        /// field value.
        /// </summary>
        public class Constr {
            private int next = 0;
            private bool isDone = false;
            private SimpleConstr idConstrOrNull = null;
            private ReposedReport.Constr reportConstrOrNull = null;
            private SimpleConstr labelConstrOrNull = null;
            private String idVal;
            private ReposedReport reportVal;
            private String labelVal;

            public UntypedConstr asUntyped() {
                return new UntypedConstr(new StructConstrImpl(this));
            }

            /// <summary>
            /// Valid only after StructConstrImpl.done() has set isDone. create then checks all
            /// three values again, so a value still null makes the build fail here.
            /// </summary>
            public RRepDataNode dispose() {
                SchemaException.ensure(isDone);
                return RRepDataNode.create(idVal, reportVal, labelVal);
            }

            public new Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }

            public class StructConstrImpl : StructConstr {
                
                
                private RRepDataNode.Constr owner;

                /// <summary>
                /// next - 1 is the index of the field handed out last, and -1 means none yet. That
                /// field's sub-constructor is finished, its value is stored and the slot is
                /// cleared. For example, after the second nextFieldConstr next is 2, so v is 1 and
                /// the report is finished.
                /// </summary>
                private void disposePrevious() {
                    int v = owner.next - 1;
                    if (v == -1) return;
                    switch (v) {
                    case 0:
                        SchemaException.ensure(owner.idConstrOrNull != null);
                        owner.idVal = owner.idConstrOrNull.dispose().asString();
                        owner.idConstrOrNull = null;
                        break;
                    case 1:
                        SchemaException.ensure(owner.reportConstrOrNull != null);
                        owner.reportVal = owner.reportConstrOrNull.dispose();
                        owner.reportConstrOrNull = null;
                        break;
                    case 2:
                        SchemaException.ensure(owner.labelConstrOrNull != null);
                        owner.labelVal = owner.labelConstrOrNull.dispose().asString();
                        owner.labelConstrOrNull = null;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Fields must be requested in the order id (0), report (1), label (2). The
                /// previous field is finished first, then next advances. A fourth call reaches the
                /// default case and throws.
                /// </summary>
                public UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    int n = owner.next;
                    owner.next++;

                    switch (n) {
                    case 0:
                        owner.idConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(owner.idConstrOrNull);
                    case 1:
                        owner.reportConstrOrNull = ReposedReport.constructor();
                        return owner.reportConstrOrNull.asUntyped();
                    case 2:
                        owner.labelConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(owner.labelConstrOrNull);
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// The record has no optional fields, so this always throws, after finishing the
                /// previous field and advancing next.
                /// </summary>
                public void skipNextOptField() {
                    disposePrevious();
                    int n = owner.next;
                    owner.next++;

                    switch (n) {
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// The record has no fields with defaults, so skipping one is always an error.
                /// </summary>
                public void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that done() was not called before and that exactly three fields were
                /// handed out. It then finishes the label (v is 2) before setting isDone, which
                /// dispose() checks.
                /// </summary>
                public void done() {
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure((owner.next == 3));
                    disposePrevious();
                    owner.isDone = true;
                }


                public StructConstrImpl(RRepDataNode.Constr a) {
                    owner = a;
                }
                public new Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }


        /// <summary>
        /// The field indices match the build order: 0 is id, 1 is report, 2 is label. Any other
        /// index throws.
        /// </summary>
        public class RRepDataNodeTraverser : StructTraverser {
            private RRepDataNode node;

            public SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                case 0:
                    return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(node.getId()));
                case 1:
                    return node.getReport().traverser();
                case 2:
                    return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(node.getLabel()));
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// No field has a default value, so every index reports false.
            /// </summary>
            public bool isDefault(int fieldIndex) {
                return false;
            }

            public RRepDataNodeTraverser(RRepDataNode a) {
                node = a;
            }

            public new Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

    }

}
