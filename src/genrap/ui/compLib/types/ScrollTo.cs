using schema.runtime.datatypes;

using Err = ocean.common.Err;
using StringBuffer = java.lang.StringBuffer;
using Integer = java.lang.Integer;
using SchemaException = schema.runtime.err.SchemaException;

// file ScrollTo.jsp (schema file), immutable class "ScrollTo"

namespace genrap.ui.compLib.types
{

/// Directia de scrollare.
public class ScrollTo : ImmObject
{

   // -----------------------------------------------------
   // immutable accessor methods
   // -----------------------------------------------------

   /// Daca continutul e o valoare de tip offset.
   public virtual bool isOffset()
   {
      // Variant 0 is offset and carries a boxed integer; variant 1 is none and carries no value.
      return (variant == 0);
   }

   /// Daca continutul e o valoare de tip offset obtine valoarea de tip offset sau arunca SchemaException daca continutul nu e de acest tip. ATENTIE: Daca metoda nu arunca exceptie, ea returneaza ceva valid, respectiv valoarea.
   public virtual int asOffset()
   {
      // Throws SchemaException when the instance is none, so callers must check isOffset first.
      SchemaException.ensure(isOffset());
      return ((Integer) value).intValue();
   }

   /// Daca continutul e o valoare de tip none.
   public virtual bool isNone()
   {
      return (variant == 1);
   }

   /// Folositor in construcia de if-uri in cascada. Arunca o exceptie daca nici o conditie nu e indeplinita.
   public virtual void match()
   {
      if (isOffset())
      {
      }
      else if (isNone())
      {
      }
      else
      {
         // Reached only if the variant is neither 0 nor 1, which the private constructors' callers
         // never produce.
         throw Err.errM(this);
      }
   }

   /// Folositor in constructia de if-uri in cascada unde o component e valoarea de tip generic. Arunca o exceptie daca nici o conditie nu e indeplinita.
   public virtual void matchUnpack()
   {
      if (isOffset())
      {
         asOffset();
      }
      else if (isNone())
      {
         /* Unpack void value. */
      }
      else
      {
         throw Err.errM(this);
      }
   }

   // -----------------------------------------------------
   // immutable modification methods
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei ScrollTo pentru o valoare de tipul offset.
   public static ScrollTo createOffset(int value)
   {
      // A new instance per call; two offsets with the same number are equal through eq but are not
      // the same object.
      return new ScrollTo(0, new Integer(value));
   }

   /// Obtine instanta unica a clasei ScrollTo pentru valoarea none.
   public static ScrollTo createNone()
   {
      // none is a shared singleton, so reference comparison against createNone also works for this
      // variant.
      return CONST_NONE;
   }

   /// Obtine textul asociat instantei.
   public override string ToString()
   {
      if (isOffset())
      {
         return new StringBuffer().append("offset").append("(").append(asOffset()).append(")").ToString();
      }
      else if (isNone())
      {
         return "none";
      }
      else
      {
         throw SchemaException.err();
      }
   }

   // -----------------------------------------------------
   // satisfying ImmObject interface
   // -----------------------------------------------------

   public virtual bool eq(ScrollTo obj)
   {
      // Variants must match and the payloads compare by Equals; for none both payloads are null
      // and that counts as equal.
      return (obj != null) && ((this == obj) || ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))));
   }

   public override bool Equals(object obj)
   {
      return (obj is ScrollTo) && eq((ScrollTo) obj);
   }

   public override int GetHashCode()
   {
      int hash1 = hash;
      if (hash1 == 0)
      {
         if (value != null)
         {
            // String payloads are hashed with the J# string hash so results match the Java
            // runtime; other payloads use their own GetHashCode. For variant 0 the prefix is
            // 0*(0-79)+1601 = 1601; for variant 1 it is 1*(1-78... ) computed as 1*(-78)+1601 =
            // 1523.
            hash1 = (variant * (variant - 79) + 1601) ^ ((value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode());
         }
         else
         {
            hash1 = (variant * (variant - 79) + 1601) ^ TYPE_HASH;
         }
         // Zero is reserved as the "not computed" marker, so it is replaced by TYPE_HASH.
         hash = (hash1 != 0 ? hash1 : TYPE_HASH);
      }
      return hash;
   }

   // -----------------------------------------------------
   // private constructor, used for creating immutable objects
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei ScrollTo fara a verifica parametrii.
   private ScrollTo(int variant)
   {
      this.variant = variant;
      this.value = null;
   }

   /// Creeaza o instanta a clasei ScrollTo fara a verifica parametrii.
   private ScrollTo(int variant, object value)
   {
      // Only the offset variant goes through this constructor, and its payload must not be null.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
   }

   // -----------------------------------------------------
   // constant none = none()
   // -----------------------------------------------------

   private static readonly ScrollTo CONST_NONE = new ScrollTo(1);

   // -----------------------------------------------------
   // immutable representation
   // -----------------------------------------------------

   private const int TYPE_HASH = -337521080;

   private int hash = 0;

   private readonly int variant;

   private readonly object value;

}

}
