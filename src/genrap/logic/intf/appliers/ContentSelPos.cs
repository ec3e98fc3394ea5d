namespace genrap.logic.intf.appliers
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	/// <summary> Contains information about selected content.
	/// Typed arguments: selIndex, contentIndex. 
	/// Pattern: ValueAndId.
	/// </summary>
	public class ContentSelPos:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into every hash so that two different types holding the same field values still
		/// tend to hash apart.
		/// </summary>
		private const int TYPE_HASH = 458570067;

		/// <summary>
		/// Zero means "not computed yet". GetHashCode fills it lazily, and it is never zero once
		/// set.
		/// </summary>
		private int hash;

		private readonly int selIndex;

		private readonly int contentIndex;

		/// <summary> Constructor.</summary>
		private ContentSelPos(int selIndex, int contentIndex)
		{
			hash = 0;
			this.selIndex = selIndex;
			this.contentIndex = contentIndex;
		}
		
		/// <summary> Static constructor, initialization using typed arguments.
		/// From now 'create' <=> 'new'.
		/// </summary>
		public static ContentSelPos create(int selIndex, int contentIndex)
		{
			// Both checks always pass, because any int is accepted as an index. No range is
			// enforced, so negative values are allowed.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new ContentSelPos(selIndex, contentIndex);
		}
		
		/// <summary> Untyped getter.</summary>
		public virtual int getSelIndex()
		{
			return selIndex;
		}
		
		/// <summary> Untyped getter.</summary>
		public virtual int getContentIndex()
		{
			return contentIndex;
		}
		
		/// <summary> Update method.</summary>
		public virtual ContentSelPos setSelIndex(int selIndex)
		{
			SchemaException.ensure(true);
			// This never mutates. It returns a fresh instance with a reset hash and leaves this
			// one unchanged.
			return new ContentSelPos(selIndex, contentIndex);
		}
		
		/// <summary> Update method.</summary> 
		/// <seealso cref="#setSelIndex">
		/// </seealso>
		public virtual ContentSelPos setContentIndex(int contentIndex)
		{
			SchemaException.ensure(true);
			return new ContentSelPos(selIndex, contentIndex);
		}
		
		/// <summary> Equality.</summary>
		/// <returns> Returns true if 'this' is equal to the input parameter.
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			return (obj is ContentSelPos) && eq((ContentSelPos) obj);
		}
		
		/// <summary> Typed equality.</summary>
		/// <returns> Returns true if 'this' is equal to the input parameter.
		/// </returns>
		public virtual bool eq(ContentSelPos obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Two positions are equal only when both indexes match. The reference check above is
			// only a shortcut.
			return eqSelIndex(this, obj) && eqContentIndex(this, obj);
		}
		
		private static bool eqSelIndex(ContentSelPos o1, ContentSelPos o2)
		{
			int v1 = o1.getSelIndex();
			int v2 = o2.getSelIndex();
			return v1 == v2;
		}
		
		private static bool eqContentIndex(ContentSelPos o1, ContentSelPos o2)
		{
			int v1 = o1.getContentIndex();
			int v2 = o2.getContentIndex();
			return v1 == v2;
		}
		
		/// <summary> String representation.</summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("selIndex=");
			s.Append(getSelIndex());
			s.Append(", ");
			s.Append("contentIndex=");
			s.Append(getContentIndex());
			s.Append("}");
			return s.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field is offset by its own constant before the XOR, so swapping selIndex
				// and contentIndex usually changes the hash.
				h ^= (selIndex - 333358616);
				h ^= (contentIndex - 1916668631);
				// A computed zero is replaced by TYPE_HASH. Otherwise the cache would look empty
				// and the hash would be recomputed on every call.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
	}
}
