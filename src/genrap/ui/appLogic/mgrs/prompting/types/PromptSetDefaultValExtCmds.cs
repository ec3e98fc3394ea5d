/*
 * Holds an immutable, ordered list of PromptSetDefaultValExtCmd values backed by an ObjectArray.
 * Each changing method builds a new wrapper around the array that the ObjectArray operation
 * returns. Equality, hashing and size come straight from that backing array. The nested AccST
 * accumulator starts from EMPTY, and post appends commands one at a time. getResult then hands
 * over the built list once.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using System;

	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using com.ms.vjsharp.lang;
	
	
	public class PromptSetDefaultValExtCmds : ImmObject
	{
		public static readonly PromptSetDefaultValExtCmds EMPTY = new PromptSetDefaultValExtCmds();
		
		private readonly ObjectArray arr;
		
		private PromptSetDefaultValExtCmds(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public PromptSetDefaultValExtCmds() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(PromptSetDefaultValExtCmds obj)
		{
			// Equals and GetHashCode both delegate to the backing array, so the two agree with
			// each other.
			return arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is PromptSetDefaultValExtCmds) && eq((PromptSetDefaultValExtCmds) obj));
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual PromptSetDefaultValExtCmds add(PromptSetDefaultValExtCmd elem)
		{
			// add, put and insert reject null elements here, so the list never holds null and
			// get's cast sees only real commands.
			SchemaException.ensure(elem != null);
			return new PromptSetDefaultValExtCmds(arr.add(elem));
		}
		
		public virtual PromptSetDefaultValExtCmds put(int i, PromptSetDefaultValExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new PromptSetDefaultValExtCmds(arr.put(i, elem));
		}
		
		public virtual PromptSetDefaultValExtCmds insert(int pos, PromptSetDefaultValExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new PromptSetDefaultValExtCmds(arr.insert(pos, elem));
		}
		
		public virtual PromptSetDefaultValExtCmds remove(int index)
		{
			return new PromptSetDefaultValExtCmds(arr.remove(index));
		}
		
		public virtual PromptSetDefaultValExtCmds move(int oldpos, int newpos)
		{
			return new PromptSetDefaultValExtCmds(arr.move(oldpos, newpos));
		}
		
		public virtual PromptSetDefaultValExtCmds concat(PromptSetDefaultValExtCmds obj)
		{
			// Appends obj's elements one by one through add, so each one passes the null check;
			// for example, [a] concat [b, c] gives [a, b] and then [a, b, c].
			PromptSetDefaultValExtCmds res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual PromptSetDefaultValExtCmd get(int ix)
		{
			return (PromptSetDefaultValExtCmd) arr.get(ix);
		}
		
		public virtual int find(PromptSetDefaultValExtCmd elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf_ = new java.lang.StringBuffer();
			buf_.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf_.append((System.Object) get(i));
				// The separator goes only between elements: two elements print as "[x, y]", and an
				// empty list prints as "[]".
				if (i < size() - 1)
				{
					buf_.append(", ");
				}
			}
			buf_.append("]");
			return buf_.ToString();
		}
		
		public override System.Int32 GetHashCode()
		{
			return (System.Int32) arr.GetHashCode();
		}
		
		public class /* static */ AccST : AccIntfFunc
		{
			/// <summary>
			/// Null once getResult has taken the value, which marks the accumulator as used up.
			/// </summary>
			private PromptSetDefaultValExtCmds resOrNull;
			
			public virtual PromptSetDefaultValExtCmds getResult()
			{
				PromptSetDefaultValExtCmds ret_ = resOrNull;
				// The field is cleared before the check, so a second getResult call fails the
				// ensure.
				resOrNull = null;
				ocean.common.Err.ensure(ret_ != null);
				return ret_;
			}
			
			/// <summary>Adds the specified command to the end of this array. </summary>
			public virtual void  post(PromptSetDefaultValExtCmd cmd)
			{
				// post after getResult fails here instead of quietly starting a new list.
				ocean.common.Err.ensure(resOrNull != null);
				resOrNull = resOrNull.add(cmd);
			}
			
			public AccST()
			{
				resOrNull = PromptSetDefaultValExtCmds.EMPTY;
			}
			
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		public interface /* static */ AccIntfFunc
		{
			/// <summary>Adds the specified command to the end of this array. </summary>
			void  post(PromptSetDefaultValExtCmd cmd);
		}
	}
}
