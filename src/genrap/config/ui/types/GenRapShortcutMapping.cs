/*
 * Immutable value that binds a GenRapShortcut to a primary ShortcutKey and an optional
 * ShortcutKeys set of extra keys. Instances come only from create or from the set methods, and
 * each of these builds a new object while the receiver stays unchanged. shortcut and key must be
 * non-null, while additionalKeys may be null. Equality compares the three members through their
 * own eq methods, and the hash is computed once and then cached in a mutable field.
 */
namespace genrap.config.ui.types
{
	
	
	using schema.runtime.datatypes;
	using ocean.common;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;

	/// <summary>!classdoc!
	/// <p>schema type GenRapShortCutMapping</p>
	/// </summary>
	public class GenRapShortcutMapping : System.Object, ImmObject
	{
		
		private const int TYPE_HASH = -1912038761;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		private readonly GenRapShortcut shortcut;
		
		private readonly ShortcutKey key;
		
		private readonly ShortcutKeys additionalKeys;
		
		private GenRapShortcutMapping(GenRapShortcut shortcut, ShortcutKey key, ShortcutKeys additionalKeys)
		{
			this.hash = 0;
			this.shortcut = shortcut;
			this.key = key;
			this.additionalKeys = additionalKeys;
		}
		
		/// <summary>
		/// Checks shortcut and key before construction; additionalKeysOrNull is stored as given,
		/// null included.
		/// </summary>
		public static GenRapShortcutMapping create(GenRapShortcut shortcut, ShortcutKey key, ShortcutKeys additionalKeysOrNull)
		{
			SchemaException.ensure(shortcut != null);
			SchemaException.ensure(key != null);
			return new GenRapShortcutMapping(shortcut, key, additionalKeysOrNull);
		}
		
		public virtual GenRapShortcut getShortcut() { return this.shortcut; }
		
		public virtual ShortcutKey getKey() { return this.key; }
		
		public virtual ShortcutKeys tryGetAdditionalKeys() { return this.additionalKeys; }
		
		public virtual GenRapShortcutMapping setShortcut(GenRapShortcut shortcut)
		{
			SchemaException.ensure(shortcut != null);
			return new GenRapShortcutMapping(shortcut, this.key, this.additionalKeys);
		}
		
		public virtual GenRapShortcutMapping setKey(ShortcutKey key)
		{
			SchemaException.ensure(key != null);
			return new GenRapShortcutMapping(this.shortcut, key, this.additionalKeys);
		}
		
		/// <summary>
		/// There is no check here, so passing null clears the extra keys.
		/// </summary>
		public virtual GenRapShortcutMapping setAdditionalKeys(ShortcutKeys additionalKeysOrNull)
		{
			return new GenRapShortcutMapping(this.shortcut, this.key, additionalKeysOrNull);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is GenRapShortcutMapping && eq((GenRapShortcutMapping) obj);
		}
		
		/// <param name="obj"> != null</param>
		public virtual System.Boolean eq(GenRapShortcutMapping obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (System.Object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Short-circuits: eqKey runs only if the shortcuts match, and eqAdditionalKeys only if
			// the keys match as well.
			return eqShortcut(this, obj) && eqKey(this, obj) && eqAdditionalKeys(this, obj);
		}
		
		private static System.Boolean eqShortcut(GenRapShortcutMapping o1, GenRapShortcutMapping o2)
		{
			GenRapShortcut x1 = o1.getShortcut();
			GenRapShortcut x2 = o2.getShortcut();
			// Two nulls count as equal and null against non-null as unequal; otherwise the
			// member's own eq decides.
			return x1 == null?x2 == null:x2 != null && x1.eq(x2);
		}
		
		private static System.Boolean eqKey(GenRapShortcutMapping o1, GenRapShortcutMapping o2)
		{
			ShortcutKey x1 = o1.getKey();
			ShortcutKey x2 = o2.getKey();
			return x1 == null?x2 == null:x2 != null && x1.eq(x2);
		}
		
		private static System.Boolean eqAdditionalKeys(GenRapShortcutMapping o1, GenRapShortcutMapping o2)
		{
			ShortcutKeys x1 = o1.tryGetAdditionalKeys();
			ShortcutKeys x2 = o2.tryGetAdditionalKeys();
			return x1 == null?x2 == null:x2 != null && x1.eq(x2);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("shortcut=");
			buf.Append(getShortcut());
			buf.Append(", ");
			buf.Append("key=");
			buf.Append(getKey());
			buf.Append(", ");
			buf.Append("additionalKeys=");
			// A null additionalKeys prints as the text null.
			buf.Append((System.Object) tryGetAdditionalKeys() ?? "null");
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = GenRapShortcutMapping.TYPE_HASH;
				// Because + binds tighter than ^, each member hash is first offset by its own
				// constant and then XORed in.
				h = h ^ this.shortcut.GetHashCode() + -1841884778;
				h = h ^ this.key.GetHashCode() + 1227380495;
				// A null additionalKeys contributes the bare constant, so it still changes h.
				h = h ^ (this.additionalKeys != null?this.additionalKeys.GetHashCode() + 1644570635:1644570635);
				// If the mix lands on 0, the type constant is stored instead, which keeps 0 free
				// as the not-computed marker.
				this.hash = h == 0?GenRapShortcutMapping.TYPE_HASH:h;
			}
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// Cloning through this type is refused; new values are made with the set methods
			// instead.
			throw new System.NotSupportedException();
		}
	}
}
