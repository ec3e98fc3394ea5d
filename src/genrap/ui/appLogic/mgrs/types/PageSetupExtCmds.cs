/*
 * Holds an immutable ordered list of PageSetupExtCmd values on top of an ObjectArray. Every change
 * (add, put, insert, remove, move, concat) returns a new list and leaves the receiver untouched,
 * and the methods that take an element reject null. The nested AccST collects commands posted one
 * at a time through the AccIntfFunc interface and hands back the finished list once, through
 * getResult.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{

	
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public sealed class PageSetupExtCmds : ImmObject
{
	/// <summary>
	/// Shared empty list, also the starting state of every AccST.
	/// </summary>
	public static readonly genrap.ui.appLogic.mgrs.types.PageSetupExtCmds EMPTY = new genrap.ui.appLogic.mgrs.types.PageSetupExtCmds();

	private readonly ObjectArray arr;

	private PageSetupExtCmds(ObjectArray arr)
	{
		this.arr = arr;
	}

	public PageSetupExtCmds() : this(ObjectArray.ZERO)
	{
	}

	public bool eq(genrap.ui.appLogic.mgrs.types.PageSetupExtCmds obj)
	{
		// Compares the underlying arrays, so two lists are equal when their ObjectArrays are
		// equal; Equals screens out other types and null before this runs.
		return this.arr.Equals(obj.arr);
	}

	public override bool Equals(object obj)
	{
		return obj is genrap.ui.appLogic.mgrs.types.PageSetupExtCmds && this.eq((genrap.ui.appLogic.mgrs.types.PageSetupExtCmds)obj) ? true : false;
	}

	public int size()
	{
		return this.arr.size();
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupExtCmds add(genrap.ui.appLogic.mgrs.types.PageSetupExtCmd elem)
	{
		SchemaException.ensure(elem != null);
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmds(this.arr.add(elem));
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupExtCmds put(int i, genrap.ui.appLogic.mgrs.types.PageSetupExtCmd elem)
	{
		SchemaException.ensure(elem != null);
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmds(this.arr.put(i, elem));
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupExtCmds insert(int pos, genrap.ui.appLogic.mgrs.types.PageSetupExtCmd elem)
	{
		SchemaException.ensure(elem != null);
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmds(this.arr.insert(pos, elem));
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupExtCmds remove(int index)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmds(this.arr.remove(index));
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupExtCmds move(int oldpos, int newpos)
	{
		return new genrap.ui.appLogic.mgrs.types.PageSetupExtCmds(this.arr.move(oldpos, newpos));
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupExtCmds concat(genrap.ui.appLogic.mgrs.types.PageSetupExtCmds obj)
	{
		// Appends each element of obj in order through add, so concatenating n elements builds n
		// intermediate lists; the receiver's elements come first.
		genrap.ui.appLogic.mgrs.types.PageSetupExtCmds sum = this;
		
        int next = 0;
		int count = obj.size();
		
		while (next < count)
		{
			int i = next++;
			sum = sum.add(obj.get(i));
		}
		return sum;
	}

	public genrap.ui.appLogic.mgrs.types.PageSetupExtCmd get(int ix)
	{
		return (genrap.ui.appLogic.mgrs.types.PageSetupExtCmd)this.arr.get(ix);
	}

	public int find(genrap.ui.appLogic.mgrs.types.PageSetupExtCmd elem)
	{
		return this.arr.find(elem);
	}

	public override string ToString()
	{
		// Produces e.g. [setOrientPortraitExtCmd, closeDialogExtCmd] for two elements and [] for
		// an empty list, with a separator after every element except the last.
		java.lang.StringBuffer tmp = new java.lang.StringBuffer();
		tmp.append("[");
		
        int next = 0;
		int count = this.size();
		
        while (next < count)
		{
			int i = next++;
			tmp.append(this.get(i));
			if (i < this.size() - 1)
			{
				tmp.append(", ");
			}
		}
		tmp.append("]");
		return tmp.ToString();
	}

	public override int GetHashCode()
	{
		return this.arr.GetHashCode();
	}

	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/PageSetupExtCmds+AccIntfFunc;")]
	public sealed class AccST : genrap.ui.appLogic.mgrs.types.PageSetupExtCmds.AccIntfFunc
	{
		/// <summary>
		/// Starts as EMPTY and becomes null once getResult has handed the list over.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.PageSetupExtCmds resOrNull;

		public genrap.ui.appLogic.mgrs.types.PageSetupExtCmds getResult()
		{
			genrap.ui.appLogic.mgrs.types.PageSetupExtCmds results = this.resOrNull;
			// Clearing the field before the check makes the accumulator one-shot: a second
			// getResult, or a post after it, fails the ensure.
			this.resOrNull = null;
			ocean.common.@Err.ensure(results != null);
			return results;
		}

		public void post(genrap.ui.appLogic.mgrs.types.PageSetupExtCmd cmd)
		{
			genrap.ui.appLogic.mgrs.types.PageSetupExtCmds curr = this.resOrNull;
			ocean.common.@Err.ensure(curr != null);
			// Replaces the held list with a new one, and add rejects a null command.
			curr = curr.add(cmd);
			this.resOrNull = curr;
		}

		public AccST()
		{
			this.resOrNull = genrap.ui.appLogic.mgrs.types.PageSetupExtCmds.EMPTY;
		}
	}

	[JavaInterface][JavaFlags(1545)] public interface AccIntfFunc
	{
		void post(genrap.ui.appLogic.mgrs.types.PageSetupExtCmd cmd);
	}
}

}
