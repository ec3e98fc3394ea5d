/*
 * Wraps a single FSPath that may be null. create and setPath pass it through without a check, so
 * tryGetPath can return null. Equality treats two null paths as equal. The hash covers the null
 * case with a fixed offset.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class SetFilePathCmd : ImmObject
	{
	
		private const int TYPE_HASH = 1988246551;

		/// <summary>
		/// hashCode jest liczony lazy, gdy wynosi 0
		/// jest to przepisane na TYPE_HASH
		/// </summary>
		private int hash;

		private readonly FSPath path;

		private SetFilePathCmd(FSPath path)
		{
			this.hash = 0;
			this.path = path;
		}

		/// <summary>
		/// No null check here, so a null argument yields a command with no path.
		/// </summary>
		public static SetFilePathCmd create(FSPath pathOrNull)
		{
			return new SetFilePathCmd(pathOrNull);
		}

		public virtual FSPath tryGetPath()
		{
			return path;
		}

		public virtual SetFilePathCmd setPath(FSPath pathOrNull)
		{
			return new SetFilePathCmd(pathOrNull);
		}

		public override bool Equals(object obj)
		{
			return (obj is SetFilePathCmd && eq((SetFilePathCmd)obj));
		}

		public virtual bool eq(SetFilePathCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqPath(this, obj));
		}

		/// <summary>
		/// Two null paths compare equal, while a null and a non-null path compare unequal. v1.eq is
		/// called only when both paths are non-null.
		/// </summary>
		private static bool eqPath(SetFilePathCmd o1, SetFilePathCmd o2)
		{
			FSPath v1 = o1.tryGetPath();
			FSPath v2 = o2.tryGetPath();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("path=");
			buf.append((object)tryGetPath());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = TYPE_HASH;
				// For a null path only the constant is XORed in, giving TYPE_HASH ^ -605765259.
				// Otherwise the path hash plus the same constant is used.
				v = v ^ (path != null ? path.GetHashCode() + -605765259 : -605765259);
				// A zero result is stored as TYPE_HASH, so zero keeps meaning "not computed".
				this.hash = (v != 0 ? v : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Public shallow copy. The clone shares the path reference, including a null one, along
		/// with the cached hash.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
