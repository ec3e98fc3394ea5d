/*
 * Holds an EntityTail and a SelectedEntityField as an immutable pair with value equality.
 * Construction goes through create or the two set methods, each of which rejects a null argument
 * and builds a new object, so both fields are always present. Comparison checks the tail first and
 * the attribute second with each type's eq. The hash is mixed from both fields on first use and
 * then cached.
 */
namespace genrap.reportschema.clipboard
{
	using SchemaException = schema.runtime.err.SchemaException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttributeClipboardExt : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 425560391;
		/// <summary>
		/// Cached hash, zero until first computed. It is reset to zero in every new instance
		/// produced by the set methods.
		/// </summary>
		private int hash;
		
		private AttributeClipboardExt(EntityTail tail, SelectedEntityField attribute)
		{
			{
				this.hash = 0;
				this.tail = tail;
				this.attribute = attribute;
			}
		}
		
		/// <summary>
		/// A null tail or attribute fails ensure before the constructor runs.
		/// </summary>
		public static AttributeClipboardExt create(EntityTail tail, SelectedEntityField attribute)
		{
			SchemaException.ensure(tail != null);
			SchemaException.ensure(attribute != null);
			return new AttributeClipboardExt(tail, attribute);
		}
		
		private readonly EntityTail tail;
		
		private readonly SelectedEntityField attribute;
		
		public virtual EntityTail getTail()
		{
			return this.tail;
		}
		
		public virtual SelectedEntityField getAttribute()
		{
			return this.attribute;
		}
		
		public virtual AttributeClipboardExt setTail(EntityTail tail)
		{
			SchemaException.ensure(tail != null);
			return new AttributeClipboardExt(tail, this.attribute);
		}
		
		/// <summary>
		/// Builds a new pair that keeps the current tail and uses the given attribute. The receiver
		/// is left unchanged.
		/// </summary>
		public virtual AttributeClipboardExt setAttribute(SelectedEntityField attribute)
		{
			SchemaException.ensure(attribute != null);
			return new AttributeClipboardExt(this.tail, attribute);
		}
		
		public  override bool Equals(System.Object obj)
		{
			// The type test limits equality to AttributeClipboardExt instances, so a null argument
			// or an object of another class gives false.
			return obj is AttributeClipboardExt && eq((AttributeClipboardExt) obj);
		}
		
		public virtual bool eq(AttributeClipboardExt obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Identity returns true at once. Otherwise the tail is compared first and the
			// attribute is compared only if the tails match.
			return eqTail(this, obj) && eqAttribute(this, obj);
		}
		
		/// <summary>
		/// Two nulls count as equal and a single null as unequal. With both present, EntityTail.eq
		/// decides, and eqAttribute does the same with SelectedEntityField.eq.
		/// </summary>
		private static bool eqTail(AttributeClipboardExt o1, AttributeClipboardExt o2)
		{
			EntityTail a = o1.getTail();
			EntityTail b = o2.getTail();
			if (a == null)
			{
				if (b != null)
					return false;
			}
			else if (!(b != null))
				return false;
			else if (!a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqAttribute(AttributeClipboardExt o1, AttributeClipboardExt o2)
		{
			SelectedEntityField a = o1.getAttribute();
			SelectedEntityField b = o2.getAttribute();
			if (a == null)
			{
				if (b != null)
					return false;
			}
			else if (!(b != null))
				return false;
			else if (!a.eq(b))
				return false;
			return true;
		}
		
		/// <summary>
		/// Produces text such as {tail=..., attribute=...} from each field's own ToString.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("tail=");
			b.Append((System.Object) getTail());
			b.Append(", ");
			b.Append("attribute=");
			b.Append((System.Object) getAttribute());
			b.Append("}");
			return b.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field hash gets its own offset before the XOR, and the addition wraps on
				// overflow rather than failing in C#'s default unchecked context.
				h ^= (System.Int32) this.tail.GetHashCode() + - 605646432;
				h ^= (System.Int32) this.attribute.GetHashCode() + 776806220;
				// A mix that cancels to 0 is stored as TYPE_HASH, so the cache check never sees
				// zero again after the first call.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual new System.Object MemberwiseClone()
		{
			// Runs the runtime clone hook before the shallow copy. The copy shares both references
			// and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
