/*
 * An immutable list of LayoutData backed by a ListObjectArray. add never changes this instance's
 * list; it returns a new LayoutDataArray wrapping whatever the list's add returns. size, get,
 * equality and hashing all pass through to that list, and ToString formats the elements through
 * get.
 */
using genrap.ui.framework.types;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LayoutDataArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// EMPTY is declared here, but the public constructor also builds an empty array from
		/// ListObjectArray.ZERO.
		/// </summary>
		public static readonly genrap.ui.framework.types.LayoutDataArray EMPTY = new genrap.ui.framework.types.LayoutDataArray();
	
		/// <summary>
		/// Assigned once in the constructor; every member reads the elements through it.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
	
		/// <summary>
		/// Stores the given list reference as it is; only the public constructor and add reach this
		/// constructor.
		/// </summary>
		private LayoutDataArray(schema.runtime.@internal.datatypes.ListObjectArray arr)
		{
			this.arr = arr;
		}
		public LayoutDataArray() : 
				this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
		{
		}
	
		/// <summary>
		/// Equality and hashing are delegated to the underlying list, so element order matters
		/// here, unlike in IconMappings.
		/// </summary>
		public virtual bool eq(genrap.ui.framework.types.LayoutDataArray obj)
		{
			if (((System.Object)obj) == null)
				return false;
			if (this == obj)
				return true;
			return this.arr.Equals(((System.Object) obj.arr));
		}
	
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.ui.framework.types.LayoutDataArray) && eq((genrap.ui.framework.types.LayoutDataArray) (genrap.ui.framework.types.LayoutDataArray) obj))?true:false;
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual genrap.ui.framework.types.LayoutDataArray add(genrap.ui.framework.types.LayoutData elem)
		{
			// Null elements are rejected, so get and ToString never meet a null entry added
			// through this method.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.ui.framework.types.LayoutDataArray(this.arr.add(((System.Object) elem)));
		}
	
		/// <summary>
		/// Indexes the underlying list directly; an out-of-range index fails there.
		/// </summary>
		public virtual genrap.ui.framework.types.LayoutData get(int ix)
		{
			return ((genrap.ui.framework.types.LayoutData) ((genrap.ui.framework.types.LayoutData) arr.get(ix)));
		}
	
		public override System.String ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("[");
			// Commas go only between elements: with elements a and b the result is "[a, b]", and
			// an empty array gives "[]".
			for (int i = 0; i < size(); i++) {
				b.append(((System.Object) get(i)));
				if (i < size() - 1)
					b.append(", ");
			}
			b.append("]");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			// Matches eq, which also delegates to the list, so equal arrays get equal hashes.
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
