/*
 * Keeps the ordered pages of a print document as an immutable list of PrintDocPage on top of
 * ObjectArray. Every edit (add, put, insert, remove, move) wraps ObjectArray's result in a new
 * PrintDocPages, and the receiver keeps its own reference. add, put and insert reject a null page.
 * Equality and hashing defer to the underlying ObjectArray.
 */
namespace genrap.renderschema
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrintDocPages
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty page list, wrapping the same ObjectArray.ZERO as the public constructor.
		/// </summary>
		public static readonly genrap.renderschema.PrintDocPages EMPTY = new genrap.renderschema.PrintDocPages(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private PrintDocPages(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public PrintDocPages()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		//#region eq

		public virtual bool eq(genrap.renderschema.PrintDocPages obj)
		{
			// Equality is whatever ObjectArray.Equals decides over the two underlying arrays.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is genrap.renderschema.PrintDocPages 
				&& eq((genrap.renderschema.PrintDocPages)obj)
					? true : false;
		}

		//#endregion

		//#region array

		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual genrap.renderschema.PrintDocPages add(genrap.renderschema.PrintDocPage elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.renderschema.PrintDocPages(arr.add((elem)));
		}
		
		public virtual genrap.renderschema.PrintDocPages put(int i, genrap.renderschema.PrintDocPage elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.renderschema.PrintDocPages(arr.put(i, (elem)));
		}
		
		public virtual genrap.renderschema.PrintDocPages insert(int pos, genrap.renderschema.PrintDocPage elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.renderschema.PrintDocPages(arr.insert(pos, (elem)));
		}
		
		public virtual genrap.renderschema.PrintDocPages remove(int index)
		{
			return new genrap.renderschema.PrintDocPages(arr.remove(index));
		}
		
		public virtual genrap.renderschema.PrintDocPages move(int oldpos, int newpos)
		{
			return new genrap.renderschema.PrintDocPages(arr.move(oldpos, newpos));
		}
		
		public virtual genrap.renderschema.PrintDocPages concat(genrap.renderschema.PrintDocPages obj)
		{
			// Folds obj's pages onto the receiver with add, so each page is null-checked again. An
			// empty list returns the receiver itself, and two pages plus three pages takes three
			// add calls.
			genrap.renderschema.PrintDocPages res = this;
			for (int _i = 0; _i < obj.size(); _i++)
			{
				res = res.add((obj.get(_i)));
			}
			return res;
		}
		
		public virtual genrap.renderschema.PrintDocPage get(int ix)
		{
			// The cast holds because pages only enter through add, put and insert, which take
			// PrintDocPage.
			return (genrap.renderschema.PrintDocPage)(arr.get(ix));
		}
		
		public virtual int find(genrap.renderschema.PrintDocPage elem)
		{
			return arr.find(elem);
		}

		//#endregion

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int _i = 0; _i < size(); _i++)
			{
				// Each page prints as {cmds=...}, and the separator is skipped after the last
				// page, giving [{cmds=...}, {cmds=...}].
				buf.append("" + (get(_i)));
				if (_i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		//#region hash

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			genrap.renderschema.PrintDocPages res;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			res = (genrap.renderschema.PrintDocPages)base.MemberwiseClone();
			return res;
		}
		//#endregion
	}
}
