/*
 * Holds two required strings, succ and name, as an immutable value. create and both setters check
 * each string against null through SchemaException.ensure before reaching the private constructor,
 * and each setter returns a new instance. eq compares both strings by content, and GetHashCode
 * mixes the same two strings and caches the result, so ligatures that are eq hash alike.
 */
using genrap.pdfgenerator.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

using com;
using System;
namespace genrap.pdfgenerator.types
{
	public class AFMLigature : ImmObject
	{
		private readonly string succ;

		private readonly string name;
		
		private const int TYPE_HASH = 1901323507;

		private AFMLigature(string succ, string name)
		{
			this.hash = 0;
			this.succ = succ;
			this.name = name;
		}

		/// <summary>
		/// Both strings are required, and each null check is made separately; setSucc and setName
		/// repeat the matching check.
		/// </summary>
		public static AFMLigature create(string succ, string name)
		{
			int num;
			if (succ == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			int num2;
			if (name == null)
			{
				num2 = 0;
			}
			else
			{
				num2 = 1;
			}
			SchemaException.ensure(num2 != 0);
			return new AFMLigature(succ, name);
		}

		public virtual string getSucc()
		{
			return this.succ;
		}

		public virtual string getName()
		{
			return this.name;
		}

		public virtual AFMLigature setSucc(string succ)
		{
			int num;
			if (succ == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new AFMLigature(succ, this.name);
		}

		public virtual AFMLigature setName(string name)
		{
			int num;
			if (name == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new AFMLigature(this.succ, name);
		}

		public override bool Equals(object obj)
		{
			int ret;
			if (!(obj is AFMLigature) || !this.eq((AFMLigature)obj))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		/// <summary>
		/// Null gives false and the same reference gives true; otherwise succ is compared first,
		/// and name is compared only if succ matches.
		/// </summary>
		public virtual bool eq(AFMLigature obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int ret;
			if (!AFMLigature.eqSucc(this, obj) || !AFMLigature.eqName(this, obj))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		/// <summary>
		/// Compares by content through string.Equals; two nulls count as a match and a single null
		/// does not.
		/// </summary>
		private static bool eqSucc(AFMLigature o1, AFMLigature o2)
		{
			string text = o1.getSucc();
			string text2 = o2.getSucc();
			int ret;
			if (text == null)
			{
				if (text2 != null)
				{
					ret = 0;
				}
				else
				{
					ret = 1;
				}
			}
			else if (text2 == null || !text.Equals(text2))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		private static bool eqName(AFMLigature o1, AFMLigature o2)
		{
			string text = o1.getName();
			string text2 = o2.getName();
			int ret;
			if (text == null)
			{
				if (text2 != null)
				{
					ret = 0;
				}
				else
				{
					ret = 1;
				}
			}
			else if (text2 == null || !text.Equals(text2))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		/// <summary>
		/// create("i", "fi") prints as {succ=i, name=fi}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("succ");
			stringBuffer.append("=");
			stringBuffer.append(this.getSucc());
			stringBuffer.append(", ");
			stringBuffer.append("name");
			stringBuffer.append("=");
			stringBuffer.append(this.getName());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}


		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 1901323507;
				// Both strings are hashed with no null guard, relying on the checks made before
				// construction.
				num ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.succ) + -605657198;
				num ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;
				// Zero is kept to mean "not computed", so a zero mix is replaced by the seed.
				this.hash = ((num != 0) ? num : 1901323507);
			}
			return this.hash;
		}
		private int hash;
	}
}
