using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;


namespace genrap.config
{
  

/**
 * Rappresenta lo zoom del report.
 * 
 * @schema Zoom
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Zoom : ImmObject
{
    private const int TYPE_HASH = 2791411;

    /// <summary>
    /// Variant tags; equality and hashing compare these numbers, so changing them alters hash
    /// values.
    /// </summary>
    private const int Zoom_VARIANT_NORMAL = 0;

    private const int Zoom_VARIANT_PAGEWIDTH = 1;

    private const int Zoom_VARIANT_ALLPAGE = 2;

    private int hash;

    /// <summary>
    /// Shared singletons for the value-less variants, so createPageWidth and createAllPage always
    /// return the same instance.
    /// </summary>
    private static readonly Zoom CONST_PAGEWIDTH = new Zoom(Zoom_VARIANT_PAGEWIDTH);

    private static readonly Zoom CONST_ALLPAGE = new Zoom(Zoom_VARIANT_ALLPAGE);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Used only for variants that carry no value; value stays null.
    /// </summary>
    private Zoom(int variant)
    {
      this.variant = variant;
      this.value = null;
    }

    private Zoom(int variant, object value)
    {
      // Valued variants must carry a non-null payload.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /**
     * Crea un'istanza dello zoom di tipo Normal.
     * @schema Zoom.Normal
     */
    public static Zoom createNormal(double value)
    {
      // The percentage is boxed so all variants share one object field; equality then relies on
      // the boxed double's Equals.
      return new Zoom(Zoom_VARIANT_NORMAL, new java.lang.Double(value));
    }
    
    /**
     * Crea un'istanza dello zoom di tipo PageWidth.
     * @schema Zoom.PageWidth
     */
    public static Zoom createPageWidth()
    {
      return CONST_PAGEWIDTH;
    }
    
    /**
     * Crea un'istanza dello zoom di tipo AllPage.
     * @schema Zoom.AllPage
     */
    public static Zoom createAllPage()
    {
      return CONST_ALLPAGE;
    }
    
    /**
     * Controlla se e' un valore Normal.
     */
    public virtual bool isNormal()
    {
      return variant == Zoom_VARIANT_NORMAL;
    }

    /**
     * Ritorna il campo Normal di questo oggetto.
     * @schema Zoom.Normal
     */
    public virtual double asNormal()
    {
      // Calling this on a PageWidth or AllPage zoom fails the check instead of casting null.
      SchemaException.ensure(isNormal());
      return ((java.lang.Double) value).doubleValue();
    }
    
    /**
     * Controlla se e' un valore PageWidth.
     */
    public virtual bool isPageWidth()
    {
      return variant == Zoom_VARIANT_PAGEWIDTH;
    }

    /**
     * Controlla se e' un valore AllPage.
     */
    public virtual bool isAllPage()
    {
      return variant == Zoom_VARIANT_ALLPAGE;
    }

    /**
     * Controlla le possibilita' e termina con un errore se non sono state
     * riconosciute.
     * Utile per rilevare errori di programmazione.
     */
    public virtual void match()
    {
      // Fails fast if the variant tag is none of the known ones.
      if (isNormal()  
       || isPageWidth() 
       || isAllPage())
      {
        return;
      }
      throw Err.errM(this);
    }

    public virtual void matchUnpack()
    {
      if (isNormal()) {
        // Reading the payload also checks the Normal value can be unboxed.
        this.asNormal(); // unpack
      } else if (isPageWidth()) {
      } else if (isAllPage()) {
      } else throw Err.errM(this);
    }

    public override System.String ToString()
    {
      if (isNormal())
      {
        return (new java.lang.StringBuffer()).append("normal(").append(
          asNormal()).append(")").ToString()
        ;
      }
      
      if (isPageWidth())
      {
        return "pageWidth";
      }
      
      if (isAllPage())
      {
        return "allPage";
      }
      
      // Reached only for an unknown variant tag.
      throw SchemaException.err();
    }

    public virtual bool eq(Zoom obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (this == obj)
      {
        return true;
      }

      return variant == obj.variant 
           && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) 
           ? true 
           : false
      ;
    }

    public override bool Equals(object obj)
    {
      return obj is Zoom && eq((Zoom)obj);
    }

    public override int GetHashCode()
    {
      // Caches the hash, stored as non-zero so zero can mean "not yet computed".
      if (this.hash == 0) // caches this result because this is an immutable type
      {
        // Variant-specific seed: variant 0 gives 1601, 1 gives 1523, 2 gives 1447.
        int h = variant * (variant - 79) + 1601;
        object v = this.value;

        if (v != null) {
          h ^= (v is string ? StringImpl.hashCode((string) v) : ObjectImpl.hashCode(v));
        } else {
          // Value-less variants mix in the type constant so they still differ from each other and
          // from other types.
          h ^= TYPE_HASH;
        }

        // A zero result is replaced by the type constant to keep the cache test valid.
        this.hash = h != 0 ? h : TYPE_HASH;
      }

      return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(0x408005)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }
}
}
