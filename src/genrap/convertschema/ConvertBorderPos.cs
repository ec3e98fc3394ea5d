/*
 * Models one of four border sides as an immutable value holding a small integer variant: 0 top, 1
 * right, 2 bottom, 3 left. Callers get the four shared instances through the create methods, test
 * the side with the is methods, and compare by variant rather than by reference.
 */
namespace genrap.convertschema
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertBorderPos : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -2006104523;
    /// <summary>
    /// The constructor is private and is only called here, so these four instances are the only
    /// variants the class itself produces.
    /// </summary>
    private static readonly ConvertBorderPos CONST_TOP = new ConvertBorderPos(0);
    private static readonly ConvertBorderPos CONST_RIGHT = new ConvertBorderPos(1);
    private static readonly ConvertBorderPos CONST_BOTTOM = new ConvertBorderPos(2);
    private static readonly ConvertBorderPos CONST_LEFT = new ConvertBorderPos(3);

    private readonly int variant;

    private ConvertBorderPos(int variant)
    {
      this.variant = variant;
    }

    public static ConvertBorderPos createTop()
    {
      return CONST_TOP;
    }

    public static ConvertBorderPos createRight()
    {
      return CONST_RIGHT;
    }

    public static ConvertBorderPos createBottom()
    {
      return CONST_BOTTOM;
    }

    public static ConvertBorderPos createLeft()
    {
      return CONST_LEFT;
    }

    /// <summary>
    /// Returns without action for each of the four known variants and throws the error from
    /// Err.errM for any other value.
    /// </summary>
    public virtual void match()
    {
      if (isTop())
      {
      }
      else if (isRight())
        return;
      else if (isBottom())
        return;
      else if (isLeft())
        return;
      else
        throw ocean.common.Err.errM((object) this);
    }

    public virtual bool isTop()
    {
      return variant == 0;
    }

    public virtual bool isRight()
    {
      return variant == 1;
    }

    public virtual bool isBottom()
    {
      return variant == 2;
    }

    public virtual bool isLeft()
    {
      return variant == 3;
    }

    public override string ToString()
    {
      if (isTop())
        return "top";
      if (isRight())
        return "right";
      if (isBottom())
        return "bottom";
      if (isLeft())
        return "left";
      // Reached only for a variant outside 0 to 3.
      throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(ConvertBorderPos obj)
    {
      if (obj == null)
        return false;
      return variant == obj.variant;
    }

    public override bool Equals(object obj)
    {
      return obj is ConvertBorderPos && this.eq((ConvertBorderPos) obj);
    }

    /// <summary>
    /// Not cached, so it is recomputed on each call. Variant 0 gives 1601 and variant 1 gives
    /// 1*(1-79)+1601 = 1523, before the XOR with TYPE_HASH.
    /// </summary>
    public override int GetHashCode()
    {
      return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
      return base.MemberwiseClone();
    }
  }
}
