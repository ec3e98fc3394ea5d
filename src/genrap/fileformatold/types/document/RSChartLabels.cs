/*
 * Holds an immutable pair of a label expression and a color string, and lets schema code read it
 * or build it one field at a time. create rejects null for either field, and every setter returns
 * a new instance instead of changing the current one. The traverser exposes expr as field 0 and
 * labelsColor as field 1, and it reports field 1 as default when it equals
 * DEFAULT_LABELSCOLOR_VALUE. Constr collects the same two fields in that order through
 * ConstrForRSChartLabels, and dispose then passes them to create.
 */
using System;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.document {
    public class RSChartLabels : ImmObject
    {
        public static readonly Schema SCHEMA = new SchemaForRSChartLabels();

        public String getSchemaTypeName() {
            return TYPE_NAME;
        }
        public Schema getSchema() {
            return SCHEMA;
        }

        public const String TYPE_NAME = "RSChartLabels";
        private const int TYPE_HASH = 167616636;
        /// <summary>
        /// Cache for GetHashCode, where 0 means not yet computed.
        /// </summary>
        private int hash = 0;

        private readonly Expr expr;
        private readonly String labelsColor;

        /// <summary>
        /// This constructor does no checks of its own; create and the setters test for null before
        /// calling it, so both fields are non-null in every instance.
        /// </summary>
        private RSChartLabels(Expr expr, String labelsColor) {
            this.expr = expr;
            this.labelsColor = labelsColor;
        }

        public static RSChartLabels create(Expr expr, String labelsColor) {
            SchemaException.ensure(expr != null);
            SchemaException.ensure(labelsColor != null);
            return new RSChartLabels(expr, labelsColor);
        }
        
        
        public Expr getExpr() {
            return expr;
        }

        public String getLabelsColor() {
            return labelsColor;
        }

        public RSChartLabels setExpr(Expr expr) {
            SchemaException.ensure(expr != null);
            return new RSChartLabels(expr, this.labelsColor);
        }
        public RSChartLabels setLabelsColor(String labelsColor) {
            SchemaException.ensure(labelsColor != null);
            return new RSChartLabels(this.expr, labelsColor);
        }

        public override bool Equals(Object obj) {
            return (obj is RSChartLabels) && eq((RSChartLabels) obj);
        }

        /// <summary>
        /// Identical references match at once; otherwise both fields must be equal, expr through
        /// Expr.eq and labelsColor through string Equals.
        /// </summary>
        public bool eq(RSChartLabels obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqExpr(this, obj)
                 && eqLabelsColor(this, obj)
                 && true;
        }



        private static bool eqExpr(RSChartLabels o1, RSChartLabels o2) {
            Expr o1expr = o1.getExpr();
            Expr o2expr = o2.getExpr();
            return (o1expr == null) ? (o2expr == null) : (o2expr != null && o1expr.eq(o2expr));
        }
        private static bool eqLabelsColor(RSChartLabels o1, RSChartLabels o2) {
            String o1labelsColor = o1.getLabelsColor();
            String o2labelsColor = o2.getLabelsColor();
            return (o1labelsColor == null) ? (o2labelsColor == null) : (o2labelsColor != null && o1labelsColor.Equals(o2labelsColor));
        }

        public override String ToString() {
            return new System.Text.StringBuilder()
                .Append("{")
                .Append("expr=").Append(getExpr())
                .Append(", ")
                .Append("labelsColor=").Append(getLabelsColor())
                .Append("}")
                .ToString();
        }

        /// <summary>
        /// The value is computed once and stored in hash. If the mix comes out as 0, TYPE_HASH is
        /// stored instead, because 0 would read as not cached and force a new computation on every
        /// call. Neither field can be null here, since create and the setters reject null.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h ^= expr.GetHashCode() + -606070971;
                h ^= labelsColor.GetHashCode() + 429264724;
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

        public SchemaTraverser traverser() {
            return new SchemaTraverser(new RSChartLabelsTraverser(this));
        }

        
        private sealed class RSChartLabelsTraverser : StructTraverser {
            private RSChartLabels it;
            public RSChartLabelsTraverser(RSChartLabels it) {
                this.it = it;
            }
            /// <summary>
            /// Field indexes follow declaration order: 0 is expr, handed to its own traverser, and
            /// 1 is labelsColor, wrapped as a string value. Any other index throws.
            /// </summary>
            public SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: return it.getExpr().traverser();
                    case 1: return new SchemaTraverser(SimpleVal.createString(it.getLabelsColor()));
                    default: throw SchemaException.err();
                }
            }
            /// <summary>
            /// Only labelsColor has a default, so every other index reports false.
            /// </summary>
            public bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 1: return (it.getLabelsColor() != null) && (DEFAULT_LABELSCOLOR_VALUE.Equals(it.getLabelsColor()));
                }
                return false;
            }
        }
        private const string DEFAULT_LABELSCOLOR_VALUE = "#000000";
        

        public static RSChartLabels.Constr constructor() {
            return new RSChartLabels.Constr();
        }
        /// <summary>
        /// A mutable builder fed by the StructConstr adapter. next counts the fields already
        /// started or skipped, each ConstrOrNull field holds the constructor of the field still
        /// being filled, and the Val fields keep the finished values for dispose.
        /// </summary>
        public class Constr {
            private int next = 0;
            private bool isDone = false;
            private Expr.Constr exprConstrOrNull = null;
            private SimpleConstr labelsColorConstrOrNull = null;
            private Expr exprVal;
            private String labelsColorVal;
            
            public Constr() {}
            
            public UntypedConstr asUntyped() {
                return new UntypedConstr(new ConstrForRSChartLabels(this));
            }

            /// <summary>
            /// Valid only after done has run; create then checks both values for null again.
            /// </summary>
            public RSChartLabels dispose() {
                SchemaException.ensure(isDone);
                return RSChartLabels.create(exprVal, labelsColorVal);
            }

            private sealed class ConstrForRSChartLabels : StructConstr {
                private RSChartLabels.Constr it;
                public ConstrForRSChartLabels(RSChartLabels.Constr it) {
                    this.it = it;
                }


                /// <summary>
                /// Finishes the field started by the previous call, found at index next - 1. The
                /// labelsColor constructor can be null because skipNextDefField stores the default
                /// directly without creating one, and the null check keeps that default instead of
                /// failing.
                /// </summary>
                private void disposePrevious() {
                    switch (it.next - 1) {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(it.exprConstrOrNull != null);
                            it.exprVal = it.exprConstrOrNull.dispose();
                            it.exprConstrOrNull = null;
                            break;
                        case 1:
                            if (it.labelsColorConstrOrNull != null) {
                                it.labelsColorVal = it.labelsColorConstrOrNull.dispose().asString();
                                it.labelsColorConstrOrNull = null;
                            }
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }


                /// <summary>
                /// Trace: the first call has next at 0, so it finishes nothing, returns an Expr
                /// constructor and leaves next at 1. The second call finishes expr into exprVal,
                /// returns a simple constructor for labelsColor and leaves next at 2. A third call
                /// throws.
                /// </summary>
                public UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    switch (it.next++) {
                        case 0: // expr
                            return (it.exprConstrOrNull = Expr.constructor()).asUntyped();
                        case 1: // labelsColor
                            return new UntypedConstr(it.labelsColorConstrOrNull = SimpleConstr.create());
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// No field of this type is optional, so every call ends in an error.
                /// </summary>
                public void skipNextOptField() {
                    disposePrevious();
                    switch (it.next++) {
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Only labelsColor, at index 1, may be skipped, and it then takes
                /// DEFAULT_LABELSCOLOR_VALUE. expr has no default, so skipping it throws.
                /// </summary>
                public void skipNextDefField() {
                    disposePrevious();
                    switch (it.next++) {
                        case 1: // labelsColor
                            it.labelsColorVal = DEFAULT_LABELSCOLOR_VALUE;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Runs once, and only after both fields were started or skipped (next is 2). Its
                /// own disposePrevious finishes labelsColor, because no later call would.
                /// </summary>
                public void done() {
                    SchemaException.ensure(!it.isDone);
                    SchemaException.ensure(it.next == 2);
                    disposePrevious();
                    it.isDone = true;
                }
            }
        }
    }
}
