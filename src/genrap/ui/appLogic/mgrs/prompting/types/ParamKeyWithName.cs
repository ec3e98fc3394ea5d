/*
 * Immutable pair of a parameter key and a display label, stored as the elements of
 * ParamKeyWithNames. Both strings must be non-null in create and in each setter. Each setter
 * returns a fresh instance that keeps the other field. Equality needs both key and label to match,
 * and the hash mixes both, so two pairs with the same key but different labels are distinct.
 */
using java.lang;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParamKeyWithName : ImmObject
	{
		private const int TYPE_HASH = -1529026237;
		
		private int hash;
		private readonly System.String key;
		private readonly System.String label;
		
		private ParamKeyWithName(System.String key, System.String label)
		{
			this.hash = 0;
			this.key = key;
			this.label = label;
		}
		
		public static ParamKeyWithName create(System.String key, System.String label)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(label != null);
			return new ParamKeyWithName(key, label);
		}
		
		public virtual System.String getKey()
		{
			return key;
		}
		
		public virtual System.String getLabel()
		{
			return label;
		}
		
		public virtual ParamKeyWithName setKey(System.String key)
		{
			SchemaException.ensure(key != null);
			return new ParamKeyWithName(key, label);
		}
		
		/// <summary>
		/// Builds a new pair from the current key and the given label, and leaves the receiver
		/// unchanged.
		/// </summary>
		public virtual ParamKeyWithName setLabel(System.String label)
		{
			SchemaException.ensure(label != null);
			return new ParamKeyWithName(key, label);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ParamKeyWithName && eq(((ParamKeyWithName) obj));
		}
		
		public virtual bool eq(ParamKeyWithName obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both fields must match: the key is tested first, and the label only when the keys
			// agree.
			return eqKey(this, obj) && eqLabel(this, obj);
		}
		
		private static bool eqKey(ParamKeyWithName o1, ParamKeyWithName o2)
		{
			System.String o1N = o1.getKey();
			System.String o2N = o2.getKey();
			
			return o1N == null?o2N == null:!(o2N == null) && StringImpl.equals(o1N, o2N);
		}
		
		private static bool eqLabel(ParamKeyWithName o1, ParamKeyWithName o2)
		{
			System.String o1N = o1.getLabel();
			System.String o2N = o2.getLabel();
			
			return o1N == null?o2N == null:!(o2N == null) && StringImpl.equals(o1N, o2N);
		}
		
		public  override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("key=");
			buf.append(getKey());
			buf.append(", ");
			buf.append("label=");
			buf.append(getLabel());
			buf.append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode()   
		{
			if (hash == 0)
			{
				// Starts from the type constant and XORs in each field's hash after offsetting it
				// by its own constant, so key and label do not contribute symmetrically. A zero
				// result is stored as TYPE_HASH so it stays distinct from the not-yet-computed
				// marker.
				int r = TYPE_HASH;
				r ^= StringImpl.hashCode(key) + 1227380495;
				r ^= StringImpl.hashCode(label) + -1602565212;
				hash = r != 0?r:TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
