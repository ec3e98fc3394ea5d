using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.compLib.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ColorChooserCmd: ImmObject {
    /// <summary>
    /// Fallback hash that GetHashCode uses when the mixed value comes out as zero, so that zero can
    /// keep meaning not yet computed.
    /// </summary>
    private const long TYPE_HASH = -1506176606;
    /// <summary>
    /// Lazily cached hash, where zero means not computed yet; it is the only field that is not
    /// readonly and is written on the first GetHashCode call.
    /// </summary>
    private int hash;
    /// <summary>
    /// Case tag: each create* factory passes a fixed number from 0 to 7 and the is* checks compare
    /// against the same numbers, so the two must be changed together.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Payload of the case, typed as Object; its real type is fixed by the variant and recovered by
    /// the matching as* cast.
    /// </summary>
    private readonly Object value;

    /// <summary>
    /// Only the create* factories call this private constructor, so every instance has a known
    /// variant; the ensure check rejects a null payload, which means every command carries data.
    /// </summary>
    private ColorChooserCmd(int variant, Object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    // Constructors
    public static ColorChooserCmd createKeyboardEvent(Key value) {
        // The factories assign variants 0 to 7 in declaration order, and that numbering is the one
        // the is* methods test.
        return new ColorChooserCmd(0, value);
    }
    
    public static ColorChooserCmd createMouseEvent(MouseEvent value) {
        return new ColorChooserCmd(1, value);
    }
    
    public static ColorChooserCmd createSetSelected(ChoosedColor value) {
        return new ColorChooserCmd(2, value);
    }
    
    public static ColorChooserCmd createSetUserColors(RGBColors value) {
        return new ColorChooserCmd(3, value);
    }
    
    public static ColorChooserCmd createSetContent(SetContentCmd value) {
        return new ColorChooserCmd(4, value);
    }
    
    public static ColorChooserCmd createMoreColorsClosed(MoreColorsResult value) {
        return new ColorChooserCmd(5, value);
    }
    
    public static ColorChooserCmd createSetLabels(CCLabels value) {
        return new ColorChooserCmd(6, value);
    }
    
    public static ColorChooserCmd createSetLook(CCLookSettings value) {
        return new ColorChooserCmd(7, value);
    }
    
    /// <summary>
    /// Convenience form that builds the MouseEvent record from its five fields before wrapping it,
    /// taking the same argument list as MMIntf.mouseEvent; the other mk* helpers do the same for
    /// their records.
    /// </summary>
    public static ColorChooserCmd mkMouseEvent(bool alt, bool ctrl, bool shift, MouseGesture gesture, Point loc) {
        return ColorChooserCmd.createMouseEvent(MouseEvent.create(alt, ctrl, shift, gesture, loc));
    }
    
    public static ColorChooserCmd mkSetContent(ColorChooserContent content) {
        return ColorChooserCmd.createSetContent(SetContentCmd.create(content));
    }
    
    public static ColorChooserCmd mkSetLabels(CCLabel defaultLabel, CCLabel moreColors) {
        return ColorChooserCmd.createSetLabels(CCLabels.create(defaultLabel, moreColors));
    }
    
    public static ColorChooserCmd mkSetLook(RGBAColor selectionColor, RGBColor windowColor, SSFont systemFont) {
        return ColorChooserCmd.createSetLook(CCLookSettings.create(selectionColor, windowColor, systemFont));
    }

    // Accessors
    public virtual bool isKeyboardEvent() {
        return variant == 0;
    }

    /// <summary>
    /// Each as* accessor checks its own tag with ensure before casting, so callers should test the
    /// matching is* method first when the case is not known.
    /// </summary>
    public virtual Key asKeyboardEvent() {
        SchemaException.ensure(isKeyboardEvent());
        return ((Key) value);
    }

    public virtual bool isMouseEvent() {
        return variant == 1;
    }

    public virtual MouseEvent asMouseEvent() {
        SchemaException.ensure(isMouseEvent());
        return ((MouseEvent) value);
    }

    public virtual bool isSetSelected() {
        return variant == 2;
    }

    public virtual ChoosedColor asSetSelected() {
        SchemaException.ensure(isSetSelected());
        return ((ChoosedColor) value);
    }

    public virtual bool isSetUserColors() {
        return variant == 3;
    }

    public virtual RGBColors asSetUserColors() {
        SchemaException.ensure(isSetUserColors());
        return ((RGBColors) value);
    }

    public virtual bool isSetContent() {
        return variant == 4;
    }

    public virtual SetContentCmd asSetContent() {
        SchemaException.ensure(isSetContent());
        return ((SetContentCmd) value);
    }

    public virtual bool isMoreColorsClosed() {
        return variant == 5;
    }

    public virtual MoreColorsResult asMoreColorsClosed() {
        SchemaException.ensure(isMoreColorsClosed());
        return ((MoreColorsResult) value);
    }

    public virtual bool isSetLabels() {
        return variant == 6;
    }

    public virtual CCLabels asSetLabels() {
        SchemaException.ensure(isSetLabels());
        return ((CCLabels) value);
    }

    public virtual bool isSetLook() {
        return variant == 7;
    }

    public virtual CCLookSettings asSetLook() {
        SchemaException.ensure(isSetLook());
        return ((CCLookSettings) value);
    }

    // Thematics
    // -- Match

    [JavaInterface]
    [JavaFlags(1545)]
    public interface MMIntf {
        /// <summary>
        /// Handler with one method per case: the mouse, content, label and look cases receive their
        /// record already unpacked into fields, and the others receive the payload itself.
        /// </summary>
        void keyboardEvent(Key value);
        void mouseEvent(bool alt, bool ctrl, bool shift, MouseGesture gesture, Point loc);
        void setSelected(ChoosedColor value);
        void setUserColors(RGBColors value);
        void setContent(ColorChooserContent content);
        void moreColorsClosed(MoreColorsResult value);
        void setLabels(CCLabel defaultLabel, CCLabel moreColors);
        void setLook(RGBAColor selectionColor, RGBColor windowColor, SSFont systemFont);
    }

    [JavaInterface]
    [JavaFlags(1545)]
    public interface MM {
        /// <summary>
        /// Handler that takes the whole command and must inspect the variant itself.
        /// </summary>
        void invoke(ColorChooserCmd cmd);
    }

    /// <summary>
    /// Adapters between the two handler styles; wrapping with asIntf and then asSimple gives a
    /// handler that unpacks each command, rebuilds it from the fields and hands the rebuilt command
    /// on.
    /// </summary>
    [JavaFlags(41)]
    public class MMConv {
        /// <summary>
        /// Wraps an MM so that per-case calls are packed back into a command and passed to its
        /// invoke.
        /// </summary>
        public static MMIntf asIntf(MM mm) {
            return new MyMMIntf(mm);
        }

        /// <summary>
        /// Wraps an MMIntf so that invoke unpacks the command and calls the matching per-case
        /// method.
        /// </summary>
        public static MM asSimple(MMIntf mm) {
            return new MyMM(mm);
        }

        [JavaInterfaces("1;genrap/ui/compLib/types/ColorChooserCmd+MMIntf;")]
        [JavaFlags(42)]
        private class MyMMIntf: ColorChooserCmd.MMIntf {
            /// <summary>
            /// Target that receives every rebuilt command.
            /// </summary>
            private readonly MM mm;

            public MyMMIntf(MM mm) {
                this.mm = mm;
            }

            public virtual void keyboardEvent(Key value) {
                mm.invoke(ColorChooserCmd.createKeyboardEvent(value));
            }

            public virtual void mouseEvent(bool alt, bool ctrl, bool shift, MouseGesture gesture, Point loc) {
                // Rebuilds the MouseEvent record from the five fields, giving the same record
                // shape that mkMouseEvent builds.
                mm.invoke(ColorChooserCmd.createMouseEvent(MouseEvent.create(alt, ctrl, shift, gesture, loc)));
            }

            public virtual void setSelected(ChoosedColor value) {
                mm.invoke(ColorChooserCmd.createSetSelected(value));
            }

            public virtual void setUserColors(RGBColors value) {
                mm.invoke(ColorChooserCmd.createSetUserColors(value));
            }

            public virtual void setContent(ColorChooserContent content) {
                mm.invoke(ColorChooserCmd.createSetContent(SetContentCmd.create(content)));
            }

            public virtual void moreColorsClosed(MoreColorsResult value) {
                mm.invoke(ColorChooserCmd.createMoreColorsClosed(value));
            }

            public virtual void setLabels(CCLabel defaultLabel, CCLabel moreColors) {
                mm.invoke(ColorChooserCmd.createSetLabels(CCLabels.create(defaultLabel, moreColors)));
            }

            public virtual void setLook(RGBAColor selectionColor, RGBColor windowColor, SSFont systemFont) {
                mm.invoke(ColorChooserCmd.createSetLook(CCLookSettings.create(selectionColor, windowColor, systemFont)));
            }
        }

        [JavaInterfaces("1;genrap/ui/compLib/types/ColorChooserCmd+MM;")]
        [JavaFlags(42)]
        private class MyMM: ColorChooserCmd.MM {
            private readonly MMIntf mm;

            public MyMM(MMIntf mm) {
                this.mm = mm;
            }

            /// <summary>
            /// Tests the tags in the order 0 to 7 and calls exactly one handler method. Record
            /// payloads are unpacked with their getters, so the handler sees the same arguments
            /// MyMMIntf would receive. A variant outside 0 to 7 cannot come from the factories, and
            /// the final branch throws for it.
            /// </summary>
            public virtual void invoke(ColorChooserCmd cmd) {
                if (cmd.isKeyboardEvent()) {
                    mm.keyboardEvent(cmd.asKeyboardEvent());
                } else if (cmd.isMouseEvent()) {
                    MouseEvent tmp1 = cmd.asMouseEvent();
                    mm.mouseEvent(tmp1.getAlt(), tmp1.getCtrl(), tmp1.getShift(), tmp1.getGesture(), tmp1.getLoc());
                } else if (cmd.isSetSelected()) {
                    mm.setSelected(cmd.asSetSelected());
                } else if (cmd.isSetUserColors()) {
                    mm.setUserColors(cmd.asSetUserColors());
                } else if (cmd.isSetContent()) {
                    SetContentCmd tmp2 = cmd.asSetContent();
                    mm.setContent(tmp2.getContent());
                } else if (cmd.isMoreColorsClosed()) {
                    mm.moreColorsClosed(cmd.asMoreColorsClosed());
                } else if (cmd.isSetLabels()) {
                    CCLabels tmp3 = cmd.asSetLabels();
                    mm.setLabels(tmp3.getDefaultLabel(), tmp3.getMoreColors());
                } else if (cmd.isSetLook()) {
                    CCLookSettings tmp4 = cmd.asSetLook();
                    mm.setLook(tmp4.getSelectionColor(), tmp4.getWindowColor(), tmp4.getSystemFont());
                } else {
                    throw Err.err();
                }
            }
        }
    }

    /// <summary>
    /// Checks that the variant is one of the eight known cases and throws otherwise; the empty
    /// branches do no work.
    /// </summary>
    public virtual void match() {
        if (isKeyboardEvent()) {
        } else if (isMouseEvent()) {
        } else if (isSetSelected()) {
        } else if (isSetUserColors()) {
        } else if (isSetContent()) {
        } else if (isMoreColorsClosed()) {
        } else if (isSetLabels()) {
        } else if (isSetLook()) {
        } else throw Err.errM(this);
    }

    /// <summary>
    /// Like match, but it also runs each case's as* accessor, which repeats the tag check and casts
    /// the payload to its declared type; the results are discarded.
    /// </summary>
    public virtual void matchUnpack() {
        if (isKeyboardEvent()) {
            asKeyboardEvent();
        } else if (isMouseEvent()) {
            asMouseEvent();
        } else if (isSetSelected()) {
            asSetSelected();
        } else if (isSetUserColors()) {
            asSetUserColors();
        } else if (isSetContent()) {
            asSetContent();
        } else if (isMoreColorsClosed()) {
            asMoreColorsClosed();
        } else if (isSetLabels()) {
            asSetLabels();
        } else if (isSetLook()) {
            asSetLook();
        } else throw Err.errM(this);

    }


    // -- To String
    public override String ToString() {
        // Renders the case name followed by the payload's own text in parentheses, for example
        // setSelected( followed by what the ChoosedColor payload prints, then a closing
        // parenthesis.
        if (isKeyboardEvent()) {
            return new StringBuffer().append("keyboardEvent(").append(asKeyboardEvent()).append(")").ToString();
        } else if (isMouseEvent()) {
            return new StringBuffer().append("mouseEvent(").append(asMouseEvent()).append(")").ToString();
        } else if (isSetSelected()) {
            return new StringBuffer().append("setSelected(").append(asSetSelected()).append(")").ToString();
        } else if (isSetUserColors()) {
            return new StringBuffer().append("setUserColors(").append(asSetUserColors()).append(")").ToString();
        } else if (isSetContent()) {
            return new StringBuffer().append("setContent(").append(asSetContent()).append(")").ToString();
        } else if (isMoreColorsClosed()) {
            return new StringBuffer().append("moreColorsClosed(").append(asMoreColorsClosed()).append(")").ToString();
        } else if (isSetLabels()) {
            return new StringBuffer().append("setLabels(").append(asSetLabels()).append(")").ToString();
        } else if (isSetLook()) {
            return new StringBuffer().append("setLook(").append(asSetLook()).append(")").ToString();
        }

        // Reached only for a variant outside 0 to 7.
        throw SchemaException.err();
    }

    // -- Equals

    public virtual bool eq(ColorChooserCmd obj) {
        // Two commands are equal when they share the variant and their payloads are equal by
        // Equals. A null argument gives false, and the same instance gives true without looking at
        // the payload.
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) return true;
        return false;
    }

    public override bool Equals(Object obj) {
        // Delegates to eq only for another ColorChooserCmd, so comparing with any other type,
        // including a bare payload object, gives false.
        return obj is ColorChooserCmd && eq((ColorChooserCmd) obj);
    }

    // -- HashCode

    public override int GetHashCode() {
        // Computed once and cached; because zero marks the empty cache, a result of zero is
        // replaced by TYPE_HASH.
        if (hash == 0) {
            // Mixes the variant into a base value before the payload hash is XORed in: variant 0
            // gives 1601, variant 1 gives 1*(1-79)+1601 = 1523, and variant 7 gives 7*(7-79)+1601
            // = 1097.
            int tmp = variant * (variant - 79) + 1601;
            if (value != null) {
                // String payloads use StringImpl.hashCode and all other payloads use
                // ObjectImpl.hashCode, so the result follows the payload's own hash.
                tmp ^= value is String ? StringImpl.hashCode((String) value) : ObjectImpl.hashCode(value);
            } else tmp ^= (int) TYPE_HASH;
            hash = tmp != 0 ? tmp : (int) TYPE_HASH;
        }

        return hash;
    }

    // -- ImmObject

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public new virtual Object MemberwiseClone() {
        // Calls ObjectImpl.clone before the shallow copy from base.MemberwiseClone; the copy
        // shares the payload object and keeps the cached hash.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
