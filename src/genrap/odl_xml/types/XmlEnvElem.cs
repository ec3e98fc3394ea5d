/*
 * Pairs an EnvElemType value with its DataType in an immutable record; both fields must be
 * non-null. create and the setValue/setType methods check their argument with
 * SchemaException.ensure, then build a new instance and leave the receiver unchanged. Equality
 * compares the two fields with their own eq methods. The hash mixes both field hashes with fixed
 * offsets and is cached.
 */
using genrap.odl.intf.types.datatypes;
using DataType = genrap.odl.intf.types.datatypes.DataType;
namespace genrap.odl_xml.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XmlEnvElem : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -238815707;

		/// <summary>
		/// Lazily filled hash cache, where 0 means not yet computed.
		/// </summary>
		private int hash;

		private readonly EnvElemType value;

		private readonly DataType type;

		/// <summary>
		/// Does no checks of its own; create and both setters run their ensure calls before
		/// reaching it.
		/// </summary>
		private XmlEnvElem(EnvElemType value, DataType type)
		{
			this.hash = 0;
			this.value = value;
			this.type = type;
		}

		public static XmlEnvElem create(EnvElemType value, DataType type)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			schema.runtime.err.SchemaException.ensure(type != null);
			return new XmlEnvElem(value, type);
		}

		public virtual EnvElemType getValue()
		{
			return value;
		}

		public virtual DataType getType()
		{
			return type;
		}

		public virtual XmlEnvElem setValue(EnvElemType value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			return new XmlEnvElem(value, type);
		}

		public virtual XmlEnvElem setType(DataType type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			return new XmlEnvElem(value, type);
		}

		public override bool Equals(object obj)
		{
			bool result;
			if (!(obj is XmlEnvElem) || !eq((XmlEnvElem)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public virtual bool eq(XmlEnvElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!EqValue(this, obj) || !EqType(this, obj))
			{
				return false;
			}
			return true;
		}

		private static bool EqValue(XmlEnvElem o1, XmlEnvElem o2)
		{
			EnvElemType value1 = o1.getValue();
			EnvElemType value2 = o2.getValue();
			bool result;
			// Two nulls count as equal and one null as unequal; otherwise EnvElemType.eq decides.
			if (value1 == null)
			{
				if (value2 != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (value2 == null || !value1.eq(value2))
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		private static bool EqType(XmlEnvElem o1, XmlEnvElem o2)
		{
			DataType type1 = o1.getType();
			DataType type2 = o2.getType();
			bool result;
			if (type1 == null)
			{
				if (type2 != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				// Same null rule for the type field, with DataType.eq deciding when both are
				// present.
				if (type2 == null || !type1.eq(type2))
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("value=");
			buf.append((object)getValue());
			buf.append(", ");
			buf.append("type=");
			buf.append((object)getType());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Each field hash gets its own offset before the XOR, so value and type contribute
				// differently. Both fields are non-null by construction, so these calls need no
				// null guard.
				code ^= value.GetHashCode() + -1593319903;
				code ^= type.GetHashCode() + -605623158;
				// A zero result becomes TYPE_HASH, so the 0 cache marker is never stored as a real
				// hash.
				hash = (code == 0) ? TYPE_HASH : code;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The J# clone step runs first; the copy shares the same value and type references.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
