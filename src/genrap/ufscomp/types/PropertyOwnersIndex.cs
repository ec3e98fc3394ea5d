using System;
using java.util;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ufscomp.types
	{
		/// <summary> Index of positions for property values of a single property within owner set.
		/// Keys in the index are nodeValues of owners or in case of recursive structure
		/// are property values of ancestor that is already in this index.
		/// </summary>
		public class PropertyOwnersIndex : ImmObject
		{
			/// <summary>
			/// create returns this field, which is not assigned in the code shown.
			/// </summary>
			public static readonly PropertyOwnersIndex EMPTY = new PropertyOwnersIndex();
			
			private const int TYPE_HASH = -1085705379;
			
			/// <summary>
			/// Maps each element's key to the element itself, so a second put with the same key
			/// replaces the earlier entry.
			/// </summary>
			private readonly ObjectRecord map;
			private int hash;
			
			
			/// <summary> NOT ACCESSIBLE</summary>
			private PropertyOwnersIndex(ObjectRecord map)
			{
				this.hash = 0;
				this.map = map;
			}

		    /// <summary> Creates new empty index.
			/// NOT ACCESSIBLE
			/// </summary>
			private PropertyOwnersIndex():this(ObjectRecord.ZERO)
			{
			}
			
			/// <summary> Creates new empty index.
			/// NOT ACCESSIBLE
			/// </summary>
			public static PropertyOwnersIndex create()
			{
				return EMPTY;
			}
			
			/// <summary> Tests structural equality.</summary>
			public virtual bool eq(PropertyOwnersIndex obj)
			{
				PropertyOwnersIndex _this = this;
				
				if (obj == null)
					return false;
				
				if (this == obj)
					return true;
				
				// A size check first makes the lookup loop below one-directional: every key in
				// this index must be found in obj with an equal element.
				if (map.size() != obj.map.size())
					return false;
				
				Iterator iter = map.iterator();
				while (iter.hasNext())
				{
					System.Object o1 = ((ObjectRecord.Entry) iter.next()).value;
					PropertyOwnersIndexElem pd1 = PropertyOwnersIndex.castElem(o1);
					// Looks up by the element's own key, because the map stores each element under
					// its getKey value.
					PropertyOwnersIndexElem pd2 = obj.tryGet(_this.getKey(pd1));
					if (pd2 == null)
						return false;
					if (!PropertyOwnersIndex.eqElem(pd1, pd2))
						return false;
				}
				
				return true;
			}
			
			private static bool eqElem(PropertyOwnersIndexElem o1, PropertyOwnersIndexElem o2)
			{
				return (o1 == null?o2 == null:o1.eq(o2));
			}
			
			/// <summary> Tests structural equality.</summary>
			public override bool Equals(System.Object obj)
			{
				return obj is PropertyOwnersIndex && eq((PropertyOwnersIndex) obj);
			}
			
			/// <summary> Tests presence of key in index.</summary>
			/// <param name="key">key.
			/// </param>
			/// <returns> true iff key is in index.
			/// </returns>
			public virtual bool hasKey(System.String key)
			{
				return map.hasField(key);
			}
			
			private static PropertyOwnersIndexElem castElem(System.Object obj)
			{
				return (PropertyOwnersIndexElem) obj;
			}
			
			/// <summary> Returns index position for given key.</summary>
			public virtual PropertyOwnersIndexElem tryGet(System.String key)
			{
				return (PropertyOwnersIndexElem) map.get(key);
			}
			
			/// <summary> Returns all positions in order they were added to this index.</summary>
			public virtual PropertyOwnersIndexElem[] getAll()
			{
				// Entries are copied in the order the iterator of the ObjectRecord gives them.
				int size = map.size();
				PropertyOwnersIndexElem[] res = new PropertyOwnersIndexElem[size];
				int ix = 0;
				Iterator iter = map.iterator();
				while (iter.hasNext())
				{
					System.Object obj = ((ObjectRecord.Entry) iter.next()).value;
					res[ix++] = PropertyOwnersIndex.castElem(obj);
				}
				return res;
			}
			
			/// <summary> Returns number of elements stored in this map.</summary>
			public virtual int size()
			{
				return map.size();
			}
			
			/// <summary> Returns new record with additional index position.
			/// NOT ACCESSIBLE
			/// </summary>
			public virtual PropertyOwnersIndex put(PropertyOwnersIndexElem elem)
			{
				PropertyOwnersIndex _this = this;
				// A null element or a null key is rejected before the map is touched.
				SchemaException.ensure(elem != null && _this.getKey(elem) != null);
				return new PropertyOwnersIndex(map.put(_this.getKey(elem), elem));
			}
			
			private System.String getKey(PropertyOwnersIndexElem elem)
			{
				return elem.getKey();
			}
			
			/// <summary> Returns new PropertyDataMap record with removed element.
			/// NOT ACCESSIBLE From Schema
			/// </summary>
			public virtual PropertyOwnersIndex remove(System.String key)
			{
				SchemaException.ensure(key != null);
				// Returns a new index and leaves this one as it is. Whether a missing key is an
				// error is left to removeKey.
				return new PropertyOwnersIndex(map.removeKey(key));
			}
			
			/// <summary> Prints all fields in form (field1, field2, ..., fieldN); fields are printed
			/// using their toString methods.
			/// </summary>
			public override System.String ToString()
			{
				PropertyOwnersIndexElem[] elems = getAll();
				System.Text.StringBuilder buf = new System.Text.StringBuilder();
				buf.Append("[");
				for (int i = 0; i < elems.Length; i++)
				{
					buf.Append(elems[i]);
					// Compares against size rather than elems.Length. Both hold the same count, so
					// the last element gets no separator.
					if (i < this.size() - 1)
						buf.Append(", ");
				}
				buf.Append("]");
				return buf.ToString();
			}
			
			/// <summary> GetHashCode</summary>
			public override int GetHashCode()
			{
				if (this.hash == 0)
				{
					// Starts from the field, which is zero inside this branch. Entry hashes are
					// combined with XOR, so the result does not depend on order.
					int h = this.hash;
					Iterator iter = map.iterator();
					while (iter.hasNext())
					{
						System.Object o = ((ObjectRecord.Entry) iter.next()).value;
						
						h ^= (o is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o) : o.GetHashCode();
					}
					// A computed zero would look like "not cached", so it is replaced by
					// TYPE_HASH.
					this.hash = (h != 0)?h:PropertyOwnersIndex.TYPE_HASH;
				}
				return this.hash;
			}
			
			/// <summary> Returns a clone of this objects.</summary>
			/// <throws>  CloneNotSupportedException  </throws>
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
}
