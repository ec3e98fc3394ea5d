/*
 * Holds an immutable pair of doubles, min and max, and gives it value equality, a lazily cached
 * hash code, a string form and schema-driven building and walking. Building goes through Constr:
 * its FieldConstr hands out one SimpleConstr per field in order, min then max, and folds each
 * finished one into a double before moving on. done() closes the sequence, and only then does
 * dispose() produce the RSRange. Reading goes the other way, through FieldTraverser, which exposes
 * min as field 0 and max as field 1.
 */
using com.ms.vjsharp.util;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document {

/**
 * Object: schema.runtime.datatypes.ImmObject
 */
public class RSRange
    : ImmObject
{ 

    // static schema

    public readonly static Schema SCHEMA;

    // internal class state

    public const string TYPE_NAME = "RSRange";
    /// <summary>
    /// Seeds every hash computation and replaces a computed hash that comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -2079162500;

    // object state

    private int hash;

    private readonly double min;
    private readonly double max;

    /// <summary>
    /// A hash of 0 marks the hash code as not yet computed.
    /// </summary>
    private RSRange(double min, double max) {
        this.hash = 0;
        this.min = min;
        this.max = max;
    }

    public static RSRange create(double min,
                                 double max) {
        SchemaException.ensure(true);
        SchemaException.ensure(true);

        return new RSRange(min, max);
    }

    public virtual double getMin() {
        return this.min;
    }

    public virtual double getMax() {
        return this.max;
    }

    /// <summary>
    /// Returns a new instance and leaves the receiver unchanged; setMax works the same way.
    /// </summary>
    public virtual RSRange setMin(double min) {
        SchemaException.ensure(true);
        return new RSRange(min, this.max);
    }

    public virtual RSRange setMax(double max) {
        SchemaException.ensure(true);
        return new RSRange(this.min, max);
    }

    /// <summary>
    /// A null argument fails the type test, so it gives false without reaching eq.
    /// </summary>
    public override bool Equals(object obj) {
        return ((!(obj is RSRange)) || !this.eq((RSRange) obj))
                ? false : true;
    }

    public virtual bool eq(RSRange obj) {
        if (obj == null)
            return false;
        if ((object)this == (object)obj)
            return true;

        // Compares with ==, so 0.0 equals -0.0. Two separate instances holding NaN in the same
        // field are never equal, though an instance still equals itself through the reference
        // check above.
        return (eqMin(this, obj) &&
                eqMax(this, obj))
                ? true : false;
    }

    private static bool eqMin(RSRange o1,
                              RSRange o2) {
        double val1 = o1.getMin(),
               val2 = o2.getMin();
        return (val1 == val2) ? true : false;
    }

    private static bool eqMax(RSRange o1,
                              RSRange o2) {
        double val1 = o1.getMax(),
               val2 = o2.getMax();
        return (val1 == val2) ? true : false;
    }

    /// <summary>
    /// Produces text of the form {min=&lt;min&gt;, max=&lt;max&gt;}.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("min=");
        buf.append(this.getMin());
        buf.append(", ");
        buf.append("max=");
        buf.append(this.getMax());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// The hash is computed on first use and then cached, which works because the fields never
    /// change.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int _hash = TYPE_HASH;
            // Each field mixes the converted value with the converted value times
            // Integer.MIN_VALUE, adds a per-field constant and XORs the result into the running
            // hash.
            _hash ^= (Utilities.doubleToInt(this.min) ^
                      Utilities.doubleToInt(this.min * -2147483648.0 /*Integer.MIN_VALUE*/)) +
                     1227382530;
            _hash ^= (Utilities.doubleToInt(this.max) ^
                      Utilities.doubleToInt(this.max * -2147483648.0 /*Integer.MIN_VALUE*/)) +
                     1227382292;
            // Zero would read as "not computed" and cause a recomputation on every call, so
            // TYPE_HASH is stored in its place.
            this.hash = (_hash != 0) ? _hash : TYPE_HASH;
        }
        return this.hash;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new FieldTraverser(this));
    }

    public static Constr constructor() {
        return new Constr();
    }

    //
    // Inner Classes
    //

    public class Constr
    {
        public Constr() {
            this.next = 0;
            this.isDone = false;
            this.minConstrOrNull = null;
            this.maxConstrOrNull = null;
        }

        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new FieldConstr(this));
        }

        /// <summary>
        /// Valid only after done(). Each call builds a fresh RSRange from the disposed values.
        /// </summary>
        public virtual RSRange dispose() {
            SchemaException.ensure(this.isDone);

            return RSRange.create(this.minVal, this.maxVal);
        }

        public class FieldConstr : StructConstr
        {
            private Constr owner;

            public FieldConstr(Constr owner) {
                this.owner = owner;
            }

            /// <summary>
            /// next - 1 is the index of the field constructor handed out last, and -1 before the
            /// first one. That constructor is disposed into its double and its reference cleared,
            /// so the same field cannot be disposed twice.
            /// </summary>
            private void disposePrevious() {
                switch (this.owner.next - 1) {
                    case 0: {
                        SchemaException.ensure(this.owner.minConstrOrNull != null);
                        this.owner.minVal = this.owner.minConstrOrNull.dispose().
                                           asDouble();
                        this.owner.minConstrOrNull = null;
                    }
                    break;

                    case 1: {
                        SchemaException.ensure(this.owner.maxConstrOrNull != null);
                        this.owner.maxVal = this.owner.maxConstrOrNull.dispose().
                                           asDouble();
                        this.owner.maxConstrOrNull = null;
                    }
                    break;

                    case -1:
                    break;

                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Trace: the first call disposes nothing, returns the min constructor and sets next to
            /// 1. The second disposes min, returns the max constructor and sets next to 2. A third
            /// call disposes max and then throws.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() {
                this.disposePrevious();
                switch (this.owner.next++) {
                    case 0:
                        return new UntypedConstr((this.owner.minConstrOrNull = 
                                                      SimpleConstr.create()));

                    case 1:
                        return new UntypedConstr((this.owner.maxConstrOrNull = 
                                                      SimpleConstr.create()));

                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// The type has no optional fields, so this disposes the pending field, advances next
            /// and throws for every index.
            /// </summary>
            public virtual void skipNextOptField() {
                this.disposePrevious();
                switch (this.owner.next++) {
                    default:
                        throw SchemaException.err();
                }
            }

            public virtual void skipNextDefField() {
                throw SchemaException.err();
            }

            /// <summary>
            /// The checks run before disposePrevious, which turns a repeated done() or a missing
            /// max field into an error instead of a bad dispose. For example, with next at 1 the
            /// check fails before min would be disposed.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(!this.owner.isDone);
                SchemaException.ensure(this.owner.next == 2);
                this.disposePrevious();
                this.owner.isDone = true;
            }
        }

        //
        // Private interface
        //

        private int next;
        private bool isDone;
        /// <summary>
        /// Non-null only between handing out the field constructor and disposing it.
        /// </summary>
        private SimpleConstr minConstrOrNull;
        private SimpleConstr maxConstrOrNull;
        /// <summary>
        /// Holds meaningful values only once the matching field has been disposed.
        /// </summary>
        private double minVal;
        private double maxVal;
    }

    //
    // Inner Traversers
    //

    public class FieldTraverser : StructTraverser
    {
        private RSRange owner;

        public FieldTraverser(RSRange owner) {
            this.owner = owner;
        }

        /// <summary>
        /// Field indexes follow construction order: 0 is min and 1 is max, and any other index
        /// throws.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
                case 0:
                    return new SchemaTraverser(SimpleVal.createDouble(
                                           owner.getMin()));

                case 1:
                    return new SchemaTraverser(SimpleVal.createDouble(
                                           owner.getMax()));

                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// No field has a default, so this is false for every index.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) { return false; }
    }
}
}
