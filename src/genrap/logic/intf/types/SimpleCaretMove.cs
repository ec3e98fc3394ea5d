using System;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
/// <summary>
/// Closed set of twelve caret moves; each variant has one shared instance, but eq compares variant
/// numbers, not references.
/// </summary>
public class SimpleCaretMove : ImmObject
{
  private const int TYPE_HASH = unchecked(1320455234);
  /// <summary>
  /// The variant numbers 0 to 11 must match the isXxx tests below; renumbering one side breaks
  /// matching, ToString and hashing.
  /// </summary>
  private static readonly SimpleCaretMove CONST_UP = new SimpleCaretMove(0);
  private static readonly SimpleCaretMove CONST_DOWN = new SimpleCaretMove(1);
  private static readonly SimpleCaretMove CONST_LEFT = new SimpleCaretMove(2);
  private static readonly SimpleCaretMove CONST_RIGHT = new SimpleCaretMove(3);
  private static readonly SimpleCaretMove CONST_END = new SimpleCaretMove(4);
  private static readonly SimpleCaretMove CONST_HOME = new SimpleCaretMove(5);
  private static readonly SimpleCaretMove CONST_NEXTWORD = new SimpleCaretMove(6);
  private static readonly SimpleCaretMove CONST_PREVWORD = new SimpleCaretMove(7);
  private static readonly SimpleCaretMove CONST_DOCBEGIN = new SimpleCaretMove(8);
  private static readonly SimpleCaretMove CONST_DOCEND = new SimpleCaretMove(9);
  private static readonly SimpleCaretMove CONST_PAGEUP = new SimpleCaretMove(10);
  private static readonly SimpleCaretMove CONST_PAGEDOWN = new SimpleCaretMove(11);
  private readonly /*final*/ int variant;
/// <summary>
/// Private constructor, so only the twelve constants exist and every variant is in range 0 to 11.
/// </summary>
private SimpleCaretMove(/*final*/ int variant)
  {
    this.variant = variant;
  return ;
  }
public static /*final*/ SimpleCaretMove createUp()
  {
    return SimpleCaretMove.CONST_UP;
  }
public static /*final*/ SimpleCaretMove createDown()
  {
    return SimpleCaretMove.CONST_DOWN;
  }
public static /*final*/ SimpleCaretMove createLeft()
  {
    return SimpleCaretMove.CONST_LEFT;
  }
public static /*final*/ SimpleCaretMove createRight()
  {
    return SimpleCaretMove.CONST_RIGHT;
  }
public static /*final*/ SimpleCaretMove createEnd()
  {
    return SimpleCaretMove.CONST_END;
  }
public static /*final*/ SimpleCaretMove createHome()
  {
    return SimpleCaretMove.CONST_HOME;
  }
public static /*final*/ SimpleCaretMove createNextWord()
  {
    return SimpleCaretMove.CONST_NEXTWORD;
  }
public static /*final*/ SimpleCaretMove createPrevWord()
  {
    return SimpleCaretMove.CONST_PREVWORD;
  }
public static /*final*/ SimpleCaretMove createDocBegin()
  {
    return SimpleCaretMove.CONST_DOCBEGIN;
  }
public static /*final*/ SimpleCaretMove createDocEnd()
  {
    return SimpleCaretMove.CONST_DOCEND;
  }
public static /*final*/ SimpleCaretMove createPageUp()
  {
    return SimpleCaretMove.CONST_PAGEUP;
  }
public static /*final*/ SimpleCaretMove createPageDown()
  {
    return SimpleCaretMove.CONST_PAGEDOWN;
  }
/// <summary> match alternative
/// <code>
/// SimpleCaretMove.match
/// :    up.isUp       // caret should be moved one line up
/// |    down.isDown       // caret should be moved one line down
/// |    left.isLeft       // caret should be moved one character left
/// |    right.isRight       // caret should be moved one character right
/// |    end.isEnd       // caret should be moved to the end of line
/// |    home.isHome       // caret should be moved to the beginning of line
/// |    nextWord.isNextWord       // caret should be moved one word forward
/// |    prevWord.isPrevWord       // caret should be moved one word backward
/// |    docBegin.isDocBegin       // caret should be moved to the beginning of the document
/// |    docEnd.isDocEnd       // caret should be moved to the end of the document
/// |    pageUp.isPageUp       // caret should be moved one page up
/// |    pageDown.isPageDown       // caret should be moved one page down
/// .
/// </code>
///  </summary>
public virtual void match()
  {
    // Throws if the variant is outside the known set; with the private constructor this cannot
    // happen, so it guards against new variants added without a test.
    if (!(this.isUp() || this.isDown() || this.isLeft() || this.isRight()
      || this.isEnd() || this.isHome() || this.isNextWord() || this.isPrevWord()
      || this.isDocBegin() || this.isDocEnd() || this.isPageUp() || this.isPageDown()))
    {
      throw Err.errM(this);
    }
  }

public virtual bool isUp()
  {
    return this.variant == 0;
  }

public virtual bool isDown()
  {
    return this.variant == 1;
  }

public virtual bool isLeft()
  {
    return this.variant == 2;
  }

public virtual bool isRight()
  {
    return this.variant == 3;
  }

public virtual bool isEnd()
  {
    return this.variant == 4;
  }

public virtual bool isHome()
  {
    return this.variant == 5;
  }

public virtual bool isNextWord()
  {
    return this.variant == 6;
  }

public virtual bool isPrevWord()
  {
    return this.variant == 7;
  }

public virtual bool isDocBegin()
  {
    return this.variant == 8;
  }

public virtual bool isDocEnd()
  {
    return this.variant == 9;
  }

public virtual bool isPageUp()
  {
    return this.variant == 10;
  }

public virtual bool isPageDown()
  {
    return this.variant == 11;
  }

public override String ToString()
  {
    if (this.isUp())
    {
      return "up";
    }
    if (this.isDown())
    {
      return "down";
    }
    if (this.isLeft())
    {
      return "left";
    }
    if (this.isRight())
    {
      return "right";
    }
    if (this.isEnd())
    {
      return "end";
    }
    if (this.isHome())
    {
      return "home";
    }
    if (this.isNextWord())
    {
      return "nextWord";
    }
    if (this.isPrevWord())
    {
      return "prevWord";
    }
    if (this.isDocBegin())
    {
      return "docBegin";
    }
    if (this.isDocEnd())
    {
      return "docEnd";
    }
    if (this.isPageUp())
    {
      return "pageUp";
    }
    if (this.isPageDown())
    {
      return "pageDown";
    }
    // Reached only if a variant gets no branch above; keep this list in step with the constants.
    throw SchemaException.err();
  }

public virtual bool eq(/*final*/ SimpleCaretMove obj)
  {
    if (obj == null)
    {
      return false;
    }
    return this.variant == obj.variant;
  }

public override bool Equals(System.Object obj)
  {
    return (obj is SimpleCaretMove) && this.eq((SimpleCaretMove)obj);
  }

public override int GetHashCode()
  {
    // Not cached, because it is cheap. Example: variant 2 gives 2*(2-77)... precisely 2*(-77)+1601
    // = 1447, then XOR with TYPE_HASH; each variant 0 to 11 gives a distinct value before the XOR.
    return (this.variant * (this.variant - 79) + 1601 ^ SimpleCaretMove.TYPE_HASH);
  }

public new virtual System.Object MemberwiseClone()
  {
    return base.MemberwiseClone();
  }
}}
