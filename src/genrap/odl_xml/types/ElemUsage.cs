/*
 * Holds an immutable pair of a string last and a multiused flag, compared by value. Instances come
 * only from create or from setLast and setMultiused, each of which builds a fresh object that
 * keeps the receiver's other field. eq compares both fields, and GetHashCode mixes the same two
 * fields and caches the result, so equal instances return equal hashes.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ElemUsage:ImmObject
	{
		private const int TYPE_HASH = 1730806578;

		/// <summary>
		/// 0 marks the hash as not computed; serialization skips it, so a deserialized instance
		/// recomputes it.
		/// </summary>
		[NonSerialized]
		private int hash;
		private readonly string last;
		private readonly bool multiused;

		private ElemUsage(string last, bool multiused)
		{
			hash = 0;
			this.last = last;
			this.multiused = multiused;
		}

		public static ElemUsage create(string last, bool multiused)
		{
			// last must be non-null; setLast enforces the same rule.
			SchemaException.ensure(last != null);
			SchemaException.ensure(true);
			return new ElemUsage(last, multiused);
		}

		public virtual string getLast()
		{
			return last;
		}

		public virtual bool getMultiused()
		{
			return multiused;
		}

		public virtual ElemUsage setLast(string last)
		{
			SchemaException.ensure(last != null);
			return new ElemUsage(last, multiused);
		}

		public virtual ElemUsage setMultiused(bool multiused)
		{
			SchemaException.ensure(true);
			return new ElemUsage(last, multiused);
		}

		public override bool Equals(object obj)
		{
			if ((obj is ElemUsage) && eq((ElemUsage) obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(ElemUsage obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference is equal without checking fields.
			if (this == obj)
			{
				return true;
			}
			if (!(eqLast(this, obj) && eqMultiused(this, obj)))
			{
				return false;
			}
			return true;
		}

		private static bool eqLast(ElemUsage o1, ElemUsage o2)
		{
			System.String last1 = o1.getLast();
			System.String last2 = o2.getLast();
			if (last1 == null)
			{
				return last2 == null;
			}
			if (last2 == null || !last1.Equals(last2))
			{
				return false;
			}
			return true;
		}

		private static bool eqMultiused(ElemUsage o1, ElemUsage o2)
		{
			bool multiused1 = o1.getMultiused();
			bool multiused2 = o2.getMultiused();
			return multiused1 == multiused2;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("last=");
			buffer.append(getLast());
			buffer.append(", ");
			buffer.append("multiused=");
			buffer.append(getMultiused());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from this type's constant and XORs in one term for last and one for
				// multiused; caching is safe because the fields are read-only.
				int code = TYPE_HASH;
				code ^= StringImpl.hashCode(last) + -605884442;
				code ^= multiused?-442240730:442240729;
				// A result of exactly 0 is replaced by TYPE_HASH, keeping 0 reserved as the
				// not-computed marker.
				hash = code != 0?code:TYPE_HASH;
			}
			return hash;
		}
	}
}
