/*
 * Holds an immutable ordered list of DataSourceXmlStepExtCmd values backed by an ObjectArray.
 * Every edit (add, put, insert, remove, move, concat) returns a new list that wraps the array the
 * edit produced, and leaves the original unchanged. The add, put and insert methods reject null
 * elements. The nested AccST collects commands through the AccIntfFunc post callback, starting
 * from EMPTY, and hands back the built list once.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap;

namespace genrap.ui.appLogic.mgrs.types
{
	public class DataSourceXmlStepExtCmds : ImmObject 
	{
		/// <summary>
		/// The shared empty value; AccST starts from it.
		/// </summary>
		public static readonly DataSourceXmlStepExtCmds EMPTY = new DataSourceXmlStepExtCmds();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private DataSourceXmlStepExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// New lists start from ObjectArray.ZERO, as EMPTY does.
		/// </summary>
		public DataSourceXmlStepExtCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual Boolean eq(DataSourceXmlStepExtCmds obj)
		{
			// Equality, like the hash, is delegated to the backing array, so lists holding equal
			// elements in the same order compare equal.
			return arr.Equals(obj.arr);
		}
		
		public override Boolean Equals(Object obj)
		{
			return obj is DataSourceXmlStepExtCmds && eq((DataSourceXmlStepExtCmds)obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual DataSourceXmlStepExtCmds add(DataSourceXmlStepExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new DataSourceXmlStepExtCmds(arr.add(elem));
		}
		
		public virtual DataSourceXmlStepExtCmds put(int i, DataSourceXmlStepExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new DataSourceXmlStepExtCmds(arr.put(i, elem));
		}
		
		public virtual DataSourceXmlStepExtCmds insert(int pos, DataSourceXmlStepExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new DataSourceXmlStepExtCmds(arr.insert(pos, elem));
		}
		
		public virtual DataSourceXmlStepExtCmds remove(int index)
		{
			return new DataSourceXmlStepExtCmds(arr.remove(index));
		}
		
		public virtual DataSourceXmlStepExtCmds move(int oldpos, int newpos)
		{
			return new DataSourceXmlStepExtCmds(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time in order, each through add, so every step builds a
		/// new list; concatenating an empty list returns this same instance.
		/// </summary>
		public virtual DataSourceXmlStepExtCmds concat(DataSourceXmlStepExtCmds obj)
		{
			DataSourceXmlStepExtCmds res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual DataSourceXmlStepExtCmd get(int ix)
		{
			return (DataSourceXmlStepExtCmd)arr.get(ix);
		}
		
		public virtual int find(DataSourceXmlStepExtCmd elem)
		{
			return arr.find(elem);
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			// Produces text such as [setXmlFileExtCmd(a.xml), runXmlStepInitialFocusExtCmd]; the
			// separator is skipped after the last element, and an empty list prints [].
			for (int i = 0; i < size(); i++)
			{
				buf.append(get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public class AccST : AccIntfFunc
		{
			/// <summary>
			/// Holds the current accumulated list; it becomes null after getResult, which marks the
			/// accumulator as used up.
			/// </summary>
			private DataSourceXmlStepExtCmds resOrNull;
			
			public virtual DataSourceXmlStepExtCmds getResult()
			{
				// Takes the result and clears the field, so a second getResult or a later post
				// fails its ensure check.
				DataSourceXmlStepExtCmds res = resOrNull;
				resOrNull = null;
				ocean.common.Err.ensure(res != null);
				return res;
			}
			
			public virtual void post(DataSourceXmlStepExtCmd cmd)
			{
				DataSourceXmlStepExtCmds acc = resOrNull;
				ocean.common.Err.ensure(acc != null);
				// Each post replaces the list with a new one that is one element longer; add
				// rejects a null command.
				acc = acc.add(cmd);
				resOrNull = acc;
			}
			
			public AccST() // initializer
			{
				resOrNull = EMPTY;
			}
			
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>
		/// Callback through which producers hand commands one by one to an accumulator such as
		/// AccST.
		/// </summary>
		public interface AccIntfFunc
		{
			void post(DataSourceXmlStepExtCmd cmd);
		}
	}
}
