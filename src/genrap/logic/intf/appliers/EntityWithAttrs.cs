/*
 * Immutable record of an entity name, its attribute names as a StringArray, and an optional
 * parameter name. Entity and attrs must be non-null in create and in their setters, while the
 * parameter name may be null and is read through tryGetParamName. Each setter returns a new
 * instance that copies the other two fields. Equality compares all three fields, treating two null
 * parameter names as equal, and the lazily cached hash gives a null parameter name a fixed
 * contribution.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
	public class EntityWithAttrs : ImmObject
	{
		private const int TYPE_HASH = 456520377;

		private int hash;

		private readonly string entity;

		private readonly StringArray attrs;

		/// <summary>
		/// May be null; none of the methods below require it to be set.
		/// </summary>
		private readonly string paramName;

		private EntityWithAttrs(string entity, StringArray attrs, string paramName)
		{
			hash = 0;
			this.entity = entity;
			this.attrs = attrs;
			this.paramName = paramName;
		}

		public static EntityWithAttrs create(string entity, StringArray attrs, string paramNameOrNull)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(attrs?.GetType() != null);
			return new EntityWithAttrs(entity, attrs, paramNameOrNull);
		}

		public virtual string getEntity()
		{
			return this.entity;
		}

		public virtual StringArray getAttrs()
		{
			return this.attrs;
		}

		public virtual string tryGetParamName()
		{
			return this.paramName;
		}

		public virtual EntityWithAttrs setEntity(string entity)
		{
			SchemaException.ensure(entity != null);
			return new EntityWithAttrs(entity, this.attrs, this.paramName);
		}

		public virtual EntityWithAttrs setAttrs(StringArray attrs)
		{
			SchemaException.ensure(attrs?.GetType() != null);
			return new EntityWithAttrs(this.entity, attrs, this.paramName);
		}

		/// <summary>
		/// There is no check here: passing null clears the parameter name in the returned copy.
		/// </summary>
		public virtual EntityWithAttrs setParamName(string paramNameOrNull)
		{
			return new EntityWithAttrs(this.entity, this.attrs, paramNameOrNull);
		}

		public override bool Equals(object obj)
		{
			if (obj is EntityWithAttrs && eq((EntityWithAttrs)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(EntityWithAttrs obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Compares entity, then attrs, then paramName, stopping at the first mismatch.
			if (!eqEntity(this, obj) || !eqAttrs(this, obj) || !eqParamName(this, obj))
			{
				return false;
			}
			return true;
		}

		private static bool eqEntity(EntityWithAttrs o1, EntityWithAttrs o2)
		{
			string text = o1.getEntity();
			string text2 = o2.getEntity();
			bool result;
			if (text == null)
			{
				result = ((text2 == null) ? true : false);
			}
			else if (text2 != null && StringImpl.equals(text, (object)text2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private static bool eqAttrs(EntityWithAttrs o1, EntityWithAttrs o2)
		{
			StringArray stringArray = o1.getAttrs();
			StringArray stringArray2 = o2.getAttrs();
			bool result;
			if (stringArray == null)
			{
				result = ((stringArray2 == null) ? true : false);
			}
			else if (stringArray2 != null && stringArray.eq(stringArray2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Both null is equal and one null is unequal; otherwise StringImpl.equals decides, so a
		/// name compared with null gives false.
		/// </summary>
		private static bool eqParamName(EntityWithAttrs o1, EntityWithAttrs o2)
		{
			string text = o1.tryGetParamName();
			string text2 = o2.tryGetParamName();
			bool result;
			if (text == null)
			{
				result = ((text2 == null) ? true : false);
			}
			else if (text2 != null && StringImpl.equals(text, (object)text2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("entity=");
			stringBuffer.append(getEntity());
			stringBuffer.append(", ");
			stringBuffer.append("attrs=");
			stringBuffer.append((object)getAttrs());
			stringBuffer.append(", ");
			stringBuffer.append("paramName=");
			stringBuffer.append(tryGetParamName());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= StringImpl.hashCode(entity) + 1672228147;
				num ^= attrs.GetHashCode() + -1612140206;
				// For a null parameter name only the offset is XORed in, so null and a name whose
				// string hash is zero hash alike, while eq still tells them apart.
				num ^= (paramName != null) ? (StringImpl.hashCode(paramName) + -1577489048) : -1577489048;
				// Zero is swapped for TYPE_HASH so that the cache marker stays unambiguous.
				if (num != 0)
				{
					hash = num;
				}
				else
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}
	}
}
