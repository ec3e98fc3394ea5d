using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.compLib.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ColorChooserExternalCmd: ImmObject {
    private const long TYPE_HASH = 742012375;
    private int hash;
    private readonly int variant;
    private readonly Object value;

    /// <summary>
    /// Payload-free constructor, used only for the shared cancel instance; value is left null.
    /// </summary>
    private ColorChooserExternalCmd(int variant) {
        hash = 0;
        this.variant = variant;
        value = null;
    }

    /// <summary>
    /// Constructor for the cases with data; the ensure check rejects a null payload.
    /// </summary>
    private ColorChooserExternalCmd(int variant, Object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    /// <summary>
    /// Single cancel instance: createCancel always returns it, so every cancel command is the same
    /// object and eq matches them at the identity test.
    /// </summary>
    private static readonly ColorChooserExternalCmd CONST_CANCEL = new ColorChooserExternalCmd(3);

    // Constructors
    public static ColorChooserExternalCmd createAccept(ColorChooserContent value) {
        return new ColorChooserExternalCmd(0, value);
    }
    
    public static ColorChooserExternalCmd createRedraw(SSDrawCmds value) {
        return new ColorChooserExternalCmd(1, value);
    }
    
    public static ColorChooserExternalCmd createMoreColors(RGBColors value) {
        return new ColorChooserExternalCmd(2, value);
    }
    
    public static ColorChooserExternalCmd createCancel() {
        return CONST_CANCEL;
    }
    
    /// <summary>
    /// Builds the ColorChooserContent from its two fields, which must both be non-null, then wraps
    /// it as accept.
    /// </summary>
    public static ColorChooserExternalCmd mkAccept(ChoosedColorOption color, RGBColors userColors) {
        return ColorChooserExternalCmd.createAccept(ColorChooserContent.create(color, userColors));
    }

    // Accessors
    public virtual bool isAccept() {
        return variant == 0;
    }

    public virtual ColorChooserContent asAccept() {
        SchemaException.ensure(isAccept());
        return ((ColorChooserContent) value);
    }

    public virtual bool isRedraw() {
        return variant == 1;
    }

    public virtual SSDrawCmds asRedraw() {
        SchemaException.ensure(isRedraw());
        return ((SSDrawCmds) value);
    }

    public virtual bool isMoreColors() {
        return variant == 2;
    }

    public virtual RGBColors asMoreColors() {
        SchemaException.ensure(isMoreColors());
        return ((RGBColors) value);
    }

    /// <summary>
    /// Cancel has no as* accessor because it has no payload.
    /// </summary>
    public virtual bool isCancel() {
        return variant == 3;
    }

    // Thematics
    // -- Match

    [JavaInterface]
    [JavaFlags(1545)]
    public interface MMIntf {
        /// <summary>
        /// Accept is delivered unpacked into color and userColors, and cancel takes no arguments.
        /// </summary>
        void accept(ChoosedColorOption color, RGBColors userColors);
        void redraw(SSDrawCmds value);
        void moreColors(RGBColors value);
        void cancel();
    }

    [JavaInterface]
    [JavaFlags(1545)]
    public interface MM {
        void invoke(ColorChooserExternalCmd cmd);
    }

    [JavaFlags(41)]
    public class MMConv {
        public static MMIntf asIntf(MM mm) {
            return new MyMMIntf(mm);
        }

        public static MM asSimple(MMIntf mm) {
            return new MyMM(mm);
        }

        [JavaInterfaces("1;genrap/ui/compLib/types/ColorChooserExternalCmd+MMIntf;")]
        [JavaFlags(42)]
        private class MyMMIntf: ColorChooserExternalCmd.MMIntf {
            private readonly MM mm;

            public MyMMIntf(MM mm) {
                this.mm = mm;
            }

            public virtual void accept(ChoosedColorOption color, RGBColors userColors) {
                // The rebuilt content goes through ColorChooserContent.create, so null fields are
                // rejected there as well.
                mm.invoke(ColorChooserExternalCmd.createAccept(ColorChooserContent.create(color, userColors)));
            }

            public virtual void redraw(SSDrawCmds value) {
                mm.invoke(ColorChooserExternalCmd.createRedraw(value));
            }

            public virtual void moreColors(RGBColors value) {
                mm.invoke(ColorChooserExternalCmd.createMoreColors(value));
            }

            public virtual void cancel() {
                mm.invoke(ColorChooserExternalCmd.createCancel());
            }
        }

        [JavaInterfaces("1;genrap/ui/compLib/types/ColorChooserExternalCmd+MM;")]
        [JavaFlags(42)]
        private class MyMM: ColorChooserExternalCmd.MM {
            private readonly MMIntf mm;

            public MyMM(MMIntf mm) {
                this.mm = mm;
            }

            /// <summary>
            /// Tests the tags in order 0 to 3. Accept is unpacked into its two fields, the other
            /// data cases pass the payload, and cancel calls the argument-free method; any other
            /// tag throws.
            /// </summary>
            public virtual void invoke(ColorChooserExternalCmd cmd) {
                if (cmd.isAccept()) {
                    ColorChooserContent tmp1 = cmd.asAccept();
                    mm.accept(tmp1.getColor(), tmp1.getUserColors());
                } else if (cmd.isRedraw()) {
                    mm.redraw(cmd.asRedraw());
                } else if (cmd.isMoreColors()) {
                    mm.moreColors(cmd.asMoreColors());
                } else if (cmd.isCancel()) {
                    mm.cancel();
                } else {
                    throw Err.err();
                }
            }
        }
    }


    public virtual void match() {
        if (isAccept()) {
        } else if (isRedraw()) {
        } else if (isMoreColors()) {
        } else if (isCancel()) {
        } else throw Err.errM(this);
    }

    /// <summary>
    /// Runs the as* checks for the three data cases; cancel has nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
        if (isAccept()) {
            asAccept();
        } else if (isRedraw()) {
            asRedraw();
        } else if (isMoreColors()) {
            asMoreColors();
        } else if (isCancel()) {
        } else throw Err.errM(this);
    }


    // -- To String
    public override String ToString() {
        if (isAccept()) {
            return new StringBuffer().append("accept(").append(asAccept()).append(")").ToString();
        } else if (isRedraw()) {
            return new StringBuffer().append("redraw(").append(asRedraw()).append(")").ToString();
        } else if (isMoreColors()) {
            return new StringBuffer().append("moreColors(").append(asMoreColors()).append(")").ToString();
        } else if (isCancel()) {
            // Cancel prints as the bare word cancel without parentheses, while the data cases
            // print their name followed by the payload in parentheses.
            return "cancel";
        }

        throw SchemaException.err();
    }

    // -- Equals

    public virtual bool eq(ColorChooserExternalCmd obj) {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        // For cancel both payloads are null, so a matching variant alone makes two cancel commands
        // equal; for the other cases the payloads must also be equal by Equals.
        if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) return true;
        return false;
    }

    public override bool Equals(Object obj) {
        return obj is ColorChooserExternalCmd && eq((ColorChooserExternalCmd) obj);
    }

    // -- HashCode

    public override int GetHashCode() {
        if (hash == 0) {
            // Base value from the variant: 0 gives 1601, 2 gives 2*(2-79)+1601 = 1447, and cancel,
            // 3, gives 3*(3-79)+1601 = 1373. Cancel then XORs in TYPE_HASH in place of a payload
            // hash.
            int tmp = variant * (variant - 79) + 1601;
            if (value != null) {
                tmp ^= value is String ? StringImpl.hashCode((String) value) : ObjectImpl.hashCode(value);
            } else tmp ^= (int) TYPE_HASH;
            // A zero result becomes TYPE_HASH so that zero still means not yet computed.
            hash = tmp != 0 ? tmp : (int) TYPE_HASH;
        }

        return hash;
    }

    // -- ImmObject

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public new virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
