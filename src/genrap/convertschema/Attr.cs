/*
 * Holds an immutable name/value pair of strings, and both must be non-null at creation and on each
 * replacement. The set methods never change this instance: they build a new Attr with one field
 * swapped, so callers must use the returned value. Equality compares both strings, and the hash is
 * computed once from both and cached.
 */
using System;

namespace genrap.convertschema
{
	/// <summary> Attributes </summary>
	public class Attr : schema.runtime.datatypes.ImmObject
	{
		// rekord z 2 wrtościami
		private const int TYPE_HASH = 2051601;
		/// <summary>
		/// Cached hash, where 0 means not yet computed. That is why GetHashCode never stores 0
		/// here.
		/// </summary>
		private int hash;
		
		private readonly System.String name;
		private readonly System.String value;
		
		private Attr(System.String name, System.String value)
		{
			this.hash = 0;
			this.name = name;
			this.value = value;
		}
		
		/// <summary> tworzy wrtość Attr </summary>
		public static Attr create(System.String name, System.String value)
		{
			schema.runtime.err.SchemaException.ensure(!(name == null));
			schema.runtime.err.SchemaException.ensure(!(value == null));
			return new Attr(name, value);
		}
		
		/// <summary> z wartości Attr: pobiera name </summary>
		public virtual System.String getName()
		{
			return name;
		}

		/// <summary> z wartości Attr: pobiera value </summary>
		public virtual System.String getValue()
		{
			return value;
		}
		
		
		/// <summary> tworzy kopię obiektu z nową wartością name </summary>
		public virtual Attr setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(!(name == null));
			return new Attr(name, value);
		}
		
		/// <summary> tworzy kopię obiektu z nową wartością value </summary>
		public virtual Attr setValue(System.String value)
		{
			schema.runtime.err.SchemaException.ensure(!(value == null));
			return new Attr(name, value);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is Attr && eq((Attr) obj));
		}
		
		
		
		/// <summary>
		/// The same reference returns true at once. Otherwise both names and both values must match
		/// by string Equals, which is case-sensitive, so ("a","x") and ("A","x") are not equal.
		/// </summary>
		public virtual bool eq(Attr obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			
			return (eqName(this, obj) && eqValue(this, obj));
		}
		
		private static bool eqName(Attr o1, Attr o2)
		{
			System.String e1 = o1.getName();
			System.String e2 = o2.getName();
			
			// Two null strings count as equal, but a null against a non-null does not.
			if (e1 == null)
			{
				return e2 == null;
			}
			else
			{
				return !(e2 == null) && e1.Equals(e2);
			}
		}
		private static bool eqValue(Attr o1, Attr o2)
		{
			System.String e1 = o1.getValue();
			System.String e2 = o2.getValue();
			
			if (e1 == null)
			{
				return e2 == null;
			}
			else
			{
				return !(e2 == null) && e1.Equals(e2);
			}
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("name=");
			res.Append(getName());
			res.Append(", ");
			res.Append("value=");
			res.Append(getValue());
			res.Append("}");
			return res.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;

				res ^= ((name != null)?com.ms.vjsharp.lang.StringImpl.hashCode(name):0) + - 605825061;
				res ^= ((value != null)?com.ms.vjsharp.lang.StringImpl.hashCode(value):0) + - 1593319903;
				
				// If the XOR result happens to be 0, TYPE_HASH is stored instead. This keeps the
				// cached value non-zero, so later calls skip the recomputation.
				hash = (res != 0)?res:TYPE_HASH;
			}
			return hash;
		}


		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
