/*
 * Holds a chart legend's visibility flag, position and area fill as an immutable value. create and
 * the set methods check their inputs with SchemaException.ensure and return a new instance,
 * leaving the receiver unchanged. Equality and the lazily cached hash compare all three fields,
 * nested ones through their own eq and GetHashCode. The nested Constr builds an instance field by
 * field in the fixed order visible, pos, areaStyle through a FieldsConstr. FieldsTraverser exposes
 * the same three fields by index for reading, so building and reading share one field numbering.
 */
using System;

namespace genrap.fileformatold.types.document
{

    public class RSVChartLegend : schema.runtime.datatypes.ImmObject
    {
        public static readonly  schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVChartLegend));
        public const String TYPE_NAME = "RSVChartLegend";
        private const int TYPE_HASH = 1759170582;
        /// <summary>
        /// Zero means the hash has not been computed yet; GetHashCode replaces a zero result with
        /// TYPE_HASH, so once filled the value is not recomputed.
        /// </summary>
        private int hash; // lazy
        private readonly bool visible;
        private readonly RSChartLegendPos pos;
        private readonly RSAreaFill areaStyle;

        private RSVChartLegend(bool visible, RSChartLegendPos pos, RSAreaFill areaStyle)
        {
            this.hash = 0;
            this.visible = visible;
            this.pos = pos;
            this.areaStyle = areaStyle;
        }

        /// <summary>
        /// The public way, besides Constr, to build an instance. pos and areaStyle must be
        /// non-null, which lets GetHashCode call their GetHashCode without null checks. A null
        /// argument fails the ensure check before any object is created.
        /// </summary>
        public static RSVChartLegend create(bool visible, RSChartLegendPos pos,
                                            RSAreaFill areaStyle)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(pos != null);
            schema.runtime.err.SchemaException.ensure(areaStyle != null);
            return new RSVChartLegend(visible, pos, areaStyle);
        }

        public virtual bool getVisible()
        {
            return this.visible;
        }

        public virtual RSChartLegendPos getPos()
        {
            return this.pos;
        }

        public virtual RSAreaFill getAreaStyle()
        {
            return this.areaStyle;
        }

        /// <summary>
        /// Copy-on-write: returns a new legend with only visible replaced, reusing the receiver's
        /// pos and areaStyle references.
        /// </summary>
        public virtual RSVChartLegend setVisible(bool visible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSVChartLegend(visible, this.pos, this.areaStyle);
        }

        /// <summary>
        /// The same non-null rule as create applies to the replacement position; the original
        /// instance keeps its old one.
        /// </summary>
        public virtual RSVChartLegend setPos(RSChartLegendPos pos)
        {
            schema.runtime.err.SchemaException.ensure(pos != null);
            return new RSVChartLegend(this.visible, pos, this.areaStyle);
        }

        public virtual RSVChartLegend setAreaStyle(RSAreaFill areaStyle)
        {
            schema.runtime.err.SchemaException.ensure(areaStyle != null);
            return new RSVChartLegend(this.visible, this.pos, areaStyle);
        }

        /// <summary>
        /// Only an RSVChartLegend (or subclass) can be equal; any other type, and null, yields
        /// false before eq is reached.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is RSVChartLegend && this.eq((RSVChartLegend)obj);
        }

        /// <summary>
        /// Returns early on null and on the very same reference, then compares field by field in
        /// declaration order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(RSVChartLegend obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            return eqVisible(this, obj)
                   && eqPos(this, obj)
                   && eqAreaStyle(this, obj);
        }

        private static bool eqVisible(RSVChartLegend o1, RSVChartLegend o2)
        {
            bool v1 = o1.getVisible();
            bool v2 = o2.getVisible();
            return v1 == v2;
        }

        private static bool eqPos(RSVChartLegend o1, RSVChartLegend o2)
        {
            RSChartLegendPos v1 = o1.getPos();
            RSChartLegendPos v2 = o2.getPos();
            // Two null references count as equal, and null never equals non-null; otherwise the
            // position type's own eq decides, not reference identity.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqAreaStyle(RSVChartLegend o1, RSVChartLegend o2)
        {
            RSAreaFill v1 = o1.getAreaStyle();
            RSAreaFill v2 = o2.getAreaStyle();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// Produces text such as {visible=true, pos=..., areaStyle=...}, where nested values print
        /// through their own ToString.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("visible=");
            sb.append(this.getVisible());
            sb.append(", ");
            sb.append("pos=");
            sb.append(this.getPos());
            sb.append(", ");
            sb.append("areaStyle=");
            sb.append(this.getAreaStyle());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Starts from the type seed and XORs in each field's hash plus a per-field constant, so
        /// two fields with equal hashes do not simply cancel each other out under XOR.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // The flag contributes one of two fixed constants, so legends that differ only in
                // visibility get different hashes.
                h ^= !this.visible ? 1936928477 : -1936928478;
                h ^= this.pos.GetHashCode() + 1227385604;
                h ^= this.areaStyle.GetHashCode() + 652026324;
                // A combined value of exactly zero is swapped for TYPE_HASH so that zero keeps
                // meaning "not computed" in the cache field.
                this.hash = h != 0 ? h : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// Wraps a FieldsTraverser so generic schema code can read the fields by index 0 to 2
        /// without knowing this type.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(
                new RSVChartLegend.FieldsTraverser(this));
        }

        /// <summary>
        /// Incremental builder: a caller takes asUntyped, calls nextFieldConstr once per field in
        /// order, fills each returned sub-builder, calls done, then dispose to get the legend. All
        /// progress is kept here, so every FieldsConstr made from the same Constr shares it.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to hand out; the field at next - 1 is the one whose
            /// sub-builder may still be open.
            /// </summary>
            private int next;
            /// <summary>
            /// Set by done; dispose refuses to run until it is true.
            /// </summary>
            private bool isDone;
            private schema.runtime.accessors.constructors.SimpleConstr
                visibleConstrOrNull;
            private RSChartLegendPos.Constr posConstrOrNull;
            private RSAreaFill.Constr areaStyleConstrOrNull;
            private bool visibleVal;
            private RSChartLegendPos posVal;
            private RSAreaFill areaStyleVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.visibleConstrOrNull = null;
                this.posConstrOrNull = null;
                this.areaStyleConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr
                asUntyped()
            {
                return new
                    schema.runtime.accessors.constructors.UntypedConstr((new
                        RSVChartLegend.Constr.FieldsConstr(this)));
            }

            /// <summary>
            /// Fails unless done has run; the collected values then go through create, so a null
            /// pos or areaStyle still raises the usual check failure.
            /// </summary>
            public virtual RSVChartLegend dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return RSVChartLegend.create(this.visibleVal, this.posVal,
                                             this.areaStyleVal);
            }

            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
            {
                private RSVChartLegend.Constr owner;

                /// <summary>
                /// Finalizes the sub-builder opened by the previous nextFieldConstr call, stores
                /// its result in the matching value field and clears the reference. With next at 0
                /// nothing has been opened yet, which is case -1. For example, after the second
                /// nextFieldConstr call next is 2, so the next call here disposes the pos builder
                /// into posVal.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure(this.owner.visibleConstrOrNull != null);
                            this.owner.visibleVal =
                                this.owner.visibleConstrOrNull.dispose().asBool();
                            this.owner.visibleConstrOrNull = null;
                            break;
                        case 1:
                            schema.runtime.err.SchemaException.ensure(this.owner.posConstrOrNull != null);
                            this.owner.posVal =
                                this.owner.posConstrOrNull.dispose();
                            this.owner.posConstrOrNull = null;
                            break;
                        case 2:
                            schema.runtime.err.SchemaException.ensure(this.owner.areaStyleConstrOrNull != null);
                            this.owner.areaStyleVal =
                                this.owner.areaStyleConstrOrNull.dispose();
                            this.owner.areaStyleConstrOrNull = null;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Closing the previous field first means at most one sub-builder is open at a
                /// time. The post-increment selects the current field and then advances, so a
                /// fourth call lands in the default branch and throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.
                    UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                            this.owner.visibleConstrOrNull =
                                schema.runtime.accessors.constructors.
                                    SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.
                                UntypedConstr(this.owner.visibleConstrOrNull);
                        case 1:
                            this.owner.posConstrOrNull = RSChartLegendPos.
                                constructor();
                            return this.owner.posConstrOrNull.asUntyped();
                        case 2:
                            this.owner.areaStyleConstrOrNull =
                                RSAreaFill.constructor();
                            return this.owner.areaStyleConstrOrNull.asUntyped();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// The legend has no optional fields, so this closes the previous field, advances
                /// the counter and then always throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Requires all three fields to have been handed out (next == 3) and done not yet
                /// called; disposePrevious then closes the last field, areaStyle, before the
                /// builder is marked finished.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 3);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldsConstr(RSVChartLegend.Constr owner) : base()
                {
                    this.owner = owner;
                }
            }
        }

        /// <summary>
        /// Read-only view over an existing legend, indexed the same way as FieldsConstr: 0 visible,
        /// 1 pos, 2 areaStyle.
        /// </summary>
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            private RSVChartLegend owner;
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(
                int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        // The bool has no traverser of its own, so it is wrapped as a simple
                        // schema value first.
                        return
                            new schema.runtime.accessors.traversers.
                                SchemaTraverser(schema.runtime.accessors.types.
                                                    SimpleVal.createBool(this.
                                                                             owner.
                                                                             getVisible()));
                    case 1:
                        return this.owner.getPos().traverser();
                    case 2:
                        return this.owner.getAreaStyle().traverser();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// No field of this type has a default value, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldsTraverser(RSVChartLegend owner) : base()
            {
                this.owner = owner;
            }
        }

        public static Constr constructor()
        {
            return new Constr();
        }
    }
}
