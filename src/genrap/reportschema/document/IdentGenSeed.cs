/*
 * Holds an immutable pair of a string prefix and an integer index, with value equality, a cached
 * hash and a brace-delimited text form. Instances come only from create or from the setters, and
 * each setter returns a new object instead of changing this one. Two seeds compare equal exactly
 * when their prefix strings are equal by content and their indexes match.
 */
namespace genrap.reportschema.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IdentGenSeed : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -506403343;
		/// <summary>
		/// Cached hash code, where zero means not yet computed; this works because GetHashCode
		/// never stores zero.
		/// </summary>
		private int hash;
		private readonly string prefix;
		private readonly int ix;
		private IdentGenSeed(string prefix, int ix)
		{
			hash = 0;
			this.prefix = prefix;
			this.ix = ix;
		}
		/// <summary>
		/// Rejects a null prefix through SchemaException.ensure; any int index is accepted,
		/// including zero and negative values.
		/// </summary>
		public static IdentGenSeed create(string prefix, int ix)
		{
			schema.runtime.err.SchemaException.ensure(prefix != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new IdentGenSeed(prefix, ix);
		}
		public virtual string getPrefix()
		{
			return prefix;
		}
		public virtual int getIx()
		{
			return ix;
		}
		/// <summary>
		/// Copy-on-write: keeps the current ix and returns a new seed, leaving this one unchanged.
		/// </summary>
		public virtual IdentGenSeed setPrefix(string prefix)
		{
			schema.runtime.err.SchemaException.ensure(prefix != null);
			return new IdentGenSeed(prefix, ix);
		}
		public virtual IdentGenSeed setIx(int ix)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new IdentGenSeed(prefix, ix);
		}
		public override bool Equals(object obj)
		{
			if ((object)(obj as IdentGenSeed) != null && eq((IdentGenSeed)obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		public virtual bool eq(IdentGenSeed obj)
		{
			if (null == obj)
			{
                return false;
			}
			if ((object)this == (object)obj)
			{
                return true;
			}
			// Prefixes compare by string content, not by reference.
			if (eqPrefix(this, obj) && eqIx(this, obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		private static bool eqPrefix(IdentGenSeed o1, IdentGenSeed o2)
		{
			string a = o1.getPrefix();
			string b = o2.getPrefix();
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
		private static bool eqIx(IdentGenSeed o1, IdentGenSeed o2)
		{
			int a = o1.getIx();
			int b = o2.getIx();
			if (a == b)
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("prefix=");
			sb.append(getPrefix());
			sb.append(", ");
			sb.append("ix=");
			sb.append(getIx());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(prefix) + 1990392802;
				h ^= ix + -1345880449;
				// A mix that comes out at exactly zero is replaced by TYPE_HASH, so the zero
				// sentinel keeps meaning "not yet computed" and the work is not redone on every
				// call.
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
