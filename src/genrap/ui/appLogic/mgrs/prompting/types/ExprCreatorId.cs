using System;
using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	/// <summary>
	///  Implementation of serial data type ExprCreatorId.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprCreatorId:ImmObject
	{
		/// <summary> Empty data. </summary>
		public static readonly ExprCreatorId /*!*/ EMPTY;

		/// <summary>
		/// EMPTY is a shared zero-length instance; because the type is immutable it can be reused
		/// freely.
		/// </summary>
		static ExprCreatorId()
		{	EMPTY=new ExprCreatorId();
		}

		private readonly ObjectArray /*!*/ arr;
		private ExprCreatorId(ObjectArray /*!*/ arr)
		{
			this.arr = arr;
		}

		/// <summary> Creates empty array. </summary>
		public ExprCreatorId():this(ObjectArray.ZERO)
		{
		}
		/// <summary> Equality criterion for class ExprCreatorId. </summary>
		/// <param name="obj"> ExprCreatorId for comparison; it may be null. </param>
		/// <returns>  true, if this array is equal (deep structural) to obj.</returns>
		public virtual bool eq(ExprCreatorId /*!*/ obj)
		{
			// Throws on a null argument, unlike the eq of the record types; Equals filters null
			// through its type test first.
			return arr.Equals(obj.arr);
		}

		/// <summary> Equality criterion for ExprCreatorId. </summary>
		/// <param name="obj"> ExprCreatorId for comparison; it may be null. </param>
		/// <returns>  true, if this is equal (deep structural) to obj.</returns>
		public override bool Equals(Object obj)
		{
			return obj is ExprCreatorId && eq((ExprCreatorId)obj);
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
		public virtual ExprCreatorId /*!*/ add(int /*!*/ elem)
		{

			// This check always passes; int elements cannot be null.
			SchemaException.ensure(true);
			// Elements are stored boxed as java.lang.Integer in the shared object array, and each
			// change builds a new array instead of editing this one.
			return new ExprCreatorId(arr.add(new java.lang.Integer(elem)));
		}

		/// <summary> Create new array by replacing a single element.. </summary>
		/// <param name="i"> index of replaced element. </param>
		/// <param name="elem"> new element. </param>
		/// <returns> New array, that has been changed at position i.</returns>
		/// <exception cref="SchemaException"> If i is out of bounds. </exception>
		public virtual ExprCreatorId /*!*/ put(int /*!*/ i, int /*!*/ elem)
		{

			SchemaException.ensure(true);
			// Index bounds are checked by ObjectArray, not here.
			return new ExprCreatorId(arr.put(i, new java.lang.Integer(elem)));
		}

		/// <summary> Create new array by inserting an element in the middle. </summary>
		/// <param name="pos"> insertion position </param>
		/// <param name="elem"> inserted element </param>
		/// <returns> The new value of array.</returns>
		public virtual ExprCreatorId /*!*/ insert(int pos, int /*!*/ elem)
		{
			SchemaException.ensure(true);
			return new ExprCreatorId(arr.insert(pos, new java.lang.Integer(elem)));
		}

		/// <summary> Create new array by removal of an element. </summary>
		/// <param name="index"> index of removed element element </param>
		/// <returns> The new value of array.</returns>
		public virtual ExprCreatorId /*!*/ remove(int index)
		{
			return new ExprCreatorId(arr.remove(index));
		}

		/// <summary> Create new array by moving value between positions. </summary>
		/// <param name="oldpos"> old position for extraxction. </param>
		/// <param name="newpos"> new position for insertion. </param>
		/// <returns> The new value of array.</returns>
		public virtual ExprCreatorId /*!*/ move(int oldpos, int newpos)
		{
			return new ExprCreatorId(arr.move(oldpos, newpos));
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
		public virtual ExprCreatorId /*!*/ concat(ExprCreatorId /*!*/ obj)
		{
			// Appends one element at a time, so joining lists of length n and m builds m
			// intermediate arrays; if the argument is empty, this same instance is returned.
			ExprCreatorId /*!*/ result = this;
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
		public virtual int /*!*/ get(int /*!*/ ix)
		{
			// Unboxes the stored Integer; a bad index fails inside ObjectArray.get.
			java.lang.Integer /*!*/ elem = (java.lang.Integer)arr.get(ix);
			int /*!*/ result = elem.intValue();
			return result;
		}

		/// <summary> Search for given element in the selection. </summary>
		/// <param name="elem"> element to search for</param>
		/// <returns> index of elem in array; otherwise -1. </returns>
		public virtual int find(int /*!*/ elem)
		{
			// The search goes by value equality of the boxed Integer, not by identity.
			return arr.find(new java.lang.Integer(elem));
		}

		/// <summary> Readable string representation. </summary>
		/// <returns> Each element enclosed in brackets, separated by commas. </returns>
		public override String /*!*/ ToString()
		{
			StringBuffer /*!*/ b = new StringBuffer();
			b.append("[");
			// For the elements 3, 1 and 4 this produces "[3, 1, 4]", and an empty id produces
			// "[]".
			for (int i = 0; i < size(); i++)
			{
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
			// The hash comes straight from the array, so ids with equal contents hash alike,
			// matching eq.
			return arr.GetHashCode();
		}
	}
}
