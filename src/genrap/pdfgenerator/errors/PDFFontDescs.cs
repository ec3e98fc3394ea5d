/*
 * Keeps an ordered list of non-null PDFFontDesc values as a persistent value. Add, put, insert,
 * remove, move and concat each return a new PDFFontDescs wrapping the array that the matching
 * ObjectArray call yields, and leave the receiver unchanged. Equality and hash come from that
 * array, and EMPTY is a shared empty list to start from. PDFFontsCheckRes uses such a list as the
 * payload of its wrong outcome.
 */
namespace genrap.pdfgenerator.errors
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PDFFontDescs : schema.runtime.datatypes.ImmObject
	{
		public static readonly PDFFontDescs EMPTY = new PDFFontDescs();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private PDFFontDescs(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public PDFFontDescs():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(PDFFontDescs obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is PDFFontDescs && this.eq((PDFFontDescs) obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		public virtual PDFFontDescs add(PDFFontDesc elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new PDFFontDescs(this.arr.add(elem));
		}
		
		public virtual PDFFontDescs put(int i, PDFFontDesc elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new PDFFontDescs(this.arr.put(i, elem));
		}
		
		public virtual PDFFontDescs insert(int pos, PDFFontDesc elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new PDFFontDescs(this.arr.insert(pos, elem));
		}
		
		public virtual PDFFontDescs remove(int index)
		{
			return new PDFFontDescs(this.arr.remove(index));
		}
		
		public virtual PDFFontDescs move(int oldpos, int newpos)
		{
			return new PDFFontDescs(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's fonts to the end one at a time, in their order, and each passes add's null
		/// check again. An empty obj returns this unchanged.
		/// </summary>
		public virtual PDFFontDescs concat(PDFFontDescs obj)
		{
			PDFFontDescs ret = this;
			for (int i = 0; i < obj.size(); i++)
			{
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		
		public virtual PDFFontDesc get(int ix)
		{
			// The cast is sound because add, put and insert store only PDFFontDesc values.
			return (PDFFontDesc) this.arr.get(ix);
		}
		
		public virtual int find(PDFFontDesc elem)
		{
			return this.arr.find(elem);
		}
		
		/// <summary>
		/// Prints each font's own ToString between brackets, separated by commas; an empty list
		/// gives "[]".
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
