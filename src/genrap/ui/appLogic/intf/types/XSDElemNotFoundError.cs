/*
 * Wraps one elem string in a readonly field. Two instances are equal when their strings match, and
 * the hash is derived from that string. Objects come only from create or setElem, which check for
 * non-null through SchemaException.ensure and always build a fresh object, so setElem leaves the
 * receiver unchanged.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class XSDElemNotFoundError : ImmObject
	{
		private const int TYPE_HASH = 2109988321;
		/// <summary>
		/// Lazily filled hash cache, zero until the first GetHashCode call.
		/// </summary>
		private int hash;
		private readonly string elem;
		
		private XSDElemNotFoundError(string elem)
		{
			this.hash = 0;
			this.elem = elem;
		}
		
		public static XSDElemNotFoundError create(string elem)
		{
			SchemaException.ensure((elem != null));
			return new XSDElemNotFoundError(elem);
		}
		
		public virtual string getElem()
		{
			return this.elem;
		}
		
		public virtual XSDElemNotFoundError setElem(string elem)
		{
			SchemaException.ensure((elem != null));
			return new XSDElemNotFoundError(elem);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is XSDElemNotFoundError) && eq((XSDElemNotFoundError)obj)))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(XSDElemNotFoundError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqElem(this, obj);
		}
		
		/// <summary>
		/// The null branches are not reached through create or setElem, since both reject a null
		/// elem. Otherwise the strings are compared with StringImpl.equals.
		/// </summary>
		private static bool eqElem(XSDElemNotFoundError o1, XSDElemNotFoundError o2)
		{
			string s1 = o1.getElem();
			string s2 = o2.getElem();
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
				stringBuffer.append("elem");
				stringBuffer.append('=');
				stringBuffer.append(getElem());
			}
			stringBuffer.append('}');
			return stringBuffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// The added constant is the same one the other elem-based error types in this
				// namespace use, so the distinct TYPE_HASH is what keeps this type's hash for a
				// given string apart from theirs.
				result ^= (StringImpl.hashCode(this.elem) + (int)-606082849);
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
