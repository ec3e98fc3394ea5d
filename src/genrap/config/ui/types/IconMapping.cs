/*
 * Immutable record tying an IconType key to an integer icon index and an icon file name. key and
 * iconFile must be non-null, while any int is accepted as the index. create and the set methods
 * return new objects, equality compares all three fields in order, and the hash is cached after
 * the first call.
 */
namespace genrap.config.ui.types
{
	
	
	using schema.runtime.datatypes;
	using ocean.common;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;

	/// <summary>!classdoc!
	/// <p>schema type IconMapping</p>
	/// </summary>
	public class IconMapping : System.Object, ImmObject
	{
		
		private const int TYPE_HASH = 1865404917;
		
		private int hash;
		
		private readonly IconType key;
		
		/// <summary>
		/// Any int value is accepted, negative ones included; nothing here limits its range.
		/// </summary>
		private readonly int iconIx;
		
		private readonly System.String iconFile;
		
		private IconMapping(IconType key, int iconIx, System.String iconFile)
		{
			this.hash = 0;
			this.key = key;
			this.iconIx = iconIx;
			this.iconFile = iconFile;
		}
		
		public static IconMapping create(IconType key, int iconIx, System.String iconFile)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(true);
			SchemaException.ensure(iconFile != null);
			return new IconMapping(key, iconIx, iconFile);
		}
		
		public virtual IconType getKey()
		{
			return this.key;
		}
		
		public virtual int getIconIx()
		{
			return this.iconIx;
		}
		
		public virtual System.String getIconFile()
		{
			return this.iconFile;
		}
		
		public virtual IconMapping setKey(IconType key)
		{
			SchemaException.ensure(key != null);
			return new IconMapping(key, this.iconIx, this.iconFile);
		}
		
		/// <summary>
		/// Accepts every index and returns a new object with the other two fields copied over.
		/// </summary>
		public virtual IconMapping setIconIx(int iconIx)
		{
			SchemaException.ensure(true);
			return new IconMapping(this.key, iconIx, this.iconFile);
		}
		
		public virtual IconMapping setIconFile(System.String iconFile)
		{
			SchemaException.ensure(iconFile != null);
			return new IconMapping(this.key, this.iconIx, iconFile);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is IconMapping && eq((IconMapping) obj);
		}
		
		/// <param name="obj"> != null</param>
		public virtual System.Boolean eq(IconMapping obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (System.Object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Comparison stops at the first differing field: key first, then index, then file
			// name.
			return eqKey(this, obj) && eqIconIx(this, obj) && eqIconFile(this, obj);
		}
		
		private static System.Boolean eqKey(IconMapping o1, IconMapping o2)
		{
			IconType x1 = o1.getKey();
			IconType x2 = o2.getKey();
			return x1 == null?x2 == null:x2 != null && x1.eq(x2);
		}
		
		private static System.Boolean eqIconIx(IconMapping o1, IconMapping o2)
		{
			int x1 = o1.getIconIx();
			int x2 = o2.getIconIx();
			// Plain int comparison; the index needs no null handling.
			return x1 == x2;
		}
		
		private static System.Boolean eqIconFile(IconMapping o1, IconMapping o2)
		{
			System.String x1 = o1.getIconFile();
			System.String x2 = o2.getIconFile();
			return x1 == null?x2 == null:x2 != null && x1.Equals(x2);
		}
		
		public override System.String ToString()
		{
			// Prints in the form {key=..., iconIx=3, iconFile=...}, using IconType's ToString for
			// the key.
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("key=");
			buf.Append(getKey());
			buf.Append(", ");
			buf.Append("iconIx=");
			buf.Append(getIconIx());
			buf.Append(", ");
			buf.Append("iconFile=");
			buf.Append(getIconFile());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = IconMapping.TYPE_HASH;
				h = h ^ this.key.GetHashCode() + 1227380495;
				// The parentheses add the offset to the index before the XOR, which is what
				// precedence already does on the other two lines.
				h = h ^ (this.iconIx + 1776440536);
				h = h ^ this.iconFile.GetHashCode() + 2057238245;
				// 0 is reserved as the not-computed marker, so a zero result is stored as the type
				// constant.
				this.hash = h == 0?IconMapping.TYPE_HASH:h;
			}
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			throw new System.NotSupportedException();
		}
	}
}
