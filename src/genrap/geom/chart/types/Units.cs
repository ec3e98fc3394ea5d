/*
 * Wraps an ObjectArray of boxed java.lang.Long values as an immutable list of longs. Every change
 * (add, put, insert, remove, move, concat) returns a new Units built on the array that the
 * ObjectArray operation hands back, and get unboxes on the way out. Equality and the hash code are
 * those of the underlying array.
 */
namespace genrap.geom.chart.types
{

// ******** Units ********

public class Units : schema.runtime.datatypes.ImmObject
{
   /// <summary>
   /// A shared empty list, built on ObjectArray.ZERO like the public constructor.
   /// </summary>
   public static readonly genrap.geom.chart.types.Units EMPTY = new genrap.geom.chart.types.Units();

   private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

   private Units(schema.runtime.@internal.datatypes.ObjectArray arr)
   {
      this.arr = arr;
   }

   public Units()
      : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
   {
   }

   /// <summary>
   /// Reads obj.arr directly, so obj must not be null; Equals filters null out through its is test.
   /// </summary>
   public virtual bool eq(genrap.geom.chart.types.Units obj)
   {
      return arr.Equals((object)obj.arr);
   }

   public override bool Equals(object obj)
   {
      return obj is genrap.geom.chart.types.Units && eq((genrap.geom.chart.types.Units)obj);
   }

   public virtual int size()
   {
      return arr.size();
   }

   /// <summary>
   /// Boxes the value as java.lang.Long before storing, which get later reverses.
   /// </summary>
   public virtual genrap.geom.chart.types.Units add(long elem)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Units(arr.add((object)new java.lang.Long(elem)));
   }

   public virtual genrap.geom.chart.types.Units put(int i, long elem)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Units(arr.put(i, (object)new java.lang.Long(elem)));
   }

   public virtual genrap.geom.chart.types.Units insert(int pos, long elem)
   {
      schema.runtime.err.SchemaException.ensure(true);
      return new genrap.geom.chart.types.Units(arr.insert(pos, (object)new java.lang.Long(elem)));
   }

   public virtual genrap.geom.chart.types.Units remove(int index)
   {
      return new genrap.geom.chart.types.Units(arr.remove(index));
   }

   public virtual genrap.geom.chart.types.Units move(int oldpos, int newpos)
   {
      return new genrap.geom.chart.types.Units(arr.move(oldpos, newpos));
   }

   /// <summary>
   /// Appends obj's elements one at a time with add, creating an intermediate Units for each
   /// element. Because obj never changes, concatenating a list with itself works: [1, 2].concat
   /// applied to itself runs two iterations and gives [1, 2, 1, 2].
   /// </summary>
   public virtual genrap.geom.chart.types.Units concat(genrap.geom.chart.types.Units obj)
   {
      genrap.geom.chart.types.Units res = this;
      for( int i = 0; i < obj.size(); i++ )
         res = res.add(obj.get(i));
      return res;
   }

   /// <summary>
   /// Casts the stored element back to java.lang.Long and unboxes it with longValue.
   /// </summary>
   public virtual long get(int ix)
   {
      java.lang.Long v = (java.lang.Long)(object)arr.get(ix);
      return v.longValue();
   }

   public virtual int find(long elem)
   {
      return arr.find((object)new java.lang.Long(elem));
   }

   /// <summary>
   /// Separators go only between elements, so a list holding 1, 2, 3 prints as [1, 2, 3] and an
   /// empty list prints as [].
   /// </summary>
   public override string ToString()
   {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("[");
      for( int i = 0; i < size(); i++ )
      {
         sb.append(get(i));
         if( i < size() - 1 )
            sb.append(", ");
      }
      sb.append("]");
      return sb.ToString();
   }

   /// <summary>
   /// Delegates to the array so that the hash agrees with eq, which also compares the arrays.
   /// </summary>
   public override int GetHashCode()
   {
      return arr.GetHashCode();
   }
}
}
