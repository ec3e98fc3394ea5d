/*
 * Describes where a file is through a required absolute URI plus an optional relative URI and file
 * name, either of which may be null. create and setAbsUri reject a null absolute URI, while
 * setRelUri and setFilename accept null, and every set method returns a new instance. eq, ToString
 * and GetHashCode each cover all three strings, and eq treats a null string as equal only to
 * another null.
 */
namespace genrap.ufn.intf.types
{
	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FileLocator : schema.runtime.datatypes.ImmObject
	{
		private FileLocator(string absUri, string relUri, string filename)
		{
			this.hash = 0;
			this.absUri = absUri;
			this.relUri = relUri;
			this.filename = filename;
		}

		/// <summary>Tworzy konkretny obiekt struktury.</summary>
		public static FileLocator create(string absUri, string relUriOrNull, string filenameOrNull)
		{
			schema.runtime.err.SchemaException.ensure(absUri != null);
			return new FileLocator(absUri, relUriOrNull, filenameOrNull);
		}

		public virtual string getAbsUri()
		{
			return absUri;
		}

		/// <summary>
		/// Returns null when no relative URI was given, so callers must check the result before
		/// using it.
		/// </summary>
		public virtual string tryGetRelUri()
		{
			return relUri;
		}

		public virtual string tryGetFilename()
		{
			return filename;
		}

		public virtual FileLocator setAbsUri(string absUri)
		{
			schema.runtime.err.SchemaException.ensure(absUri != null);
			return new FileLocator(absUri, relUri, filename);
		}

		/// <summary>
		/// Null is accepted here and clears the relative URI in the returned copy.
		/// </summary>
		public virtual FileLocator setRelUri(string relUriOrNull)
		{
			return new FileLocator(absUri, relUriOrNull, filename);
		}

		public virtual FileLocator setFilename(string filenameOrNull)
		{
			return new FileLocator(absUri, relUri, filenameOrNull);
		}

		public override bool Equals(object obj)
		{
			return (obj is FileLocator) && eq((FileLocator)obj);
		}

		public virtual bool eq(FileLocator obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			return (eqAbsUri(this, obj) && eqRelUri(this, obj) && eqFilename(this, obj)) ? true : false;
		}

		private static bool eqAbsUri(FileLocator o1, FileLocator o2)
		{
			string s1 = o1.getAbsUri();
			string s2 = o2.getAbsUri();
			return (s1 == null) ? (s2 == null) : ((s2 != null) && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
		}

		private static bool eqRelUri(FileLocator o1, FileLocator o2)
		{
			string s1 = o1.tryGetRelUri();
			string s2 = o2.tryGetRelUri();
			// A null relative URI equals only another null one; two non-null values must match by
			// content.
			return (s1 == null) ? (s2 == null) : ((s2 != null) && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
		}

		private static bool eqFilename(FileLocator o1, FileLocator o2)
		{
			string s1 = o1.tryGetFilename();
			string s2 = o2.tryGetFilename();
			return (s1 == null) ? (s2 == null) : ((s2 != null) && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
		}

		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("absUri");
			buffer.append("=");
			buffer.append(getAbsUri());
			buffer.append(", ");
			buffer.append("relUri");
			buffer.append("=");
			buffer.append(tryGetRelUri());
			buffer.append(", ");
			buffer.append("filename");
			buffer.append("=");
			buffer.append(tryGetFilename());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if ((hash == 0))
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(absUri) + 1546580202;
				// A null optional field still adds its fixed constant to the mix, so absence also
				// changes the hash.
				h ^= relUri != null ? com.ms.vjsharp.lang.StringImpl.hashCode(relUri) + 2035837795 : 2035837795;
				h ^= filename != null ? com.ms.vjsharp.lang.StringImpl.hashCode(filename) + 2060814167 : 2060814167;
				// Zero stays reserved for "not computed", so a mix of 0 is stored as TYPE_HASH.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}

		/// <exception cref="java.lang.CloneNotSupportedException"></exception>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -389921958;

		private int hash;

		private readonly string absUri;

		private readonly string relUri;

		private readonly string filename;
	}
}
