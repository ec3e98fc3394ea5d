/*
 * Keeps an immutable, append-only sequence of UFTCtxElems in a ListObjectArray. add returns a new
 * context with the element appended and leaves the receiver unchanged, and get reads by index.
 * Equality and hashing delegate to the backing array.
 */
namespace genrap.ufscomp.types
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTCtx : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty context. The public constructor builds an equal one.
		/// </summary>
		public static readonly UFTCtx EMPTY = new UFTCtx();
		private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
		private UFTCtx(schema.runtime.@internal.datatypes.ListObjectArray arr)
		{
			this.arr = arr;
		}
		public UFTCtx() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(UFTCtx obj)
		{
			// A null argument yields false, and the same instance short-circuits to true.
			if (obj == null) return false;
			if (((System.Object) this) == ((System.Object) obj)) return true;
			return this.arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is UFTCtx && this.eq((UFTCtx) obj));
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		public virtual UFTCtx add(UFTCtxElems elem)
		{
			// Rejects a null element before appending.
			schema.runtime.err.SchemaException.ensure(!(elem == null));
			return new UFTCtx(arr.add(elem));
		}
		
		public virtual UFTCtxElems get(int ix)
		{
			return (UFTCtxElems) this.arr.get(ix);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				res.Append(this.get(i));
				if (i < this.size() - 1)
				{
					res.Append(", ");
				}
			}
			res.Append("]");
			return res.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Mirrors eq, which also delegates to the array.
			return this.arr.GetHashCode();
		}

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
