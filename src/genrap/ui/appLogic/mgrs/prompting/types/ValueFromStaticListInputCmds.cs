/*
 * Keeps an immutable ordered list of ValueFromStaticListInputCmd values, backed by an ObjectArray.
 * Each change, whether add, put, insert, remove, move or concat, returns a new wrapper around the
 * array that the ObjectArray operation returns. The receiver keeps its own array reference. EMPTY
 * starts from ObjectArray.ZERO, and the nested AccST accumulator builds a list by posting commands
 * one at a time and then collecting the result once.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.lang;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using ocean.common;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueFromStaticListInputCmds : ImmObject
	{
		public ValueFromStaticListInputCmds() : 
				this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Compares the backing arrays with ObjectArray.Equals. obj must be non-null, because its
		/// field is read directly.
		/// </summary>
		public virtual bool eq(ValueFromStaticListInputCmds obj)
		{
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj)
		{
			return (obj is ValueFromStaticListInputCmds && eq((ValueFromStaticListInputCmds)obj));
		}
		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// add, put and insert each refuse a null element, while remove and move take only indices.
		/// </summary>
		public virtual ValueFromStaticListInputCmds add(ValueFromStaticListInputCmd elem)
		{
			SchemaException.ensure(elem != null ? true : false);
			return new ValueFromStaticListInputCmds(this.arr.add(elem));
		}

		public virtual ValueFromStaticListInputCmds put(int i, ValueFromStaticListInputCmd elem)
		{
			SchemaException.ensure(elem != null ? true : false);
			return new ValueFromStaticListInputCmds(this.arr.put(i, elem));
		}

		public virtual ValueFromStaticListInputCmds insert(int pos, ValueFromStaticListInputCmd elem)
		{
			SchemaException.ensure(elem != null ? true : false);
			return new ValueFromStaticListInputCmds(this.arr.insert(pos, elem));
		}

		public virtual ValueFromStaticListInputCmds remove(int index)
		{
			return new ValueFromStaticListInputCmds(this.arr.remove(index));
		}

		public virtual ValueFromStaticListInputCmds move(int oldpos, int newpos)
		{
			return new ValueFromStaticListInputCmds(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj after those of this list, in order and one add at a time,
		/// and each add builds a new wrapper. For this list [a] and obj [b, c], the steps give [a,
		/// b] and then [a, b, c]. An empty obj returns this list itself.
		/// </summary>
		public virtual ValueFromStaticListInputCmds concat(ValueFromStaticListInputCmds obj)
		{
			ValueFromStaticListInputCmds res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		/// <summary>
		/// The cast holds for elements stored through add, put and insert, because those methods
		/// accept only ValueFromStaticListInputCmd values.
		/// </summary>
		public virtual ValueFromStaticListInputCmd get(int ix)
		{
			ValueFromStaticListInputCmd tmp;
			tmp = (ValueFromStaticListInputCmd)(this.arr.get(ix));
			return tmp;
		}

		public virtual int find(ValueFromStaticListInputCmd elem)
		{
			return this.arr.find(elem);
		}
		/// <summary>
		/// Joins the elements with a comma and a space inside square brackets, so two elements x
		/// and y render as [x, y].
		/// </summary>
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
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
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
				
		private ValueFromStaticListInputCmds(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		private readonly ObjectArray arr;

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// This shared empty list is the value that every new AccST starts from.
		/// </summary>
		public static readonly ValueFromStaticListInputCmds EMPTY = new ValueFromStaticListInputCmds();

		[JavaFlags(41)]
		[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ValueFromStaticListInputCmds+AccIntfFunc;")]
		public class AccST : AccIntfFunc
		{
			public virtual ValueFromStaticListInputCmds getResult()
			{
				// The slot is cleared before the check, so a second call finds null and fails the
				// check.
				ValueFromStaticListInputCmds tmp = resOrNull;
				resOrNull = null;
				Err.ensure(tmp != null ? true : false);
				return tmp;
			}

			/// <summary>
			/// Rebuilds the list with the command added at the end, so posting a and then b yields
			/// [a, b]. A null cmd is refused by add.
			/// </summary>
			public virtual void post(ValueFromStaticListInputCmd cmd)
			{
				ValueFromStaticListInputCmds res = resOrNull;
				Err.ensure(res != null ? true : false);
				res = res.add(cmd);
				this.resOrNull = res;
			}
			public AccST() : base()
			{
				resOrNull = ValueFromStaticListInputCmds.EMPTY;
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			private ValueFromStaticListInputCmds resOrNull;
		}


		[JavaInterface]
		[JavaFlags(1545)]
		public interface AccIntfFunc
		{
			void post(ValueFromStaticListInputCmd cmd);
		}
	}
}
