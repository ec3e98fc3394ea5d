using System;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
/// <summary>
/// Closed set of keys: variants 0 to 26 are shared payload-free constants, and variant 27
/// ("ordinary") carries a non-null string value.
/// </summary>
public class SpecialKey : ImmObject
{
  private const int TYPE_HASH = unchecked(995482374);
  private readonly /*final*/ int variant;
  private readonly /*final*/ System.Object value;

  private int hash = 0;
/// <summary>
/// Payload-free variants leave value null, which eq and GetHashCode rely on to tell them apart from
/// ordinary keys.
/// </summary>
private SpecialKey(/*final*/ int variant)
  {
    this.variant = variant;
    this.value = null;
  return ;
  }
  
  private SpecialKey(/*final*/ int variant, /*final*/ System.Object value)
  {
    // Rejects null so that every ordinary key has a value; createOrdinary(null) therefore throws
    // here.
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  return ;
  }

/// <summary>
/// The variant numbers must match the isXxx tests below and 27 in createOrdinary; renumbering one
/// side breaks matching, ToString and equality.
/// </summary>
private static readonly /*final*/ SpecialKey CONST_ENTER = new SpecialKey(0);
private static readonly /*final*/ SpecialKey CONST_INSERT = new SpecialKey(1);
private static readonly /*final*/ SpecialKey CONST_DELETE = new SpecialKey(2);
private static readonly /*final*/ SpecialKey CONST_BACKSPACE = new SpecialKey(3);
private static readonly /*final*/ SpecialKey CONST_TAB = new SpecialKey(4);
private static readonly /*final*/ SpecialKey CONST_HOME = new SpecialKey(5);
private static readonly /*final*/ SpecialKey CONST_END = new SpecialKey(6);
private static readonly /*final*/ SpecialKey CONST_PAGEUP = new SpecialKey(7);
private static readonly /*final*/ SpecialKey CONST_PAGEDOWN = new SpecialKey(8);
private static readonly /*final*/ SpecialKey CONST_LEFT = new SpecialKey(9);
private static readonly /*final*/ SpecialKey CONST_RIGHT = new SpecialKey(10);
private static readonly /*final*/ SpecialKey CONST_UP = new SpecialKey(11);
private static readonly /*final*/ SpecialKey CONST_DOWN = new SpecialKey(12);
private static readonly /*final*/ SpecialKey CONST_SPACEBAR = new SpecialKey(13);
private static readonly /*final*/ SpecialKey CONST_F1 = new SpecialKey(14);
private static readonly /*final*/ SpecialKey CONST_F2 = new SpecialKey(15);
private static readonly /*final*/ SpecialKey CONST_F3 = new SpecialKey(16);
private static readonly /*final*/ SpecialKey CONST_F4 = new SpecialKey(17);
private static readonly /*final*/ SpecialKey CONST_F5 = new SpecialKey(18);
private static readonly /*final*/ SpecialKey CONST_F6 = new SpecialKey(19);
private static readonly /*final*/ SpecialKey CONST_F7 = new SpecialKey(20);
private static readonly /*final*/ SpecialKey CONST_F8 = new SpecialKey(21);
private static readonly /*final*/ SpecialKey CONST_F9 = new SpecialKey(22);
private static readonly /*final*/ SpecialKey CONST_F10 = new SpecialKey(23);
private static readonly /*final*/ SpecialKey CONST_F11 = new SpecialKey(24);
private static readonly /*final*/ SpecialKey CONST_F12 = new SpecialKey(25);
private static readonly /*final*/ SpecialKey CONST_ESCAPE = new SpecialKey(26);
public static /*final*/ SpecialKey createEnter()
  {
    return SpecialKey.CONST_ENTER;
  }
public static /*final*/ SpecialKey createInsert()
  {
    return SpecialKey.CONST_INSERT;
  }
public static /*final*/ SpecialKey createDelete()
  {
    return SpecialKey.CONST_DELETE;
  }
public static /*final*/ SpecialKey createBackspace()
  {
    return SpecialKey.CONST_BACKSPACE;
  }
public static /*final*/ SpecialKey createTab()
  {
    return SpecialKey.CONST_TAB;
  }
public static /*final*/ SpecialKey createHome()
  {
    return SpecialKey.CONST_HOME;
  }
public static /*final*/ SpecialKey createEnd()
  {
    return SpecialKey.CONST_END;
  }
public static /*final*/ SpecialKey createPageUp()
  {
    return SpecialKey.CONST_PAGEUP;
  }
public static /*final*/ SpecialKey createPageDown()
  {
    return SpecialKey.CONST_PAGEDOWN;
  }
public static /*final*/ SpecialKey createLeft()
  {
    return SpecialKey.CONST_LEFT;
  }
public static /*final*/ SpecialKey createRight()
  {
    return SpecialKey.CONST_RIGHT;
  }
public static /*final*/ SpecialKey createUp()
  {
    return SpecialKey.CONST_UP;
  }
public static /*final*/ SpecialKey createDown()
  {
    return SpecialKey.CONST_DOWN;
  }
public static /*final*/ SpecialKey createSpacebar()
  {
    return SpecialKey.CONST_SPACEBAR;
  }
public static /*final*/ SpecialKey createF1()
  {
    return SpecialKey.CONST_F1;
  }
public static /*final*/ SpecialKey createF2()
  {
    return SpecialKey.CONST_F2;
  }
public static /*final*/ SpecialKey createF3()
  {
    return SpecialKey.CONST_F3;
  }
public static /*final*/ SpecialKey createF4()
  {
    return SpecialKey.CONST_F4;
  }
public static /*final*/ SpecialKey createF5()
  {
    return SpecialKey.CONST_F5;
  }
public static /*final*/ SpecialKey createF6()
  {
    return SpecialKey.CONST_F6;
  }
public static /*final*/ SpecialKey createF7()
  {
    return SpecialKey.CONST_F7;
  }
public static /*final*/ SpecialKey createF8()
  {
    return SpecialKey.CONST_F8;
  }
public static /*final*/ SpecialKey createF9()
  {
    return SpecialKey.CONST_F9;
  }
public static /*final*/ SpecialKey createF10()
  {
    return SpecialKey.CONST_F10;
  }
public static /*final*/ SpecialKey createF11()
  {
    return SpecialKey.CONST_F11;
  }
public static /*final*/ SpecialKey createF12()
  {
    return SpecialKey.CONST_F12;
  }
public static /*final*/ SpecialKey createEscape()
  {
    return SpecialKey.CONST_ESCAPE;
  }
/// <summary>
/// Builds a new instance on every call, so two ordinary keys with the same text are equal by eq but
/// are different references.
/// </summary>
public static /*final*/ SpecialKey createOrdinary(/*final*/ String value)
  {
    return new SpecialKey(27,value);
  }

public virtual bool isEnter()
  {
    return this.variant == 0;
  }

public virtual bool isInsert()
  {
    return this.variant == 1;
  }

public virtual bool isDelete()
  {
    return this.variant == 2;
  }

public virtual bool isBackspace()
  {
    return this.variant == 3;
  }

public virtual bool isTab()
  {
    return this.variant == 4;
  }

public virtual bool isHome()
  {
    return this.variant == 5;
  }

public virtual bool isEnd()
  {
    return this.variant == 6;
  }

public virtual bool isPageUp()
  {
    return this.variant == 7;
  }

public virtual bool isPageDown()
  {
    return this.variant == 8;
  }

public virtual bool isLeft()
  {
    return this.variant == 9;
  }

public virtual bool isRight()
  {
    return this.variant == 10;
  }

public virtual bool isUp()
  {
    return this.variant == 11;
  }

public virtual bool isDown()
  {
    return this.variant == 12;
  }

public virtual bool isSpacebar()
  {
    return this.variant == 13;
  }

public virtual bool isF1()
  {
    return this.variant == 14;
  }

public virtual bool isF2()
  {
    return this.variant == 15;
  }

public virtual bool isF3()
  {
    return this.variant == 16;
  }

public virtual bool isF4()
  {
    return this.variant == 17;
  }

public virtual bool isF5()
  {
    return this.variant == 18;
  }

public virtual bool isF6()
  {
    return this.variant == 19;
  }

public virtual bool isF7()
  {
    return this.variant == 20;
  }

public virtual bool isF8()
  {
    return this.variant == 21;
  }

public virtual bool isF9()
  {
    return this.variant == 22;
  }

public virtual bool isF10()
  {
    return this.variant == 23;
  }

public virtual bool isF11()
  {
    return this.variant == 24;
  }

public virtual bool isF12()
  {
    return this.variant == 25;
  }

public virtual bool isEscape()
  {
    return this.variant == 26;
  }

public virtual bool isOrdinary()
  {
    return this.variant == 27;
  }

public virtual String asOrdinary()
  {
    // Throws for any non-ordinary key, so callers must test isOrdinary first.
    SchemaException.ensure(this.isOrdinary());
    return ((System.String)this.value);
  }
/// <summary> match alternative
/// <code>
/// SpecialKey.match
/// :    enter.   // Enter key
/// |    insert.   // Insert key
/// |    delete.   // Delete key
/// |    backspace.   // Backspace key
/// |    tab.   // Tabulator key
/// |    home.   // Home key
/// |    end.   // End key
/// |    pageUp.   // PageUp key
/// |    pageDown.   // PageDown key
/// |    left.   // Left key
/// |    right.   // Right key
/// |    up.   // Up key
/// |    down.   // Down key
/// |    spacebar.   // Spacebar key
/// |    f1.   // F1 key
/// |    f2.   // F2 key
/// |    f3.   // F3 key
/// |    f4.   // F4 key
/// |    f5.   // F5 key
/// |    f6.   // F6 key
/// |    f7.   // F7 key
/// |    f8.   // F8 key
/// |    f9.   // F9 key
/// |    f10.   // F10 key
/// |    f11.   // F11 key
/// |    f12.   // F12 key
/// |    escape.   // Escape key
/// |    ordinary(value: String).   // Ordinary (alphanumeric) key
/// </code>
///  </summary>
public virtual void match()
  {
    // Throws only for an unknown variant; with the private constructors every instance passes.
    if (!(this.isEnter() || this.isInsert() || this.isDelete() || this.isBackspace()
      || this.isTab() || this.isHome() || this.isEnd() || this.isPageUp()
      || this.isPageDown() || this.isLeft() || this.isRight() || this.isUp()
      || this.isDown() || this.isSpacebar() || this.isF1() || this.isF2()
      || this.isF3() || this.isF4() || this.isF5() || this.isF6()
      || this.isF7() || this.isF8() || this.isF9() || this.isF10()
      || this.isF11() || this.isF12() || this.isEscape() || this.isOrdinary()))
    {
      throw Err.errM(this);
    }
  }
/// <summary> matchUnpack alternative
/// <code>
/// SpecialKey.matchUnpack
/// :    enter.   // Enter key
/// |    insert.   // Insert key
/// |    delete.   // Delete key
/// |    backspace.   // Backspace key
/// |    tab.   // Tabulator key
/// |    home.   // Home key
/// |    end.   // End key
/// |    pageUp.   // PageUp key
/// |    pageDown.   // PageDown key
/// |    left.   // Left key
/// |    right.   // Right key
/// |    up.   // Up key
/// |    down.   // Down key
/// |    spacebar.   // Spacebar key
/// |    f1.   // F1 key
/// |    f2.   // F2 key
/// |    f3.   // F3 key
/// |    f4.   // F4 key
/// |    f5.   // F5 key
/// |    f6.   // F6 key
/// |    f7.   // F7 key
/// |    f8.   // F8 key
/// |    f9.   // F9 key
/// |    f10.   // F10 key
/// |    f11.   // F11 key
/// |    f12.   // F12 key
/// |    escape.   // Escape key
/// |    ordinary(value: String).   // Ordinary (alphanumeric) key
/// </code>
///  </summary>
public virtual void matchUnpack()
  {
    // Ordinary keys fall into the inner branch, where asOrdinary reads the payload; any other
    // unknown variant throws.
    if (!(this.isEnter() || this.isInsert() || this.isDelete() || this.isBackspace()
      || this.isTab() || this.isHome() || this.isEnd() || this.isPageUp()
      || this.isPageDown() || this.isLeft() || this.isRight() || this.isUp()
      || this.isDown() || this.isSpacebar() || this.isF1() || this.isF2()
      || this.isF3() || this.isF4() || this.isF5() || this.isF6()
      || this.isF7() || this.isF8() || this.isF9() || this.isF10()
      || this.isF11() || this.isF12() || this.isEscape()))
    {
      if (this.isOrdinary())
      {
        this.asOrdinary();
      }
      else
      {
        throw Err.errM(this);
      }
    }
  }

public override String ToString()
  {
    if (this.isEnter())
    {
      return "enter";
    }
    if (this.isInsert())
    {
      return "insert";
    }
    if (this.isDelete())
    {
      return "delete";
    }
    if (this.isBackspace())
    {
      return "backspace";
    }
    if (this.isTab())
    {
      return "tab";
    }
    if (this.isHome())
    {
      return "home";
    }
    if (this.isEnd())
    {
      return "end";
    }
    if (this.isPageUp())
    {
      return "pageUp";
    }
    if (this.isPageDown())
    {
      return "pageDown";
    }
    if (this.isLeft())
    {
      return "left";
    }
    if (this.isRight())
    {
      return "right";
    }
    if (this.isUp())
    {
      return "up";
    }
    if (this.isDown())
    {
      return "down";
    }
    if (this.isSpacebar())
    {
      return "spacebar";
    }
    if (this.isF1())
    {
      return "f1";
    }
    if (this.isF2())
    {
      return "f2";
    }
    if (this.isF3())
    {
      return "f3";
    }
    if (this.isF4())
    {
      return "f4";
    }
    if (this.isF5())
    {
      return "f5";
    }
    if (this.isF6())
    {
      return "f6";
    }
    if (this.isF7())
    {
      return "f7";
    }
    if (this.isF8())
    {
      return "f8";
    }
    if (this.isF9())
    {
      return "f9";
    }
    if (this.isF10())
    {
      return "f10";
    }
    if (this.isF11())
    {
      return "f11";
    }
    if (this.isF12())
    {
      return "f12";
    }
    if (this.isEscape())
    {
      return "escape";
    }
    if (this.isOrdinary())
    {
      return new System.Text.StringBuilder().Append("ordinary(").Append(this.asOrdinary()).Append(")").ToString();
    }
    // Reached only if a variant gets no branch above; keep this list in step with the constants.
    throw SchemaException.err();
  }

public virtual bool eq(/*final*/ SpecialKey obj)
  {
    if (obj == null)
    {
      return false;
    }
    if (this == obj)
    {
      return true;
    }
    // Variant is compared first; value is then compared by Equals, so two ordinary keys are equal
    // only when their text is equal, and payload-free keys have null on both sides.
    return this.variant == obj.variant
      && ((this.value == null)? obj.value == null: ((obj.value != null) && this.value.Equals(obj.value)));
  }

public override bool Equals(System.Object obj)
  {
    return (obj is SpecialKey) && this.eq((SpecialKey)obj);
  }

public override int GetHashCode()
  {
    if (this.hash == 0)
    {
      // Same variant mix as SimpleCaretMove; example: variant 27 gives 27*(27-79)+1601 = 197, then
      // XOR with the string's hash.
      int a = this.variant * (this.variant - 79) + 1601;
      // Ordinary keys mix in the text hash instead of TYPE_HASH, so different texts usually hash
      // differently.
      if (this.value != null)
      {
        /*final*/ int v = a;
        /*final*/ System.Object v2 = this.value;
        a = v ^ ((v2 is System.String)? v2.GetHashCode(): v2.GetHashCode());
      }
      else
      {
        a ^= SpecialKey.TYPE_HASH;
      }
      // A zero result is replaced by TYPE_HASH, keeping zero free as the "not computed" mark of
      // the cache.
      this.hash = a != 0 ? a : SpecialKey.TYPE_HASH;
    }
    return this.hash;
  }

public new virtual System.Object MemberwiseClone()
  {
    return base.MemberwiseClone();
  }
}}
