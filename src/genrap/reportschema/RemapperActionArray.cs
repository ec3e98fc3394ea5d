using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.util;
using java.lang;

namespace genrap.reportschema
{
   /// <summary>
   /// Array with comparison and copying operations.<p>
   /// Immutable objects
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class RemapperActionArray : schema.runtime.datatypes.ImmObject
   {
      /// <summary>
      /// The shared empty value.
      /// </summary>
      public static readonly RemapperActionArray EMPTY = new RemapperActionArray();
      /// <summary>
      /// Shared backing store; each change returns a new wrapper over a new ObjectArray, and the
      /// current instance is left as it is.
      /// </summary>
      private readonly ObjectArray arr;

      private RemapperActionArray(ObjectArray arr)
      {
         this.arr = arr;
      }

      /// <summary>
      /// Create an empty array
      /// </summary>
      public RemapperActionArray() : this(ObjectArray.ZERO)
      {
      }

      /// <summary>
      /// A null argument throws instead of returning false, unlike the eq of the variant types.
      /// </summary>
      public virtual bool eq(RemapperActionArray obj)
      {
         return arr.Equals(obj.arr);
      }

      public override bool Equals(object obj)
      {
         return obj is RemapperActionArray && eq((RemapperActionArray) obj);
      }

      /// <summary>
      /// Returns the number of elements in this array
      /// </summary>
      public virtual int size()
      {
         return arr.size();
      }

      /// <summary>
      /// Return a new array with <code>elem</code> added at the end.
      /// </summary>
      public virtual RemapperActionArray add(RemapperAction elem)
      {
         // Null elements are rejected, so get never returns null for an index that is in range.
         SchemaException.ensure(elem != null);
         return new RemapperActionArray(arr.add(elem));
      }

      /// <summary>
      /// Return a new array with <code>elem</code> put in position i.
      /// </summary>
      public virtual RemapperActionArray put(int i, RemapperAction elem)
      {
         SchemaException.ensure(elem != null);
         return new RemapperActionArray(arr.put(i, elem));
      }

      /// <summary>
      /// Return a new array with <code>elem</code> added at position pos.
      /// </summary>
      public virtual RemapperActionArray insert(int pos, RemapperAction elem)
      {
         SchemaException.ensure(elem != null);
         return new RemapperActionArray(arr.insert(pos, elem));
      }

      /// <summary>
      /// Return a new array with element at position <code>index</code> removed.
      /// </summary>
      public virtual RemapperActionArray remove(int index)
      {
         return new RemapperActionArray(arr.remove(index));
      }

      /// <summary>
      /// Move element in position <code>oldpos</code> to position <code>newpos</code> 
      /// in a new array.
      /// 
      /// Ex. [ A B C D E ] move 1 3 == [ A C D B E ]
      /// </summary>
      public virtual RemapperActionArray move(int oldpos, int newpos)
      {
         return new RemapperActionArray(arr.move(oldpos, newpos));
      }

      /// <summary>
      /// Appends obj's elements one by one, building a new array at every step; an empty obj
      /// returns this same instance.
      /// </summary>
      public virtual RemapperActionArray concat(RemapperActionArray obj)
      {
         RemapperActionArray a = this;
         for (int i = 0; i < obj.size(); i++)
         {
            a = a.add(obj.get(i));
         }
         return a;
      }

      public virtual RemapperAction get(int ix)
      {
         // The cast always succeeds because add, put and insert accept only RemapperAction.
         return (RemapperAction) arr.get(ix);
      }

      public virtual int find(RemapperAction elem)
      {
         return arr.find(elem);
      }

      public override System.String ToString()
      {
         StringBuffer buff = new StringBuffer();
         buff.append("[");
         for (int i = 0; i < size(); i++)
         {
            buff.append(get(i));
            // Puts a separator between elements but none after the last: [a, b].
            if (i < size() - 1)
            {
               buff.append(", ");
            }
         }
         buff.append("]");
         return buff.ToString();
      }

      public override int GetHashCode()
      {
         return arr.GetHashCode();
      }

      public virtual object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
