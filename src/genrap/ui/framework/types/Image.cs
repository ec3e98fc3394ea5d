/*
 * Wraps a single non-null string key as an immutable value with key-based equality and a lazily
 * cached hash.
 */
using com.ms.vjsharp.lang;

using genrap.ui.framework.types;

namespace genrap.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Image : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 70760763;
	
		private int hash;
		private readonly System.String key;
		private Image(System.String key)
		{
			hash = 0;
			this.key = key;
		}
		public static genrap.ui.framework.types.Image create(System.String key)
		{
			// Null keys are refused here and in setKey, so every instance these factories build
			// has a non-null key.
			schema.runtime.err.SchemaException.ensure(key != null);
			return new genrap.ui.framework.types.Image(key);
		}
	
		public virtual System.String getKey()
		{
			return key;
		}
	
		/// <summary>
		/// Returns a new Image with the given key; this instance keeps its old key.
		/// </summary>
		public virtual genrap.ui.framework.types.Image setKey(System.String key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new genrap.ui.framework.types.Image(key);
		}
	
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.ui.framework.types.Image) && eq((genrap.ui.framework.types.Image) (genrap.ui.framework.types.Image) obj))?true:false;
		}
	
		public virtual bool eq(genrap.ui.framework.types.Image obj)
		{
			if (((System.Object)obj) == null)
				return false;
			if (this == obj)
				return true;
			if (!eqKey(this, obj))
				return false;
			return true;
		}
	
		private static bool eqKey(genrap.ui.framework.types.Image o1, genrap.ui.framework.types.Image o2)
		{
			System.String f1 = o1.getKey();
			System.String f2 = o2.getKey();
			// String.Equals here is ordinal and case-sensitive, so "Icon" and "icon" count as
			// different images.
			return f1 == null?f2 == null:((f2 == null) || !f1.Equals(f2))?false:true;
		}
	
		public override System.String ToString()
		{
			// Produces text such as {key=open} for the key "open".
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("key=");
			b.append(getKey());
			b.append("}");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) 
			{
				// The key's hash is offset by a constant and XORed into TYPE_HASH; a result of 0
				// falls back to TYPE_HASH because 0 marks the cache as empty.
				int val = TYPE_HASH;
				val ^= StringImpl.hashCode(key) + 1227380495;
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
