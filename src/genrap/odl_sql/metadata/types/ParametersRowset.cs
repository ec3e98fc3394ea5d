/*
 * Immutable ordered list of ParametersRow values, backed by an ObjectArray. Every change (add,
 * put, insert, remove, move, concat) returns a new rowset wrapping the array that ObjectArray
 * returns, and the receiver keeps its rows. Equality and hashing both delegate to the backing
 * array, so they agree on which rowsets match.
 */
using System;
using schema.runtime.datatypes;

namespace genrap.odl_sql.metadata.types
{
   public class ParametersRowset : ImmObject
   {

      /// <summary>
      /// Shared empty rowset; the public constructor builds an equivalent one from
      /// ObjectArray.ZERO.
      /// </summary>
      public static readonly ParametersRowset EMPTY = new ParametersRowset();
      private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
      private ParametersRowset(schema.runtime.@internal.datatypes.ObjectArray arr)
      {
         this.arr = arr;
      }
      public ParametersRowset()
         :
         this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
      {
      }


      public virtual Boolean eq(ParametersRowset obj)
      {

         return arr.Equals(obj.arr);
      }

      public override Boolean Equals(Object obj)
      {

         return (Object)obj is ParametersRowset&& eq((ParametersRowset)obj);
      }

      public virtual int  size()
      {
         return arr.size();
      }

      /// <summary>Adds a component to this rowset<p> </summary>
      public virtual ParametersRowset add(ParametersRow elem)
      {
         // Precondition: elem is non-null; the row goes through arr.add into a new rowset, and
         // this one is unchanged.
         schema.runtime.err.SchemaException.ensure((Object)elem != null);
         return new ParametersRowset(arr.add(elem));
      }

      public virtual ParametersRowset put(int i, ParametersRow elem)
      {
         schema.runtime.err.SchemaException.ensure((Object)elem != null);
         return new ParametersRowset(arr.put(i, (Object)elem));
      }

      public virtual ParametersRowset insert(int pos, ParametersRow elem)
      {
         schema.runtime.err.SchemaException.ensure((Object)elem != null);
         return new ParametersRowset(arr.insert(pos, (Object)elem));
      }

      public virtual ParametersRowset remove(int index)
      {
         return new ParametersRowset(arr.remove(index));
      }

      public virtual ParametersRowset move(int oldpos, int newpos)
      {
         return new ParametersRowset(arr.move(oldpos, newpos));
      }

      /// <summary>
      /// Adds obj's rows one at a time in index order through add, which creates an intermediate
      /// rowset for each row; when obj is empty, this same instance is returned.
      /// </summary>
      public virtual ParametersRowset concat(ParametersRowset obj)
      {
         ParametersRowset _this = this;
         
         for (Int32 j = 0; j < obj.size(); j++)
         {
            _this = _this.add(obj.get(j));
         }
         return _this;
      }

      public virtual ParametersRow get(int ix)
      {
         return (ParametersRow)(Object)arr.get(ix);
      }

      public virtual int find(ParametersRow elem)
      {
         return arr.find(elem);
      }
      /// <summary>
      /// Gives "[]" when the rowset is empty, or the rows in index order separated by ", ".
      /// </summary>
      public override String ToString()
      {
         java.lang.StringBuffer buffer = new java.lang.StringBuffer();
         buffer.append("[");
         for (Int32 j = 0; j < size(); j++)
         {
            buffer.append((Object)(get(j)));
            if (j < size() - 1)
            {
               buffer.append(", ");
            }
         }
         buffer.append("]");
         return buffer.ToString();
      }

      /// <summary>
      /// No caching here; the backing array computes the hash each time.
      /// </summary>
      public  override int GetHashCode()
      {
         return arr.GetHashCode();
      }

      public virtual Object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
