/*
 * Holds the four border lines of a cell (left, right, top and bottom) as an immutable value in
 * which every side is required. The factory and each setter reject a null line through
 * SchemaException.ensure, and each setter copies the other three sides into a new instance.
 * Equality checks the sides in turn through ConvertBorderLine.eq, and the hash is computed once
 * from all four sides and cached.
 */
namespace genrap.convertschema
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCellBorder : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -1427190239;
    /// <summary>
    /// Cache for GetHashCode, where 0 means not computed yet; this is why the field cannot be
    /// readonly.
    /// </summary>
    private int hash;
    private readonly ConvertBorderLine left;
    private readonly ConvertBorderLine right;
    private readonly ConvertBorderLine top;
    private readonly ConvertBorderLine bottom;

    private ConvertCellBorder(ConvertBorderLine left, ConvertBorderLine right, ConvertBorderLine top, ConvertBorderLine bottom)
    {
      hash = 0;
      this.left = left;
      this.right = right;
      this.top = top;
      this.bottom = bottom;
    }

    /// <summary>
    /// Each check throws as soon as its side is null, so a failing call never builds an instance.
    /// </summary>
    public static ConvertCellBorder create(ConvertBorderLine left, ConvertBorderLine right, ConvertBorderLine top, ConvertBorderLine bottom)
    {
      schema.runtime.err.SchemaException.ensure(left != null);
      schema.runtime.err.SchemaException.ensure(right != null);
      schema.runtime.err.SchemaException.ensure(top != null);
      schema.runtime.err.SchemaException.ensure(bottom != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public virtual ConvertBorderLine getLeft()
    {
      return left;
    }

    public virtual ConvertBorderLine getRight()
    {
      return right;
    }

    public virtual ConvertBorderLine getTop()
    {
      return top;
    }

    public virtual ConvertBorderLine getBottom()
    {
      return bottom;
    }

    /// <summary>
    /// Returns a new border with only the left side replaced; the receiver keeps its old line, so
    /// callers must use the returned value.
    /// </summary>
    public virtual ConvertCellBorder setLeft(ConvertBorderLine left)
    {
      schema.runtime.err.SchemaException.ensure(left != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public virtual ConvertCellBorder setRight(ConvertBorderLine right)
    {
      schema.runtime.err.SchemaException.ensure(right != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public virtual ConvertCellBorder setTop(ConvertBorderLine top)
    {
      schema.runtime.err.SchemaException.ensure(top != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public virtual ConvertCellBorder setBottom(ConvertBorderLine bottom)
    {
      schema.runtime.err.SchemaException.ensure(bottom != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public override bool Equals(object obj)
    {
      return obj is ConvertCellBorder && this.eq((ConvertCellBorder) obj);
    }

    public virtual bool eq(ConvertCellBorder obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      // The && chain stops at the first side that differs, checking in the order left, right, top,
      // bottom.
      return ConvertCellBorder.eqLeft(this, obj) && ConvertCellBorder.eqRight(this, obj) && (ConvertCellBorder.eqTop(this, obj) && ConvertCellBorder.eqBottom(this, obj));
    }

    /// <summary>
    /// Null on both sides counts as equal and null on one side as unequal; otherwise
    /// ConvertBorderLine.eq decides. Instances built through create or the setters never hold null
    /// sides, so for them only the eq branch runs; the right, top and bottom helpers follow the
    /// same pattern.
    /// </summary>
    private static bool eqLeft(ConvertCellBorder o1, ConvertCellBorder o2)
    {
      ConvertBorderLine left1 = o1.getLeft();
      ConvertBorderLine left2 = o2.getLeft();
      if (left1 == null)
      {
        if (left2 != null)
          return false;
      }
      else if (left2 == null || !left1.eq(left2))
        return false;
      return true;
    }

    private static bool eqRight(ConvertCellBorder o1, ConvertCellBorder o2)
    {
      ConvertBorderLine right1 = o1.getRight();
      ConvertBorderLine right2 = o2.getRight();
      if (right1 == null)
      {
        if (right2 != null)
          return false;
      }
      else if (right2 == null || !right1.eq(right2))
        return false;
      return true;
    }

    private static bool eqTop(ConvertCellBorder o1, ConvertCellBorder o2)
    {
      ConvertBorderLine top1 = o1.getTop();
      ConvertBorderLine top2 = o2.getTop();
      if (top1 == null)
      {
        if (top2 != null)
          return false;
      }
      else if (top2 == null || !top1.eq(top2))
        return false;
      return true;
    }

    private static bool eqBottom(ConvertCellBorder o1, ConvertCellBorder o2)
    {
      ConvertBorderLine bottom1 = o1.getBottom();
      ConvertBorderLine bottom2 = o2.getBottom();
      if (bottom1 == null)
      {
        if (bottom2 != null)
          return false;
      }
      else if (bottom2 == null || !bottom1.eq(bottom2))
        return false;
      return true;
    }

    public override string ToString()
    {
      // Builds text of the form {left=..., right=..., top=..., bottom=...} from each line's own
      // ToString.
      java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("left=");
      stringBuffer.append((object) this.getLeft());
      stringBuffer.append(", ");
      stringBuffer.append("right=");
      stringBuffer.append((object) this.getRight());
      stringBuffer.append(", ");
      stringBuffer.append("top=");
      stringBuffer.append((object) this.getTop());
      stringBuffer.append(", ");
      stringBuffer.append("bottom=");
      stringBuffer.append((object) this.getBottom());
      stringBuffer.append("}");
      return ((object) stringBuffer).ToString();
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int num1 = -1427190239;
        // Each side adds its own constant before being XORed in; no null check is needed because
        // every side is non-null.
        int num2 = num1 ^ (((object) left).GetHashCode() + -605881001);
        int num3 = num2 ^ (((object) right).GetHashCode() + -1596780852);
        int num4 = num3 ^ (((object) top).GetHashCode() + 1227389445);
        int num5 = num4 ^ (((object) bottom).GetHashCode() + 1587274619);
        // A result of 0 is swapped for TYPE_HASH so the cache test treats the value as filled.
        hash = num5 != 0 ? num5 : -1427190239;
      }
      return hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // Returns a shallow copy made by the base MemberwiseClone, so the copy shares the same four
      // line objects and the same cached hash.
      com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
      return base.MemberwiseClone();
    }
  }
}
