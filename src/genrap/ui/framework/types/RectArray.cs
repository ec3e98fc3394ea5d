/*
 * Immutable list of Rect built on ObjectArray. add, put and insert reject a null Rect. Each edit
 * method calls the matching ObjectArray operation and wraps the result in a new RectArray, so
 * callers must keep the returned instance. Reads, equality and hashing pass straight through to
 * the wrapped array, which keeps Equals and GetHashCode consistent with each other.
 */
using System;
using java.lang;
using genrap.ui.brireRelmpLib.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

#region Imports

using java.awt;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;

#endregion

namespace genrap.ui.framework.types 
{
	public class RectArray : ImmObject 
	{
		#region Fields

		/// <summary>
		/// Shared empty list backed by ObjectArray.ZERO, the same backing that the public
		/// constructor uses.
		/// </summary>
		public static readonly RectArray EMPTY = new RectArray();

		private readonly ObjectArray arr;

		#endregion

		#region Private constructors

		private RectArray(ObjectArray arr) 
		{
			this.arr = arr;
		}

		#endregion

		#region Public constructors

		public RectArray() : this(ObjectArray.ZERO) 
		{
		}

		#endregion

		#region Methods

		public virtual bool eq(RectArray obj) 
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj) 
		{
			return obj is RectArray
				&& eq((RectArray) obj);
		}

		public virtual int size() 
		{
			return arr.size();
		}

		public virtual RectArray add(Rect elem) 
		{
			SchemaException.ensure(elem != null);
			return new RectArray(arr.add(elem));
		}

		public virtual RectArray put(int i, Rect elem) 
		{
			SchemaException.ensure(elem != null);
			return new RectArray(arr.put(i, elem));
		}

		public virtual RectArray insert(int pos, Rect elem) 
		{
			SchemaException.ensure(elem != null);
			return new RectArray(arr.insert(pos, elem));
		}

		public virtual RectArray remove(int index) 
		{
			return new RectArray(arr.remove(index));
		}

		public virtual RectArray move(int oldpos, int newpos) 
		{
			return new RectArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one add at a time. An empty obj therefore returns this same
		/// instance, and each element passes the null check in add.
		/// </summary>
		public virtual RectArray concat(RectArray obj) 
		{
			RectArray res = this;
			for (int i = 0; i < obj.size(); i++) 
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual Rect get(int ix) 
		{
			return (Rect) arr.get(ix);
		}

		public virtual int find(Rect elem) 
		{
			return arr.find(elem);
		}

		/// <summary>
		/// Separators go only between elements: two rects print as "[{x=...}, {x=...}]", and an
		/// empty list prints as "[]".
		/// </summary>
		public override string ToString() 
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size(); i++) 
			{
				sb.append(this.get(i));
				if (i < size() - 1) 
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		#endregion 

		#region Overrides

		public override int GetHashCode() 
		{
			return arr.GetHashCode();
		}

		#endregion
		
		#region Clone

		public virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
