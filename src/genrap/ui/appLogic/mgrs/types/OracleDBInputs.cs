/*
 * Collects database connection inputs. These are a driver tag and a descriptor tag, plus tnsname,
 * server, db, user and password strings. Every field is required: create and each set method check
 * for non-null, and each set method returns a new instance with one field replaced. Equality
 * compares all seven fields through per-field helpers in declaration order. The hash is computed
 * on first use and stored in the hash field.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	
	public class OracleDBInputs : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1266275419;
		/// <summary>
		/// Cached hash, where zero means not yet computed. Each new instance starts at zero, so
		/// copies from the set methods compute their own.
		/// </summary>
		private int hash;
		private readonly genrap.ui.appLogic.mgrs.types.OracleDBDriver driver;
		private readonly genrap.ui.appLogic.mgrs.types.OracleDBDescriptor descriptor;
		private readonly System.String tnsname;
		private readonly System.String server;
		private readonly System.String db;
		private readonly System.String user;
		private readonly System.String password;
		
		/// <summary>
		/// Performs no checks itself. create and the set methods are its only callers, and they
		/// ensure that no argument is null.
		/// </summary>
		private OracleDBInputs(genrap.ui.appLogic.mgrs.types.OracleDBDriver driver, genrap.ui.appLogic.mgrs.types.OracleDBDescriptor descriptor, System.String tnsname, System.String server, System.String db, System.String user, System.String password)
		{
			hash = 0;
			this.driver = driver;
			this.descriptor = descriptor;
			this.tnsname = tnsname;
			this.server = server;
			this.db = db;
			this.user = user;
			this.password = password;
		}
		
		/// <summary>
		/// All seven arguments must be non-null. Empty strings pass these checks, so an empty
		/// tnsname or password is accepted here.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.OracleDBInputs create(genrap.ui.appLogic.mgrs.types.OracleDBDriver driver, genrap.ui.appLogic.mgrs.types.OracleDBDescriptor descriptor, System.String tnsname, System.String server, System.String db, System.String user, System.String password)
		{
			schema.runtime.err.SchemaException.ensure(driver != null);
			schema.runtime.err.SchemaException.ensure(descriptor != null);
			schema.runtime.err.SchemaException.ensure(tnsname != null);
			schema.runtime.err.SchemaException.ensure(server != null);
			schema.runtime.err.SchemaException.ensure(db != null);
			schema.runtime.err.SchemaException.ensure(user != null);
			schema.runtime.err.SchemaException.ensure(password != null);
			return new genrap.ui.appLogic.mgrs.types.OracleDBInputs(driver, descriptor, tnsname, server, db, user, password);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OracleDBDriver getDriver()
		{
			return this.driver;
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OracleDBDescriptor getDescriptor()
		{
			return this.descriptor;
		}
		
		public virtual System.String getTnsname()
		{
			return this.tnsname;
		}
		
		public virtual System.String getServer()
		{
			return this.server;
		}
		
		public virtual System.String getDb()
		{
			return this.db;
		}
		
		public virtual System.String getUser()
		{
			return this.user;
		}
		
		public virtual System.String getPassword()
		{
			return this.password;
		}
		
		/// <summary>
		/// Each set method repeats the non-null check for its own field and copies the other six,
		/// so every instance built from create keeps all fields non-null.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.OracleDBInputs setDriver(genrap.ui.appLogic.mgrs.types.OracleDBDriver driver)
		{
			schema.runtime.err.SchemaException.ensure(driver != null);
			return new genrap.ui.appLogic.mgrs.types.OracleDBInputs(driver, this.descriptor, this.tnsname, this.server, this.db, this.user, this.password);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OracleDBInputs setDescriptor(genrap.ui.appLogic.mgrs.types.OracleDBDescriptor descriptor)
		{
			schema.runtime.err.SchemaException.ensure(descriptor != null);
			return new genrap.ui.appLogic.mgrs.types.OracleDBInputs(this.driver, descriptor, this.tnsname, this.server, this.db, this.user, this.password);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OracleDBInputs setTnsname(System.String tnsname)
		{
			schema.runtime.err.SchemaException.ensure(tnsname != null);
			return new genrap.ui.appLogic.mgrs.types.OracleDBInputs(this.driver, this.descriptor, tnsname, this.server, this.db, this.user, this.password);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OracleDBInputs setServer(System.String server)
		{
			schema.runtime.err.SchemaException.ensure(server != null);
			return new genrap.ui.appLogic.mgrs.types.OracleDBInputs(this.driver, this.descriptor, this.tnsname, server, this.db, this.user, this.password);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OracleDBInputs setDb(System.String db)
		{
			schema.runtime.err.SchemaException.ensure(db != null);
			return new genrap.ui.appLogic.mgrs.types.OracleDBInputs(this.driver, this.descriptor, this.tnsname, this.server, db, this.user, this.password);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OracleDBInputs setUser(System.String user)
		{
			schema.runtime.err.SchemaException.ensure(user != null);
			return new genrap.ui.appLogic.mgrs.types.OracleDBInputs(this.driver, this.descriptor, this.tnsname, this.server, this.db, user, this.password);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.OracleDBInputs setPassword(System.String password)
		{
			schema.runtime.err.SchemaException.ensure(password != null);
			return new genrap.ui.appLogic.mgrs.types.OracleDBInputs(this.driver, this.descriptor, this.tnsname, this.server, this.db, this.user, password);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is genrap.ui.appLogic.mgrs.types.OracleDBInputs) && eq((genrap.ui.appLogic.mgrs.types.OracleDBInputs) obj);
		}
		
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.OracleDBInputs obj)
		{
			// Checks reference identity first, then runs the field helpers in declaration order
			// and stops at the first one that reports a difference.
			return (obj != null) && ((((System.Object) this) == obj) || (genrap.ui.appLogic.mgrs.types.OracleDBInputs.eqDriver(this, obj) && genrap.ui.appLogic.mgrs.types.OracleDBInputs.eqDescriptor(this, obj) && genrap.ui.appLogic.mgrs.types.OracleDBInputs.eqTnsname(this, obj) && genrap.ui.appLogic.mgrs.types.OracleDBInputs.eqServer(this, obj) && genrap.ui.appLogic.mgrs.types.OracleDBInputs.eqDb(this, obj) && genrap.ui.appLogic.mgrs.types.OracleDBInputs.eqUser(this, obj) && genrap.ui.appLogic.mgrs.types.OracleDBInputs.eqPassword(this, obj)));
		}
		
		/// <summary>
		/// The driver and descriptor tags compare with their own eq, which looks only at the
		/// variant, so two references to the same case are equal.
		/// </summary>
		private static bool eqDriver(genrap.ui.appLogic.mgrs.types.OracleDBInputs o1, genrap.ui.appLogic.mgrs.types.OracleDBInputs o2)
		{
			genrap.ui.appLogic.mgrs.types.OracleDBDriver v1 = o1.getDriver();
			genrap.ui.appLogic.mgrs.types.OracleDBDriver v2 = o2.getDriver();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqDescriptor(genrap.ui.appLogic.mgrs.types.OracleDBInputs o1, genrap.ui.appLogic.mgrs.types.OracleDBInputs o2)
		{
			genrap.ui.appLogic.mgrs.types.OracleDBDescriptor v1 = o1.getDescriptor();
			genrap.ui.appLogic.mgrs.types.OracleDBDescriptor v2 = o2.getDescriptor();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// Strings use ordinal, case-sensitive Equals, so two server or user names that differ only
		/// in case count as different inputs.
		/// </summary>
		private static bool eqTnsname(genrap.ui.appLogic.mgrs.types.OracleDBInputs o1, genrap.ui.appLogic.mgrs.types.OracleDBInputs o2)
		{
			System.String v1 = o1.getTnsname();
			System.String v2 = o2.getTnsname();
			return (v1 == null)?v2 == null:v2 != null && v1.Equals(v2);
		}
		
		private static bool eqServer(genrap.ui.appLogic.mgrs.types.OracleDBInputs o1, genrap.ui.appLogic.mgrs.types.OracleDBInputs o2)
		{
			System.String v1 = o1.getServer();
			System.String v2 = o2.getServer();
			return (v1 == null)?v2 == null:v2 != null && v1.Equals(v2);
		}
		
		private static bool eqDb(genrap.ui.appLogic.mgrs.types.OracleDBInputs o1, genrap.ui.appLogic.mgrs.types.OracleDBInputs o2)
		{
			System.String v1 = o1.getDb();
			System.String v2 = o2.getDb();
			return (v1 == null)?v2 == null:v2 != null && v1.Equals(v2);
		}
		
		private static bool eqUser(genrap.ui.appLogic.mgrs.types.OracleDBInputs o1, genrap.ui.appLogic.mgrs.types.OracleDBInputs o2)
		{
			System.String v1 = o1.getUser();
			System.String v2 = o2.getUser();
			return (v1 == null)?v2 == null:v2 != null && v1.Equals(v2);
		}
		
		private static bool eqPassword(genrap.ui.appLogic.mgrs.types.OracleDBInputs o1, genrap.ui.appLogic.mgrs.types.OracleDBInputs o2)
		{
			System.String v1 = o1.getPassword();
			System.String v2 = o2.getPassword();
			return (v1 == null)?v2 == null:v2 != null && v1.Equals(v2);
		}
		
		/// <summary>
		/// Lists all seven fields as name=value pairs inside braces, in declaration order. No null
		/// fallback is used because create guarantees that every field is set.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder stb = new System.Text.StringBuilder();
			stb.Append("{");
			stb.Append("driver=");
			stb.Append((genrap.ui.appLogic.mgrs.types.OracleDBDriver) getDriver());
			stb.Append(", ");
			stb.Append("descriptor=");
			stb.Append((genrap.ui.appLogic.mgrs.types.OracleDBDescriptor) getDescriptor());
			stb.Append(", ");
			stb.Append("tnsname=");
			stb.Append((System.String) getTnsname());
			stb.Append(", ");
			stb.Append("server=");
			stb.Append((System.String) getServer());
			stb.Append(", ");
			stb.Append("db=");
			stb.Append((System.String) getDb());
			stb.Append(", ");
			stb.Append("user=");
			stb.Append((System.String) getUser());
			stb.Append(", ");
			stb.Append("password=");
			stb.Append((System.String) getPassword());
			stb.Append("}");
			return stb.ToString();
		}
		
		/// <summary>
		/// XORs each field's hash plus its own constant into TYPE_HASH. The fields are dereferenced
		/// without null tests, which relies on the non-null rule from create. The driver and
		/// descriptor tags contribute their variant-based hashes, and the strings go through the
		/// StringImpl helper.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = OracleDBInputs.TYPE_HASH;
				h = h ^ (this.driver.GetHashCode() + 1646977400);
				h = h ^ (this.descriptor.GetHashCode() + 1452143807);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.tnsname) + 726325236);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.server) + 2064677011);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.db) + -1345880626);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.user) + -605599461);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.password) + -282398741);
				// A zero result is replaced by TYPE_HASH so that the hash == 0 test does not redo
				// this work on every call.
				this.hash = (h != 0)?h:OracleDBInputs.TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Runs ObjectImpl.clone on this instance, then returns the base shallow copy, which keeps
		/// the same strings, tags and cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
