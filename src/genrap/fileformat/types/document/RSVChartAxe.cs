/*
 * Holds one immutable record of five fields: a visible flag, an optional RSVChartLabel, a required
 * RSBorderLine line style, a required RSFont value-label style, and a labelVisible flag that
 * defaults to true. create and the set methods check the required fields and always return a new
 * instance, so an existing value never changes. Equality and the lazily cached hash compare or
 * combine the fields one by one. FieldTraverser reads the fields by index 0 to 4. Constr builds a
 * value step by step through FieldConstr: fields are filled in index order, then done(), then
 * dispose() produces the instance.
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
using schema.runtime.accessors.types;

namespace genrap.fileformat.types.document {
    // ===================================================== Datatype

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSVChartAxe : ImmObject{
        public static readonly Schema SCHEMA = new Schema(typeof(RSVChartAxe));

        public const  string    TYPE_NAME = "RSVChartAxe";
        /// <summary>
        /// Seeds the XOR chain in GetHashCode, and is also used as the hash whenever that chain
        /// comes out as zero.
        /// </summary>
        private const int       TYPE_HASH = 226972581;

        /// <summary>
        /// Cache for GetHashCode, where zero means not yet computed; it is the only field that is
        /// not readonly, because it is filled on first use.
        /// </summary>
        private              int    hash;
        private readonly     bool   visible;
        private readonly     RSVChartLabel label;
        private readonly     genrap.fileformat.types.@base.RSBorderLine lineStyle;
        private readonly     RSFont valueLabelStyle;
        private readonly     bool   labelVisible;
        /// <summary>
        /// skipNextDefField and isDefault each write the literal true rather than using this
        /// constant, so changing it alone does not change their behaviour.
        /// </summary>
        private const        bool   DEFAULT_LABELVISIBLE_VALUE = true;


        // --------------------------------------------------- Constructors

        private RSVChartAxe(
                bool visible, RSVChartLabel label, genrap.fileformat.types.@base.RSBorderLine lineStyle,
                RSFont valueLabelStyle, bool labelVisible) {
            // Starting at zero makes the first GetHashCode call compute the value.
            hash = 0;
            this.visible = visible;
            this.label = label;
            this.lineStyle = lineStyle;
            this.valueLabelStyle = valueLabelStyle;
            this.labelVisible = labelVisible;
        }


        // --------------------------------------------------- Creation

        public static RSVChartAxe create(bool visible, RSVChartLabel labelOrNull, 
                genrap.fileformat.types.@base.RSBorderLine lineStyle, RSFont valueLabelStyle, bool labelVisible) {

            SchemaException.ensure(true);
            // Only lineStyle and valueLabelStyle are rejected when null; a null label is accepted
            // and means the axis has no label.
            SchemaException.ensure(lineStyle != null);
            SchemaException.ensure(valueLabelStyle != null);

            SchemaException.ensure(true);
            // The constructor is private, so every instance comes from create, a set method or
            // Constr.dispose, and all of these keep the two style fields non-null.
            return new RSVChartAxe(visible, labelOrNull, lineStyle, valueLabelStyle, labelVisible);
        }


        // --------------------------------------------------- Observations

        public virtual bool getVisible() {
            return visible;
        }

        /// <summary>
        /// Returns null when no label was given or setLabel(null) was called.
        /// </summary>
        public virtual RSVChartLabel tryGetLabel() {
            return label;
        }

        public virtual genrap.fileformat.types.@base.RSBorderLine getLineStyle() {
            return lineStyle;
        }

        public virtual RSFont getValueLabelStyle() {
            return valueLabelStyle;
        }

        public virtual bool getLabelVisible() {
            return labelVisible;
        }


        // --------------------------------------------------- Updates

        public virtual RSVChartAxe setVisible(bool visible) {
            // Each update copies the other four fields into a new instance and leaves the receiver
            // unchanged; callers must use the returned value.
            SchemaException.ensure(true);
            return new RSVChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
        }

        /// <summary>
        /// No check here, because passing null removes the label.
        /// </summary>
        public virtual RSVChartAxe setLabel(RSVChartLabel labelOrNull) {
            return new RSVChartAxe(visible, labelOrNull, lineStyle, valueLabelStyle, labelVisible);
        }

        public virtual RSVChartAxe setLineStyle(genrap.fileformat.types.@base.RSBorderLine lineStyle) {
            // Applies the same non-null rule as create, so an update cannot break the invariant
            // GetHashCode relies on.
            SchemaException.ensure(lineStyle != null);
            return new RSVChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
        }

        public virtual RSVChartAxe setValueLabelStyle(RSFont valueLabelStyle) {
            SchemaException.ensure(valueLabelStyle != null);
            return new RSVChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
        }

        public virtual RSVChartAxe setLabelVisible(bool labelVisible) {
            SchemaException.ensure(true);
            return new RSVChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
        }


        // --------------------------------------------------- Equality

        public override bool Equals(object obj) {
            // Any object that is not an RSVChartAxe, null included, compares unequal; otherwise
            // the work is done by eq.
            return obj is RSVChartAxe && eq((RSVChartAxe)obj);
        }

        public virtual bool eq(RSVChartAxe obj) {
            if ( obj == null ) {
                return false;
            }
            // A reference match returns early and skips the five field comparisons.
            if ( object.ReferenceEquals(this, obj)) {
                return true;
            }
            // Uses && so the comparison stops at the first field that differs.
            return eqVisible(this, obj) && eqLabel(this, obj) && eqLineStyle(this, obj) && eqValueLabelStyle(this, obj) && eqLabelVisible(this, obj);
        }


        static private bool eqVisible(RSVChartAxe o1, RSVChartAxe o2) {
            bool o1_ = o1.getVisible();
            bool o2_ = o2.getVisible();
            return (o1_ == o2_);
        }

        static private bool eqLabel(RSVChartAxe o1, RSVChartAxe o2) {
            RSVChartLabel a = o1.tryGetLabel();
            RSVChartLabel b = o2.tryGetLabel();
            // Two nulls are equal, exactly one null is unequal, and otherwise the label type's own
            // eq decides.
            return ((a == null) ? b == null : ((b != null) && a.eq(b)));
        }

        static private bool eqLineStyle(RSVChartAxe o1, RSVChartAxe o2) {
            genrap.fileformat.types.@base.RSBorderLine a = o1.getLineStyle();
            genrap.fileformat.types.@base.RSBorderLine b = o2.getLineStyle();
            // create and the set methods never let this field be null, but the null branches still
            // keep the comparison from throwing.
            return ((a == null) ? b == null : ((b != null) && a.eq(b)));
        }

        static private bool eqValueLabelStyle(RSVChartAxe o1, RSVChartAxe o2) {
            RSFont a = o1.getValueLabelStyle();
            RSFont b = o2.getValueLabelStyle();
            return ((a == null) ? b == null : ((b != null) && a.eq(b)));
        }

        static private bool eqLabelVisible(RSVChartAxe o1, RSVChartAxe o2) {
            bool o1_ = o1.getLabelVisible();
            bool o2_ = o2.getLabelVisible();
            return (o1_ == o2_);
        }


        // --------------------------------------------------- Display

        public override string ToString() {
            // Writes the fields in declaration order. For example, an axis with no label gives
            // {visible=true, label=null, lineStyle=..., valueLabelStyle=..., labelVisible=true},
            // where a null label is printed as null by StringBuffer.append.
            StringBuffer sb = new StringBuffer();
            sb.append("{");
                sb.append("visible");
                sb.append("=");
                sb.append(getVisible());

                sb.append(", ");

                sb.append("label");
                sb.append("=");
                sb.append(tryGetLabel());

                sb.append(", ");

                sb.append("lineStyle");
                sb.append("=");
                sb.append(getLineStyle());

                sb.append(", ");

                sb.append("valueLabelStyle");
                sb.append("=");
                sb.append(getValueLabelStyle());

                sb.append(", ");

                sb.append("labelVisible");
                sb.append("=");
                sb.append(getLabelVisible());

            sb.append("}");
            return sb.ToString();
        }


        // --------------------------------------------------- Hash code

        public override int GetHashCode() {
            if (hash == 0) {
                int tmp = TYPE_HASH;
                // Each boolean maps to one of two different constants, so swapping the visible and
                // labelVisible values still changes the hash.
                tmp ^= ((visible) ? -1936928478 : 1936928477);
                // A missing label adds only the fixed constant. unchecked lets the addition wrap
                // around instead of throwing on overflow.
                tmp ^= ((label != null)? unchecked(label.GetHashCode() + -1602565212) : -1602565212);
                // lineStyle and valueLabelStyle are used without a null check, which relies on the
                // non-null rule enforced by create and the set methods.
                tmp ^= unchecked(lineStyle.GetHashCode() + -1043412275);
                tmp ^= unchecked(valueLabelStyle.GetHashCode() + -593679330);
                tmp ^= ((labelVisible) ? 1546001454 : -1546001455);
                hash = (tmp != 0 ? tmp : TYPE_HASH);
            }
            return hash;
        }


        // --------------------------------------------------- Traversal

        public virtual SchemaTraverser traverser() {
            // Each call wraps a new FieldTraverser over this instance, so reading the fields needs
            // no extra state on the record.
            return new SchemaTraverser(new FieldTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }


        // ================================================= Constructor

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// next is the index of the next field to start, 0 to 5. Between calls, field next-1
            /// may still have an open sub-constructor waiting to be finished.
            /// </summary>
            int next;
            bool isDone;
            SimpleConstr     visibleConstrOrNull;
            RSVChartLabel.Constr labelConstrOrNull;
            genrap.fileformat.types.@base.RSBorderLine.Constr lineStyleConstrOrNull;
            RSFont.Constr        valueLabelStyleConstrOrNull;
            SimpleConstr     labelVisibleConstrOrNull;

            /// <summary>
            /// These hold the finished field values, filled by disposePrevious or the skip methods,
            /// and passed to create by dispose.
            /// </summary>
            bool                    visibleVal;
            RSVChartLabel labelVal;
            genrap.fileformat.types.@base.RSBorderLine lineStyleVal;
            RSFont         valueLabelStyleVal;
            bool                    labelVisibleVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                next = 0;
                isDone = false;
                visibleConstrOrNull = null;
                labelConstrOrNull = null;
                lineStyleConstrOrNull = null;
                valueLabelStyleConstrOrNull = null;
                labelVisibleConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstr(this));
            }

            public virtual RSVChartAxe dispose() {
                // done() must be called first. create then checks again that both style values are
                // non-null, so a builder whose style fields produced null fails here.
                SchemaException.ensure(isDone);
                return RSVChartAxe.create(visibleVal, labelVal,
                        lineStyleVal, valueLabelStyleVal, labelVisibleVal);
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class FieldConstr: StructConstr{
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                readonly RSVChartAxe.Constr constr;

                public FieldConstr(Constr owner) { constr = owner; if (owner == null) { ObjectImpl.getClass(owner); } }

                private void disposePrevious() {
                    // Finishes the field that was started last. For example, after nextFieldConstr
                    // has handed out the label constructor, next is 2, so the following call runs
                    // case 1 and stores labelVal. Case -1 means no field has been started yet.
                    switch ( constr.next - 1 ) {
                    case -1:
                        break;
                    case 0: 
                        SchemaException.ensure(constr.visibleConstrOrNull != null);
                        constr.visibleVal = constr.visibleConstrOrNull.dispose().asBool(); 
                        constr.visibleConstrOrNull = null;
                        break;
                    case 1: 
                        // Fields 1 and 4 tolerate a missing sub-constructor, because the skip
                        // methods advance past them without creating one and set the value
                        // directly.
                        if ( constr.labelConstrOrNull != null ) { 
                            constr.labelVal = constr.labelConstrOrNull.dispose();
                            constr.labelConstrOrNull = null; 
                        }
                        break;
                    case 2: 
                        // Fields 0, 2 and 3 cannot be skipped, so their sub-constructor must exist
                        // when they are finished.
                        SchemaException.ensure(constr.lineStyleConstrOrNull != null);
                        constr.lineStyleVal = constr.lineStyleConstrOrNull.dispose(); 
                        constr.lineStyleConstrOrNull = null;
                        break;
                    case 3: 
                        SchemaException.ensure(constr.valueLabelStyleConstrOrNull != null);
                        constr.valueLabelStyleVal = constr.valueLabelStyleConstrOrNull.dispose(); 
                        constr.valueLabelStyleConstrOrNull = null;
                        break;
                    case 4: 
                        if ( constr.labelVisibleConstrOrNull != null ) { 
                            constr.labelVisibleVal = constr.labelVisibleConstrOrNull.dispose().asBool();
                            constr.labelVisibleConstrOrNull = null; 
                        }
                        break;
                    default:
                        // Reached when next has gone past 5, for example when a field method is
                        // called after all five fields are finished.
                        throw SchemaException.err();
                    }
                }

                public virtual UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    // The switch uses the current index and then increments it. This forces fields
                    // to be built strictly in the order visible, label, lineStyle,
                    // valueLabelStyle, labelVisible.
                    switch ( constr.next++ ) {
                    case 0: 
                        constr.visibleConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(constr.visibleConstrOrNull);
                    case 1: 
                        constr.labelConstrOrNull = RSVChartLabel.constructor();
                        return constr.labelConstrOrNull.asUntyped();
                    case 2: 
                        constr.lineStyleConstrOrNull = genrap.fileformat.types.@base.RSBorderLine.constructor();
                        return constr.lineStyleConstrOrNull.asUntyped();
                    case 3: 
                        constr.valueLabelStyleConstrOrNull = RSFont.constructor();
                        return constr.valueLabelStyleConstrOrNull.asUntyped();
                    case 4: 
                        constr.labelVisibleConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(constr.labelVisibleConstrOrNull);
                    default:
                        throw SchemaException.err();
                    }
                }

                public virtual void skipNextOptField() {
                    disposePrevious();
                    // Only index 1, the label, can be skipped as optional, and skipping it leaves
                    // labelVal null. For any other index next has already been incremented before
                    // the exception is thrown.
                    switch ( constr.next++ ) {
                    case 1: 
                        constr.labelVal = null;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                public virtual void skipNextDefField() {
                    disposePrevious();
                    // Only index 4 can be skipped with its default, which sets labelVisible to
                    // true.
                    switch ( constr.next++ ) {
                    case 4: 
                        constr.labelVisibleVal = ( true );
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                public virtual void done() {
                    SchemaException.ensure(!constr.isDone);
                    // All five fields must have been started or skipped (next == 5), and done may
                    // run only once. The disposePrevious call then finishes field 4 before dispose
                    // is allowed.
                    SchemaException.ensure(constr.next == 5);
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
            readonly RSVChartAxe owner;
            
            public FieldTraverser(RSVChartAxe obj) {owner = obj; if (obj == null) { ObjectImpl.getClass(obj);}}
            /// <summary>
            /// Boolean fields are wrapped as SimpleVal, an absent label gives null instead of a
            /// traverser, and any index outside 0 to 4 throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                case 0: return new SchemaTraverser(SimpleVal.createBool(owner.getVisible()));
                case 1: 
                    if (owner.tryGetLabel() == null) { return null; }
                    return owner.tryGetLabel().traverser();
                case 2: return owner.getLineStyle().traverser();
                case 3: return owner.getValueLabelStyle().traverser();
                case 4: return new SchemaTraverser(SimpleVal.createBool(owner.getLabelVisible()));
                }
                throw SchemaException.err();
            }
            
            /// <summary>
            /// Reports true only for index 4 when labelVisible equals true. Every other index,
            /// including ones out of range, reports false instead of throwing.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                bool DVAL = true;
                switch (fieldIndex) {
                case 4: return DVAL == owner.getLabelVisible();
                }
                return false;
            }
            
        }
    }
}
