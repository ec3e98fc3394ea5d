/*
 * Bundles an entity string, a StringArray of attrs and an InitReportContentType into one immutable
 * value. The factory and each setter require non-null input and return a new object, leaving the
 * original untouched. Equality compares the entity by string content and the other two parts
 * through their eq methods. The hash folds all three parts in once and caches the result.
 */
namespace genrap.reportschema.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InitReportContent : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1409399125;
		/// <summary>
		/// Hash cache, where zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly string entity;
		private readonly StringArray attrs;
		private readonly InitReportContentType contentType;
		private InitReportContent(string entity, StringArray attrs, InitReportContentType contentType)
		{
			hash = 0;
			this.entity = entity;
			this.attrs = attrs;
			this.contentType = contentType;
		}
		/// <summary>
		/// None of the three parts may be null, because the later equality and hash code depend on
		/// every field being set.
		/// </summary>
		public static InitReportContent create(string entity, StringArray attrs, InitReportContentType contentType)
		{
			schema.runtime.err.SchemaException.ensure(entity != null);
			schema.runtime.err.SchemaException.ensure(attrs != null);
			schema.runtime.err.SchemaException.ensure(contentType != null);
			return new InitReportContent(entity, attrs, contentType);
		}
		public virtual string getEntity()
		{
			return entity;
		}
		public virtual StringArray getAttrs()
		{
			return attrs;
		}
		public virtual InitReportContentType getContentType()
		{
			return contentType;
		}
		public virtual InitReportContent setEntity(string entity)
		{
			schema.runtime.err.SchemaException.ensure(entity != null);
			return new InitReportContent(entity, attrs, contentType);
		}
		/// <summary>
		/// Replaces only the attrs reference; the entity and content type carry over to the new
		/// instance unchanged.
		/// </summary>
		public virtual InitReportContent setAttrs(StringArray attrs)
		{
			schema.runtime.err.SchemaException.ensure(attrs != null);
			return new InitReportContent(entity, attrs, contentType);
		}
		public virtual InitReportContent setContentType(InitReportContentType contentType)
		{
			schema.runtime.err.SchemaException.ensure(contentType != null);
			return new InitReportContent(entity, attrs, contentType);
		}
		public override bool Equals(object obj)
		{
			if ((object)(obj as InitReportContent) != null && eq((InitReportContent)obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		public virtual bool eq(InitReportContent obj)
		{
			if (null == obj)
			{
                return false;
			}
			if ((object)this == (object)obj)
			{
                return true;
			}
			// Comparison order is entity, then attrs, then content type, so a mismatch in the
			// entity string skips the other two checks.
			if (eqEntity(this, obj) && eqAttrs(this, obj) && eqContentType(this, obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		private static bool eqEntity(InitReportContent o1, InitReportContent o2)
		{
			string a = o1.getEntity();
			string b = o2.getEntity();
			if (a == null)
			{
				if (b != null)
				{
                    return false;
				}
			}
			else if (b == null || !a.Equals(b))
			{
                return false;
			}
			else
			{
                return true;
			}
			return true;
		}
		/// <summary>
		/// The array comparison is delegated to StringArray.eq, so that method decides what counts
		/// as equal arrays.
		/// </summary>
		private static bool eqAttrs(InitReportContent o1, InitReportContent o2)
		{
			StringArray a = o1.getAttrs();
			StringArray b = o2.getAttrs();
			if (a == null)
			{
				if (b != null)
				{
                    return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
                return false;
			}
			else
			{
                return true;
			}
			return true;
		}
		private static bool eqContentType(InitReportContent o1, InitReportContent o2)
		{
			InitReportContentType a = o1.getContentType();
			InitReportContentType b = o2.getContentType();
			if (a == null)
			{
				if (b != null)
				{
                    return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
                return false;
			}
			else
			{
                return true;
			}
			return true;
		}
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("entity=");
			// The entity is appended as raw text, while attrs and contentType go through their own
			// ToString, for example {entity=..., attrs=..., contentType=simpleList} for the
			// simple-list content type.
			sb.append(getEntity());
			sb.append(", ");
			sb.append("attrs=");
			sb.append((object)getAttrs());
			sb.append(", ");
			sb.append("contentType=");
			sb.append((object)getContentType());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The entity contributes its string hash, so equal strings give equal hashes,
				// matching the content comparison in eqEntity.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
				h ^= attrs.GetHashCode() + -1612140206;
				h ^= contentType.GetHashCode() + -892773373;
				// Zero results are mapped to TYPE_HASH so the cache check above stays meaningful.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
