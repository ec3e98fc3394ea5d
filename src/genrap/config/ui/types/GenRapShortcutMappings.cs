/*
 * Immutable list of GenRapShortcutMapping values backed by a ListObjectArray. add returns a new
 * list holding the extra element, and get casts the stored object back to the element type.
 * Equality and hashing are delegated to the backing array.
 */
namespace genrap.config.ui.types
{
	
	
	using schema.runtime.datatypes;
	using ocean.common;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;
	using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;

	/// <summary>!classdoc!
	/// <p>schema type GenRapShortCutMappings</p>
	/// </summary>
	public class GenRapShortCutMappings : System.Object, ImmObject
	{
		
		private readonly ListObjectArray arr;
		
		private GenRapShortCutMappings(ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		public GenRapShortCutMappings()
				: this(ListObjectArray.ZERO)
		{
		}
		
		/// <param name="obj"> != null</param>
		public virtual System.Boolean eq(GenRapShortCutMappings obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (System.Object.ReferenceEquals(this, obj))
			{
				return true;
			}
			return this.arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is GenRapShortCutMappings && eq((GenRapShortCutMappings) obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// Rejects null elements; the receiver keeps its old contents.
		/// </summary>
		public virtual GenRapShortCutMappings add(GenRapShortcutMapping elem)
		{
			SchemaException.ensure(elem != null);
			return new GenRapShortCutMappings(this.arr.add(elem));
		}
		
		public virtual GenRapShortcutMapping get(int ix)
		{
			return (GenRapShortcutMapping) this.arr.get(ix);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			{
				// Elements print through their own ToString, separated by a comma and a space; an
				// empty list prints [].
				for (int i = 0; i < size(); i++)
				{
					buf.Append(get(i));
					if (i < size() - 1)
					{
						buf.Append(", ");
					}
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		public virtual System.Object MemberwiseClone()
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Runs after the field initializer below, so EMPTY ends up holding the empty instance made
		/// here.
		/// </summary>
		static GenRapShortCutMappings()
		{
			{
				EMPTY = new GenRapShortCutMappings();
			}
		}

		public static readonly GenRapShortCutMappings EMPTY = new GenRapShortCutMappings();
	}
}
