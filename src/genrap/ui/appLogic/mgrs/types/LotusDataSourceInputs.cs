/*
 * Immutable record of a database file name and a server name, both required to be non-null. create
 * and each set method check their argument and return a new instance, so existing instances never
 * change. Equality compares both strings by content. The hash mixes both strings, is computed on
 * first request and is then cached.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LotusDataSourceInputs : schema.runtime.datatypes.ImmObject
	{
		//--------------------------------------------------------
		// Constants
		//--------------------------------------------------------

		private const int TYPE_HASH = 1733673565;

		//--------------------------------------------------------
		// Variables
		//--------------------------------------------------------

		private int hash;

		//--------------------------------------------------------
		// Explicit fields
		//--------------------------------------------------------

		private readonly string dbFileName;
		private readonly string server;

		//--------------------------------------------------------
		// Constructors
		//--------------------------------------------------------

		private LotusDataSourceInputs(string dbFileName, string server) : base()
		{
			// Zero means the hash has not been computed yet, and GetHashCode fills it in lazily.
			this.hash = 0;
			this.dbFileName = dbFileName;
			this.server = server;
		}

		public static LotusDataSourceInputs create(string dbFileName, string server)
		{
			// Only null is rejected here. Empty strings pass both checks.
			schema.runtime.err.SchemaException.ensure(dbFileName != null);

			schema.runtime.err.SchemaException.ensure(server != null);

			return new LotusDataSourceInputs(dbFileName, server);
		}


		//--------------------------------------------------------
		// Accessors
		//--------------------------------------------------------

		public virtual string getDbFileName()
		{
			return dbFileName;
		}

		public virtual string getServer()
		{
			return server;
		}

		//--------------------------------------------------------
		// Flyweights
		//--------------------------------------------------------

		public virtual LotusDataSourceInputs setDbFileName(string dbFileName)
		{
			schema.runtime.err.SchemaException.ensure(dbFileName != null);

			// Builds a new instance carrying the current server. The receiver keeps its old file
			// name, so the returned value must be used.
			return new LotusDataSourceInputs(dbFileName, server);
		}

		public virtual LotusDataSourceInputs setServer(string server)
		{
			schema.runtime.err.SchemaException.ensure(server != null);

			// Mirrors setDbFileName: this replaces only the server and keeps the file name.
			return new LotusDataSourceInputs(dbFileName, server);
		}

		//--------------------------------------------------------
		// Object methods
		//--------------------------------------------------------

		public override bool Equals(object obj)
		{
			// Non-matching types and null give false. Everything else is compared field by field
			// in eq.
			return ((obj is LotusDataSourceInputs)?((bool)eq((LotusDataSourceInputs)obj)):(bool)false);
		}

		public virtual bool eq(LotusDataSourceInputs obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// The comparison short-circuits, so the server is not examined when the file names
				// already differ.
				return eqDbFileName(this, obj) && 
					eqServer(this, obj);
			}
		}

		private static bool eqDbFileName(LotusDataSourceInputs o1, LotusDataSourceInputs o2)
		{
			string v1 = o1.getDbFileName();
			string v2 = o2.getDbFileName();
			// Nulls are treated as equal only to each other, even though create and the setters
			// reject them.
			if (v1 == null)
			{
				return ((v2 == null)?true:false);
			}
			else
			{
				return ((v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2))?true:false);
			}
		}

		private static bool eqServer(LotusDataSourceInputs o1, LotusDataSourceInputs o2)
		{
			string v1 = o1.getServer();
			string v2 = o2.getServer();
			if (v1 == null)
			{
				return ((v2 == null)?true:false);
			}
			else
			{
				return ((v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2))?true:false);
			}
		}

		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("dbFileName=");
			// For file "a.nsf" and server "srv" the result is "{dbFileName=a.nsf, server=srv}".
			buffer.append(getDbFileName());
			buffer.append(", ");
			buffer.append("server=");
			buffer.append(getServer());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int v = TYPE_HASH;
				// Each string's hash is offset by its own constant and XORed in. Equal file names
				// and servers therefore always give equal hashes, which keeps GetHashCode
				// consistent with eq.
				v = v ^ (com.ms.vjsharp.lang.StringImpl.hashCode(dbFileName) + -1978926571);
				v = v ^ (com.ms.vjsharp.lang.StringImpl.hashCode(server) + 2064677011);
				// A result of zero becomes TYPE_HASH, so the zero marker never gets stored and the
				// cached value is reused on later calls.
				hash = ((v != 0)?v:TYPE_HASH);
			}
			return hash;
		}

		//------------------------------------------------------
		// Clone
		//------------------------------------------------------

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Gives a shallow copy sharing both strings, and it is equal to the original.
			return base.MemberwiseClone();
		}
	}
}
