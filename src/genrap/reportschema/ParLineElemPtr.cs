/*
 * Represents a tagged choice between two integer positions, text (variant 0) or other (variant 1),
 * with the int boxed in value. Each factory wraps its argument in an Integer, and the as accessors
 * check the tag with ensure before unboxing. Equality and hashing use both the tag and the boxed
 * value, so text(3) and other(3) differ.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema
{
	using  java.lang;
	using  schema.runtime.datatypes;
	using  schema.runtime.err;

	public class ParLineElemPtr : ImmObject
	{
		private const int TYPE_HASH = 2037277450;
		private int hash;

		/// <summary>
		/// Tag: 0 for text and 1 for other; the factories set no other value.
		/// </summary>
		private readonly int variant;
		private readonly object value;

		private ParLineElemPtr(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static ParLineElemPtr createText(int value)
		{
			return new ParLineElemPtr(0, new Integer(value));
		}

		public static ParLineElemPtr createOther(int value)
		{
			return new ParLineElemPtr(1, new Integer(value));
		}

		public virtual bool isText()
		{
			return variant == 0;
		}

		/// <summary>
		/// Fails through ensure when called on an other variant.
		/// </summary>
		public virtual int asText()
		{
			SchemaException.ensure(isText());
			return ((Integer) value).intValue();
		}

		public virtual bool isOther()
		{
			return variant == 1;
		}

		public virtual int asOther()
		{
			SchemaException.ensure(isOther());
			return ((Integer) value).intValue();
		}

		public virtual void match()
		{
			if (isText())
			{
			}
			else if (isOther())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Calls the accessor for the current variant, whose ensure checks the tag again; the
		/// result is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isText())
			{
				asText();
			}
			else if (isOther())
			{
				asOther();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isText())
				return new StringBuffer().append("text(").append(asText()).append(")").ToString();
			if (isOther())
				return new StringBuffer().append("other(").append(asOther()).append(")").ToString();
			throw SchemaException.err();
		}

		/// <summary>
		/// After the null and identity checks, equality means the same tag and Equals-equal boxed
		/// Integers, so separately created text(3) values match.
		/// </summary>
		public virtual bool eq(ParLineElemPtr obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public override bool Equals(object obj)
		{
			return obj is ParLineElemPtr && eq((ParLineElemPtr) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag mix: variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 = 1523, which is
				// then XORed with the Integer's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
					h = h ^ (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode());
				else
					h = h ^ TYPE_HASH;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
