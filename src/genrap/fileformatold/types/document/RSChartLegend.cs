/*
 * Holds an immutable chart legend setting made of a visibility flag and a position, and supports
 * the same field-by-field read and build protocol. create rejects a null position, and the setters
 * return new instances. The traverser exposes visible as field 0, a boolean value, and pos as
 * field 1, which it hands to RSChartLegendPos. It reports no field as default. Constr fills
 * visible and then pos through ConstrForRSChartLegend, and dispose passes the collected values to
 * create.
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
    public class RSChartLegend : ImmObject
    {
        public static readonly Schema SCHEMA = new SchemaForRSChartLegend();

        public String getSchemaTypeName() {
            return TYPE_NAME;
        }
        public Schema getSchema() {
            return SCHEMA;
        }

        public const String TYPE_NAME = "RSChartLegend";
        private const int TYPE_HASH = 171459722;
        private int hash = 0;

        private readonly bool visible;
        private readonly RSChartLegendPos pos;

        private RSChartLegend(bool visible, RSChartLegendPos pos) {
            this.visible = visible;
            this.pos = pos;
        }

        /// <summary>
        /// The check for visible always passes because a bool cannot be null, so only pos can be
        /// rejected.
        /// </summary>
        public static RSChartLegend create(bool visible, RSChartLegendPos pos) {
            SchemaException.ensure(true);
            SchemaException.ensure(pos != null);
            return new RSChartLegend(visible, pos);
        }
        
        
        public bool getVisible() {
            return visible;
        }
        public RSChartLegendPos getPos() {
            return pos;
        }

        public RSChartLegend setVisible(bool visible) {
            SchemaException.ensure(true);
            return new RSChartLegend(visible, this.pos);
        }
        public RSChartLegend setPos(RSChartLegendPos pos) {
            SchemaException.ensure(pos != null);
            return new RSChartLegend(this.visible, pos);
        }

        public override bool Equals(Object obj) {
            return (obj is RSChartLegend) && eq((RSChartLegend) obj);
        }

        /// <summary>
        /// Identical references match at once; otherwise visible must be equal and pos must match
        /// through RSChartLegendPos.eq, which compares variants.
        /// </summary>
        public bool eq(RSChartLegend obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqVisible(this, obj)
                 && eqPos(this, obj)
                 && true;
        }


        private static bool eqVisible(RSChartLegend o1, RSChartLegend o2) {
            bool o1visible = o1.getVisible();
            bool o2visible = o2.getVisible();
            return o1visible == o2visible;
        }
        private static bool eqPos(RSChartLegend o1, RSChartLegend o2) {
            RSChartLegendPos o1pos = o1.getPos();
            RSChartLegendPos o2pos = o2.getPos();
            return (o1pos == null) ? (o2pos == null) : (o2pos != null && o1pos.eq(o2pos));
        }

        public override String ToString() {
            return new System.Text.StringBuilder()
                .Append("{")
                .Append("visible=").Append(getVisible() ? "true" : "false")
                .Append(", ")
                .Append("pos=").Append(getPos())
                .Append("}")
                .ToString();
        }

        /// <summary>
        /// The result is cached in hash on the first call, and a result of 0 is replaced by
        /// TYPE_HASH so the cache never looks empty. visible adds one of two fixed constants, so
        /// true and false flip different bits into h.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h ^= visible ? -1936928478 : 1936928477;
                h ^= pos.GetHashCode() + 1227385604;
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

        public SchemaTraverser traverser() {
            return new SchemaTraverser(new RSChartLegendTraverser(this));
        }

        
        private sealed class RSChartLegendTraverser : StructTraverser {
            private RSChartLegend it;
            public RSChartLegendTraverser(RSChartLegend it) {
                this.it = it;
            }
            /// <summary>
            /// Index 0 gives visible as a boolean simple value and index 1 gives the position's own
            /// variant traverser. Any other index throws.
            /// </summary>
            public SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: return new SchemaTraverser(SimpleVal.createBool(it.getVisible()));
                    case 1: return it.getPos().traverser();
                    default: throw SchemaException.err();
                }
            }
            /// <summary>
            /// Neither field has a declared default, so no field is reported as default.
            /// </summary>
            public bool isDefault(int fieldIndex) {
                return false;
            }
        }
        

        public static RSChartLegend.Constr constructor() {
            return new RSChartLegend.Constr();
        }
        /// <summary>
        /// A builder behind the StructConstr adapter. next counts the fields started, each
        /// ConstrOrNull field holds the constructor of the field still being filled, and the Val
        /// fields keep the finished results for dispose.
        /// </summary>
        public class Constr {
            private int next = 0;
            private bool isDone = false;
            private SimpleConstr visibleConstrOrNull = null;
            private RSChartLegendPos.Constr posConstrOrNull = null;
            private bool visibleVal;
            private RSChartLegendPos posVal;
            
            public Constr() {}
            
            public UntypedConstr asUntyped() {
                return new UntypedConstr(new ConstrForRSChartLegend(this));
            }

            /// <summary>
            /// Usable only after done; create then checks pos for null again.
            /// </summary>
            public RSChartLegend dispose() {
                SchemaException.ensure(isDone);
                return RSChartLegend.create(visibleVal, posVal);
            }

            private sealed class ConstrForRSChartLegend : StructConstr {
                private RSChartLegend.Constr it;
                public ConstrForRSChartLegend(RSChartLegend.Constr it) {
                    this.it = it;
                }


                /// <summary>
                /// Finishes the field started at index next - 1. Both fields must have a
                /// constructor here, since neither can be skipped. Trace: after visible is started,
                /// next is 1, so this call reads the bool from its simple constructor.
                /// </summary>
                private void disposePrevious() {
                    switch (it.next - 1) {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(it.visibleConstrOrNull != null);
                            it.visibleVal = it.visibleConstrOrNull.dispose().asBool();
                            it.visibleConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(it.posConstrOrNull != null);
                            it.posVal = it.posConstrOrNull.dispose();
                            it.posConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }


                /// <summary>
                /// The first call, with next at 0, returns a simple constructor for visible. The
                /// second finishes visible and returns an RSChartLegendPos constructor for pos, and
                /// a third call throws.
                /// </summary>
                public UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    switch (it.next++) {
                        case 0: // visible
                            return new UntypedConstr(it.visibleConstrOrNull = SimpleConstr.create());
                        case 1: // pos
                            return (it.posConstrOrNull = RSChartLegendPos.constructor()).asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// No field is optional, so every call ends in an error.
                /// </summary>
                public void skipNextOptField() {
                    disposePrevious();
                    switch (it.next++) {
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Throws without changing any state, because no field has a default.
                /// </summary>
                public void skipNextDefField() {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Runs once, and only after both fields were started (next is 2). It finishes pos
                /// here, because no later nextFieldConstr call would do it.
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
