/*
 * Models a closed set of thirteen text style and alignment actions as shared immutable instances,
 * each marked by an integer tag. The static constructor builds one object per tag, and the create
 * factories hand out those shared objects. The predicates test the tag against fixed numbers, and
 * match, ToString, equality and hashing are all built on those predicates or on the tag directly.
 * The tags set in the static constructor must stay in step with the numbers in the predicates,
 * because the names and hash values come from them.
 */
namespace genrap.config.ui.types {
  using com.ms.vjsharp.lang;
  using System;
  using ocean.common;
  using schema.runtime.err;
  using schema.runtime.datatypes;
  using java.io;

  using com.ms.vjsharp.cor;
  /// <summary>
  /// Immutable 13-case text style and alignment action; only the shared constants built in the
  /// static constructor exist.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StyleAction: ImmObject {
    /// <summary>
    /// Mixed into every hash with XOR; unlike SubMenuItem, the result is computed on each call
    /// rather than cached.
    /// </summary>
    private const int TYPE_HASH = 841901863;
    /// <summary>
    /// Assigned exactly once in the static constructor and returned unchanged by the matching
    /// factory.
    /// </summary>
    private static readonly genrap.config.ui.types.StyleAction CONST_SHOWFONTDIALOG;
    private static readonly genrap.config.ui.types.StyleAction CONST_BOLD;
    private static readonly genrap.config.ui.types.StyleAction CONST_ITALIC;
    private static readonly genrap.config.ui.types.StyleAction CONST_UNDERLINE;
    private static readonly genrap.config.ui.types.StyleAction CONST_ALIGNLEFT;
    private static readonly genrap.config.ui.types.StyleAction CONST_ALIGNCENTER;
    private static readonly genrap.config.ui.types.StyleAction CONST_ALIGNRIGHT;
    private static readonly genrap.config.ui.types.StyleAction CONST_JUSTIFY;
    private static readonly genrap.config.ui.types.StyleAction CONST_SUP;
    private static readonly genrap.config.ui.types.StyleAction CONST_SUB;
    private static readonly genrap.config.ui.types.StyleAction CONST_SINGLESTRIKE;
    private static readonly genrap.config.ui.types.StyleAction CONST_DOUBLESTRIKE;
    private static readonly genrap.config.ui.types.StyleAction CONST_SHADE;

    /// <summary>
    /// Case tag, 0 (showFontDialog) to 12 (shade); the predicates, ToString and hash depend on
    /// these numbers, so reordering changes the hash values.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Private, so outside code cannot pick a tag; the constructor itself does not check that the
    /// tag lies in 0..12.
    /// </summary>
    private StyleAction(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// Each call returns the same shared object, so two values from the same factory are the same
    /// reference.
    /// </summary>
    public static genrap.config.ui.types.StyleAction createShowFontDialog() {
      return genrap.config.ui.types.StyleAction.CONST_SHOWFONTDIALOG;
    }

    public static genrap.config.ui.types.StyleAction createBold() {
      return genrap.config.ui.types.StyleAction.CONST_BOLD;
    }

    public static genrap.config.ui.types.StyleAction createItalic() {
      return genrap.config.ui.types.StyleAction.CONST_ITALIC;
    }

    public static genrap.config.ui.types.StyleAction createUnderline() {
      return genrap.config.ui.types.StyleAction.CONST_UNDERLINE;
    }

    public static genrap.config.ui.types.StyleAction createAlignLeft() {
      return genrap.config.ui.types.StyleAction.CONST_ALIGNLEFT;
    }

    public static genrap.config.ui.types.StyleAction createAlignCenter() {
      return genrap.config.ui.types.StyleAction.CONST_ALIGNCENTER;
    }

    public static genrap.config.ui.types.StyleAction createAlignRight() {
      return genrap.config.ui.types.StyleAction.CONST_ALIGNRIGHT;
    }

    public static genrap.config.ui.types.StyleAction createJustify() {
      return genrap.config.ui.types.StyleAction.CONST_JUSTIFY;
    }

    public static genrap.config.ui.types.StyleAction createSup() {
      return genrap.config.ui.types.StyleAction.CONST_SUP;
    }

    public static genrap.config.ui.types.StyleAction createSub() {
      return genrap.config.ui.types.StyleAction.CONST_SUB;
    }

    public static genrap.config.ui.types.StyleAction createSingleStrike() {
      return genrap.config.ui.types.StyleAction.CONST_SINGLESTRIKE;
    }

    public static genrap.config.ui.types.StyleAction createDoubleStrike() {
      return genrap.config.ui.types.StyleAction.CONST_DOUBLESTRIKE;
    }

    public static genrap.config.ui.types.StyleAction createShade() {
      return genrap.config.ui.types.StyleAction.CONST_SHADE;
    }

    /// <summary>
    /// Exhaustive check over the 13 tags; it throws for any other tag, so a new case needs a branch
    /// here and in ToString.
    /// </summary>
    public virtual void match() {
      // Tests the predicates in tag order and does nothing for a valid tag, so a call only serves
      // to check that the tag is one of the thirteen.
      if (isShowFontDialog()) {
      } else if (isBold()) {
      } else if (isItalic()) {
      } else if (isUnderline()) {
      } else if (isAlignLeft()) {
      } else if (isAlignCenter()) {
      } else if (isAlignRight()) {
      } else if (isJustify()) {
      } else if (isSup()) {
      } else if (isSub()) {
      } else if (isSingleStrike()) {
      } else if (isDoubleStrike()) {
      } else if (isShade()) {
      } else {
        // Throws whatever Err.errM builds from this instance; this is reached only when no
        // predicate matched.
        throw Err.errM(this);
      }
    }

    /// <summary>
    /// Each predicate's number must equal the tag that the static constructor gives the matching
    /// constant; if the two drift apart, factories and names no longer agree.
    /// </summary>
    public virtual bool isShowFontDialog() {
      return this.variant == 0;
    }

    public virtual bool isBold() {
      return this.variant == 1;
    }

    public virtual bool isItalic() {
      return this.variant == 2;
    }

    public virtual bool isUnderline() {
      return this.variant == 3;
    }

    public virtual bool isAlignLeft() {
      return this.variant == 4;
    }

    public virtual bool isAlignCenter() {
      return this.variant == 5;
    }

    public virtual bool isAlignRight() {
      return this.variant == 6;
    }

    public virtual bool isJustify() {
      return this.variant == 7;
    }

    public virtual bool isSup() {
      return this.variant == 8;
    }

    public virtual bool isSub() {
      return this.variant == 9;
    }

    public virtual bool isSingleStrike() {
      return this.variant == 10;
    }

    public virtual bool isDoubleStrike() {
      return this.variant == 11;
    }

    public virtual bool isShade() {
      return this.variant == 12;
    }

    /// <summary>
    /// Maps each tag to its name, for example tag 5 gives "alignCenter" and tag 12 gives "shade".
    /// </summary>
    public override String ToString() {
      if (isShowFontDialog()) {
        return "showFontDialog";
      }
      if (isBold()) {
        return "bold";
      }
      if (isItalic()) {
        return "italic";
      }
      if (isUnderline()) {
        return "underline";
      }
      if (isAlignLeft()) {
        return "alignLeft";
      }
      if (isAlignCenter()) {
        return "alignCenter";
      }
      if (isAlignRight()) {
        return "alignRight";
      }
      if (isJustify()) {
        return "justify";
      }
      if (isSup()) {
        return "sup";
      }
      if (isSub()) {
        return "sub";
      }
      if (isSingleStrike()) {
        return "singleStrike";
      }
      if (isDoubleStrike()) {
        return "doubleStrike";
      }
      if (isShade()) {
        return "shade";
      }
      // Reached only if the tag is outside 0..12.
      throw SchemaException.err();
    }

    /// <summary>
    /// Equality is tag equality only; null is never equal.
    /// </summary>
    public virtual bool eq(genrap.config.ui.types.StyleAction obj) {
      // An explicit null check is needed here because reading obj.variant on null would throw.
      if (obj == null) {
        return false;
      }
      // Only the tag is compared, so a clone counts as equal to its shared constant even though it
      // is a different reference.
      return this.variant == obj.variant;
    }

    public override bool Equals(Object obj) {
      // The is test is false for null and for other types, so both yield false without calling eq.
      return obj is genrap.config.ui.types.StyleAction ? eq((genrap.config.ui.types.StyleAction)obj) : false;
    }

    /// <summary>
    /// For tag 0 the value is 1601, and for tag 12 it is 12 * (12 - 79) + 1601 = 797. The
    /// expression falls steadily across 0..12 because its turning point is at 39.5, so all thirteen
    /// hashes are distinct. Multiplication and addition bind tighter than the XOR, so TYPE_HASH is
    /// applied last.
    /// </summary>
    public override int GetHashCode() {
      // For tag 1 (bold): 1 * (1 - 79) + 1601 = 1523, then XOR with TYPE_HASH; no caching, because
      // it costs only one multiplication.
      return this.variant * (this.variant - 79) + 1601 ^ genrap.config.ui.types.StyleAction.TYPE_HASH;
    }

    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      ObjectImpl.@clone(this);
      // The base copy is shallow and keeps the same tag, so eq, Equals and GetHashCode treat it
      // exactly like the shared constant it came from.
      return base.MemberwiseClone();
    }

    /// <summary>
    /// The only place instances are created; the factories hand out these shared objects.
    /// </summary>
    static StyleAction() {
      // The tag assigned to each constant here is what the predicates, ToString and GetHashCode
      // depend on, so any renumbering must be mirrored there.
      CONST_SHOWFONTDIALOG = new genrap.config.ui.types.StyleAction(0);
      CONST_BOLD = new genrap.config.ui.types.StyleAction(1);
      CONST_ITALIC = new genrap.config.ui.types.StyleAction(2);
      CONST_UNDERLINE = new genrap.config.ui.types.StyleAction(3);
      CONST_ALIGNLEFT = new genrap.config.ui.types.StyleAction(4);
      CONST_ALIGNCENTER = new genrap.config.ui.types.StyleAction(5);
      CONST_ALIGNRIGHT = new genrap.config.ui.types.StyleAction(6);
      CONST_JUSTIFY = new genrap.config.ui.types.StyleAction(7);
      CONST_SUP = new genrap.config.ui.types.StyleAction(8);
      CONST_SUB = new genrap.config.ui.types.StyleAction(9);
      CONST_SINGLESTRIKE = new genrap.config.ui.types.StyleAction(10);
      CONST_DOUBLESTRIKE = new genrap.config.ui.types.StyleAction(11);
      CONST_SHADE = new genrap.config.ui.types.StyleAction(12);
    }
  }
}
