/*
 * Describes a shadow as an immutable pair of Line values held in the fields right and bottom. Both
 * lines are required: create and the two set methods reject null, and each set method returns a
 * new instance. Equality compares right and then bottom through Line.eq, and the hash code is
 * computed on first use and cached in the hash field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.chart.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCShadow : ImmObject
  {
    private const int TYPE_HASH = 1366293037;
    /// <summary>
    /// Cached hash code; 0 marks it as not yet computed.
    /// </summary>
    private int hash;
    private readonly Line right;
    private readonly Line bottom;
    private VCShadow(Line right, Line bottom)
    {
      this.hash = 0;
      this.right = right;
      this.bottom = bottom;
    }

    public static VCShadow create(Line right, Line bottom)
    {
      SchemaException.ensure(right != null);
      SchemaException.ensure(bottom != null);
      return new VCShadow(right, bottom);
    }

    public virtual Line getRight()
    {
      return this.right;
    }

    public virtual Line getBottom()
    {
      return this.bottom;
    }

    /// <summary>
    /// The copy starts with hash 0, so it computes its own hash on first use.
    /// </summary>
    public virtual VCShadow setRight(Line right)
    {
      SchemaException.ensure(right != null);
      return new VCShadow(right, this.bottom);
    }

    public virtual VCShadow setBottom(Line bottom)
    {
      SchemaException.ensure(bottom != null);
      return new VCShadow(this.right, bottom);
    }

    public override bool Equals(object obj)
    {
      return obj is VCShadow && this.eq((VCShadow) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise right is compared before
    /// bottom, and a mismatch on right skips the bottom check.
    /// </summary>
    public virtual bool eq(VCShadow obj)
    {
      if (obj == null)
        return false;
      else
        return (this == obj) || VCShadow.eqRight(this, obj) && VCShadow.eqBottom(this, obj);
    }

    private static bool eqRight(VCShadow o1, VCShadow o2)
    {
      Line line  //Const nonNull 
          = o1.getRight();
      Line right_2   //Const nonNull 
         = o2.getRight();
      if (line == null)
        return (right_2 == null);
      else
        return (right_2 != null) && line.eq(right_2);
    }

    private static bool eqBottom(VCShadow o1, VCShadow o2)
    {
      Line line  //Const nonNull 
          = o1.getBottom();
      Line bottom_2   //Const nonNull 
        = o2.getBottom();
      if (line == null)
        return (bottom_2 == null);
      else
        return (bottom_2 != null) && line.eq(bottom_2);
    }

    public override string ToString()
    {
      StringBuffer stringbuffer = new StringBuffer();
      stringbuffer.append("{");
      stringbuffer.append("right=");
      stringbuffer.append((object) this.getRight());
      stringbuffer.append(", ");
      stringbuffer.append("bottom=");
      stringbuffer.append((object) this.getBottom());
      stringbuffer.append("}");
      return stringbuffer.ToString();
    }

    public override int GetHashCode()
    {
      // Both lines' hashes are offset by fixed constants and XORed into TYPE_HASH. A result of 0
      // is replaced by TYPE_HASH (1366293037), so the cached value is never the unset marker.
      if ((this.hash == 0))
      {
        int ivar = TYPE_HASH;
        ivar ^= (this.right.GetHashCode() + -1596780852);
        ivar ^= (this.bottom.GetHashCode() + 1587274619);
        this.hash = ((ivar != 0) ? ivar : TYPE_HASH);
      }

      return this.hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(0x408005)]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
