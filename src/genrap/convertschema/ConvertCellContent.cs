/*
 * Represents cell content as a two-case tagged union: variant 0 holds a ConvertPar and variant 1 a
 * ConvertGrid. The create methods wrap an existing value, while the mk methods first build that
 * value from its parts. Callers test with isPar or isGrid before unwrapping with asPar or asGrid,
 * which fail through SchemaException.ensure on the wrong case.
 */
namespace genrap.convertschema
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCellContent : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -408938204;
    private int hash;
    private readonly int variant;
    private readonly object value;

    private ConvertCellContent(int variant, object value)
    {
      hash = 0;
      // Every factory passes through here, so a null value throws and no instance ever holds null.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static ConvertCellContent createPar(ConvertPar value)
    {
      return new ConvertCellContent(0, (object) value);
    }

    public static ConvertCellContent createGrid(ConvertGrid value)
    {
      return new ConvertCellContent(1, (object) value);
    }

    public static ConvertCellContent mkPar(string text, string dataFormat)
    {
      return ConvertCellContent.createPar(ConvertPar.create(text, dataFormat));
    }

    public static ConvertCellContent mkGrid(ConvertGridRowArray rows, ColSchema colSchema)
    {
      return ConvertCellContent.createGrid(ConvertGrid.create(rows, colSchema));
    }

    public virtual bool isPar()
    {
      return variant == 0;
    }

    public virtual ConvertPar asPar()
    {
      schema.runtime.err.SchemaException.ensure(this.isPar());
      return (ConvertPar) value;
    }

    public virtual bool isGrid()
    {
      return variant == 1;
    }

    public virtual ConvertGrid asGrid()
    {
      schema.runtime.err.SchemaException.ensure(this.isGrid());
      return (ConvertGrid) value;
    }

    public virtual void match()
    {
      if (this.isPar())
      {
      }
      else if (this.isGrid())
        return;
      else
        throw ocean.common.Err.errM((object) this);
    }

    /// <summary>
    /// Each branch calls the matching accessor, whose ensure confirms the variant; any variant
    /// other than 0 or 1 throws from Err.errM.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (this.isPar())
      {
        this.asPar();
      }
      else
      {
        if (!this.isGrid())
          throw ocean.common.Err.errM((object) this);
        this.asGrid();
      }
    }

    public override string ToString()
    {
      if (this.isPar())
        return "par(" + (object) this.asPar() + ")";
      if (this.isGrid())
        return "grid(" + (object) this.asGrid() + ")";
      throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(ConvertCellContent obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      // Equal only when both the variant and the wrapped value match, with the value compared by
      // its Equals.
      if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
        return true;
      return false;
    }

    public override bool Equals(object obj)
    {
      return obj is ConvertCellContent && this.eq((ConvertCellContent) obj);
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        // Variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 = 1523. The value's hash is then
        // XORed in, taken from StringImpl.hashCode when the value is a string and from
        // ObjectImpl.hashCode otherwise.
        int num = variant * (variant - 79) + 1601;
        num = value == null ? num ^ -408938204 : num ^ (!(value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(value) : com.ms.vjsharp.lang.StringImpl.hashCode((string) value));
        // Zero is replaced by TYPE_HASH so the cached result is not mistaken for an empty cache.
        hash = num != 0 ? num : -408938204;
      }
      return hash;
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
