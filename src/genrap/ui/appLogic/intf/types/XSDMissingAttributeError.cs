/*
 * Keeps a single name string and compares instances by it, with the hash computed from the same
 * string. The private constructor is called only from create and setName. Both insist on a
 * non-null name through SchemaException.ensure, so an instance never holds null, and setName
 * produces a new object.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class XSDMissingAttributeError : ImmObject
	{
		private const int TYPE_HASH = 1579748009;
		/// <summary>
		/// Hash cache written on first use. Zero means empty, which is why a computed zero is never
		/// stored.
		/// </summary>
		private int hash;
		private readonly string name;
		
		private XSDMissingAttributeError(string name)
		{
			this.hash = 0;
			this.name = name;
		}
		
		public static XSDMissingAttributeError create(string name)
		{
			SchemaException.ensure((name != null));
			return new XSDMissingAttributeError(name);
		}
		
		public virtual string getName()
		{
			return this.name;
		}
		
		public virtual XSDMissingAttributeError setName(string name)
		{
			SchemaException.ensure((name != null));
			return new XSDMissingAttributeError(name);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is XSDMissingAttributeError) && eq((XSDMissingAttributeError)obj)))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Returns false for null, true for the same reference, and otherwise falls through to the
		/// name comparison.
		/// </summary>
		public virtual bool eq(XSDMissingAttributeError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqName(this, obj);
		}
		
		private static bool eqName(XSDMissingAttributeError o1, XSDMissingAttributeError o2)
		{
			string s1 = o1.getName();
			string s2 = o2.getName();
			if (s1 == null)
			{
				if (!(s2 == null))
				{
					return false;
				}
			}
			else if ((s2 == null) || !StringImpl.equals(s1, s2))
			{
				return false;
			}
			return true;
		}
		
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append('{');
			{
				stringBuffer.append("name");
				stringBuffer.append('=');
				// Produces text like {name=value}.
				stringBuffer.append(getName());
			}
			stringBuffer.append('}');
			return stringBuffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (StringImpl.hashCode(this.name) + (int)-605825061);
				// Mixes the name's StringImpl hash, offset by a fixed constant, into TYPE_HASH
				// with XOR, and falls back to TYPE_HASH when the result is zero.
				this.hash = ((result != 0) ? result : TYPE_HASH);
			}
			return this.hash;
		}
		
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
