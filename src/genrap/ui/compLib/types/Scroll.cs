/*
 * Holds four integers, total, offset, amount and change, as an immutable value that is never
 * altered after construction. Each set method returns a new instance with one field replaced and
 * the other three copied from the receiver. New instances come from create or the setters, and
 * both go through the private constructor. Equality compares all four fields. The hash is built
 * from the same fields once and then cached in the only non-readonly field.
 */
using schema.runtime.datatypes;

using StringBuffer = java.lang.StringBuffer;
using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.ui.compLib.types
{

public class Scroll : ImmObject
{

   // -----------------------------------------------------
   // immutable accessor methods
   // -----------------------------------------------------

   /// Getter pentru atributul total.
   public virtual int getTotal()
   {
      return this.total;
   }

   /// Getter pentru atributul offset.
   public virtual int getOffset()
   {
      return this.offset;
   }

   /// Getter pentru atributul amount.
   public virtual int getAmount()
   {
      return this.amount;
   }

   /// Getter pentru atributul change.
   public virtual int getChange()
   {
      return this.change;
   }

   // -----------------------------------------------------
   // immutable modification methods
   // -----------------------------------------------------

   /// Setter pentru atributul total.
   public virtual Scroll setTotal(int total)
   {
      SchemaException.ensure(true);
      // Example: on {total=10, offset=0, amount=3, change=0}, setTotal(20) yields a new {20, 0, 3,
      // 0}, and the receiver keeps total 10.
      return new Scroll(total, this.offset, this.amount, this.change);
   }

   /// Setter pentru atributul offset.
   public virtual Scroll setOffset(int offset)
   {
      SchemaException.ensure(true);
      return new Scroll(this.total, offset, this.amount, this.change);
   }

   /// Setter pentru atributul amount.
   public virtual Scroll setAmount(int amount)
   {
      SchemaException.ensure(true);
      return new Scroll(this.total, this.offset, amount, this.change);
   }

   /// Setter pentru atributul change.
   public virtual Scroll setChange(int change)
   {
      SchemaException.ensure(true);
      return new Scroll(this.total, this.offset, this.amount, change);
   }

   // -----------------------------------------------------
   // satisfying ImmObject interface
   // -----------------------------------------------------

   public override bool Equals(object obj)
   {
      // A null or non-Scroll argument fails the is test, so eq is reached only with a Scroll.
      return (obj is Scroll) && eq((Scroll) obj);
   }

   /// <summary>
   /// Returns false for null and true at once for the same reference; otherwise it is true only
   /// when every field matches.
   /// </summary>
   public virtual bool eq(Scroll obj)
   {
      if (obj == null)
      {
         return false;
      }
      if (this == obj)
      {
         return true;
      }

      // The && chain stops at the first field that differs, so later comparisons are skipped.
      return (eqTotal(this, obj)) && (eqOffset(this, obj)) && (eqAmount(this, obj)) && (eqChange(this, obj));
   }

   private static bool eqTotal(Scroll o1, Scroll o2)
   {
      return o1.getTotal() == o2.getTotal();
   }

   private static bool eqOffset(Scroll o1, Scroll o2)
   {
      return o1.getOffset() == o2.getOffset();
   }

   private static bool eqAmount(Scroll o1, Scroll o2)
   {
      return o1.getAmount() == o2.getAmount();
   }

   private static bool eqChange(Scroll o1, Scroll o2)
   {
      return o1.getChange() == o2.getChange();
   }

   /// Obtine textul asociat instantei.
   public override string ToString()
   {
      // Produces text such as {total=10, offset=5, amount=3, change=0}, in field declaration
      // order.
      StringBuffer sb = new StringBuffer();
      sb.append("{");
      sb.append("total=");
      sb.append(getTotal());
      sb.append(", ");
      sb.append("offset=");
      sb.append(getOffset());
      sb.append(", ");
      sb.append("amount=");
      sb.append(getAmount());
      sb.append(", ");
      sb.append("change=");
      sb.append(getChange());
      sb.append("}");
      return sb.ToString();
   }

   public override int GetHashCode()
   {
      // A stored 0 means the hash has not been computed yet. The fields are readonly, so computing
      // it again gives the same value.
      int hash1 = hash;
      if (hash1 == 0)
      {
         int h = TYPE_HASH;
         h ^= total - 1594742796;
         h ^= offset + 1950723555;
         h ^= amount + 1556650408;
         h ^= change + 1608867072;
         // A zero XOR result is replaced by TYPE_HASH, so the cached value is never 0 and is
         // computed only once.
         hash1 = hash = (h != 0 ? h : TYPE_HASH);
      }
      return hash1;
   }

   // -----------------------------------------------------
   // private constructor, used for creating immutable objects
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei Scroll fara a verifica parametrii.
   private Scroll(int total, int offset, int amount, int change)
   {
      // Assigns without any checks, so any int is accepted for every field.
      this.total = total;
      this.offset = offset;
      this.amount = amount;
      this.change = change;
   }

   // -----------------------------------------------------
   // class factory
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei Scroll.
   public static Scroll create(int total, int offset, int amount, int change)
   {
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      // Any four int values produce an instance, including negatives and zero.
      return new Scroll(total, offset, amount, change);
   }

   // -----------------------------------------------------
   // immutable representation
   // -----------------------------------------------------

   private const int TYPE_HASH = -1823812883;

   /// <summary>
   /// Cache for GetHashCode, where 0 stands for not yet computed.
   /// </summary>
   private int hash = 0;

   /// Getter pentru atributul total.
   private readonly int total;

   /// Getter pentru atributul offset.
   private readonly int offset;

   /// Getter pentru atributul amount.
   private readonly int amount;

   /// Getter pentru atributul change.
   private readonly int change;

}

}
