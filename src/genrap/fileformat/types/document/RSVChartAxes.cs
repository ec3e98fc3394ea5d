/*
 * Holds an immutable pair of chart axes, x and y, with value equality, a cached hash and a "{x=…,
 * y=…}" string form. Changes go through setX and setY, which return new instances, and every path
 * that builds an instance rejects a null axis. Constr builds an instance step by step: its
 * FieldConstr hands out a nested axis builder for x, then one for y, and finishes each when the
 * next one is requested or when done is called. Only then does dispose call create. FieldTraverser
 * goes the other way, exposing x as field 0 and y as field 1 to readers.
 */
#pragma warning disable 109

using System.ComponentModel;
using com.ms.vjsharp.lang;
using java.lang;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.document {
    // ===================================================== Datatype

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSVChartAxes : ImmObject{
        public static readonly Schema SCHEMA = new Schema(typeof(RSVChartAxes));

        public const  string    TYPE_NAME = "RSVChartAxes";
        /// <summary>
        /// Seed for GetHashCode, and also the value stored in place of a mix that comes out as
        /// zero.
        /// </summary>
        private const int       TYPE_HASH = -1553784466;

        /// <summary>
        /// Lazily filled by GetHashCode; 0 marks an empty cache.
        /// </summary>
        private              int    hash;
        /// <summary>
        /// Fixed at construction and non-null for any instance made by create, the setters or
        /// Constr.dispose; each setter copies the other axis into a new object.
        /// </summary>
        private readonly     RSVChartAxe x;
        private readonly     RSVChartAxe y;


        // --------------------------------------------------- Constructors

        private RSVChartAxes(
                RSVChartAxe x, RSVChartAxe y) {
            // Starting at 0 means the first GetHashCode call computes the hash and later calls
            // reuse it.
            hash = 0;
            this.x = x;
            this.y = y;
        }


        // --------------------------------------------------- Creation

        public static RSVChartAxes create(
                RSVChartAxe x, RSVChartAxe y) {

            // Both axes are required; there are no optional or default fields in this type.
            SchemaException.ensure(x != null);
            SchemaException.ensure(y != null);

            // The private constructor is reached only after both null checks.
            return new RSVChartAxes(x, y);
        }


        // --------------------------------------------------- Observations

        public virtual RSVChartAxe getX() {
            return x;
        }
        
        public virtual RSVChartAxe getY() {
            return y;
        }
        

        // --------------------------------------------------- Updates

        public virtual RSVChartAxes setX(RSVChartAxe x) {
            // The receiver keeps its old x; the new instance shares y and starts with an empty
            // hash cache.
            SchemaException.ensure(x != null);
            return new RSVChartAxes(x, y);
        }
        
        public virtual RSVChartAxes setY(RSVChartAxe y) {
            SchemaException.ensure(y != null);
            return new RSVChartAxes(x, y);
        }
        

        // --------------------------------------------------- Equality

        public override bool Equals(object obj) {
            // The type test fails for null and for unrelated types, so both compare unequal
            // without reaching eq.
            return obj is RSVChartAxes && eq((RSVChartAxes)obj);
        }

        /// <summary>
        /// Compares axis by axis through each axis's own eq; the reference check skips field
        /// comparison when both sides are the same object.
        /// </summary>
        public virtual bool eq(RSVChartAxes obj) {
            if ( obj == null ) {
                return false;
            }
            if ( object.ReferenceEquals(this, obj)) {
                return true;
            }
            // Because of &&, y is compared only when the x axes match.
            return eqX(this, obj) && eqY(this, obj);
        }


        static private bool eqX(RSVChartAxes o1, RSVChartAxes o2) {
            RSVChartAxe a = o1.getX();
            RSVChartAxe b = o2.getX();
            // The null branches are never taken for a built instance, since both axes are always
            // set.
            return ((a == null) ? b == null : ((b != null) && a.eq(b)));
        }
        
        static private bool eqY(RSVChartAxes o1, RSVChartAxes o2) {
            RSVChartAxe a = o1.getY();
            RSVChartAxe b = o2.getY();
            return ((a == null) ? b == null : ((b != null) && a.eq(b)));
        }
        

        // --------------------------------------------------- Display

        public override string ToString() {
            // For axes A and B the result is "{x=A, y=B}", where each axis is written through its
            // own string form.
            StringBuffer sb = new StringBuffer();
            sb.append("{");
                sb.append("x");
                sb.append("=");
                sb.append(getX());
                
                sb.append(", ");
                
                sb.append("y");
                sb.append("=");
                sb.append(getY());
                

            sb.append("}");
            return sb.ToString();
        }


        // --------------------------------------------------- Hash code

        public override int GetHashCode() {
            if (hash == 0) {
                int tmp = TYPE_HASH;
                // Different salts for x and y keep swapped axes from always hashing alike. Neither
                // axis can be null, because create and the setters reject it.
                tmp ^= unchecked(x.GetHashCode() + -874699480);
                // unchecked lets each sum wrap around instead of throwing if it overflows in a
                // checked build.
                tmp ^= unchecked(y.GetHashCode() + -874699479);
                // Zero maps to TYPE_HASH so that the cached value 0 keeps meaning "not computed".
                hash = (tmp != 0 ? tmp : TYPE_HASH);
            }
            return hash;
        }


        // --------------------------------------------------- Traversal

        public virtual SchemaTraverser traverser() {
            // The traverser reads this instance through its getters and never copies it.
            return new SchemaTraverser(new FieldTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            // Each call returns a fresh builder; one builder yields a value only once done has
            // succeeded.
            return new Constr();
        }


        // ================================================= Constructor

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Counts the axes handed out: 0 before any, 1 while x is open, 2 while y is open.
            /// </summary>
            int next;
            bool isDone;
            /// <summary>
            /// A nested builder is non-null only while its axis is open; after disposal its result
            /// sits in xVal or yVal.
            /// </summary>
            RSVChartAxe.Constr xConstrOrNull;
            RSVChartAxe.Constr yConstrOrNull;

            RSVChartAxe xVal;
            RSVChartAxe yVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                next = 0;
                isDone = false;
                xConstrOrNull = null;
                yConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                // Each call makes a new FieldConstr, but all of them share this Constr's state, so
                // progress is not reset.
                return new UntypedConstr(new FieldConstr(this));
            }

            public virtual RSVChartAxes dispose() {
                // Fails unless done() has completed.
                SchemaException.ensure(isDone);
                // After done, each call builds a new, equal instance from the same stored values.
                return RSVChartAxes.create(xVal, yVal
                        );
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class FieldConstr: StructConstr{
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                readonly RSVChartAxes.Constr constr;

                /// <summary>
                /// Holds no state of its own; every step reads and writes the owning Constr.
                /// </summary>
                public FieldConstr(Constr owner) { constr = owner; if (owner == null) { ObjectImpl.getClass(owner); } }

                private void disposePrevious() {
                    // Disposes the axis started by the previous nextFieldConstr call: index 0 is
                    // x, index 1 is y. At -1 nothing has been started.
                    switch ( constr.next - 1 ) {
                    case -1:
                        break;
                    case 0: 
                        SchemaException.ensure(constr.xConstrOrNull != null);
                        // The finished x axis is stored and the nested builder is dropped, so it
                        // cannot be disposed twice.
                        constr.xVal = constr.xConstrOrNull.dispose(); 
                        constr.xConstrOrNull = null;
                        break;
                    case 1: 
                        SchemaException.ensure(constr.yConstrOrNull != null);
                        constr.yVal = constr.yConstrOrNull.dispose(); 
                        constr.yConstrOrNull = null;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Trace: the first call (next 0) disposes nothing, opens x and sets next to 1. The
                /// second disposes x, opens y and sets next to 2. A third disposes y, then throws
                /// with next at 3.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    // X is always built first, then y; a third call throws.
                    switch ( constr.next++ ) {
                    case 0: 
                        constr.xConstrOrNull = RSVChartAxe.constructor();
                        return constr.xConstrOrNull.asUntyped();
                    case 1: 
                        constr.yConstrOrNull = RSVChartAxe.constructor();
                        return constr.yConstrOrNull.asUntyped();
                    default:
                        throw SchemaException.err();
                    }
                }

                public virtual void skipNextOptField() {
                    // The previously opened axis is still finished here, even though the call then
                    // throws.
                    disposePrevious();
                    // No field is optional, so every call throws, after next has been advanced.
                    switch ( constr.next++ ) {
                    default:
                        throw SchemaException.err();
                    }
                }

                public virtual void skipNextDefField() {
                    // No field has a default value.
                    throw SchemaException.err();
                }

                public virtual void done() {
                    // A second done call fails here. After the two nextFieldConstr calls, next is
                    // 2, so disposePrevious finishes y through case 1.
                    SchemaException.ensure(!constr.isDone);
                    // Both axes must have been started before done; y is disposed here.
                    SchemaException.ensure(constr.next == 2);
                    disposePrevious();
                    constr.isDone = true;
                }
                
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class FieldTraverser: StructTraverser{
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            readonly RSVChartAxes owner;
            
            /// <summary>
            /// Reads through the owner's getters, so the values it reports are those of that
            /// instance.
            /// </summary>
            public FieldTraverser(RSVChartAxes obj) {owner = obj; if (obj == null) { ObjectImpl.getClass(obj);}}
            /// <summary>
            /// The indices match the builder's order: 0 is x, 1 is y, and any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                case 0: return owner.getX().traverser();
                case 1: return owner.getY().traverser();
                }
                throw SchemaException.err();
            }
            
            /// <summary>
            /// No field has a default, so writers always output both axes.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
        }
    }
}
