/*
 * Holds an immutable pair of an element name and a multiused flag, compared by value and with a
 * cached hash. Instances come only from create or from the two setters, and each setter returns a
 * new object, leaving the receiver unchanged so it can be shared as a map value. Equals narrows to
 * eq, which compares both fields, and GetHashCode folds the same two fields, so equal instances
 * hash alike.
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
	public class ElemPresence:ImmObject
	{
		private const int TYPE_HASH = 490463690;

		/// <summary>
		/// Zero means the hash has not been computed yet; the field is not serialized, so a
		/// deserialized copy starts at zero and recomputes it.
		/// </summary>
		[NonSerialized]
		private int hash;
		private readonly string name;
		private readonly bool multiused;

		private ElemPresence(string name, bool multiused)
		{
			hash = 0;
			this.name = name;
			this.multiused = multiused;
		}

		public static ElemPresence create(string name, bool multiused)
		{
			// A null name is rejected here, so every instance built through create carries a name.
			SchemaException.ensure(name != null);
			SchemaException.ensure(true);
			return new ElemPresence(name, multiused);
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual bool getMultiused()
		{
			return multiused;
		}

		public virtual ElemPresence setName(string name)
		{
			SchemaException.ensure(name != null);
			return new ElemPresence(name, multiused);
		}

		public virtual ElemPresence setMultiused(bool multiused)
		{
			SchemaException.ensure(true);
			return new ElemPresence(name, multiused);
		}

		public override bool Equals(object obj)
		{
			if ((obj is ElemPresence) && eq((ElemPresence) obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(ElemPresence obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference is equal without comparing fields.
			if (this == obj)
			{
				return true;
			}
			if (!(eqName(this, obj) && eqMultiused(this, obj)))
			{
				return false;
			}
			return true;
		}

		private static bool eqName(ElemPresence o1, ElemPresence o2)
		{
			System.String name1 = o1.getName();
			System.String name2 = o2.getName();
			if (name1 == null)
			{
				return name2 == null;
			}
			if (name2 == null || !name1.Equals(name2))
			{
				return false;
			}
			return true;
		}

		private static bool eqMultiused(ElemPresence o1, ElemPresence o2)
		{
			bool multiused1 = o1.getMultiused();
			bool multiused2 = o2.getMultiused();
			return multiused1 == multiused2;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("name=");
			buffer.append(getName());
			buffer.append(", ");
			buffer.append("multiused=");
			buffer.append(getMultiused());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			// Caching is safe because both fields are read-only after construction.
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code ^= StringImpl.hashCode(name) + -605825061;
				code ^= multiused?-442240730:442240729;
				// If the XOR fold lands on exactly 0, TYPE_HASH is stored instead, because a
				// stored 0 would be read as not yet computed and recomputed on every call.
				hash = code != 0?code:TYPE_HASH;
			}
			return hash;
		}
	}
}
