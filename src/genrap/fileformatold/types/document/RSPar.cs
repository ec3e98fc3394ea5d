/*
 * Defines an immutable record of eleven fields, with a factory that checks its arguments, setters
 * that return copies, field-by-field equality and a lazily cached hash. FieldsTraverser reads the
 * record one field at a time by index, and its isDefault reports which fields equal their shared
 * defaults. Constr builds a record in steps: a caller wraps it with asUntyped and takes indexes 0
 * to 10 in order, either calling nextFieldConstr and filling the sub-builder it returns or calling
 * skipNextDefField to store the default. The caller then calls done and finally dispose. The
 * counter next, the open sub-builder and the collected values all live on Constr, and each step
 * closes the previous field's sub-builder before it moves on.
 */
#region NAMESPACE: genrap.fileformatold.types.document
using System.ComponentModel;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using StringBuffer = java.lang.StringBuffer;
using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;
using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

#endregion

namespace genrap.fileformatold.types.document
{
    /// <summary>
    /// Every field except hash is readonly and is set only through the private constructor. A
    /// record therefore never changes after create, and changes are made by building new records
    /// through the setters.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSPar : ImmObject
    {
        /// <summary>
        /// Static field initializers run in textual order, so SCHEMA is set before the DEFAULT_*
        /// values declared further down.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(RSPar));

        public const string TYPE_NAME = "RSPar";

        /// <summary>
        /// The same number also appears as a literal in GetHashCode, both as the seed and as the
        /// value stored when the mix comes to 0. Changing it here does not change those two uses.
        /// </summary>
        private const int TYPE_HASH = 78281376;

        /// <summary>
        /// This is the only field that is not readonly, because GetHashCode writes the computed
        /// value into it on its first call.
        /// </summary>
        private int hash;

        /// <summary>
        /// Field index 0. It has no default, so a builder must always open it with nextFieldConstr.
        /// </summary>
        private readonly RSFont font;

        /// <summary>
        /// Field index 1. Field indexes 1 to 8 and 10 each have a DEFAULT_* value that
        /// skipNextDefField can store instead of opening a sub-builder.
        /// </summary>
        private readonly RSHTabPosArray hTabPos;

        /// <summary>
        /// Field index 2. It is a separate field from margin at index 3 and has its own default
        /// instance, though both defaults are built from the same four zero lengths.
        /// </summary>
        private readonly RSMargin marginDeprecated;

        private readonly RSMargin margin;

        private readonly RSParBorder border;

        private readonly RSTextAlign align;

        private readonly RSDirection direction;

        private readonly RSLineSpacing lineSpacing;

        private readonly RSTextIndent indent;

        /// <summary>
        /// Field index 9. Like font, it has no default and must always be opened during building.
        /// </summary>
        private readonly RSParElems elems;

        /// <summary>
        /// Field index 10. It is the only value-typed field, so create, the setters and the
        /// equality helpers treat it without null checks.
        /// </summary>
        private readonly bool addBorderThickness;

        /// <summary>
        /// This exact instance is stored in every record whose field 1 was skipped while building.
        /// isDefault compares against it with eq, so an equal array from elsewhere also counts as
        /// default.
        /// </summary>
        private static readonly RSHTabPosArray DEFAULT_HTABPOS_VALUE = RSHTabPosArray.EMPTY;

        /// <summary>
        /// Four lengths of 0 in unit "pt" are passed in the order that RSMargin.create takes them.
        /// </summary>
        private static readonly RSMargin DEFAULT_MARGINDEPRECATED_VALUE = RSMargin.create(genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Length.create(0, "pt"));

        /// <summary>
        /// This holds the same value as DEFAULT_MARGINDEPRECATED_VALUE but is a distinct instance.
        /// Neither default check depends on the two being the same reference.
        /// </summary>
        private static readonly RSMargin DEFAULT_MARGIN_VALUE = RSMargin.create(genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Length.create(0, "pt"));

        /// <summary>
        /// Four border lines are built, each with no line style, a width of 0 pt and a transparent
        /// color. They are passed in the order that RSParBorder.create takes them.
        /// </summary>
        private static readonly RSParBorder DEFAULT_BORDER_VALUE = RSParBorder.create(genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createNone(), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Color.createTransparent()), genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createNone(), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Color.createTransparent()), genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createNone(), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Color.createTransparent()), genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createNone(), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Color.createTransparent()));

        private static readonly RSTextAlign DEFAULT_ALIGN_VALUE = RSTextAlign.createLeft();

        private static readonly RSDirection DEFAULT_DIRECTION_VALUE = RSDirection.createLeftToRight();

        /// <summary>
        /// Line spacing is of the multiple kind with a factor of 1.0.
        /// </summary>
        private static readonly RSLineSpacing DEFAULT_LINESPACING_VALUE = RSLineSpacing.createMultiple(1.0);

        private static readonly RSTextIndent DEFAULT_INDENT_VALUE = RSTextIndent.createNone();

        /// <summary>
        /// skipNextDefField and isDefault use a literal false instead of this constant, so all
        /// three places have to change together.
        /// </summary>
        private const bool DEFAULT_ADDBORDERTHICKNESS_VALUE = false;

        /// <summary>
        /// This is a one-shot mutable builder. It keeps, for each field, a sub-builder that is
        /// non-null only while that field is open, and a value slot that dispose reads.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// This holds the index of the next field to open or skip. It runs from 0 up to 11
            /// after the last field, and done requires exactly 11.
            /// </summary>
            private int next;

            /// <summary>
            /// done sets this flag, dispose requires it, and nothing resets it afterwards.
            /// </summary>
            private bool isDone;

            /// <summary>
            /// Each ...ConstrOrNull field is set by nextFieldConstr for its own index and cleared
            /// by disposePrevious once its value has been collected.
            /// </summary>
            private RSFont.Constr fontConstrOrNull;

            private RSHTabPosArray.Constr hTabPosConstrOrNull;

            private RSMargin.Constr marginDeprecatedConstrOrNull;

            private RSMargin.Constr marginConstrOrNull;

            private RSParBorder.Constr borderConstrOrNull;

            private RSTextAlign.Constr alignConstrOrNull;

            private RSDirection.Constr directionConstrOrNull;

            private RSLineSpacing.Constr lineSpacingConstrOrNull;

            private RSTextIndent.Constr indentConstrOrNull;

            private RSParElems.Constr elemsConstrOrNull;

            /// <summary>
            /// The bool field uses an untyped simple builder, because it has no generated record
            /// type with its own Constr.
            /// </summary>
            private SimpleConstr addBorderThicknessConstrOrNull;

            /// <summary>
            /// Each ...Val field is filled either by disposePrevious from the field's sub-builder
            /// or by skipNextDefField from the shared default. dispose reads these values only.
            /// </summary>
            private RSFont fontVal;

            private RSHTabPosArray hTabPosVal;

            private RSMargin marginDeprecatedVal;

            private RSMargin marginVal;

            private RSParBorder borderVal;

            private RSTextAlign alignVal;

            private RSDirection directionVal;

            private RSLineSpacing lineSpacingVal;

            private RSTextIndent indentVal;

            private RSParElems elemsVal;

            /// <summary>
            /// This starts at the language default of false until field 10 is opened or skipped.
            /// </summary>
            private bool addBorderThicknessVal;

            [JavaFlags(2)]
            public Constr()
            {
                // Building always starts at field 0. The explicit null assignments below match the
                // fields' default values.
                next = 0;
                isDone = false;
                fontConstrOrNull = null;
                hTabPosConstrOrNull = null;
                marginDeprecatedConstrOrNull = null;
                marginConstrOrNull = null;
                borderConstrOrNull = null;
                alignConstrOrNull = null;
                directionConstrOrNull = null;
                lineSpacingConstrOrNull = null;
                indentConstrOrNull = null;
                elemsConstrOrNull = null;
                addBorderThicknessConstrOrNull = null;
            }

            /// <summary>
            /// Each call wraps this builder in a new FieldsConstr. Every such wrapper changes the
            /// same next, sub-builder and value fields, so steps made through any of them advance
            /// one shared sequence.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldsConstr(this));
            }

            /// <summary>
            /// dispose resets nothing, so a second call builds another record from the same stored
            /// values, equal to the first.
            /// </summary>
            public virtual RSPar dispose()
            {
                // The record can be built only after FieldsConstr.done has run; before that some
                // values may still be unset.
                SchemaException.ensure(isDone);
                // create checks again that every reference field is non-null, so a default that is
                // null would fail here.
                return RSPar.create(fontVal, hTabPosVal, marginDeprecatedVal, marginVal, borderVal, alignVal, directionVal, lineSpacingVal, indentVal, elemsVal, addBorderThicknessVal);
            }

            /// <summary>
            /// This hides object.MemberwiseClone with a public virtual method that first calls
            /// ObjectImpl.clone on this. The shallow copy it returns shares every sub-builder and
            /// value reference with this builder, so steps through either copy reach the same
            /// sub-builders.
            /// </summary>
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// This is the step interface over Constr. Each call to nextFieldConstr,
            /// skipNextOptField or skipNextDefField takes exactly one field index, and done ends
            /// the sequence.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class FieldsConstr : StructConstr
            {
                /// <summary>
                /// All state lives on this builder, and the wrapper itself holds nothing else.
                /// </summary>
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;

                /// <summary>
                /// This runs at the start of every step and again in done, so at most one
                /// sub-builder is open at a time. A caller must finish filling the builder returned
                /// by nextFieldConstr before taking the next step.
                /// </summary>
                private void disposePrevious()
                {
                    // owner.next was already advanced past the field being filled, so next - 1 is
                    // the index of the field whose sub-builder is still open; -1 means no field
                    // has been started yet.
                    switch (owner.next - 1)
                    {
                        // On the first step next is still 0, so there is no previous field to
                        // close.
                        case -1:
                            break;

                        case 0:
                            // Fields 0 (font) and 9 (elems) have no default and no skip path, so
                            // their sub-builder must exist here; a null one means the field was
                            // never opened and the build fails.
                            SchemaException.ensure(owner.fontConstrOrNull != null);
                            // The nested builder applies its own rules here, so a sub-builder left
                            // incomplete makes this call fail.
                            owner.fontVal = owner.fontConstrOrNull.dispose();
                            // Clearing the reference marks field 0 as closed and lets the finished
                            // sub-builder go.
                            owner.fontConstrOrNull = null;
                            break;

                        case 1:
                            // Optional-with-default fields may have been filled by
                            // skipNextDefField instead of a sub-builder, so a null builder here is
                            // normal and the default value already stored must be kept.
                            if (owner.hTabPosConstrOrNull != null)
                            {
                                owner.hTabPosVal = owner.hTabPosConstrOrNull.dispose();
                                owner.hTabPosConstrOrNull = null;
                            }

                            break;

                        case 2:
                            if (owner.marginDeprecatedConstrOrNull != null)
                            {
                                owner.marginDeprecatedVal = owner.marginDeprecatedConstrOrNull.dispose();
                                owner.marginDeprecatedConstrOrNull = null;
                            }

                            break;

                        case 3:
                            if (owner.marginConstrOrNull != null)
                            {
                                owner.marginVal = owner.marginConstrOrNull.dispose();
                                owner.marginConstrOrNull = null;
                            }

                            break;

                        case 4:
                            if (owner.borderConstrOrNull != null)
                            {
                                owner.borderVal = owner.borderConstrOrNull.dispose();
                                owner.borderConstrOrNull = null;
                            }

                            break;

                        case 5:
                            if (owner.alignConstrOrNull != null)
                            {
                                owner.alignVal = owner.alignConstrOrNull.dispose();
                                owner.alignConstrOrNull = null;
                            }

                            break;

                        case 6:
                            if (owner.directionConstrOrNull != null)
                            {
                                owner.directionVal = owner.directionConstrOrNull.dispose();
                                owner.directionConstrOrNull = null;
                            }

                            break;

                        case 7:
                            if (owner.lineSpacingConstrOrNull != null)
                            {
                                owner.lineSpacingVal = owner.lineSpacingConstrOrNull.dispose();
                                owner.lineSpacingConstrOrNull = null;
                            }

                            break;

                        case 8:
                            if (owner.indentConstrOrNull != null)
                            {
                                owner.indentVal = owner.indentConstrOrNull.dispose();
                                owner.indentConstrOrNull = null;
                            }

                            break;

                        case 9:
                            // elems, like font, can only be filled from a sub-builder, so a
                            // missing one makes the build fail here.
                            SchemaException.ensure(owner.elemsConstrOrNull != null);
                            owner.elemsVal = owner.elemsConstrOrNull.dispose();
                            owner.elemsConstrOrNull = null;
                            break;

                        case 10:
                            // The cast to object compares references only, so any equality
                            // operator defined on SimpleConstr cannot affect this null test.
                            if ((object)owner.addBorderThicknessConstrOrNull != null)
                            {
                                // The simple builder yields an untyped value; asBool reads it back
                                // as the flag stored in addBorderThicknessVal.
                                owner.addBorderThicknessVal = owner.addBorderThicknessConstrOrNull.dispose().asBool();
                                owner.addBorderThicknessConstrOrNull = null;
                            }

                            break;

                        // This case is reached when next has run past 11. For example, a
                        // nextFieldConstr call made at next 11 leaves next at 12 and throws, and
                        // the following step then computes next - 1 = 11 and throws here.
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// For example, the first call closes nothing (case -1), moves next from 0 to 1 and
                /// returns the untyped view of a new RSFont builder, which stays open until the
                /// next step or done.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    // The open sub-builder of the previous field is closed first, so its value is
                    // stored before the counter moves on and a new builder replaces it.
                    disposePrevious();
                    var value = owner.next;
                    // The counter moves on before the switch, so a call that ends in the default
                    // throw still leaves next one higher.
                    owner.next = value + 1;
                    // Field order is fixed: 0 font, 1 hTabPos, 2 marginDeprecated, 3 margin, 4
                    // border, 5 align, 6 direction, 7 lineSpacing, 8 indent, 9 elems, 10
                    // addBorderThickness. It must match tryGetField, isDefault and
                    // disposePrevious.
                    switch (value)
                    {
                        case 0:
                            // The sub-builder is kept on owner, so that the next disposePrevious
                            // call can take its value into fontVal.
                            owner.fontConstrOrNull = RSFont.constructor();
                            return owner.fontConstrOrNull.asUntyped();

                        case 1:
                            owner.hTabPosConstrOrNull = RSHTabPosArray.constructor();
                            return owner.hTabPosConstrOrNull.asUntyped();

                        case 2:
                            owner.marginDeprecatedConstrOrNull = RSMargin.constructor();
                            return owner.marginDeprecatedConstrOrNull.asUntyped();

                        case 3:
                            owner.marginConstrOrNull = RSMargin.constructor();
                            return owner.marginConstrOrNull.asUntyped();

                        case 4:
                            owner.borderConstrOrNull = RSParBorder.constructor();
                            return owner.borderConstrOrNull.asUntyped();

                        case 5:
                            owner.alignConstrOrNull = RSTextAlign.constructor();
                            return owner.alignConstrOrNull.asUntyped();

                        case 6:
                            owner.directionConstrOrNull = RSDirection.constructor();
                            return owner.directionConstrOrNull.asUntyped();

                        case 7:
                            owner.lineSpacingConstrOrNull = RSLineSpacing.constructor();
                            return owner.lineSpacingConstrOrNull.asUntyped();

                        case 8:
                            owner.indentConstrOrNull = RSTextIndent.constructor();
                            return owner.indentConstrOrNull.asUntyped();

                        case 9:
                            owner.elemsConstrOrNull = RSParElems.constructor();
                            return owner.elemsConstrOrNull.asUntyped();

                        case 10:
                            // SimpleConstr.create returns a builder that is wrapped straight into
                            // UntypedConstr, because there is no asUntyped for the bool field.
                            owner.addBorderThicknessConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.addBorderThicknessConstrOrNull);

                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Like the other steps, this first closes the previous field, so a pending
                /// sub-builder's value is stored before the throw.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    var value = owner.next;
                    owner.next = value + 1;
                    // No field of this record is optional without a default, so every call ends in
                    // a schema error; the counter is still advanced before the throw.
                    switch (value)
                    {
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// For example, a call at next 1 stores DEFAULT_HTABPOS_VALUE and leaves next at 2.
                /// The next step's disposePrevious then finds hTabPosConstrOrNull null and keeps
                /// that default.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    disposePrevious();
                    var value = owner.next;
                    owner.next = value + 1;
                    // Fields 0 and 9 have no default, so skipping them reaches the default case
                    // and throws. Every other index stores the shared default and opens no
                    // sub-builder.
                    switch (value)
                    {
                        case 1:
                            // The shared default instance is stored directly, so every record
                            // built this way holds the same reference for this field.
                            owner.hTabPosVal = RSPar.DEFAULT_HTABPOS_VALUE;
                            break;

                        case 2:
                            owner.marginDeprecatedVal = RSPar.DEFAULT_MARGINDEPRECATED_VALUE;
                            break;

                        case 3:
                            owner.marginVal = RSPar.DEFAULT_MARGIN_VALUE;
                            break;

                        case 4:
                            owner.borderVal = RSPar.DEFAULT_BORDER_VALUE;
                            break;

                        case 5:
                            owner.alignVal = RSPar.DEFAULT_ALIGN_VALUE;
                            break;

                        case 6:
                            owner.directionVal = RSPar.DEFAULT_DIRECTION_VALUE;
                            break;

                        case 7:
                            owner.lineSpacingVal = RSPar.DEFAULT_LINESPACING_VALUE;
                            break;

                        case 8:
                            owner.indentVal = RSPar.DEFAULT_INDENT_VALUE;
                            break;

                        case 10:
                            // The same value as DEFAULT_ADDBORDERTHICKNESS_VALUE, written out
                            // directly.
                            owner.addBorderThicknessVal = false;
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void done()
                {
                    // done may run only once, and only after all 11 fields (indexes 0 to 10) were
                    // either opened or skipped.
                    SchemaException.ensure(!owner.isDone);
                    // For example, after steps for indexes 0 through 10 the counter is 11. A done
                    // call at 10 or at 12 fails here.
                    SchemaException.ensure(owner.next == 11);
                    // The last field's sub-builder, if one is open, is closed here, because no
                    // later nextFieldConstr call will do it.
                    disposePrevious();
                    // Once this is set, dispose can build the record. A second done call fails the
                    // first check above.
                    owner.isDone = true;
                }

                /// <summary>
                /// The parameter is the Constr whose state every step of this wrapper changes.
                /// </summary>
                public FieldsConstr(Constr a)
                {
                    owner = a;
                    // This call on a null argument makes the runtime throw at construction, so a
                    // null owner fails early and not on first use.
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                /// <summary>
                /// The shallow copy refers to the same owner, so it steps the same builder.
                /// </summary>
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// This gives read access to one record by field index, in the same order that Constr uses.
        /// It holds only the record and builds a new child traverser on each request.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute]
        public class FieldsTraverser : StructTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RSPar par;

            /// <summary>
            /// Every call builds a new traverser from the current field value. Any index outside 0
            /// to 10 throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                // Indexes follow the field order used by Constr; field 10 is a plain bool, so it
                // is wrapped as a simple value and not walked through a sub-traverser.
                switch (fieldIndex)
                {
                    case 0:
                        return par.getFont().traverser();
                    case 1:
                        return par.getHTabPos().traverser();
                    case 2:
                        return par.getMarginDeprecated().traverser();
                    case 3:
                        return par.getMargin().traverser();
                    case 4:
                        return par.getBorder().traverser();
                    case 5:
                        return par.getAlign().traverser();
                    case 6:
                        return par.getDirection().traverser();
                    case 7:
                        return par.getLineSpacing().traverser();
                    case 8:
                        return par.getIndent().traverser();
                    case 9:
                        return par.getElems().traverser();
                    case 10:
                        // The flag is turned into a simple bool value at each call and is not held
                        // between calls.
                        return new SchemaTraverser(SimpleVal.createBool(par.getAddBorderThickness()));
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Indexes outside 0 to 10 have no case either and also return false, instead of
            /// throwing as tryGetField does.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                // Fields 0 and 9 have no default, so they fall through to false and are always
                // treated as present.
                switch (fieldIndex)
                {
                    case 1:
                        // Defaults are compared by value with eq, not by reference, so an equal
                        // but separate instance also counts as default.
                        return (RSPar.DEFAULT_HTABPOS_VALUE == null ? par.getHTabPos() == null : (par.getHTabPos() != null && RSPar.DEFAULT_HTABPOS_VALUE.eq(par.getHTabPos())));

                    case 2:
                        return (RSPar.DEFAULT_MARGINDEPRECATED_VALUE == null ? par.getMarginDeprecated() == null : (par.getMarginDeprecated() != null && RSPar.DEFAULT_MARGINDEPRECATED_VALUE.eq(par.getMarginDeprecated())));

                    case 3:
                        return (RSPar.DEFAULT_MARGIN_VALUE == null ? par.getMargin() == null : (par.getMargin() != null && RSPar.DEFAULT_MARGIN_VALUE.eq(par.getMargin())));

                    case 4:
                        return (RSPar.DEFAULT_BORDER_VALUE == null ? par.getBorder() == null : (par.getBorder() != null && RSPar.DEFAULT_BORDER_VALUE.eq(par.getBorder())));

                    case 5:
                        return (RSPar.DEFAULT_ALIGN_VALUE == null ? par.getAlign() == null : (par.getAlign() != null && RSPar.DEFAULT_ALIGN_VALUE.eq(par.getAlign())));

                    case 6:
                        return (RSPar.DEFAULT_DIRECTION_VALUE == null ? par.getDirection() == null : (par.getDirection() != null && RSPar.DEFAULT_DIRECTION_VALUE.eq(par.getDirection())));

                    case 7:
                        return (RSPar.DEFAULT_LINESPACING_VALUE == null ? par.getLineSpacing() == null : (par.getLineSpacing() != null && RSPar.DEFAULT_LINESPACING_VALUE.eq(par.getLineSpacing())));

                    case 8:
                        return (RSPar.DEFAULT_INDENT_VALUE == null ? par.getIndent() == null : (par.getIndent() != null && RSPar.DEFAULT_INDENT_VALUE.eq(par.getIndent())));

                    case 10:
                        // The flag defaults to false, so only a true value is written out as
                        // non-default.
                        return !par.getAddBorderThickness();
                }
                // This is reached for fields 0 and 9 and for any index with no case, such as -1 or
                // 11.
                return false;
            }

            /// <summary>
            /// The parameter is the record whose fields this traverser reads.
            /// </summary>
            public FieldsTraverser(RSPar a)
            {
                par = a;
                // The runtime throws on a null record here, so a traverser never holds a null par.
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// The cached hash starts at 0, which means "not yet computed"; GetHashCode never stores 0.
        /// </summary>
        private RSPar(RSFont font, RSHTabPosArray hTabPos, RSMargin marginDeprecated, RSMargin margin, RSParBorder border, RSTextAlign align, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indent, RSParElems elems, bool addBorderThickness)
        {
            hash = 0;
            this.font = font;
            this.hTabPos = hTabPos;
            this.marginDeprecated = marginDeprecated;
            this.margin = margin;
            this.border = border;
            this.align = align;
            this.direction = direction;
            this.lineSpacing = lineSpacing;
            this.indent = indent;
            this.elems = elems;
            this.addBorderThickness = addBorderThickness;
        }

        /// <summary>
        /// Every reference field must be non-null; this rule lets GetHashCode and the traverser
        /// call members on the fields without checks. The bool flag needs no check.
        /// </summary>
        public static RSPar create(RSFont font, RSHTabPosArray hTabPos, RSMargin marginDeprecated, RSMargin margin, RSParBorder border, RSTextAlign align, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indent, RSParElems elems, bool addBorderThickness)
        {
            // A null in any reference argument fails here before a record is built. Constr.dispose
            // goes through this method and so gets the same checks.
            SchemaException.ensure(font != null);
            SchemaException.ensure(hTabPos != null);
            SchemaException.ensure(marginDeprecated != null);
            SchemaException.ensure(margin != null);
            SchemaException.ensure(border != null);
            SchemaException.ensure(align != null);
            SchemaException.ensure(direction != null);
            SchemaException.ensure(lineSpacing != null);
            SchemaException.ensure(indent != null);
            SchemaException.ensure(elems != null);
            SchemaException.ensure(true);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        /// <summary>
        /// Getters return the stored references as they are, and a record built through create
        /// never has null in them.
        /// </summary>
        public virtual RSFont getFont()
        {
            return font;
        }

        public virtual RSHTabPosArray getHTabPos()
        {
            return hTabPos;
        }

        public virtual RSMargin getMarginDeprecated()
        {
            return marginDeprecated;
        }

        public virtual RSMargin getMargin()
        {
            return margin;
        }

        public virtual RSParBorder getBorder()
        {
            return border;
        }

        public virtual RSTextAlign getAlign()
        {
            return align;
        }

        public virtual RSDirection getDirection()
        {
            return direction;
        }

        public virtual RSLineSpacing getLineSpacing()
        {
            return lineSpacing;
        }

        public virtual RSTextIndent getIndent()
        {
            return indent;
        }

        public virtual RSParElems getElems()
        {
            return elems;
        }

        public virtual bool getAddBorderThickness()
        {
            return addBorderThickness;
        }

        /// <summary>
        /// Each setter returns a new record and leaves this one unchanged; the new record gets a
        /// fresh hash cache of 0.
        /// </summary>
        public virtual RSPar setFont(RSFont font)
        {
            SchemaException.ensure(font != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        /// <summary>
        /// Like setFont, this rejects null and then copies the other ten fields unchanged into a
        /// new record.
        /// </summary>
        public virtual RSPar setHTabPos(RSHTabPosArray hTabPos)
        {
            SchemaException.ensure(hTabPos != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        public virtual RSPar setMarginDeprecated(RSMargin marginDeprecated)
        {
            SchemaException.ensure(marginDeprecated != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        public virtual RSPar setMargin(RSMargin margin)
        {
            SchemaException.ensure(margin != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        public virtual RSPar setBorder(RSParBorder border)
        {
            SchemaException.ensure(border != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        public virtual RSPar setAlign(RSTextAlign align)
        {
            SchemaException.ensure(align != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        public virtual RSPar setDirection(RSDirection direction)
        {
            SchemaException.ensure(direction != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        public virtual RSPar setLineSpacing(RSLineSpacing lineSpacing)
        {
            SchemaException.ensure(lineSpacing != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        public virtual RSPar setIndent(RSTextIndent indent)
        {
            SchemaException.ensure(indent != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        public virtual RSPar setElems(RSParElems elems)
        {
            SchemaException.ensure(elems != null);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        /// <summary>
        /// Either bool value is accepted, and only the flag differs in the copy.
        /// </summary>
        public virtual RSPar setAddBorderThickness(bool addBorderThickness)
        {
            SchemaException.ensure(true);
            return new RSPar(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness);
        }

        public override bool Equals(object obj)
        {
            // eq compares field by field, so two separate records with equal contents are Equals;
            // this matches GetHashCode, which mixes the same eleven fields.
            return obj is RSPar && eq((RSPar)obj);
        }

        public virtual bool eq(RSPar obj)
        {
            // A null argument gives false rather than an exception, which is what Equals depends
            // on when its type test passes.
            if (obj == null)
            {
                return false;
            }

            // A record compared with itself returns true at once and skips the field-by-field
            // checks.
            if ((object)this == (object)obj)
            {
                return true;
            }

            // The comparisons stop at the first field that differs; the order has no effect on the
            // result.
            return eqFont(this, obj) && eqHTabPos(this, obj) && eqMarginDeprecated(this, obj) && eqMargin(this, obj) && eqBorder(this, obj) && eqAlign(this, obj) && eqDirection(this, obj) && eqLineSpacing(this, obj) && eqIndent(this, obj) && eqElems(this, obj) && eqAddBorderThickness(this, obj);
        }

        private static bool eqFont(RSPar o1, RSPar o2)
        {
            RSFont b = o1.getFont();
            RSFont b2 = o2.getFont();
            // create never allows null, so the null branches cannot be reached for records built
            // here, but two nulls would count as equal.
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        /// <summary>
        /// Each of these helpers reads one field from both records and compares them with that
        /// field type's eq, so equality goes by value all the way down.
        /// </summary>
        private static bool eqHTabPos(RSPar o1, RSPar o2)
        {
            RSHTabPosArray b = o1.getHTabPos();
            RSHTabPosArray b2 = o2.getHTabPos();
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        private static bool eqMarginDeprecated(RSPar o1, RSPar o2)
        {
            RSMargin b = o1.getMarginDeprecated();
            RSMargin b2 = o2.getMarginDeprecated();
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        private static bool eqMargin(RSPar o1, RSPar o2)
        {
            RSMargin b = o1.getMargin();
            RSMargin b2 = o2.getMargin();
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        private static bool eqBorder(RSPar o1, RSPar o2)
        {
            RSParBorder b = o1.getBorder();
            RSParBorder b2 = o2.getBorder();
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        private static bool eqAlign(RSPar o1, RSPar o2)
        {
            RSTextAlign b = o1.getAlign();
            RSTextAlign b2 = o2.getAlign();
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        private static bool eqDirection(RSPar o1, RSPar o2)
        {
            RSDirection b = o1.getDirection();
            RSDirection b2 = o2.getDirection();
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        private static bool eqLineSpacing(RSPar o1, RSPar o2)
        {
            RSLineSpacing b = o1.getLineSpacing();
            RSLineSpacing b2 = o2.getLineSpacing();
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        private static bool eqIndent(RSPar o1, RSPar o2)
        {
            RSTextIndent b = o1.getIndent();
            RSTextIndent b2 = o2.getIndent();
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        private static bool eqElems(RSPar o1, RSPar o2)
        {
            RSParElems b = o1.getElems();
            RSParElems b2 = o2.getElems();
            return (b == null ? b2 == null : (b2 != null && b.eq(b2)));
        }

        /// <summary>
        /// The flag compares directly by value, with no null case to handle.
        /// </summary>
        private static bool eqAddBorderThickness(RSPar o1, RSPar o2)
        {
            var b = o1.getAddBorderThickness();
            var b2 = o2.getAddBorderThickness();
            return b == b2;
        }

        /// <summary>
        /// This builds text such as {font=..., hTabPos=..., ..., addBorderThickness=false}, with
        /// the fields in index order and each reference field added through the object overload of
        /// append.
        /// </summary>
        public override string ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("font=");
            stringBuffer.append((object)this.getFont());
            stringBuffer.append(", ");
            stringBuffer.append("hTabPos=");
            stringBuffer.append((object)this.getHTabPos());
            stringBuffer.append(", ");
            stringBuffer.append("marginDeprecated=");
            stringBuffer.append((object)this.getMarginDeprecated());
            stringBuffer.append(", ");
            stringBuffer.append("margin=");
            stringBuffer.append((object)this.getMargin());
            stringBuffer.append(", ");
            stringBuffer.append("border=");
            stringBuffer.append((object)this.getBorder());
            stringBuffer.append(", ");
            stringBuffer.append("align=");
            stringBuffer.append((object)this.getAlign());
            stringBuffer.append(", ");
            stringBuffer.append("direction=");
            stringBuffer.append((object)this.getDirection());
            stringBuffer.append(", ");
            stringBuffer.append("lineSpacing=");
            stringBuffer.append((object)this.getLineSpacing());
            stringBuffer.append(", ");
            stringBuffer.append("indent=");
            stringBuffer.append((object)this.getIndent());
            stringBuffer.append(", ");
            stringBuffer.append("elems=");
            stringBuffer.append((object)this.getElems());
            stringBuffer.append(", ");
            stringBuffer.append("addBorderThickness=");
            // The flag goes through the bool overload, so it prints as true or false and not as an
            // object.
            stringBuffer.append(this.getAddBorderThickness());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        public override int GetHashCode()
        {
            // A hash of 0 means not cached; because the record is immutable the first result can
            // be kept. A race between threads only repeats the same work.
            if (this.hash == 0)
            {
                // Seeded with TYPE_HASH; each field's hash is shifted by its own constant before
                // the XOR, so equal field hashes in different slots do not cancel out.
                var num = 78281376;
                // Each field's hash is offset by its own constant before the XOR. A field whose
                // hash does not change from one record to another still shifts the result by a
                // fixed amount.
                num = (num ^ (this.font.GetHashCode() - 606049889));
                num = (num ^ (this.hTabPos.GetHashCode() - 2095139401));
                num = (num ^ (this.marginDeprecated.GetHashCode() - 798954671));
                num = (num ^ (this.margin.GetHashCode() + 1889193726));
                num = (num ^ (this.border.GetHashCode() + 1587199356));
                num = (num ^ (this.align.GetHashCode() - 1612389451));
                num = (num ^ (this.direction.GetHashCode() - 198869969));
                num = (num ^ (this.lineSpacing.GetHashCode() - 2128758177));
                num = (num ^ (this.indent.GetHashCode() + 1786264060));
                num = (num ^ (this.elems.GetHashCode() - 1608699020));
                // The two constants are bitwise complements, so true and false change different
                // bits and the flag always affects the result.
                num = (num ^ (this.addBorderThickness ? -1606209769 : 1606209768));
                // If the mix comes to exactly 0, the seed is stored instead, so the cache is never
                // left looking empty and never gets recomputed on every call.
                this.hash = ((num == 0) ? 78281376 : num);
            }

            // On later calls this returns the cached value directly. Because a fresh 0 is replaced
            // by TYPE_HASH, any call after the first skips the mixing.
            return this.hash;
        }

        /// <summary>
        /// Each call wraps this record in a new FieldsTraverser, and traversers hold no state
        /// beyond the record.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldsTraverser(this));
        }

        /// <summary>
        /// Each call returns a fresh builder with its counter at 0; a builder cannot be reused
        /// after dispose because isDone stays true.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// The shallow copy shares every field reference with this record, including the cached
        /// hash, which stays valid because both copies hold equal fields.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
