/*
 * Represents the outcome of converting one cell as either a payload-free data error or an ok
 * result carrying a ConvertCell. The variant tag picks the case, 0 for data error and 1 for ok,
 * and value holds the cell only for ok, so isOk, asOk, match and ToString all branch on the tag
 * first. Callers build results through the static factories, which hand out one shared data error
 * instance and create a fresh wrapper for each ok value. The hash is computed on first request and
 * kept in the mutable hash field.
 */
namespace genrap.convertschema
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCellResult : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -978312686;
    /// <summary>
    /// Zero means not yet computed; GetHashCode never stores zero, swapping in TYPE_HASH instead.
    /// </summary>
    private int hash;
    /// <summary>
    /// The single shared instance for the data error case, since it has no payload to tell
    /// instances apart.
    /// </summary>
    private static readonly ConvertCellResult CONST_DATAERROR = new ConvertCellResult(0);
    private readonly int variant;
    private readonly object value;

    /// <summary>
    /// Only for the payload-free data error; the other constructor forbids a null value.
    /// </summary>
    private ConvertCellResult(int variant)
    {
      hash = 0;
      this.variant = variant;
      value = (object) null;
    }

    private ConvertCellResult(int variant, object value)
    {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static ConvertCellResult createDataError()
    {
      return ConvertCellResult.CONST_DATAERROR;
    }

    public static ConvertCellResult createOk(ConvertCell value)
    {
      // A null cell fails the ensure in the two-argument constructor rather than producing an ok
      // result without payload.
      return new ConvertCellResult(1, (object) value);
    }

    public static ConvertCellResult mkOk(ConvertCellContent content, ConvertCellStyle styleOrNull)
    {
      // Builds the cell from the content and an optional style, then wraps it as an ok result.
      return ConvertCellResult.createOk(ConvertCell.create(content, styleOrNull));
    }

    public virtual bool isDataError()
    {
      return variant == 0;
    }

    public virtual bool isOk()
    {
      return variant == 1;
    }

    public virtual ConvertCell asOk()
    {
      // Asking a data error for its cell fails here instead of returning null.
      schema.runtime.err.SchemaException.ensure(this.isOk());
      return (ConvertCell) value;
    }

    public virtual void match()
    {
      if (this.isDataError())
      {
      }
      else if (this.isOk())
        return;
      else
        throw ocean.common.Err.errM((object) this);
    }

    public virtual void matchUnpack()
    {
      if (this.isDataError())
      {
      }
      else if (this.isOk())
      {
        // Calls asOk only for its check and cast; the cell itself is discarded.
        this.asOk();
      }
      else
      {
        throw ocean.common.Err.errM((object) this);
      }
    }

    public override string ToString()
    {
      if (this.isDataError())
        return "dataError";
      if (this.isOk())
        return "ok(" + (object) this.asOk() + ")";
      throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(ConvertCellResult obj)
    {
      if (obj == null)
        return false;
      // Identity shortcut, which also covers the shared data error instance.
      if (this == obj)
        return true;
      // Two data errors are equal because both values are null; ok results compare their cells.
      if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
        return true;
      return false;
    }

    public override bool Equals(object obj)
    {
      return obj is ConvertCellResult && this.eq((ConvertCellResult) obj);
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        // A data error (tag 0) gives 1601 and, with no value, is XORed with the type constant.
        int num = variant * (variant - 79) + 1601;
        // For ok (tag 1) the mix is 1 * (1 - 79) + 1601 = 1523, XORed with the cell's hash; a
        // string value would use the string hash, anything else ObjectImpl.hashCode.
        num = value == null ? num ^ -978312686 : num ^ (!(value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(value) : com.ms.vjsharp.lang.StringImpl.hashCode((string) value));
        hash = num != 0 ? num : -978312686;
      }
      return hash;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
      // Returns a shallow copy that shares value and the cached hash with this instance.
      return base.MemberwiseClone();
    }
  }
}
