/*
 * Holds one of three cases, font color, font background color or border line color, as an
 * immutable object with an integer variant of 0, 1 or 2. The static constructor makes one shared
 * instance per case, and the create methods return those instances. The is-methods test the
 * variant, and match, ToString, eq and GetHashCode branch on it or compare it.
 */
namespace genrap.config.ui.types {
  using com.ms.vjsharp.lang;
  using System;
  using ocean.common;
  using schema.runtime.err;
  using schema.runtime.datatypes;
  using java.io;

  using com.ms.vjsharp.cor;
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ToolbarColorChooserElem: ImmObject {
    /// <summary>
    /// XORed into every hash of this type.
    /// </summary>
    private const int TYPE_HASH = 502896002;
    private static readonly genrap.config.ui.types.ToolbarColorChooserElem CONST_FONTCOLOR;
    private static readonly genrap.config.ui.types.ToolbarColorChooserElem CONST_FONTBACKGROUNDCOLOR;
    private static readonly genrap.config.ui.types.ToolbarColorChooserElem CONST_BORDERLINECOLOR;

    /// <summary>
    /// 0 is font color, 1 is font background color and 2 is border line color, as set in the static
    /// constructor.
    /// </summary>
    private readonly int variant;

    private ToolbarColorChooserElem(int variant) {
      this.variant = variant;
    }

    public static genrap.config.ui.types.ToolbarColorChooserElem createFontColor() {
      return genrap.config.ui.types.ToolbarColorChooserElem.CONST_FONTCOLOR;
    }

    public static genrap.config.ui.types.ToolbarColorChooserElem createFontBackgroundColor() {
      return genrap.config.ui.types.ToolbarColorChooserElem.CONST_FONTBACKGROUNDCOLOR;
    }

    public static genrap.config.ui.types.ToolbarColorChooserElem createBorderLineColor() {
      return genrap.config.ui.types.ToolbarColorChooserElem.CONST_BORDERLINECOLOR;
    }

    /// <summary>
    /// Each known variant has an empty branch and returns with no effect; any other variant throws
    /// the result of Err.errM(this).
    /// </summary>
    public virtual void match() {
      if (isFontColor()) {
      } else if (isFontBackgroundColor()) {
      } else if (isBorderLineColor()) {
      } else {
        throw Err.errM(this);
      }
    }

    public virtual bool isFontColor() {
      return this.variant == 0;
    }

    public virtual bool isFontBackgroundColor() {
      return this.variant == 1;
    }

    public virtual bool isBorderLineColor() {
      return this.variant == 2;
    }

    /// <summary>
    /// Returns the case name in camel case; an unknown variant throws SchemaException.err().
    /// </summary>
    public override String ToString() {
      if (isFontColor()) {
        return "fontColor";
      }
      if (isFontBackgroundColor()) {
        return "fontBackgroundColor";
      }
      if (isBorderLineColor()) {
        return "borderLineColor";
      }
      throw SchemaException.err();
    }

    /// <summary>
    /// Compares the variant only, so a clone is eq to the shared instance it was made from; null
    /// gives false.
    /// </summary>
    public virtual bool eq(genrap.config.ui.types.ToolbarColorChooserElem obj) {
      if (obj == null) {
        return false;
      }
      return this.variant == obj.variant;
    }

    public override bool Equals(Object obj) {
      return obj is genrap.config.ui.types.ToolbarColorChooserElem ? eq((genrap.config.ui.types.ToolbarColorChooserElem)obj) : false;
    }

    public override int GetHashCode() {
      // Bases before the XOR are 1601 for font color, 1*(-78)+1601 = 1523 for font background
      // color and 2*(-77)+1601 = 1447 for border line color; each is then XORed with TYPE_HASH.
      return this.variant * (this.variant - 79) + 1601 ^ genrap.config.ui.types.ToolbarColorChooserElem.TYPE_HASH;
    }

    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      ObjectImpl.@clone(this);
      return base.MemberwiseClone();
    }

    /// <summary>
    /// Creates the three shared instances, one for each of variants 0, 1 and 2.
    /// </summary>
    static ToolbarColorChooserElem() {
      CONST_FONTCOLOR = new genrap.config.ui.types.ToolbarColorChooserElem(0);
      CONST_FONTBACKGROUNDCOLOR = new genrap.config.ui.types.ToolbarColorChooserElem(1);
      CONST_BORDERLINECOLOR = new genrap.config.ui.types.ToolbarColorChooserElem(2);
    }
  }
}
