/*
 * Immutable pair of a GenrapUfn and a path string, both required to be non-null. The create
 * factory and the two set methods are the only ways to build one, and each checks its argument, so
 * every instance holds two non-null fields. The set methods return a new pair and leave the
 * original unchanged. Equality compares the ufn with GenrapUfn.eq and the path with
 * StringImpl.equals, and the hash mixes both fields and is cached.
 */
using com.ms.vjsharp.lang;
using genrap.reportschema.fileFormat;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
	public class UfnWithPath : ImmObject
	{
		private const int TYPE_HASH = 1180711176;

		/// <summary>
		/// Cached hash, zero while not yet computed.
		/// </summary>
		private int hash;

		private readonly GenrapUfn ufn;

		private readonly string path;

		private UfnWithPath(GenrapUfn ufn, string path)
			: base()
		{
			hash = 0;
			this.ufn = ufn;
			this.path = path;
		}

		public static UfnWithPath create(GenrapUfn ufn, string path)
		{
			SchemaException.ensure(ufn != null);
			SchemaException.ensure(path != null);
			return new UfnWithPath(ufn, path);
		}

		public virtual GenrapUfn getUfn()
		{
			return ufn;
		}

		public virtual string getPath()
		{
			return path;
		}

		/// <summary>
		/// Copies the current path into a new instance; the receiver is not modified.
		/// </summary>
		public virtual UfnWithPath setUfn(GenrapUfn ufn)
		{
			SchemaException.ensure(ufn != null);
			return new UfnWithPath(ufn, path);
		}

		public virtual UfnWithPath setPath(string path)
		{
			SchemaException.ensure(path != null);
			return new UfnWithPath(ufn, path);
		}

		public override bool Equals(object obj)
		{
			return obj is UfnWithPath && eq((UfnWithPath)obj);
		}

		public virtual bool eq(UfnWithPath obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqUfn(this, obj) && eqPath(this, obj);
		}

		private static bool eqUfn(UfnWithPath o1, UfnWithPath o2)
		{
			GenrapUfn ufn = o1.getUfn();
			GenrapUfn ufn2 = o2.getUfn();
			if (ufn == null)
			{
				if (ufn2 != null)
				{
					return false;
				}
			}
			else if (ufn2 == null || !ufn.eq(ufn2))
			{
				return false;
			}
			return true;
		}

		private static bool eqPath(UfnWithPath o1, UfnWithPath o2)
		{
			string text = o1.getPath();
			string text2 = o2.getPath();
			if (text == null)
			{
				if (text2 != null)
				{
					return false;
				}
			}
			else if (text2 == null || !StringImpl.equals(text, text2))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("ufn=");
			stringBuffer.append(getUfn());
			stringBuffer.append(", ");
			stringBuffer.append("path=");
			stringBuffer.append(getPath());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = 1180711176;
				// ufn and path are non-null here because every construction path checks them. Each
				// field's hash is offset by its own constant before the XOR.
				num ^= ufn.GetHashCode() + 1227390125;
				num ^= StringImpl.hashCode(path) + -605765259;
				// Zero is replaced by the type constant so the cached value never reads as
				// uncomputed.
				hash = ((num != 0) ? num : 1180711176);
			}
			return hash;
		}

		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
