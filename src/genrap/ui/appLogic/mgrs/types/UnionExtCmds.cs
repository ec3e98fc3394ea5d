/*
 * Keeps an ordered list of UnionExtCmd values in an ObjectArray without changing it. add, put,
 * insert, remove and move each return a new list, and equality and hashing come from the array.
 * The nested AccST starts from the empty list, collects commands posted through the AccIntfFunc
 * interface, and hands the finished list out once through getResult.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionExtCmds : ImmObject
	{
		public static readonly UnionExtCmds EMPTY = new UnionExtCmds();
		
		private readonly ObjectArray arr;
		
		private UnionExtCmds(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public UnionExtCmds() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(UnionExtCmds obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(Object obj)
		{
			return obj is UnionExtCmds && eq((UnionExtCmds) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual UnionExtCmds add(UnionExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new UnionExtCmds(arr.add(elem));
		}
		
		public virtual UnionExtCmds put(int i, UnionExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new UnionExtCmds(arr.put(i, elem));
		}
		
		public virtual UnionExtCmds insert(int pos, UnionExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new UnionExtCmds(arr.insert(pos, elem));
		}
		
		public virtual UnionExtCmds remove(int index)
		{
			return new UnionExtCmds(arr.remove(index));
		}
		
		public virtual UnionExtCmds move(int oldpos, int newpos)
		{
			return new UnionExtCmds(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's commands one by one through add, so each is null-checked again. An empty
		/// obj gives back this same instance.
		/// </summary>
		public virtual UnionExtCmds concat(UnionExtCmds obj)
		{
			UnionExtCmds retVal = this;
			for (int i = 0; (i < obj.size()); i++)
			{
				retVal = retVal.add(obj.get(i));
			}
			return retVal;
		}
		
		public virtual UnionExtCmd get(int ix)
		{
			return ((UnionExtCmd) arr.get(ix));
		}
		
		public virtual int find(UnionExtCmd elem)
		{
			return arr.find(elem);
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; (i < size()); i++)
			{
				sb.append((Object) get(i));
				if ((i < (size() - 1)))
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		
		/// <summary>
		/// Calls must come in this order: construct, post any number of times, then getResult once.
		/// resOrNull holds the list built so far and becomes null after getResult.
		/// </summary>
		[JavaFlags(41)]
		[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionExtCmds+AccIntfFunc;")]
		public class AccST : UnionExtCmds.AccIntfFunc
		{
			public virtual UnionExtCmds getResult()
			{
				// The field is cleared before the check, so a second getResult, or a post after
				// getResult, fails its ensure check.
				UnionExtCmds retVal = this.resOrNull;
				this.resOrNull = null;
				ocean.common.Err.ensure(retVal != null);
				return retVal;
			}
			
			public virtual void post(UnionExtCmd cmd)
			{
				UnionExtCmds val = this.resOrNull;
				ocean.common.Err.ensure(val != null);
				// Each post replaces the held list with a new one that is one element longer. A
				// null cmd fails the ensure check inside UnionExtCmds.add.
				val = val.add(cmd);
				this.resOrNull = val;
			}
			
			private UnionExtCmds resOrNull;
			
			public AccST()
			{
				this.resOrNull = UnionExtCmds.EMPTY;
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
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
		}
		
		/// <summary>
		/// Exposes post alone, so code that holds an AccIntfFunc cannot call getResult through it.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface AccIntfFunc
		{
			void post(UnionExtCmd cmd);
		}
	}
}
