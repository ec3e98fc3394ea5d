/*
 * Holds an immutable, ordered list of PromptSetListExtCmd values backed by an ObjectArray. Every
 * edit (add, put, insert, remove, move, concat) returns a new list and leaves the receiver
 * unchanged, and add, put and insert reject null elements. The nested AccST accumulator builds a
 * list step by step: post appends to its current list, and getResult hands the list over once.
 * Equality and hashing delegate to the backing array.
 */
using System;

using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;


namespace genrap.ui.appLogic.mgrs.prompting.types
{
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetListExtCmds : ImmObject
	{
		/// <summary>
		/// Sink interface for anything that receives commands one at a time through post.
		/// </summary>
		[JavaInterface]
		[JavaFlags(1545)]
		public interface AccIntfFunc
		{
			void post(PromptSetListExtCmd cmd);
		}

		[JavaInterfaces(@"1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetListExtCmds+AccIntfFunc;")]
		[JavaFlags(41)]
		public class AccST : AccIntfFunc
		{
			/// <summary>
			/// The list accumulated so far. It starts as EMPTY and becomes null once getResult has
			/// handed it over.
			/// </summary>
			private PromptSetListExtCmds resOrNull;

			public virtual PromptSetListExtCmds getResult()
			{
				PromptSetListExtCmds result = resOrNull;
				// Clearing the field makes the accumulator single-use, so a later getResult or
				// post fails its Err.ensure check.
				resOrNull = null;
				Err.ensure(result != null);
				return result;
			}

			public virtual void post(PromptSetListExtCmd cmd)
			{
				PromptSetListExtCmds result = resOrNull;
				Err.ensure(result != null);
				// add returns a new list, so the field must be reassigned to keep the appended
				// command.
				result = result.add(cmd);
				resOrNull = result;
			}

			public AccST()
			{
				resOrNull = PromptSetListExtCmds.EMPTY;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// Shared empty instance, which can serve as the starting point of any accumulation because
		/// the type is immutable.
		/// </summary>
		public static readonly PromptSetListExtCmds EMPTY = new PromptSetListExtCmds();

		private readonly ObjectArray arr;

		private PromptSetListExtCmds(ObjectArray arr)
		{
			this.arr = arr;
		}

		public PromptSetListExtCmds()
            : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(PromptSetListExtCmds obj)
		{
			return arr.Equals((object)obj.arr);
		}

		public override bool Equals(object obj)
		{
			PromptSetListExtCmds cmd = obj as PromptSetListExtCmds;
            if (cmd != null)
            {
				return eq(cmd);
            }
			return false;
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual PromptSetListExtCmds add(PromptSetListExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new PromptSetListExtCmds(arr.add((object)elem));
		}

		public virtual PromptSetListExtCmds put(int i, PromptSetListExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new PromptSetListExtCmds(arr.put(i, (object)elem));
		}

		public virtual PromptSetListExtCmds insert(int pos, PromptSetListExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new PromptSetListExtCmds(arr.insert(pos, (object)elem));
		}

		public virtual PromptSetListExtCmds remove(int index)
		{
			return new PromptSetListExtCmds(arr.remove(index));
		}

		public virtual PromptSetListExtCmds move(int oldpos, int newpos)
		{
			return new PromptSetListExtCmds(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one by one in order, creating an intermediate list for each
		/// element. For example, [a] concat [b, c] yields [a, b, c] and leaves both inputs
		/// unchanged.
		/// </summary>
		public virtual PromptSetListExtCmds concat(PromptSetListExtCmds obj)
		{
			PromptSetListExtCmds effectiveCommentStatus = this;
			for (int i = 0; i < obj.size(); i++)
			{
				effectiveCommentStatus = effectiveCommentStatus.add(obj.get(i));
			}
			return effectiveCommentStatus;
		}

		public virtual PromptSetListExtCmd get(int ix)
		{
			return (PromptSetListExtCmd)(object)arr.get(ix);
		}

		public virtual int find(PromptSetListExtCmd elem)
		{
			return arr.find((object)elem);
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// Places ", " only between neighbouring elements, so two elements give [x, y] and an
			// empty list gives [].
			for (int i = 0; i < size(); i++)
			{
				sb.append((object)get(i));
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

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
