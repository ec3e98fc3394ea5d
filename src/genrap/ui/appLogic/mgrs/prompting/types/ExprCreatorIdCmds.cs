using System;
using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	/// <summary>
	///  Implementation of serial data type ExprCreatorIdCmds.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprCreatorIdCmds:ImmObject
	{
		/// <summary>
		/// A callback target for producers that feed records one by one into a list.
		/// </summary>
		[JavaFlags(0x609)]
		[JavaInterface]
		public interface AccIntfFunc
		{
			void post(ExprCreatorIdCmd /*!*/ cmd);
		}
		[JavaFlags(0x29)]
		[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ExprCreatorIdCmds+AccIntfFunc;")]
		public class AccST:AccIntfFunc
		{
			/// <summary>
			/// Null means the result has already been taken; after that, both post and getResult
			/// fail.
			/// </summary>
			private ExprCreatorIdCmds resOrNull;

			public AccST()
			{
				// Starts from the shared empty list, so getResult with no posts returns EMPTY.
				resOrNull = ExprCreatorIdCmds.EMPTY;
			}
			public virtual ExprCreatorIdCmds /*!*/ getResult()
			{
				ExprCreatorIdCmds _ocean_resOrNull = resOrNull;
				// The field is cleared before the check, so the accumulator can hand out its
				// result only once; a second call fails Err.ensure.
				resOrNull = null;
				Err.ensure(_ocean_resOrNull != null);
				return _ocean_resOrNull;
			}
			public virtual void  post(ExprCreatorIdCmd /*!*/ cmd)
			{
				ExprCreatorIdCmds _ocean = resOrNull;
				// Posting after getResult fails here instead of starting a new list.
				Err.ensure(_ocean != null);
				// Each post copies the array, so posting n records does O(n²) copying in total.
				_ocean = _ocean.add(cmd);

				resOrNull = _ocean;
			}
		}

		/// <summary> Empty data. </summary>
		public static readonly ExprCreatorIdCmds /*!*/ EMPTY;

		/// <summary>
		/// The shared empty list, also used as the starting point of AccST.
		/// </summary>
		static ExprCreatorIdCmds()
		{	EMPTY=new ExprCreatorIdCmds();
		}

		private readonly ObjectArray /*!*/ arr;
		private ExprCreatorIdCmds(ObjectArray /*!*/ arr)
		{
			this.arr = arr;
		}

		/// <summary> Creates empty array. </summary>
		public ExprCreatorIdCmds():this(ObjectArray.ZERO)
		{
		}
		/// <summary> Equality criterion for class ExprCreatorIdCmds. </summary>
		/// <param name="obj"> ExprCreatorIdCmds for comparison; it may be null. </param>
		/// <returns>  true, if this array is equal (deep structural) to obj.</returns>
		public virtual bool eq(ExprCreatorIdCmds /*!*/ obj)
		{
			// Element-wise equality delegated to ObjectArray; a null argument throws, because
			// obj.arr is read directly.
			return arr.Equals(obj.arr);
		}

		/// <summary> Equality criterion for ExprCreatorIdCmds. </summary>
		/// <param name="obj"> ExprCreatorIdCmds for comparison; it may be null. </param>
		/// <returns>  true, if this is equal (deep structural) to obj.</returns>
		public override bool Equals(Object obj)
		{
			return obj is ExprCreatorIdCmds && eq((ExprCreatorIdCmds)obj);
		}

		/// <summary> Number of elements of array. </summary>
		/// <returns> Array size. </returns>
		public virtual int size()
		{
			return arr.size();
		}

		/// <summary> Create new array by adding element.. </summary>
		/// <param name="elem"> Element to be added. </param>
		/// <returns> The concatenation of this array and array elem.</returns>
		public virtual ExprCreatorIdCmds /*!*/ add(ExprCreatorIdCmd /*!*/ elem)
		{
			// Null records are rejected, so every stored element is a real ExprCreatorIdCmd.
			SchemaException.ensure(elem != null);
			return new ExprCreatorIdCmds(arr.add(elem));
		}

		/// <summary> Create new array by replacing a single element.. </summary>
		/// <param name="i"> index of replaced element. </param>
		/// <param name="elem"> new element. </param>
		/// <returns> New array, that has been changed at position i.</returns>
		/// <exception cref="SchemaException"> If i is out of bounds. </exception>
		public virtual ExprCreatorIdCmds /*!*/ put(int /*!*/ i, ExprCreatorIdCmd /*!*/ elem)
		{
			SchemaException.ensure(elem != null);
			// Index bounds are left to ObjectArray.put.
			return new ExprCreatorIdCmds(arr.put(i, elem));
		}

		/// <summary> Create new array by inserting an element in the middle. </summary>
		/// <param name="pos"> insertion position </param>
		/// <param name="elem"> inserted element </param>
		/// <returns> The new value of array.</returns>
		public virtual ExprCreatorIdCmds /*!*/ insert(int pos, ExprCreatorIdCmd /*!*/ elem)
		{
			SchemaException.ensure(elem != null);
			// Index bounds are left to ObjectArray.insert.
			return new ExprCreatorIdCmds(arr.insert(pos, elem));
		}

		/// <summary> Create new array by removal of an element. </summary>
		/// <param name="index"> index of removed element element </param>
		/// <returns> The new value of array.</returns>
		public virtual ExprCreatorIdCmds /*!*/ remove(int index)
		{
			// Index bounds are left to ObjectArray.remove; elements after the index move down by
			// one.
			return new ExprCreatorIdCmds(arr.remove(index));
		}

		/// <summary> Create new array by moving value between positions. </summary>
		/// <param name="oldpos"> old position for extraxction. </param>
		/// <param name="newpos"> new position for insertion. </param>
		/// <returns> The new value of array.</returns>
		public virtual ExprCreatorIdCmds /*!*/ move(int oldpos, int newpos)
		{
			// Both positions are checked inside ObjectArray.move; the list length stays the same.
			return new ExprCreatorIdCmds(arr.move(oldpos, newpos));
		}


		/// <summary>
		/// Concatenation of two lists.
		/// <br />
		/// NB: It is the responsibility of user to ensure that total length (sum of lengths
		/// of the two lists) is equal or smaller to declared maximum. This may be checked by
		/// size method (available at runtime).
		/// </summary>
		/// <param name="obj">  list to be appended at the end of this one. </param>
		/// <returns>  concatenation of this and obj. </returns>
		/// <exception cref="SchemaException">  </exception>
		public virtual ExprCreatorIdCmds /*!*/ concat(ExprCreatorIdCmds /*!*/ obj)
		{
			// If the argument is empty, this same instance is returned.
			ExprCreatorIdCmds /*!*/ result = this;
			// Each add copies the whole array, so appending m records costs m copies.
			for (int i=0; i < obj.size(); ++i)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}


		///	<summary> Gets element on given array at given index. </summary>
		/// <param name="ix"> Index of the element. </param>
		/// <returns> Array element. </returns>
		/// <exception cref="SchemaException"> If the index argument is out of bounds. </exception>
		public virtual ExprCreatorIdCmd /*!*/ get(int /*!*/ ix)
		{
			// The cast cannot fail for a list built through this class, since add, put and insert
			// accept only ExprCreatorIdCmd.
			ExprCreatorIdCmd /*!*/ elem = (ExprCreatorIdCmd)arr.get(ix);
			ExprCreatorIdCmd /*!*/ result = (ExprCreatorIdCmd)elem;
			return result;
		}

		/// <summary> Search for given element in the selection. </summary>
		/// <param name="elem"> element to search for</param>
		/// <returns> index of elem in array; otherwise -1. </returns>
		public virtual int find(ExprCreatorIdCmd /*!*/ elem)
		{
			// Matches by the elements' Equals, so a structurally equal record is found even when
			// it is a different instance.
			return arr.find(elem);
		}

		/// <summary> Readable string representation. </summary>
		/// <returns> Each element enclosed in brackets, separated by commas. </returns>
		public override String /*!*/ ToString()
		{
			StringBuffer /*!*/ b = new StringBuffer();
			b.append("[");
			for (int i = 0; i < size(); i++)
			{
				// Each element prints through its own ToString, as {id=..., cmd=show(...)}.
				b.append(get(i));
				if (i < size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}

		/// <summary> Hashing function. </summary>
		/// <returns> int </returns>
		override public int GetHashCode()
		{
			// Delegates to the array so lists with equal contents hash alike, consistent with eq.
			return arr.GetHashCode();
		}
	}
}
