/*
 * Stores a pair of an RSChartSerieColor and an alpha flag; each setter returns a new instance, and
 * both create and setColor check that the color is non-null. Equality compares both fields, and
 * the hash code is computed on first use and cached. Constr, through its FieldConstr, builds an
 * instance field by field in a fixed order, color first and then the flag. FieldTraverser exposes
 * the two fields by index 0 and 1.
 */
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using genrap.fileformatold.types.document;
using schema.runtime.@internal;
using schema.runtime.err;
using System.Text;
namespace genrap.fileformatold.types.document
{
    public class RSVChartSerieColor : ImmObject
    {
        private const int TYPE_HASH = -948421936;
        /// <summary>
        /// Cached hash code: 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly RSChartSerieColor color;
        private readonly bool isAlpha;
        /// <summary>
        /// The constructor is private, so instances come from create or the setters, and each of
        /// these checks that color is non-null.
        /// </summary>
        private RSVChartSerieColor(RSChartSerieColor color, bool isAlpha)
        {
            this.hash = 0;
            this.color = color;
            this.isAlpha = isAlpha;
        }

        public static RSVChartSerieColor create(RSChartSerieColor color, bool isAlpha)
        {
            SchemaException.ensure(color != null);
            SchemaException.ensure(true);
            return new RSVChartSerieColor(color, isAlpha);
        }

        public virtual RSChartSerieColor getColor()
        {
            return this.color;
        }

        public virtual bool getIsAlpha()
        {
            return this.isAlpha;
        }

        public virtual RSVChartSerieColor setColor(RSChartSerieColor color)
        {
            SchemaException.ensure(color != null);
            return new RSVChartSerieColor(color, this.isAlpha);
        }

        public virtual RSVChartSerieColor setIsAlpha(bool isAlpha)
        {
            SchemaException.ensure(true);
            return new RSVChartSerieColor(this.color, isAlpha);
        }

        public override bool Equals(object obj)
        {
            return (obj is RSVChartSerieColor) && eq((RSVChartSerieColor) obj);
        }

        /// <summary>
        /// The same reference short-circuits to true; otherwise both the color, compared through
        /// its eq, and the flag must match.
        /// </summary>
        public virtual bool eq(RSVChartSerieColor obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqColor(this, obj) && eqIsAlpha(this, obj);
        }

        private static bool eqColor(RSVChartSerieColor o1, RSVChartSerieColor o2)
        {
            RSChartSerieColor color1 = o1.getColor();
            RSChartSerieColor color2 = o2.getColor();
            return color1 == null ? color2 == null : color2 != null && color1.eq(color2);
        }

        private static bool eqIsAlpha(RSVChartSerieColor o1, RSVChartSerieColor o2)
        {
            bool isAlpha1 = o1.getIsAlpha();
            bool isAlpha2 = o2.getIsAlpha();
            return isAlpha1 == isAlpha2;
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("{");
            result.Append("color=");
            result.Append(getColor());
            result.Append(", ");
            result.Append("isAlpha=");
            result.Append(getIsAlpha() ? "true" : "false");
            result.Append("}");
            return result.ToString();
        }

        /// <summary>
        /// On the first call, mixes the type constant with the color's hash and a flag-dependent
        /// constant by XOR, then returns the cached value.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hashValue = RSVChartSerieColor.TYPE_HASH;
                hashValue ^= (this.color.GetHashCode() + -1610449901);
                hashValue ^= !this.isAlpha ? 349356283 : -349356284;
                // A zero result would look uncomputed and be recalculated on every call, so
                // TYPE_HASH is stored in its place.
                this.hash = hashValue != 0 ? hashValue : RSVChartSerieColor.TYPE_HASH;
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }

        /// <summary>
        /// Collects field values for one build. next counts the field constructors handed out so
        /// far, from 0 to 2, and selects which pending constructor disposePrevious must finalize.
        /// </summary>
        public class Constr
        {
            private int next;
            private bool isDone;
            private RSChartSerieColor.Constr colorConstrOrNull;
            private SimpleConstr isAlphaConstrOrNull;
            private RSChartSerieColor colorVal;
            private bool isAlphaVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.colorConstrOrNull = null;
                this.isAlphaConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSVChartSerieColor.Constr.FieldConstr(this));
            }

            public virtual RSVChartSerieColor dispose()
            {
                // Only valid after done, by which point colorVal and isAlphaVal have both been
                // filled from their constructors.
                SchemaException.ensure(isDone);
                return RSVChartSerieColor.create(colorVal, isAlphaVal);
            }

            public class FieldConstr : StructConstr
            {
                private RSVChartSerieColor.Constr owner;

                /// <summary>
                /// Finalizes the constructor for field next-1. A value of -1 means no field has
                /// been started; 0 stores the color; 1 stores the flag, read through asBool. Each
                /// finished constructor reference is then cleared.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(!(owner.colorConstrOrNull == null));
                            owner.colorVal = owner.colorConstrOrNull.dispose();
                            owner.colorConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(!(owner.isAlphaConstrOrNull == null));
                            owner.isAlphaVal = owner.isAlphaConstrOrNull.dispose().asBool();
                            owner.isAlphaConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// The first call finds next at 0, finalizes nothing, moves next to 1 and returns a
                /// color constructor. The second call finalizes the color, moves next to 2 and
                /// returns a bool constructor. A third call finalizes the flag and then throws,
                /// since there is no field index 2.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    disposePrevious();
                    int current = owner.next;
                    owner.next = current + 1;
                    switch (current)
                    {
                        case 0:
                            owner.colorConstrOrNull = RSChartSerieColor.constructor();
                            return owner.colorConstrOrNull.asUntyped();
                        case 1:
                            owner.isAlphaConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.isAlphaConstrOrNull);
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Both skip methods end in an exception, so every field has to be supplied through
                /// nextFieldConstr.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    owner.next = owner.next + 1;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    // Requires that both field constructors were handed out. The flag's
                    // constructor is finalized here, because no later nextFieldConstr call will do
                    // it.
                    SchemaException.ensure(owner.next == 2);
                    disposePrevious();
                    owner.isDone = true;
                }

                public FieldConstr(RSVChartSerieColor.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        /// <summary>
        /// Reads fields by index in the same order Constr builds them. Index 0 returns the color's
        /// own traverser, 1 returns the flag wrapped as a bool SimpleVal, and any other index
        /// throws.
        /// </summary>
        public class FieldTraverser : StructTraverser
        {
            private RSVChartSerieColor value;

            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return value.getColor().traverser();
                    case 1:
                        return new SchemaTraverser(SimpleVal.createBool(value.getIsAlpha()));
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Every field index is reported as not holding a default value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldTraverser(RSVChartSerieColor value)
            {
                this.value = value;
            }
        }

        public static readonly Schema SCHEMA = new Schema(typeof(RSVChartSerieColor));
        public const string TYPE_NAME = "RSVChartSerieColor";
        public static Constr constructor()
        {
            return new Constr();
        }
    }
}
