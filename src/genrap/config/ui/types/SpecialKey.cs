/*
 * Models a key as one of 27 fixed keys (enter, editing and arrow keys, spacebar, F1 to F12,
 * escape) or as an ordinary key carrying a string, all as immutable objects. Each fixed key is a
 * single shared instance built in the static constructor and returned by its create method.
 * createOrdinary instead makes a new instance on every call, with variant 27 and the given string
 * as value. Every is-method compares the variant with one number, and match, matchUnpack, ToString
 * and eq walk or compare that variant together with the value. The hash is computed on first use
 * and cached in a field.
 */
namespace genrap.config.ui.types {
  using com.ms.vjsharp.lang;
  using System;
  using ocean.common;
  using genrap.lang;
  using schema.runtime.err;
  using schema.runtime.datatypes;
  using java.io;

  using com.ms.vjsharp.cor;
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SpecialKey: ImmObject {
    /// <summary>
    /// XORed into the hash of every fixed key, and used in place of any computed hash that comes
    /// out as 0.
    /// </summary>
    private const int TYPE_HASH = 995482374;
    private static readonly genrap.config.ui.types.SpecialKey CONST_ENTER;
    private static readonly genrap.config.ui.types.SpecialKey CONST_INSERT;
    private static readonly genrap.config.ui.types.SpecialKey CONST_DELETE;
    private static readonly genrap.config.ui.types.SpecialKey CONST_BACKSPACE;
    private static readonly genrap.config.ui.types.SpecialKey CONST_TAB;
    private static readonly genrap.config.ui.types.SpecialKey CONST_HOME;
    private static readonly genrap.config.ui.types.SpecialKey CONST_END;
    private static readonly genrap.config.ui.types.SpecialKey CONST_PAGEUP;
    private static readonly genrap.config.ui.types.SpecialKey CONST_PAGEDOWN;
    private static readonly genrap.config.ui.types.SpecialKey CONST_LEFT;
    private static readonly genrap.config.ui.types.SpecialKey CONST_RIGHT;
    private static readonly genrap.config.ui.types.SpecialKey CONST_UP;
    private static readonly genrap.config.ui.types.SpecialKey CONST_DOWN;
    private static readonly genrap.config.ui.types.SpecialKey CONST_SPACEBAR;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F1;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F2;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F3;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F4;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F5;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F6;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F7;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F8;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F9;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F10;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F11;
    private static readonly genrap.config.ui.types.SpecialKey CONST_F12;
    private static readonly genrap.config.ui.types.SpecialKey CONST_ESCAPE;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so once set the
    /// value is not recomputed.
    /// </summary>
    private int hash;
    /// <summary>
    /// Values 0 to 26 select the fixed keys in the order the static constructor creates them; 27
    /// marks an ordinary key.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Null for every fixed key; for an ordinary key it holds the string given to createOrdinary.
    /// </summary>
    private readonly Object value;

    /// <summary>
    /// Used only by the static constructor for the fixed keys, which carry no value, so value stays
    /// null.
    /// </summary>
    private SpecialKey(int variant) {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    /// <summary>
    /// Used for ordinary keys; the requirement that value is non-null is handed to
    /// SchemaException.ensure before variant and value are stored.
    /// </summary>
    private SpecialKey(int variant, Object value) {
      this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Each fixed-key create method returns the same shared instance on every call, so repeated
    /// calls for one key yield one object.
    /// </summary>
    public static genrap.config.ui.types.SpecialKey createEnter() {
      return genrap.config.ui.types.SpecialKey.CONST_ENTER;
    }

    public static genrap.config.ui.types.SpecialKey createInsert() {
      return genrap.config.ui.types.SpecialKey.CONST_INSERT;
    }

    public static genrap.config.ui.types.SpecialKey createDelete() {
      return genrap.config.ui.types.SpecialKey.CONST_DELETE;
    }

    public static genrap.config.ui.types.SpecialKey createBackspace() {
      return genrap.config.ui.types.SpecialKey.CONST_BACKSPACE;
    }

    public static genrap.config.ui.types.SpecialKey createTab() {
      return genrap.config.ui.types.SpecialKey.CONST_TAB;
    }

    public static genrap.config.ui.types.SpecialKey createHome() {
      return genrap.config.ui.types.SpecialKey.CONST_HOME;
    }

    public static genrap.config.ui.types.SpecialKey createEnd() {
      return genrap.config.ui.types.SpecialKey.CONST_END;
    }

    public static genrap.config.ui.types.SpecialKey createPageUp() {
      return genrap.config.ui.types.SpecialKey.CONST_PAGEUP;
    }

    public static genrap.config.ui.types.SpecialKey createPageDown() {
      return genrap.config.ui.types.SpecialKey.CONST_PAGEDOWN;
    }

    public static genrap.config.ui.types.SpecialKey createLeft() {
      return genrap.config.ui.types.SpecialKey.CONST_LEFT;
    }

    public static genrap.config.ui.types.SpecialKey createRight() {
      return genrap.config.ui.types.SpecialKey.CONST_RIGHT;
    }

    public static genrap.config.ui.types.SpecialKey createUp() {
      return genrap.config.ui.types.SpecialKey.CONST_UP;
    }

    public static genrap.config.ui.types.SpecialKey createDown() {
      return genrap.config.ui.types.SpecialKey.CONST_DOWN;
    }

    public static genrap.config.ui.types.SpecialKey createSpacebar() {
      return genrap.config.ui.types.SpecialKey.CONST_SPACEBAR;
    }

    public static genrap.config.ui.types.SpecialKey createF1() {
      return genrap.config.ui.types.SpecialKey.CONST_F1;
    }

    public static genrap.config.ui.types.SpecialKey createF2() {
      return genrap.config.ui.types.SpecialKey.CONST_F2;
    }

    public static genrap.config.ui.types.SpecialKey createF3() {
      return genrap.config.ui.types.SpecialKey.CONST_F3;
    }

    public static genrap.config.ui.types.SpecialKey createF4() {
      return genrap.config.ui.types.SpecialKey.CONST_F4;
    }

    public static genrap.config.ui.types.SpecialKey createF5() {
      return genrap.config.ui.types.SpecialKey.CONST_F5;
    }

    public static genrap.config.ui.types.SpecialKey createF6() {
      return genrap.config.ui.types.SpecialKey.CONST_F6;
    }

    public static genrap.config.ui.types.SpecialKey createF7() {
      return genrap.config.ui.types.SpecialKey.CONST_F7;
    }

    public static genrap.config.ui.types.SpecialKey createF8() {
      return genrap.config.ui.types.SpecialKey.CONST_F8;
    }

    public static genrap.config.ui.types.SpecialKey createF9() {
      return genrap.config.ui.types.SpecialKey.CONST_F9;
    }

    public static genrap.config.ui.types.SpecialKey createF10() {
      return genrap.config.ui.types.SpecialKey.CONST_F10;
    }

    public static genrap.config.ui.types.SpecialKey createF11() {
      return genrap.config.ui.types.SpecialKey.CONST_F11;
    }

    public static genrap.config.ui.types.SpecialKey createF12() {
      return genrap.config.ui.types.SpecialKey.CONST_F12;
    }

    public static genrap.config.ui.types.SpecialKey createEscape() {
      return genrap.config.ui.types.SpecialKey.CONST_ESCAPE;
    }

    /// <summary>
    /// Unlike the fixed-key create methods, this builds a fresh object each time, so two ordinary
    /// keys made from the same text are separate instances that are still eq. A null string fails
    /// the constructor's non-null check.
    /// </summary>
    public static genrap.config.ui.types.SpecialKey createOrdinary(String value) {
      return new genrap.config.ui.types.SpecialKey(27, value);
    }

    /// <summary>
    /// The is-methods test the variant against the numbers used in the static constructor: 0 is
    /// enter, 1 is insert, and so on in declaration order up to 26 for escape.
    /// </summary>
    public virtual bool isEnter() {
      return this.variant == 0;
    }

    public virtual bool isInsert() {
      return this.variant == 1;
    }

    public virtual bool isDelete() {
      return this.variant == 2;
    }

    public virtual bool isBackspace() {
      return this.variant == 3;
    }

    public virtual bool isTab() {
      return this.variant == 4;
    }

    public virtual bool isHome() {
      return this.variant == 5;
    }

    public virtual bool isEnd() {
      return this.variant == 6;
    }

    public virtual bool isPageUp() {
      return this.variant == 7;
    }

    public virtual bool isPageDown() {
      return this.variant == 8;
    }

    public virtual bool isLeft() {
      return this.variant == 9;
    }

    public virtual bool isRight() {
      return this.variant == 10;
    }

    public virtual bool isUp() {
      return this.variant == 11;
    }

    public virtual bool isDown() {
      return this.variant == 12;
    }

    public virtual bool isSpacebar() {
      return this.variant == 13;
    }

    public virtual bool isF1() {
      return this.variant == 14;
    }

    public virtual bool isF2() {
      return this.variant == 15;
    }

    public virtual bool isF3() {
      return this.variant == 16;
    }

    public virtual bool isF4() {
      return this.variant == 17;
    }

    public virtual bool isF5() {
      return this.variant == 18;
    }

    public virtual bool isF6() {
      return this.variant == 19;
    }

    public virtual bool isF7() {
      return this.variant == 20;
    }

    public virtual bool isF8() {
      return this.variant == 21;
    }

    public virtual bool isF9() {
      return this.variant == 22;
    }

    public virtual bool isF10() {
      return this.variant == 23;
    }

    public virtual bool isF11() {
      return this.variant == 24;
    }

    public virtual bool isF12() {
      return this.variant == 25;
    }

    /// <summary>
    /// 26 is the highest variant the static constructor uses.
    /// </summary>
    public virtual bool isEscape() {
      return this.variant == 26;
    }

    /// <summary>
    /// 27 is set only by createOrdinary, so true here means value holds the string given there.
    /// </summary>
    public virtual bool isOrdinary() {
      return this.variant == 27;
    }

    /// <summary>
    /// The isOrdinary check comes first, so this is meant only for ordinary keys; the stored value
    /// is then turned into text with System.Convert.ToString.
    /// </summary>
    public virtual String asOrdinary() {
      SchemaException.ensure(isOrdinary());
      return System.Convert.ToString(this.value);
    }

    /// <summary>
    /// Every known variant has an empty branch, so a key in 0 to 27 returns with no effect; any
    /// other variant throws the result of Err.errM(this).
    /// </summary>
    public virtual void match() {
      if (isEnter()) {
      } else if (isInsert()) {
      } else if (isDelete()) {
      } else if (isBackspace()) {
      } else if (isTab()) {
      } else if (isHome()) {
      } else if (isEnd()) {
      } else if (isPageUp()) {
      } else if (isPageDown()) {
      } else if (isLeft()) {
      } else if (isRight()) {
      } else if (isUp()) {
      } else if (isDown()) {
      } else if (isSpacebar()) {
      } else if (isF1()) {
      } else if (isF2()) {
      } else if (isF3()) {
      } else if (isF4()) {
      } else if (isF5()) {
      } else if (isF6()) {
      } else if (isF7()) {
      } else if (isF8()) {
      } else if (isF9()) {
      } else if (isF10()) {
      } else if (isF11()) {
      } else if (isF12()) {
      } else if (isEscape()) {
      } else if (isOrdinary()) {
      } else {
        throw Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same branches as match, except that an ordinary key also calls asOrdinary, whose
    /// returned string is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEnter()) {
      } else if (isInsert()) {
      } else if (isDelete()) {
      } else if (isBackspace()) {
      } else if (isTab()) {
      } else if (isHome()) {
      } else if (isEnd()) {
      } else if (isPageUp()) {
      } else if (isPageDown()) {
      } else if (isLeft()) {
      } else if (isRight()) {
      } else if (isUp()) {
      } else if (isDown()) {
      } else if (isSpacebar()) {
      } else if (isF1()) {
      } else if (isF2()) {
      } else if (isF3()) {
      } else if (isF4()) {
      } else if (isF5()) {
      } else if (isF6()) {
      } else if (isF7()) {
      } else if (isF8()) {
      } else if (isF9()) {
      } else if (isF10()) {
      } else if (isF11()) {
      } else if (isF12()) {
      } else if (isEscape()) {
      } else if (isOrdinary()) {
        // The result is dropped; only the call itself happens here.
        asOrdinary();
      } else {
        throw Err.errM(this);
      }
    }

    /// <summary>
    /// A fixed key maps to its name (pageUp and pageDown in camel case, the rest lowercase), and an
    /// ordinary key with text x gives "ordinary(x)"; an unknown variant throws
    /// SchemaException.err().
    /// </summary>
    public override String ToString() {
      if (isEnter()) {
        return "enter";
      }
      if (isInsert()) {
        return "insert";
      }
      if (isDelete()) {
        return "delete";
      }
      if (isBackspace()) {
        return "backspace";
      }
      if (isTab()) {
        return "tab";
      }
      if (isHome()) {
        return "home";
      }
      if (isEnd()) {
        return "end";
      }
      if (isPageUp()) {
        return "pageUp";
      }
      if (isPageDown()) {
        return "pageDown";
      }
      if (isLeft()) {
        return "left";
      }
      if (isRight()) {
        return "right";
      }
      if (isUp()) {
        return "up";
      }
      if (isDown()) {
        return "down";
      }
      if (isSpacebar()) {
        return "spacebar";
      }
      if (isF1()) {
        return "f1";
      }
      if (isF2()) {
        return "f2";
      }
      if (isF3()) {
        return "f3";
      }
      if (isF4()) {
        return "f4";
      }
      if (isF5()) {
        return "f5";
      }
      if (isF6()) {
        return "f6";
      }
      if (isF7()) {
        return "f7";
      }
      if (isF8()) {
        return "f8";
      }
      if (isF9()) {
        return "f9";
      }
      if (isF10()) {
        return "f10";
      }
      if (isF11()) {
        return "f11";
      }
      if (isF12()) {
        return "f12";
      }
      if (isEscape()) {
        return "escape";
      }
      if (isOrdinary()) {
        return "ordinary(" + asOrdinary() + ")";
      }
      throw SchemaException.err();
    }

    /// <summary>
    /// Two keys are eq when their variants match and either both values are null or this value's
    /// Equals accepts the other value. For fixed keys both values are null, so the variant alone
    /// decides.
    /// </summary>
    public virtual bool eq(genrap.config.ui.types.SpecialKey obj) {
      if (obj == null) {
        return false;
      }
      // The same-reference shortcut skips the value comparison when both sides are one object.
      if (this == obj) {
        return true;
      }
      if (this.variant != obj.variant) {
        return false;
      }
      // Reached for fixed keys, whose value is null.
      if (this.value == null) {
        return obj.value == null;
      }
      // Reached for ordinary keys, so the strings given to createOrdinary are compared with
      // Equals.
      return obj.value != null && this.value.Equals(obj.value);
    }

    public override bool Equals(Object obj) {
      return obj is genrap.config.ui.types.SpecialKey ? eq((genrap.config.ui.types.SpecialKey)obj) : false;
    }

    /// <summary>
    /// The first call computes and stores the hash, and later calls return the cached field.
    /// </summary>
    public override int GetHashCode() {
      if (this.hash == 0) {
        // The base v*(v-79)+1601 falls steadily as v rises toward 39, so variants 0 to 27 get
        // distinct bases. For example, enter gives 1601, escape gives 26*(-53)+1601 = 223, and
        // ordinary gives 27*(-52)+1601 = 197.
        int newHash = this.variant * (this.variant - 79) + 1601;
        if (this.value != null) {
          Object val = this.value;
          // An ordinary key mixes in its string's hash from StringImpl.hashCode; a non-string
          // value would go through ObjectImpl.hashCode.
          newHash ^= val is String ? StringImpl.hashCode((String)val) : ObjectImpl.hashCode(val);
        } else {
          // A fixed key mixes in TYPE_HASH instead, so enter, for example, ends with 1601 ^
          // TYPE_HASH.
          newHash ^= genrap.config.ui.types.SpecialKey.TYPE_HASH;
        }
        // A result of 0 would read as not yet computed and be recomputed on every call, so it is
        // replaced with TYPE_HASH.
        this.hash = newHash != 0 ? newHash : genrap.config.ui.types.SpecialKey.TYPE_HASH;
      }
      return this.hash;
    }

    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      ObjectImpl.@clone(this);
      return base.MemberwiseClone();
    }

    /// <summary>
    /// Builds one shared instance for each of variants 0 to 26; no instance for 27 is made here
    /// because an ordinary key needs a string.
    /// </summary>
    static SpecialKey() {
      CONST_ENTER = new genrap.config.ui.types.SpecialKey(0);
      CONST_INSERT = new genrap.config.ui.types.SpecialKey(1);
      CONST_DELETE = new genrap.config.ui.types.SpecialKey(2);
      CONST_BACKSPACE = new genrap.config.ui.types.SpecialKey(3);
      CONST_TAB = new genrap.config.ui.types.SpecialKey(4);
      CONST_HOME = new genrap.config.ui.types.SpecialKey(5);
      CONST_END = new genrap.config.ui.types.SpecialKey(6);
      CONST_PAGEUP = new genrap.config.ui.types.SpecialKey(7);
      CONST_PAGEDOWN = new genrap.config.ui.types.SpecialKey(8);
      CONST_LEFT = new genrap.config.ui.types.SpecialKey(9);
      CONST_RIGHT = new genrap.config.ui.types.SpecialKey(10);
      CONST_UP = new genrap.config.ui.types.SpecialKey(11);
      CONST_DOWN = new genrap.config.ui.types.SpecialKey(12);
      CONST_SPACEBAR = new genrap.config.ui.types.SpecialKey(13);
      CONST_F1 = new genrap.config.ui.types.SpecialKey(14);
      CONST_F2 = new genrap.config.ui.types.SpecialKey(15);
      CONST_F3 = new genrap.config.ui.types.SpecialKey(16);
      CONST_F4 = new genrap.config.ui.types.SpecialKey(17);
      CONST_F5 = new genrap.config.ui.types.SpecialKey(18);
      CONST_F6 = new genrap.config.ui.types.SpecialKey(19);
      CONST_F7 = new genrap.config.ui.types.SpecialKey(20);
      CONST_F8 = new genrap.config.ui.types.SpecialKey(21);
      CONST_F9 = new genrap.config.ui.types.SpecialKey(22);
      CONST_F10 = new genrap.config.ui.types.SpecialKey(23);
      CONST_F11 = new genrap.config.ui.types.SpecialKey(24);
      CONST_F12 = new genrap.config.ui.types.SpecialKey(25);
      CONST_ESCAPE = new genrap.config.ui.types.SpecialKey(26);
    }
  }
}
