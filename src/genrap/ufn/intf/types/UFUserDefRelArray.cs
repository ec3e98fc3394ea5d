using System;

namespace genrap.ufn.intf.types {
  /// <summary>
  /// Immutable ordered list of UFUserDefRel; every change returns a new array wrapping the result
  /// of the ObjectArray operation.
  /// </summary>
  public class UFUserDefRelArray : schema.runtime.datatypes.ImmObject {

		private UFUserDefRelArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// A new empty array wraps the shared ObjectArray.ZERO, so EMPTY and every instance made
		/// with new have equal contents.
		/// </summary>
		public UFUserDefRelArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public static readonly UFUserDefRelArray EMPTY = new UFUserDefRelArray();

		/// <summary>
		/// Dereferences obj without a null check, so passing null throws; Equals protects against
		/// that with its type test.
		/// </summary>
		public virtual bool eq(UFUserDefRelArray obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is UFUserDefRelArray) && eq((UFUserDefRelArray)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// Null elements are rejected here, in put and in insert, so get never returns null for an
		/// index in range.
		/// </summary>
		public virtual UFUserDefRelArray add(UFUserDefRel elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UFUserDefRelArray(arr.add(elem));
		}

		public virtual UFUserDefRelArray put(int i, UFUserDefRel elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UFUserDefRelArray(arr.put(i, elem));
		}

		/// <returns> a new array of a size one greater than this one.
		/// <para>	<i>pos</i> must be greater or equal 0 and less or equal to the size of this array.
		/// 			<tt>insert(new UFUserDefRelArray(), 0, x) = new UFUserDefRelArray().add(x)</tt>.
		/// </para><para>	All elements at positions {0, ..., <i>pos</i>-1} remain the same.
		/// 			</para><para>new UFUserDefRelArrays[<i>pos</i>] = <b>elem</b>.
		/// </para><para>	All elements from <i>pos</i> move by one position, i.e.
		/// 			if <tt>UFUserDefRelArray arr2=arr.insert(pos, elem)</tt> then
		/// 			<tt>arr.get(i)==arr2.get(i+1)</tt> for all i's greater or equal <i>pos</i> and less than <tt>arr.size()</tt>
		/// 			</para></returns>

		public virtual UFUserDefRelArray insert(int pos, UFUserDefRel elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UFUserDefRelArray(arr.insert(pos, elem));
		}

		/// <returns> a new array of a size one less than this one.
		/// <para>	<i>index</i> must be greater or equal 0 and less than the size of this array.
		/// 			elements at positions {0, ..., <i>index</i>-1} remain the same.
		/// 			</para><para>All elements from <i>index</i>+1 move by one position -
		/// 			<tt>arr.remove(i).put(k, arr.get(k+1))</tt> for every <tt>k</tt> greater or
		/// 			equal <i>index</i> and less than <tt>arr.size()-1</tt>.
		/// </para></returns>

		public virtual UFUserDefRelArray remove(int index)
		{
			return new UFUserDefRelArray(arr.remove(index));
		}

		/// <returns> a new array in which the position <i>oldpos</i> has been moved to <i>newpos</i>
		/// </returns>

		public virtual UFUserDefRelArray move(int oldpos, int newpos)
		{
			return new UFUserDefRelArray(arr.move(oldpos,newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time, building a new array on each add. With an empty
		/// obj, this instance itself is returned.
		/// </summary>
		public virtual UFUserDefRelArray concat(UFUserDefRelArray obj)
		{
			UFUserDefRelArray res = this;
			for (int i = 0; i < obj.size(); i++)
				res = res.add(obj.get(i));
			return res;
		}

		/// <summary>
		/// The cast assumes that only UFUserDefRel values ever enter arr, which the add, put and
		/// insert methods ensure.
		/// </summary>
		public virtual UFUserDefRel get(int ix)
		{
			return ((UFUserDefRel)arr.get(ix));
		}

		/// <returns> -1 if <i>element</i> not found, index of it otherwise 
		/// </returns>

		public virtual int find(UFUserDefRel elem)
		{
			return arr.find(elem);
		}

		public override System.String ToString()
		{
            System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("[");
				// The separator goes between elements only, so two elements print as "[a, b]" and
				// an empty array prints as "[]".
				for (int i = 0; i < size(); i++)
				{
					result.Append(get(i));
					if (i < size() - 1)
						result.Append(", ");
				}
			result.Append("]");
			return result.ToString() ;
		}

		/// <summary>
		/// Delegates to ObjectArray so that equal contents give equal hashes, consistent with eq.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
	}
}
