/*
 * Holds an immutable schema description made of eleven parts. Eight of them are required and are
 * checked for null by create. The other three, the server option, the privileges and an
 * ODDLSchema, may be null and are read through tryGet methods. Each set method passes every other
 * part unchanged into a new instance, so a caller builds a changed schema step by step while
 * earlier instances stay as they were. Equality walks all eleven parts in field order, and the
 * hash is computed once from all of them and cached.
 */
namespace genrap.ufn.intf.types
{
	public class UFSchema : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -2013381742;
		/// <summary>
		/// Cached hash, where 0 means not computed yet; GetHashCode replaces a zero result so that
		/// a finished value is never 0.
		/// </summary>
		private int hash;
		private readonly genrap.ufn.intf.types.UFNames names;
		private readonly genrap.ufn.intf.types.UFExprs exprs;
		private readonly genrap.ufn.intf.types.UFUserDefEntArray userDefEnts;
		private readonly genrap.ufn.intf.types.UFRelDefaultArray relDefaults;
		private readonly genrap.ufn.intf.types.UFUserDefRelArray userDefRels;
		private readonly genrap.ufn.intf.types.UFFolderArray folders;
		private readonly genrap.ufn.intf.types.UFPropertyArray properties;
		/// <summary>
		/// server, privileges and oddlSchema are the fields that create and their setters pass
		/// through without a null check, and the hash, equality and tryGet code all allow for null
		/// in them.
		/// </summary>
		private readonly genrap.ufn.intf.types.DatabaseServerOption server;
		private readonly genrap.odl.intf.types.erschema.SchemaPrivileges privileges;
		private readonly genrap.ufn.intf.types.UFUserDefKeysArray userDefKeys;
		private readonly genrap.odl.intf.types.erschema.ODDLSchema oddlSchema;

		/// <summary>
		/// The constructor runs no checks; it is private, so values come only through create or a
		/// set method, which do the null checks for the required parts.
		/// </summary>
		private UFSchema(genrap.ufn.intf.types.UFNames names, genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, genrap.ufn.intf.types.UFRelDefaultArray relDefaults, genrap.ufn.intf.types.UFUserDefRelArray userDefRels, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFPropertyArray properties, genrap.ufn.intf.types.DatabaseServerOption server, genrap.odl.intf.types.erschema.SchemaPrivileges privileges, genrap.ufn.intf.types.UFUserDefKeysArray userDefKeys, genrap.odl.intf.types.erschema.ODDLSchema oddlSchema)
		{
			this.hash = 0;
			this.names = names;
			this.exprs = exprs;
			this.userDefEnts = userDefEnts;
			this.relDefaults = relDefaults;
			this.userDefRels = userDefRels;
			this.folders = folders;
			this.properties = properties;
			this.server = server;
			this.privileges = privileges;
			this.userDefKeys = userDefKeys;
			this.oddlSchema = oddlSchema;
		}

		/// <summary>
		/// The OrNull parameter names mark the three parts passed through unchecked: create(n, e,
		/// u, r, ur, f, p, null, null, k, null) passes every check, while a null names or any other
		/// required part is caught by its ensure call.
		/// </summary>
		public static UFSchema create(genrap.ufn.intf.types.UFNames names, genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, genrap.ufn.intf.types.UFRelDefaultArray relDefaults, genrap.ufn.intf.types.UFUserDefRelArray userDefRels, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFPropertyArray properties, genrap.ufn.intf.types.DatabaseServerOption serverOrNull, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, genrap.ufn.intf.types.UFUserDefKeysArray userDefKeys, genrap.odl.intf.types.erschema.ODDLSchema oddlSchemaOrNull)
		{
			schema.runtime.err.SchemaException.ensure(names != null);
			schema.runtime.err.SchemaException.ensure(exprs != null);
			schema.runtime.err.SchemaException.ensure(userDefEnts != null);
			schema.runtime.err.SchemaException.ensure(relDefaults != null);
			schema.runtime.err.SchemaException.ensure(userDefRels != null);
			schema.runtime.err.SchemaException.ensure(folders != null);
			schema.runtime.err.SchemaException.ensure(properties != null);
			schema.runtime.err.SchemaException.ensure(userDefKeys != null);
			// Argument order must match the constructor's parameter order, where server and
			// privileges sit between properties and userDefKeys and oddlSchema comes last.
			return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, folders, properties, serverOrNull, privilegesOrNull, userDefKeys, oddlSchemaOrNull);
		}

		public virtual genrap.ufn.intf.types.UFNames getNames()
		{
			return this.names;
		}

		public virtual genrap.ufn.intf.types.UFExprs getExprs()
		{
			return this.exprs;
		}

		public virtual genrap.ufn.intf.types.UFUserDefEntArray getUserDefEnts()
		{
			return this.userDefEnts;
		}

		public virtual genrap.ufn.intf.types.UFRelDefaultArray getRelDefaults()
		{
			return this.relDefaults;
		}

		public virtual genrap.ufn.intf.types.UFUserDefRelArray getUserDefRels()
		{
			return this.userDefRels;
		}

		public virtual genrap.ufn.intf.types.UFFolderArray getFolders()
		{
			return this.folders;
		}

		public virtual genrap.ufn.intf.types.UFPropertyArray getProperties()
		{
			return this.properties;
		}

		/// <summary>
		/// Returns null when no server option was given, so callers must check before using it.
		/// </summary>
		public virtual genrap.ufn.intf.types.DatabaseServerOption tryGetServer()
		{
			return this.server;
		}

		public virtual genrap.odl.intf.types.erschema.SchemaPrivileges tryGetPrivileges()
		{
			return this.privileges;
		}

		public virtual genrap.ufn.intf.types.UFUserDefKeysArray getUserDefKeys()
		{
			return this.userDefKeys;
		}

		/// <summary>
		/// May return null, like the other tryGet methods.
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.ODDLSchema tryGetOddlSchema()
		{
			return this.oddlSchema;
		}

		/// <summary>
		/// Each set method passes the other ten fields unchanged into a new UFSchema; the receiver
		/// is left as it was, and the new object's hash is recomputed on first use.
		/// </summary>
		public virtual genrap.ufn.intf.types.UFSchema setNames(genrap.ufn.intf.types.UFNames names)
		{
			schema.runtime.err.SchemaException.ensure(names != null);
			return new UFSchema(names, this.exprs, this.userDefEnts, this.relDefaults, this.userDefRels, this.folders, this.properties, this.server, this.privileges, this.userDefKeys, this.oddlSchema);
		}

		public virtual genrap.ufn.intf.types.UFSchema setExprs(genrap.ufn.intf.types.UFExprs exprs)
		{
			schema.runtime.err.SchemaException.ensure(exprs != null);
			return new UFSchema(this.names, exprs, this.userDefEnts, this.relDefaults, this.userDefRels, this.folders, this.properties, this.server, this.privileges, this.userDefKeys, this.oddlSchema);
		}

		public virtual genrap.ufn.intf.types.UFSchema setUserDefEnts(genrap.ufn.intf.types.UFUserDefEntArray userDefEnts)
		{
			schema.runtime.err.SchemaException.ensure(userDefEnts != null);
			return new UFSchema(this.names, this.exprs, userDefEnts, this.relDefaults, this.userDefRels, this.folders, this.properties, this.server, this.privileges, this.userDefKeys, this.oddlSchema);
		}

		public virtual genrap.ufn.intf.types.UFSchema setRelDefaults(genrap.ufn.intf.types.UFRelDefaultArray relDefaults)
		{
			schema.runtime.err.SchemaException.ensure(relDefaults != null);
			return new UFSchema(this.names, this.exprs, this.userDefEnts, relDefaults, this.userDefRels, this.folders, this.properties, this.server, this.privileges, this.userDefKeys, this.oddlSchema);
		}

		public virtual genrap.ufn.intf.types.UFSchema setUserDefRels(genrap.ufn.intf.types.UFUserDefRelArray userDefRels)
		{
			schema.runtime.err.SchemaException.ensure(userDefRels != null);
			return new UFSchema(this.names, this.exprs, this.userDefEnts, this.relDefaults, userDefRels, this.folders, this.properties, this.server, this.privileges, this.userDefKeys, this.oddlSchema);
		}

		public virtual genrap.ufn.intf.types.UFSchema setFolders(genrap.ufn.intf.types.UFFolderArray folders)
		{
			schema.runtime.err.SchemaException.ensure(folders != null);
			return new UFSchema(this.names, this.exprs, this.userDefEnts, this.relDefaults, this.userDefRels, folders, this.properties, this.server, this.privileges, this.userDefKeys, this.oddlSchema);
		}

		public virtual genrap.ufn.intf.types.UFSchema setProperties(genrap.ufn.intf.types.UFPropertyArray properties)
		{
			schema.runtime.err.SchemaException.ensure(properties != null);
			return new UFSchema(this.names, this.exprs, this.userDefEnts, this.relDefaults, this.userDefRels, this.folders, properties, this.server, this.privileges, this.userDefKeys, this.oddlSchema);
		}

		/// <summary>
		/// Unlike the setters for required parts there is no null check here, so passing null
		/// clears the server option.
		/// </summary>
		public virtual genrap.ufn.intf.types.UFSchema setServer(genrap.ufn.intf.types.DatabaseServerOption serverOrNull)
		{
			return new UFSchema(this.names, this.exprs, this.userDefEnts, this.relDefaults, this.userDefRels, this.folders, this.properties, serverOrNull, this.privileges, this.userDefKeys, this.oddlSchema);
		}

		/// <summary>
		/// Passing null clears the privileges.
		/// </summary>
		public virtual genrap.ufn.intf.types.UFSchema setPrivileges(genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull)
		{
			return new UFSchema(this.names, this.exprs, this.userDefEnts, this.relDefaults, this.userDefRels, this.folders, this.properties, this.server, privilegesOrNull, this.userDefKeys, this.oddlSchema);
		}

		public virtual genrap.ufn.intf.types.UFSchema setUserDefKeys(genrap.ufn.intf.types.UFUserDefKeysArray userDefKeys)
		{
			schema.runtime.err.SchemaException.ensure(userDefKeys != null);
			return new UFSchema(this.names, this.exprs, this.userDefEnts, this.relDefaults, this.userDefRels, this.folders, this.properties, this.server, this.privileges, userDefKeys, this.oddlSchema);
		}

		/// <summary>
		/// Passing null clears oddlSchema.
		/// </summary>
		public virtual genrap.ufn.intf.types.UFSchema setOddlSchema(genrap.odl.intf.types.erschema.ODDLSchema oddlSchemaOrNull)
		{
			return new UFSchema(this.names, this.exprs, this.userDefEnts, this.relDefaults, this.userDefRels, this.folders, this.properties, this.server, this.privileges, this.userDefKeys, oddlSchemaOrNull);
		}

		public override bool Equals(object obj)
		{
			// Returns false for null or for any object that is not a UFSchema, without reaching
			// eq.
			return obj is genrap.ufn.intf.types.UFSchema && this.eq((genrap.ufn.intf.types.UFSchema)obj);
		}

		public virtual bool eq(genrap.ufn.intf.types.UFSchema obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference returns true at once, without comparing the eleven parts.
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Parts are compared in field order with &&, so a mismatch in names stops the check
			// before any later part is compared.
			return eqNames(this, obj) && eqExprs(this, obj) && eqUserDefEnts(this, obj) && eqRelDefaults(this, obj) && eqUserDefRels(this, obj) && eqFolders(this, obj) && eqProperties(this, obj) && eqServer(this, obj) && eqPrivileges(this, obj) && eqUserDefKeys(this, obj) && eqOddlSchema(this, obj);
		}

		private static bool eqNames(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.getNames();
			var fld2 = o2.getNames();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqExprs(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.getExprs();
			var fld2 = o2.getExprs();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqUserDefEnts(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.getUserDefEnts();
			var fld2 = o2.getUserDefEnts();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqRelDefaults(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.getRelDefaults();
			var fld2 = o2.getRelDefaults();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqUserDefRels(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.getUserDefRels();
			var fld2 = o2.getUserDefRels();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqFolders(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.getFolders();
			var fld2 = o2.getFolders();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqProperties(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.getProperties();
			var fld2 = o2.getProperties();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqServer(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.tryGetServer();
			var fld2 = o2.tryGetServer();
			// Two absent server options compare equal, and an absent one against a present one
			// compares unequal; otherwise DatabaseServerOption.eq decides.
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqPrivileges(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.tryGetPrivileges();
			var fld2 = o2.tryGetPrivileges();
			// Same null rule as eqServer, applied to the privileges.
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqUserDefKeys(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.getUserDefKeys();
			var fld2 = o2.getUserDefKeys();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqOddlSchema(genrap.ufn.intf.types.UFSchema o1, genrap.ufn.intf.types.UFSchema o2)
		{
			var fld1 = o1.tryGetOddlSchema();
			var fld2 = o2.tryGetOddlSchema();
			// Same null rule, applied to oddlSchema.
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		public override string ToString()
		{
			// Builds {names=..., exprs=..., ..., oddlSchema=...} with the eleven parts in field
			// order, each in its own string form, and writes the optional parts even when they are
			// null.
			var res = new java.lang.StringBuffer();
			res.append("{");
			res.append("names=");
			res.append((object)this.getNames());
			res.append(", ");
			res.append("exprs=");
			res.append((object)this.getExprs());
			res.append(", ");
			res.append("userDefEnts=");
			res.append((object)this.getUserDefEnts());
			res.append(", ");
			res.append("relDefaults=");
			res.append((object)this.getRelDefaults());
			res.append(", ");
			res.append("userDefRels=");
			res.append((object)this.getUserDefRels());
			res.append(", ");
			res.append("folders=");
			res.append((object)this.getFolders());
			res.append(", ");
			res.append("properties=");
			res.append((object)this.getProperties());
			res.append(", ");
			res.append("server=");
			res.append((object)this.tryGetServer());
			res.append(", ");
			res.append("privileges=");
			res.append((object)this.tryGetPrivileges());
			res.append(", ");
			res.append("userDefKeys=");
			res.append((object)this.getUserDefKeys());
			res.append(", ");
			res.append("oddlSchema=");
			res.append((object)this.tryGetOddlSchema());
			res.append("}");
			return res.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = TYPE_HASH;
				// Required parts are hashed without a null test; create and their setters check
				// them with ensure first.
				x ^= this.names.GetHashCode() + -1600707592;
				x ^= this.exprs.GetHashCode() + -1608330802;
				x ^= this.userDefEnts.GetHashCode() + 738454770;
				x ^= this.relDefaults.GetHashCode() + 1206677179;
				x ^= this.userDefRels.GetHashCode() + 738833156;
				x ^= this.folders.GetHashCode() + 1208046197;
				x ^= this.properties.GetHashCode() + 1274457731;
				// A null optional part adds just its constant, and a present one adds its hash
				// plus the same constant. So a schema with no server and one whose server hashes
				// to 0 both mix in 2064677011 here and differ only through their other parts.
				x ^= (this.server != null ? this.server.GetHashCode() + 2064677011 : 2064677011);
				x ^= (this.privileges != null ? this.privileges.GetHashCode() + 546111794 : 546111794);
				x ^= this.userDefKeys.GetHashCode() + 738625022;
				x ^= (this.oddlSchema != null ? this.oddlSchema.GetHashCode() + -770100626 : -770100626);
				// A zero mix is replaced by TYPE_HASH, so the cached value is never 0 and later
				// calls return it without computing it again.
				hash = x != 0 ? x : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
