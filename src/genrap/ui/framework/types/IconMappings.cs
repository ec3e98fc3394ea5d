/*
 * Holds an immutable keyed collection of IconMapping elements, each stored in an ObjectRecord
 * under the key that its own getKey returns. put and remove leave this instance's map field as it
 * is and return a new IconMappings that wraps the record ObjectRecord hands back, so callers must
 * keep the returned value. Equality matches elements by key rather than by position. The hash XORs
 * the element hashes, so it does not depend on iteration order, and it is computed on first
 * request and then cached.
 */
using com.ms.vjsharp.lang;

using KeyType = System.String;
using genrap.ui.framework.types;

namespace genrap.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IconMappings : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance backed by ObjectRecord.ZERO; create returns it instead of
		/// allocating a new one.
		/// </summary>
		public static readonly genrap.ui.framework.types.IconMappings EMPTY = new genrap.ui.framework.types.IconMappings();
	
		private const int TYPE_HASH = 1992977694;
	
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
	
		/// <summary>
		/// Cached hash where 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
	
		private IconMappings(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		private IconMappings() : 
				this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
	
		[com.ms.vjsharp.cor.JavaFlags(0x19)]
		public static genrap.ui.framework.types.IconMappings create()
		{
			return EMPTY;
		}
	
		public virtual bool eq(genrap.ui.framework.types.IconMappings obj)
		{
			genrap.ui.framework.types.IconMappings tis = this;
			if (((System.Object)obj) == null)
				return false;
			if (this == obj)
				return true;
			// Sizes are compared first so that the loop below only has to look up this map's keys
			// in obj.
			if (this.map.size() != ((genrap.ui.framework.types.IconMappings)obj).map.size())
				return false;
			for (java.util.Iterator i = this.map.iterator();i.hasNext();)
			{
				System.Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
				genrap.ui.framework.types.IconMapping o1 = castElem(val);
				// Finds the partner by the element's own key; a missing key makes the maps
				// unequal.
				genrap.ui.framework.types.IconMapping o2 = ((genrap.ui.framework.types.IconMappings)obj).tryGet(tis.getKey(o1));
				if (((System.Object)o2) == null)
					return false;
				if (!eqElem(o1, o2))
					return false;
			}
			return true;
		}
	
		private static bool eqElem(genrap.ui.framework.types.IconMapping o1, genrap.ui.framework.types.IconMapping o2)
		{
			return o1 == null?o2 == null:((o2 == null) || !o1.eq(o2))?false:true;
		}
	
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.ui.framework.types.IconMappings) && eq((genrap.ui.framework.types.IconMappings) (genrap.ui.framework.types.IconMappings) obj))?true:false;
		}
	
		public virtual bool hasKey(KeyType key)
		{
			return this.map.hasField(key);
		}
	
		private static genrap.ui.framework.types.IconMapping castElem(System.Object obj)
		{
			return ((genrap.ui.framework.types.IconMapping) ((genrap.ui.framework.types.IconMapping) obj));
		}
	
		public virtual genrap.ui.framework.types.IconMapping tryGet(KeyType key)
		{
			return ((genrap.ui.framework.types.IconMapping) ((genrap.ui.framework.types.IconMapping) map.get(key)));
		}
	
		public virtual genrap.ui.framework.types.IconMapping[] getAll()
		{
			int len = this.map.size();
			if (len < 0)
				throw new java.lang.NegativeArraySizeException();
			genrap.ui.framework.types.IconMapping[] arr = new genrap.ui.framework.types.IconMapping[len];
			int ix = 0;
			// The array order follows the record's iterator, and ToString prints in that same
			// order.
			for (java.util.Iterator i = this.map.iterator();i.hasNext();)
			{
				System.Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
				arr[ix++] = castElem(val);
			}
			return arr;
		}
	
		public virtual int size()
		{
			return this.map.size();
		}
	
		public virtual genrap.ui.framework.types.IconMappings put(genrap.ui.framework.types.IconMapping elem)
		{
			genrap.ui.framework.types.IconMappings tis = this;
			// Refuses a null element or one whose getKey returns null, since the key is needed to
			// place it in the record.
			schema.runtime.err.SchemaException.ensure(elem != null && tis.getKey(elem) != null);
			return new genrap.ui.framework.types.IconMappings(this.map.put(tis.getKey(elem), ((System.Object) elem)));
		}
	
		private KeyType getKey(genrap.ui.framework.types.IconMapping elem)
		{
			return elem.getKey();
		}
	
		public virtual genrap.ui.framework.types.IconMappings remove(KeyType key)
		{
			// Only a null key is refused here; what happens with an absent key is left to
			// ObjectRecord.removeKey.
			schema.runtime.err.SchemaException.ensure(key != null);
			return new genrap.ui.framework.types.IconMappings(this.map.removeKey(key));
		}
	
		public override System.String ToString()
		{
			genrap.ui.framework.types.IconMapping[] arr = getAll();
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				b.append(((System.Object)((genrap.ui.framework.types.IconMapping)arr[i])));
				// The separator goes only between elements, so two elements print as [a, b] and an
				// empty map prints as [].
				if (i < size() - 1)
					b.append(", ");
			}
			b.append("]");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int val = hash;
				// Starts from 0 and XORs each element's hash, so an empty map yields 0 and
				// therefore falls back to TYPE_HASH.
				for (java.util.Iterator i = this.map.iterator();i.hasNext();)
				{
					System.Object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
					int h = val;
					val = h ^
						((obj is System.String)?(StringImpl.hashCode((System.String) obj)):
						ObjectImpl.hashCode(obj));
				}
				// A computed 0 is stored as TYPE_HASH, otherwise every call would see the cache as
				// empty and recompute.
				hash = val != 0?val:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
