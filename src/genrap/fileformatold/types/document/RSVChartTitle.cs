/*
 * Holds an immutable chart title made of a visibility flag, a label and an area fill. Instances
 * come only from create or from the set methods, which return a new object and leave this one
 * unchanged. Equality compares all three fields structurally, and the hash is computed once and
 * then cached. The nested Constr builds an instance one field at a time for a schema-driven
 * reader. FieldTraverser reads the fields back by index in the same order: 0 is visible, 1 is
 * title, 2 is areaStyle.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace genrap.fileformatold.types.document {
    public class RSVChartTitle: ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RSVChartTitle));
        public const string TYPE_NAME = "RSVChartTitle";
        /// <summary>
        /// Seed for GetHashCode; it is also stored as the hash whenever the mixed result comes out
        /// as exactly zero.
        /// </summary>
        private const int TYPE_HASH = -905563857;

        /// <summary>
        /// Filled lazily by GetHashCode, where zero means not yet computed; it cannot be readonly
        /// because it is written after construction.
        /// </summary>
        private int hash;
        private readonly bool visible;
        private readonly RSVChartLabel title;
        private readonly RSAreaFill areaStyle;

        /// <summary>
        /// Used by FieldTraverser.isDefault, and the same value that skipNextDefField assigns when
        /// the visible field is skipped.
        /// </summary>
        private const bool DEFAULT_VISIBLE_VALUE = true;

        ///<summary> Constructor. </summary>
        private RSVChartTitle(bool visible, RSVChartLabel title, RSAreaFill areaStyle) {
            hash = 0;
            this.visible = visible;
            this.title = title;
            this.areaStyle = areaStyle;
        }

        ///<summary> Create an instance after checking the values. </summary>
        public static RSVChartTitle create(bool visible, RSVChartLabel title, RSAreaFill areaStyle) {
            SchemaException.ensure(true);
            SchemaException.ensure(title != null);
            SchemaException.ensure(areaStyle != null);
            return new RSVChartTitle(visible, title, areaStyle);
        }

        ///<summary> Return 'visible'. </summary>
        public virtual bool getVisible() {
            return visible;
        }

        ///<summary> Return 'title'. </summary>
        public virtual RSVChartLabel getTitle() {
            return title;
        }

        ///<summary> Return 'areaStyle'. </summary>
        public virtual RSAreaFill getAreaStyle() {
            return areaStyle;
        }

        ///<summary> Return a copy with the given value of 'visible'. </summary>
        public virtual RSVChartTitle setVisible(bool visible) {
            SchemaException.ensure(true);
            return new RSVChartTitle(visible, title, areaStyle);
        }

        ///<summary> Return a copy with the given value of 'title'. </summary>
        public virtual RSVChartTitle setTitle(RSVChartLabel title) {
            SchemaException.ensure(title != null);
            return new RSVChartTitle(visible, title, areaStyle);
        }

        ///<summary> Return a copy with the given value of 'areaStyle'. </summary>
        public virtual RSVChartTitle setAreaStyle(RSAreaFill areaStyle) {
            SchemaException.ensure(areaStyle != null);
            return new RSVChartTitle(visible, title, areaStyle);
        }

        ///<summary> True if 'this' is structurally equal to 'obj'. </summary>
        public override bool Equals(object obj) {
            // The is test also accepts subclasses; the cast object then goes to the typed eq,
            // which does the field comparison.
            return obj is RSVChartTitle && eq((RSVChartTitle) obj);
        }

        ///<summary> True if 'this' is structurally equal to 'obj'. </summary>
        public virtual bool eq(RSVChartTitle obj) {
            if (obj == null)
                return false;
            // The same reference needs no field comparison.
            if (this == obj)
                return true;
            return eqVisible(this, obj)
                && eqTitle(this, obj)
                && eqAreaStyle(this, obj);
        }

        private static bool eqVisible(RSVChartTitle o1, RSVChartTitle o2) {
            bool x1 = o1.getVisible();
            bool x2 = o2.getVisible();
            return x1 == x2;
        }

        private static bool eqTitle(RSVChartTitle o1, RSVChartTitle o2) {
            RSVChartLabel x1 = o1.getTitle();
            RSVChartLabel x2 = o2.getTitle();
            // Two missing values count as equal here, although create and the set methods never
            // let these fields hold null.
            if (x1 == null) return x2 == null;
            return x2 != null && x1.eq(x2);
        }

        private static bool eqAreaStyle(RSVChartTitle o1, RSVChartTitle o2) {
            RSAreaFill x1 = o1.getAreaStyle();
            RSAreaFill x2 = o2.getAreaStyle();
            if (x1 == null) return x2 == null;
            return x2 != null && x1.eq(x2);
        }

        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("visible="); buf.append(getVisible()); buf.append(", ");
            buf.append("title="); buf.append(getTitle()); buf.append(", ");
            buf.append("areaStyle="); buf.append(getAreaStyle());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
             if (hash == 0) {
                int result = TYPE_HASH;
                // The two constants are bitwise complements (~1936928477 is -1936928478), so true
                // and false flip every bit of the result against each other. Each object field
                // below is offset by its own constant before it is mixed in.
                result ^= !visible ? 1936928477 : -1936928478;
                result ^= (title.GetHashCode() + -1594921208);
                result ^= (areaStyle.GetHashCode() + 652026324);
                // If the XOR mix lands on exactly 0, TYPE_HASH is stored instead, because a stored
                // 0 would make every later call recompute.
                hash = result == 0 ? TYPE_HASH : result;
            }
            return hash;
        }

        public virtual SchemaTraverser traverser() {
            // Fields are not copied here; FieldTraverser reads them from this instance when asked.
            return new SchemaTraverser((StructTraverser) new FieldTraverser(this));
        }

        public static Constr constructor() {
            return new Constr();
        }
    
        /// <summary>
        /// Calls must go in this order: for each field index 0, 1 and 2 in turn, call
        /// nextFieldConstr and fill the nested constructor it returns, or, for index 0 only, call
        /// skipNextDefField; then call done, then dispose. The value of each finished nested
        /// constructor is collected one step later, when the next call runs disposePrevious.
        /// </summary>
        public class Constr {
            private int next;
            private bool isDone;

            /// <summary>
            /// Each holds the nested constructor of the field in progress and is reset to null once
            /// its value has moved into the matching Val field.
            /// </summary>
            private SimpleConstr visibleConstrOrNull;
            private RSVChartLabel.Constr titleConstrOrNull;
            private RSAreaFill.Constr areaStyleConstrOrNull;

            private bool visibleVal;
            private RSVChartLabel titleVal;
            private RSAreaFill areaStyleVal;

            ///<summary> Default constructor. </summary>
            public Constr() {
                next = 0;
                isDone = false;
                visibleConstrOrNull = null;
                titleConstrOrNull = null;
                areaStyleConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr((StructConstr) new FieldConstr(this));
            }

            ///<summary> Return the deserialized object. </summary>
            public virtual RSVChartTitle dispose() {
                // Works only after done; create then checks again that title and areaStyle were
                // actually produced.
                SchemaException.ensure(isDone);
                return RSVChartTitle.create(visibleVal, titleVal, areaStyleVal);
            }
    
            public class FieldConstr: StructConstr {
        
                public virtual UntypedConstr nextFieldConstr() {
                    // Finishes the previous field before handing out the next one; next is
                    // advanced even past index 2, where err is thrown.
                    this.disposePrevious();
                    switch (owner.next++) {
                        case 0:
                            owner.visibleConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.visibleConstrOrNull);
                        case 1:
                            owner.titleConstrOrNull = RSVChartLabel.constructor();
                            return owner.titleConstrOrNull.asUntyped();
                        case 2:
                            owner.areaStyleConstrOrNull = RSAreaFill.constructor();
                            return owner.areaStyleConstrOrNull.asUntyped();
                    }
                    throw SchemaException.err();
                }
        
                public virtual void skipNextOptField() {
                    // No field of this type is optional, so this always ends in a throw, after the
                    // counter has already moved on.
                    this.disposePrevious();
                    owner.next++;
                    throw SchemaException.err();
                }
        
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    switch (owner.next++) {
                        case 0:
                            // For example, skipNextDefField at next 0 sets visibleVal to true and
                            // moves next to 1. The following call's disposePrevious sees index 0
                            // with no nested constructor and keeps that true.
                            owner.visibleVal = true;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
        
                public virtual void done() {
                    SchemaException.ensure(!owner.isDone);
                    // All three fields must have been started or skipped. done then collects the
                    // third field, because no later call would.
                    SchemaException.ensure(owner.next == 3);
                    this.disposePrevious();
                    owner.isDone = true;
                }
        
                private RSVChartTitle.Constr owner;
        
                private void disposePrevious() {
                    // next - 1 is the index of the field started most recently; -1 means no field
                    // has been started yet.
                    switch (owner.next - 1) {
                        case -1:
                            break;
                        case 0:
                            // The flag may have been skipped as a default, so a missing
                            // constructor is allowed here. The two struct fields below must have
                            // been started.
                            if (owner.visibleConstrOrNull != null) {
                                owner.visibleVal = owner.visibleConstrOrNull.dispose().asBool();
                                owner.visibleConstrOrNull = null;
                            }
                            break;
                        case 1:
                            SchemaException.ensure(owner.titleConstrOrNull != null);
                            owner.titleVal = owner.titleConstrOrNull.dispose();
                            owner.titleConstrOrNull = null;
                            break;
                        case 2:
                            SchemaException.ensure(owner.areaStyleConstrOrNull != null);
                            owner.areaStyleVal = owner.areaStyleConstrOrNull.dispose();
                            owner.areaStyleConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public FieldConstr(RSVChartTitle.Constr a) {
                    this.owner = a;
                }
            }
        }
    
        public class FieldTraverser: StructTraverser {
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        // The flag has no traverser of its own, so it is wrapped as a simple
                        // value; the struct fields return their own traversers.
                        return new SchemaTraverser(SimpleVal.createBool(owner.getVisible()));
                    case 1:
                        return owner.getTitle().traverser();
                    case 2:
                        return owner.getAreaStyle().traverser();
                }
                throw SchemaException.err();
            }
    
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        // Only the flag has a default; every other index reports false.
                        return DEFAULT_VISIBLE_VALUE == owner.getVisible();
                }
                return false;
            }
    
            private RSVChartTitle owner;
    
            public FieldTraverser(RSVChartTitle a) {
                this.owner = a;
            }
        }
    }
}
