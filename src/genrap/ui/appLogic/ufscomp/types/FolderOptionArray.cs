using System;
using System.Text;
using ocean.common;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using FolderOption = genrap.ufscomp.types.FolderOption;

namespace genrap.ui.appLogic.ufscomp.types
{
   /// <summary>
   /// Immutable array class.
   /// </summary>
   public class FolderOptionArray : schema.runtime.datatypes.ImmObject
   {
      /// <summary>
      /// An empty array.
      /// </summary>
      public static readonly FolderOptionArray EMPTY = new FolderOptionArray();
      /// <summary>
      /// The backing ObjectArray is never changed in place. Every change wraps the new array that
      /// the ObjectArray operation returns.
      /// </summary>
      private readonly ObjectArray arr;
      private FolderOptionArray(ObjectArray arr) : base()
      {
         this.arr = arr;
      }

      /// <summary>
      /// Constructor. Creates an empty array.
      /// </summary>
      public FolderOptionArray() : this(ObjectArray.ZERO)
      {
      }

      /// <summary>
      /// Test for equality
      /// </summary>
      public virtual bool eq(FolderOptionArray obj)
      {
         // obj is dereferenced without a check, so a null argument throws instead of returning
         // false.
         return (this.arr.Equals(obj.arr));
      }

      public override bool Equals(object obj)
      {
         return obj is FolderOptionArray && this.eq((FolderOptionArray)obj);
      }

      /// <summary>
      /// Returns the number of elements in the array.
      /// </summary>
      public virtual int size()
      {
         return this.arr.size();
      }

      /// <summary>
      /// Adds a new element at the end of the array.
      /// Returns the array with the extra element.
      /// </summary>
      /// <param name="elem">
      /// The new element. Must not be null.
      /// </param>
      public virtual FolderOptionArray add(FolderOption elem)
      {
         SchemaException.ensure(elem != null);
         // The original array is unchanged; only the returned one has the extra element.
         return new FolderOptionArray(this.arr.add(elem));
      }

      /// <summary>
      /// Replaces the element at the given position with the new one.
      /// Returns the array with the new value.
      /// If the given position is not valid an exception is raised.
      /// </summary>
      /// <param name="i">
      /// The position of the element. Must be valid.
      /// </param>
      /// <param name="elem">
      /// The element to replace with. Must not be null.
      /// </param>
      public virtual FolderOptionArray put(int i, FolderOption elem)
      {
         SchemaException.ensure(elem != null);
         return new FolderOptionArray(this.arr.put(i, elem));
      }

      /// <summary>
      /// Inserts the given element at the given position.
      /// Returns the array with the extra element.
      /// If the given position is not valid an exception is raised.
      /// </summary>
      /// <param name="pos">
      /// The position of the element before which to insert
      /// the new element. Must be valid.
      /// </param>
      /// <param name="elem">
      /// The new element. Must not be null.
      /// </param>
      public virtual FolderOptionArray insert(int pos, FolderOption elem)
      {
         SchemaException.ensure(elem != null);
         return new FolderOptionArray(this.arr.insert(pos, elem));
      }

      /// <summary>
      /// Removes the element at the given position.
      /// Returns the array without the element.
      /// If the given position is not valid an exception is raised.
      /// </summary>
      /// <param name="index">
      /// The position of the element to be removed.
      /// </param>
      public virtual FolderOptionArray remove(int index)
      {
         // There is no null check because no element is passed in; index validity is left to
         // ObjectArray.
         return new FolderOptionArray(this.arr.remove(index));
      }

      /// <summary>
      /// Moves the element at the given position to the other given position.
      /// Returns the array with the element moved.
      /// If oldpos is not a valid index, an exception is raised.
      /// If newpos is not an index or size(), an exception is raised.
      /// </summary>
      /// <param name="oldpos">
      /// The position of the element to be moved.
      /// </param>
      /// <param name="newpos">
      /// The position to which the element will be moved.
      /// </param>
      public virtual FolderOptionArray move(int oldpos, int newpos)
      {
         // newpos may equal size(), which moves the element to the end.
         return new FolderOptionArray(this.arr.move(oldpos, newpos));
      }

      /// <summary>
      /// Concatenates the array with the given array.
      /// Returns concatenated array.
      /// </summary>
      /// <param name="obj">
      /// The attached array.
      /// </param>
      public virtual FolderOptionArray concat(FolderOptionArray obj)
      {
         // Elements are appended one at a time in order, so each one passes the null check in add;
         // this costs one new array per element.
         FolderOptionArray result = this;
         var n = obj.size();
         for (int i = 0; i < n; i++) {
            result = result.add(obj.get(i));
         }
         return result;
      }

      /// <summary>
      /// Returns the element at the given position.
      /// If the given position is not valid an exception is raised.
      /// </summary>
      /// <param name="ix">
      /// The given position.
      /// </param>
      public virtual FolderOption get(int ix)
      {
         // The cast holds because add, put and insert only ever store FolderOption values.
         return (FolderOption)this.arr.get(ix);
      }

      /// <summary>
      /// Returns the position of the given element in the array.
      /// Returns -1 if the element is not found.
      /// </summary>
      /// <param name="elem">
      /// The element.
      /// </param>
      public virtual int find(FolderOption elem)
      {
         // The result is a position (0-based) or -1 when not found; how elements are matched is
         // left to ObjectArray.
         return this.arr.find(elem);
      }

      public override string ToString()
      {
         var sb = new StringBuilder();
         sb.Append("[");
         for (int i = 0; i < this.size(); i++) {
            sb.Append(this.get(i));
            if (i < this.size() - 1) {
               sb.Append(", ");
            }
         }
         sb.Append("]");
         return sb.ToString();
      }

      public override int GetHashCode()
      {
         // Uses the backing array's hash directly, so arrays that are equal under eq hash alike.
         return this.arr.GetHashCode();
      }
   }
}
