/*
 * Holds an EntityRef and an AttrRef as an immutable pair with value equality. create and the two
 * set methods reject null arguments and return a new pair, leaving the receiver and its cached
 * hash untouched. eq compares the entity first and the attribute second, using each type's own eq.
 * GetHashCode mixes both field hashes into TYPE_HASH once and caches the result.
 */
namespace genrap.reportschema.clipboard
{
	using AttrRef = genrap.odl.intf.types.expr.AttrRef;
	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	using SchemaException = schema.runtime.err.SchemaException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttributeClipboard : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 382353018;
		/// <summary>
		/// Cached hash, where zero means not yet computed. A new pair from a set method starts
		/// again at zero.
		/// </summary>
		private int hash;
		
		private AttributeClipboard(EntityRef entity, AttrRef attribute)
		{
			{
				this.hash = 0;
				this.entity = entity;
				this.attribute = attribute;
			}
		}
		
		/// <summary>
		/// Both references must be non-null, or ensure fails before the pair is built.
		/// </summary>
		public static AttributeClipboard create(EntityRef entity, AttrRef attribute)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(attribute != null);
			return new AttributeClipboard(entity, attribute);
		}
		
		private readonly EntityRef entity;
		
		private readonly AttrRef attribute;
		
		public virtual EntityRef getEntity()
		{
			return this.entity;
		}
		
		public virtual AttrRef getAttribute()
		{
			return this.attribute;
		}
		
		/// <summary>
		/// Returns a new pair with the entity replaced and the attribute carried over.
		/// </summary>
		public virtual AttributeClipboard setEntity(EntityRef entity)
		{
			SchemaException.ensure(entity != null);
			return new AttributeClipboard(entity, this.attribute);
		}
		
		public virtual AttributeClipboard setAttribute(AttrRef attribute)
		{
			SchemaException.ensure(attribute != null);
			return new AttributeClipboard(this.entity, attribute);
		}
		
		public  override bool Equals(System.Object obj)
		{
			// Because of the type test, an AttributeClipboard never equals an object of another
			// class, including AttributeClipboardExt, even when the contents look alike.
			return obj is AttributeClipboard && eq((AttributeClipboard) obj);
		}
		
		public virtual bool eq(AttributeClipboard obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return eqEntity(this, obj) && eqAttribute(this, obj);
		}
		
		/// <summary>
		/// Two nulls count as equal and a single null as unequal. When both are present,
		/// EntityRef.eq decides, and eqAttribute follows the same pattern with AttrRef.eq.
		/// </summary>
		private static bool eqEntity(AttributeClipboard o1, AttributeClipboard o2)
		{
			EntityRef a = o1.getEntity();
			EntityRef b = o2.getEntity();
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
		
		private static bool eqAttribute(AttributeClipboard o1, AttributeClipboard o2)
		{
			AttrRef a = o1.getAttribute();
			AttrRef b = o2.getAttribute();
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
		/// Produces text such as {entity=..., attribute=...} from each field's own ToString.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("entity=");
			b.Append((System.Object) getEntity());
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
				// Both fields are dereferenced without null checks because create and the set
				// methods guarantee both are present.
				h ^= (System.Int32) this.entity.GetHashCode() + 1672228147;
				h ^= (System.Int32) this.attribute.GetHashCode() + 776806220;
				// Zero is stored as TYPE_HASH instead, so that a computed hash is never mistaken
				// for an uncomputed one.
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
