/*
 * Holds an ordered list of ScrollBarExtLogicCmd backed by an ObjectArray. Each edit builds a new
 * ScrollBarExtLogicCmds around the array returned by the matching ObjectArray call, and the
 * receiver's own field is never reassigned. Equality and hashing both go through that array. The
 * nested AccST starts from EMPTY and grows its list through post, one add per command. getResult
 * hands the list out once and leaves the accumulator spent.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.text;
namespace seeshell.scrollbar.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ScrollBarExtLogicCmds
		: ImmObject
	{
		[JavaFlags(41)]
		[JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarExtLogicCmds+AccIntfFunc;")]
		public class AccST
			: ScrollBarExtLogicCmds.AccIntfFunc
		{
			/// <summary>
			/// Becomes null once getResult has run, which marks the accumulator as used up.
			/// </summary>
			private ScrollBarExtLogicCmds resOrNull;

			public virtual ScrollBarExtLogicCmds getResult()
			{
				ScrollBarExtLogicCmds res = resOrNull;
				// Cleared before the check, so a second getResult call fails the ensure.
				resOrNull = null;
				Err.ensure(res != null);
				return res;
			}

			public virtual void  post(ScrollBarExtLogicCmd cmd)
			{
				ScrollBarExtLogicCmds res = resOrNull;
				// Fails once getResult has been called.
				Err.ensure(res != null);
				// Commands keep post order: starting from EMPTY, post(a) then post(b) gives [a,
				// b].
				res = res.add(cmd);
				resOrNull = res;
			}

			public AccST()
			{
				resOrNull = ScrollBarExtLogicCmds.EMPTY;
			}

			/// <throws>  CloneNotSupportedException  </throws>
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(1545)]
		[JavaInterface]
		public interface AccIntfFunc
		{
			void  post(ScrollBarExtLogicCmd cmd);
		}

		/// <summary>
		/// Shared start value wrapping ObjectArray.ZERO; AccST begins here.
		/// </summary>
		public static readonly ScrollBarExtLogicCmds EMPTY = new ScrollBarExtLogicCmds();
		private readonly ObjectArray arr;

		public virtual bool eq(ScrollBarExtLogicCmds obj)
		{
			// Equality is whatever ObjectArray.Equals decides for the two arrays.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is ScrollBarExtLogicCmds) && eq((ScrollBarExtLogicCmds) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual ScrollBarExtLogicCmds add(ScrollBarExtLogicCmd elem)
		{
			// Null commands are rejected here, in put and in insert, so these edits never store
			// null.
			SchemaException.ensure(elem != null);
			return new ScrollBarExtLogicCmds(arr.add(elem));
		}

		public virtual ScrollBarExtLogicCmds put(int i, ScrollBarExtLogicCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new ScrollBarExtLogicCmds(arr.put(i, elem));
		}

		public virtual ScrollBarExtLogicCmds insert(int pos, ScrollBarExtLogicCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new ScrollBarExtLogicCmds(arr.insert(pos, elem));
		}

		public virtual ScrollBarExtLogicCmds remove(int index)
		{
			return new ScrollBarExtLogicCmds(arr.remove(index));
		}

		public virtual ScrollBarExtLogicCmds move(int oldpos, int newpos)
		{
			return new ScrollBarExtLogicCmds(arr.move(oldpos, newpos));
		}

		public virtual ScrollBarExtLogicCmds concat(ScrollBarExtLogicCmds obj)
		{
			// Appends obj's elements one by one through add and keeps their order, so
			// [a].concat([b, c]) gives [a, b, c]; when obj is empty, the method returns this
			// unchanged.
			ScrollBarExtLogicCmds res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual ScrollBarExtLogicCmd get(int ix)
		{
			return (ScrollBarExtLogicCmd) arr.get(ix);
		}

		public virtual int find(ScrollBarExtLogicCmd elem)
		{
			return arr.find((System.Object) elem);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			// Elements are joined with ", " inside brackets, so two commands print as "[x, y]" and
			// an empty list prints as "[]".
			for (int i = 0; i < size(); i++)
			{
				buf.Append(get(i));
				if (i < size() - 1)
					buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}

		/// <throws>  CloneNotSupportedException  </throws>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builds an empty list over ObjectArray.ZERO, the same contents as EMPTY.
		/// </summary>
		public ScrollBarExtLogicCmds()
			: this(ObjectArray.ZERO)
		{
		}

		private ScrollBarExtLogicCmds(ObjectArray arr)
		{
			this.arr = arr;
		}

		public override int GetHashCode()
		{
			// Matches Equals because both delegate to the same array.
			return arr.GetHashCode();
		}
	}
}
