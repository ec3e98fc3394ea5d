/*
 * Holds an immutable grid wall made of a fill color, a border line style and a transparency flag.
 * It is created through create or through the copy-returning set methods, which reject a null
 * color or line style. Equality is structural, and the hash is computed once and cached. Constr
 * takes the fields in the order fillColor, lineStyle, transparent, and only the last one may be
 * skipped as a default. FieldTraverser exposes them at indices 0, 1 and 2 for reading.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace genrap.fileformatold.types.document {
    public class RSVGridWall: ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RSVGridWall));
        public const string TYPE_NAME = "RSVGridWall";
        /// <summary>
        /// Seeds GetHashCode and replaces any mixed result that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -891348091;

        /// <summary>
        /// Zero means not computed yet; GetHashCode writes it on first use.
        /// </summary>
        private int hash;
        private readonly RSVChartSerieColor fillColor;
        private readonly genrap.fileformatold.types.@base.RSBorderLine lineStyle;
        private readonly bool transparent;

        /// <summary>
        /// FieldTraverser.isDefault and skipNextDefField both rely on false being the default.
        /// </summary>
        private const bool DEFAULT_TRANSPARENT_VALUE = false;

        ///<summary> Constructor. </summary>
        private RSVGridWall(RSVChartSerieColor fillColor, genrap.fileformatold.types.@base.RSBorderLine lineStyle, bool transparent) {
            hash = 0;
            this.fillColor = fillColor;
            this.lineStyle = lineStyle;
            this.transparent = transparent;
        }

        ///<summary> Create an instance after checking the values. </summary>
        public static RSVGridWall create(RSVChartSerieColor fillColor, genrap.fileformatold.types.@base.RSBorderLine lineStyle, bool transparent) {
            SchemaException.ensure(fillColor != null);
            SchemaException.ensure(lineStyle != null);
            SchemaException.ensure(true);
            return new RSVGridWall(fillColor, lineStyle, transparent);
        }

        ///<summary> Return 'fillColor'. </summary>
        public virtual RSVChartSerieColor getFillColor() {
            return fillColor;
        }

        ///<summary> Return 'lineStyle'. </summary>
        public virtual genrap.fileformatold.types.@base.RSBorderLine getLineStyle() {
            return lineStyle;
        }

        ///<summary> Return 'transparent'. </summary>
        public virtual bool getTransparent() {
            return transparent;
        }

        ///<summary> Return a copy with the given value of 'fillColor'. </summary>
        public virtual RSVGridWall setFillColor(RSVChartSerieColor fillColor) {
            SchemaException.ensure(fillColor != null);
            return new RSVGridWall(fillColor, lineStyle, transparent);
        }

        ///<summary> Return a copy with the given value of 'lineStyle'. </summary>
        public virtual RSVGridWall setLineStyle(genrap.fileformatold.types.@base.RSBorderLine lineStyle) {
            SchemaException.ensure(lineStyle != null);
            return new RSVGridWall(fillColor, lineStyle, transparent);
        }

        ///<summary> Return a copy with the given value of 'transparent'. </summary>
        public virtual RSVGridWall setTransparent(bool transparent) {
            SchemaException.ensure(true);
            return new RSVGridWall(fillColor, lineStyle, transparent);
        }

        ///<summary> True if 'this' is structurally equal to 'obj'. </summary>
        public override bool Equals(object obj) {
            // The is test also accepts subclasses, and the typed eq then decides.
            return obj is RSVGridWall && eq((RSVGridWall) obj);
        }

        ///<summary> True if 'this' is structurally equal to 'obj'. </summary>
        public virtual bool eq(RSVGridWall obj) {
            if (obj == null)
                return false;
            // An identical reference skips the three field comparisons.
            if (this == obj)
                return true;
            return eqFillColor(this, obj)
                && eqLineStyle(this, obj)
                && eqTransparent(this, obj);
        }

        private static bool eqFillColor(RSVGridWall o1, RSVGridWall o2) {
            RSVChartSerieColor x1 = o1.getFillColor();
            RSVChartSerieColor x2 = o2.getFillColor();
            // Null handling is defensive only, since construction through create or a set method
            // never stores null in the object fields.
            if (x1 == null) return x2 == null;
            return x2 != null && x1.eq(x2);
        }

        private static bool eqLineStyle(RSVGridWall o1, RSVGridWall o2) {
            genrap.fileformatold.types.@base.RSBorderLine x1 = o1.getLineStyle();
            genrap.fileformatold.types.@base.RSBorderLine x2 = o2.getLineStyle();
            if (x1 == null) return x2 == null;
            return x2 != null && x1.eq(x2);
        }

        private static bool eqTransparent(RSVGridWall o1, RSVGridWall o2) {
            bool x1 = o1.getTransparent();
            bool x2 = o2.getTransparent();
            return x1 == x2;
        }

        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("fillColor="); buf.append(getFillColor()); buf.append(", ");
            buf.append("lineStyle="); buf.append(getLineStyle()); buf.append(", ");
            buf.append("transparent="); buf.append(getTransparent());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
             if (hash == 0) {
                int result = TYPE_HASH;
                // Each object field's hash is shifted by its own constant before XOR, so the same
                // hash in two different fields contributes differently.
                result ^= (fillColor.GetHashCode() + -378161072);
                result ^= (lineStyle.GetHashCode() + -1043412275);
                // The constants are bitwise complements (~-2065131011 is 2065131010), so the two
                // states of the flag differ in every bit.
                result ^= !transparent ? -2065131011 : 2065131010;
                // Example: if the XOR of the seed and the three terms happens to be 0, TYPE_HASH
                // is cached instead, so the zero sentinel is never stored as a real hash.
                hash = result == 0 ? TYPE_HASH : result;
            }
            return hash;
        }

        public virtual SchemaTraverser traverser() {
            // The traverser keeps a reference to this wall and reads its getters on demand.
            return new SchemaTraverser((StructTraverser) new FieldTraverser(this));
        }

        public static Constr constructor() {
            return new Constr();
        }
    
        /// <summary>
        /// Usage: call nextFieldConstr for index 0 and fill the result, do the same for index 1,
        /// then call nextFieldConstr or skipNextDefField for index 2. After that, call done and
        /// then dispose. Each nested constructor is collected into its Val field by the call that
        /// follows it.
        /// </summary>
        public class Constr {
            private int next;
            private bool isDone;

            /// <summary>
            /// These stay null between fields; disposePrevious turns each one into its value and
            /// clears it.
            /// </summary>
            private RSVChartSerieColor.Constr fillColorConstrOrNull;
            private genrap.fileformatold.types.@base.RSBorderLine.Constr lineStyleConstrOrNull;
            private SimpleConstr transparentConstrOrNull;

            /// <summary>
            /// transparentVal keeps whatever it was last given, either the parsed flag or the false
            /// set by skipNextDefField.
            /// </summary>
            private RSVChartSerieColor fillColorVal;
            private genrap.fileformatold.types.@base.RSBorderLine lineStyleVal;
            private bool transparentVal;

            ///<summary> Default constructor. </summary>
            public Constr() {
                next = 0;
                isDone = false;
                fillColorConstrOrNull = null;
                lineStyleConstrOrNull = null;
                transparentConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                // The returned wrapper drives this Constr through a FieldConstr bound to it.
                return new UntypedConstr((StructConstr) new Constr.FieldConstr(this));
            }

            ///<summary> Return the deserialized object. </summary>
            public virtual RSVGridWall dispose() {
                // done must come first; create then rejects a fillColor or lineStyle that never
                // arrived.
                SchemaException.ensure(isDone);
                return RSVGridWall.create(fillColorVal, lineStyleVal, transparentVal);
            }
    
            public class FieldConstr: StructConstr {
        
                public virtual UntypedConstr nextFieldConstr() {
                    // Collects the previous field first. The counter is incremented before the
                    // switch acts, so asking for a fourth field still bumps next before the throw.
                    this.disposePrevious();
                    switch (owner.next++) {
                        case 0:
                            owner.fillColorConstrOrNull = RSVChartSerieColor.constructor();
                            return owner.fillColorConstrOrNull.asUntyped();
                        case 1:
                            owner.lineStyleConstrOrNull = genrap.fileformatold.types.@base.RSBorderLine.constructor();
                            return owner.lineStyleConstrOrNull.asUntyped();
                        case 2:
                            owner.transparentConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.transparentConstrOrNull);
                    }
                    throw SchemaException.err();
                }
        
                public virtual void skipNextOptField() {
                    // None of these fields is optional, so skipping one always throws.
                    this.disposePrevious();
                    owner.next++;
                    throw SchemaException.err();
                }
        
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    // Only index 2 has a default. Skipping index 0 or 1 throws, but next has
                    // already advanced.
                    switch (owner.next++) {
                        case 2:
                            // Trace: after fields 0 and 1 are built, skipNextDefField collects
                            // field 1, moves next from 2 to 3 and sets false here. done then
                            // passes its next == 3 check, and disposePrevious at index 2 finds no
                            // nested constructor, so the false stays.
                            owner.transparentVal = false;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
        
                public virtual void done() {
                    SchemaException.ensure(!owner.isDone);
                    // Requires that every field was started or skipped; done then collects the
                    // final field itself.
                    SchemaException.ensure(owner.next == 3);
                    this.disposePrevious();
                    owner.isDone = true;
                }
        
                private RSVGridWall.Constr owner;
        
                private void disposePrevious() {
                    // The index being finished is the one before next; with nothing started, next
                    // - 1 is -1 and nothing happens.
                    switch (owner.next - 1) {
                        case -1:
                            break;
                        case 0:
                            // Struct fields cannot be defaulted, so their nested constructor must
                            // exist by this point.
                            SchemaException.ensure(owner.fillColorConstrOrNull != null);
                            owner.fillColorVal = owner.fillColorConstrOrNull.dispose();
                            owner.fillColorConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(owner.lineStyleConstrOrNull != null);
                            owner.lineStyleVal = owner.lineStyleConstrOrNull.dispose();
                            owner.lineStyleConstrOrNull = null;
                            break;
                        case 2:
                            // A null constructor here means the flag was skipped, and the default
                            // already stored is kept.
                            if (owner.transparentConstrOrNull != null) {
                                owner.transparentVal = owner.transparentConstrOrNull.dispose().asBool();
                                owner.transparentConstrOrNull = null;
                            }
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public FieldConstr(RSVGridWall.Constr a) {
                    this.owner = a;
                }
            }
        }
    
        public class FieldTraverser: StructTraverser {
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        // Struct fields delegate to their own traversers, while the flag at index
                        // 2 is wrapped as a simple value.
                        return owner.getFillColor().traverser();
                    case 1:
                        return owner.getLineStyle().traverser();
                    case 2:
                        return new SchemaTraverser(SimpleVal.createBool(owner.getTransparent()));
                }
                throw SchemaException.err();
            }
    
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 2:
                        // Only the flag can be default, and it is when it is false, matching
                        // DEFAULT_TRANSPARENT_VALUE; all other indices return false.
                        return !owner.getTransparent();
                }
                return false;
            }
    
            private RSVGridWall owner;
    
            public FieldTraverser(RSVGridWall a) {
                this.owner = a;
            }
        }
    }
}
