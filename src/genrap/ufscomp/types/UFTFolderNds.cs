/*
 * Immutable list of UFFolder values backed by a ListObjectArray, built the same way as the field
 * list. add refuses null and returns a new wrapper around arr.add(elem), so earlier instances keep
 * their contents. EMPTY and the public constructor start from ListObjectArray.ZERO, and Equals and
 * GetHashCode are handed to the backing array.
 */
using System;
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.ufscomp.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTFolderNds : schema.runtime.datatypes.ImmObject
	{
		public static readonly UFTFolderNds EMPTY = new UFTFolderNds(ListObjectArray.ZERO);
		
		private readonly ListObjectArray arr;
		
		private UFTFolderNds(ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		public UFTFolderNds() : this(ListObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(UFTFolderNds obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Whatever ListObjectArray.Equals decides is the answer; the reference check above
			// only short-cuts.
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return obj is UFTFolderNds && eq((UFTFolderNds) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual UFTFolderNds add(UFFolder elem)
		{
			SchemaException.ensure(elem != null);
			// The receiver is untouched; only the returned instance holds the new element.
			return new UFTFolderNds(arr.add(elem));
		}
		
		public virtual UFFolder get(int ix)
		{
			// The cast is sound because add accepts only UFFolder.
			return (UFFolder) arr.get(ix);
		}
		
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// Separators go between elements only, so one folder prints as [folder] and none as
			// [].
			for (int ix = 0; ix < size(); ix++)
			{
				buf.append(get(ix));
				if (ix < size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
