/*
 * Immutable ordered list of TreeExternalCmd values over an ObjectArray, with the same
 * copy-on-change operations as TreeCmds. It adds AccST, a one-shot accumulator that lets code post
 * commands one by one and then take the collected list.
 */
using System.Text;

namespace seeshell.tree.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using schema.runtime.@internal.datatypes;
	using ocean.common;

	public class TreeExternalCmds : ImmObject
	{
		public interface AccIntfFunc
		{
			void post(TreeExternalCmd cmd);
		}

		public class AccST : AccIntfFunc
		{
			/// <summary>
			/// Holds the list built so far; it is set to null once getResult hands it out, which
			/// makes the accumulator single-use.
			/// </summary>
			private TreeExternalCmds resOrNull;

			public virtual TreeExternalCmds getResult()
			{
				// Clears the stored list before checking it, so a second getResult, or a post
				// after getResult, fails Err.ensure. For example, post(a), post(b), getResult()
				// yields [a, b], and a following post(c) fails.
				TreeExternalCmds res = resOrNull;
				resOrNull = null;
				Err.ensure(res != null);
				return res;
			}

			public virtual void post(TreeExternalCmd cmd)
			{
				TreeExternalCmds res = resOrNull;
				Err.ensure(res != null);
				// add returns a new list, so the field must be reassigned for the posted command
				// to be kept.
				res = res.add(cmd);
				resOrNull = res;
			}

			public AccST()
			{
				resOrNull = TreeExternalCmds.EMPTY;
			}
		}

		public static readonly TreeExternalCmds EMPTY = new TreeExternalCmds();
		private readonly ObjectArray arr;

		private TreeExternalCmds(ObjectArray arr)
		{
			this.arr = arr;
		}

		public TreeExternalCmds()
			: this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(TreeExternalCmds obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return obj is TreeExternalCmds && eq((TreeExternalCmds) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// Null commands are rejected here and in put and insert.
		/// </summary>
		public virtual TreeExternalCmds add(TreeExternalCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeExternalCmds(arr.add(elem));
		}

		public virtual TreeExternalCmds put(int i, TreeExternalCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeExternalCmds(arr.put(i, elem));
		}

		public virtual TreeExternalCmds insert(int pos, TreeExternalCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeExternalCmds(arr.insert(pos, elem));
		}

		public virtual TreeExternalCmds remove(int index)
		{
			return new TreeExternalCmds(arr.remove(index));
		}

		public virtual TreeExternalCmds move(int oldpos, int newpos)
		{
			return new TreeExternalCmds(arr.move(oldpos, newpos));
		}

		public virtual TreeExternalCmds concat(TreeExternalCmds obj)
		{
			// Appends obj's commands in order; an empty obj returns this instance unchanged.
			TreeExternalCmds res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual TreeExternalCmd get(int ix)
		{
			return (TreeExternalCmd) arr.get(ix);
		}

		public virtual int find(TreeExternalCmd elem)
		{
			return arr.find(elem);
		}

		public override String ToString()
		{
			StringBuilder buff = new StringBuilder();
			buff.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buff.Append(get(i));
				if (i < size() - 1)
					buff.Append(", ");
			}
			buff.Append("]");
			return buff.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
