/*
 * Converts a loaded information schema (tables, keys and functions) into an ER schema plus its SQL
 * mapping. The one static entry point builds a preparer that runs four passes in a fixed order:
 * entities from tables (with primary-key columns), relationships from foreign keys, functions, and
 * then removal of functions whose signature cannot be represented. All passes share the preparer's
 * maps and name registries and update them by reassigning the collection each call returns. A name
 * list kept parallel to the table list lets keys, which refer to tables by index, find the entity
 * built for each table.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.odl_sql.metadata.types;
using genrap.odl.intf.types;
using genrap.odl_sql.common;
using ocean.common;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.metadata.util;

namespace genrap.odl_sql.metadata.impl
{

	public class ODDLPreparer
	{
		/// <summary>
		/// The preparer instance is used once: the constructor fills the inputs and doPrepareODDL
		/// runs every pass.
		/// </summary>
		public static ODDLSchema prepareODDL(InformationSchema infoSchema)
		{
			ODDLPreparer preparer = new  ODDLPreparer(infoSchema);
			return preparer.doPrepareODDL();
		}

		readonly private ISTables tables;
		readonly private ISKeys keys;
		/// <summary>
		/// Indexes resolved with QNameUtils.tryGetEntry; a position they return is used as a
		/// position in tables (tableIx) or keys (keyIx), and -1 means not found.
		/// </summary>
		readonly private QNameIndex tableIx;
		readonly private QNameIndex keyIx;
		readonly private ISFunctions functions;

		/// <summary>
		/// Output collections start empty and only the passes grow them; the inputs are read from
		/// the information schema here and never change.
		/// </summary>
		private ODDLPreparer(InformationSchema infoSchema) : base()
		{
			ents = EntityDefs.EMPTY;
			rels = RelationshipDefs.EMPTY;
			sqlEnts = EntitiesSQLMapping.EMPTY;
			sqlRels = RelsSQLMapping.EMPTY;
			sqlFuncts = FunctionMapping.EMPTY;
			funct = FunctionDefs.EMPTY;
			entNames = genrap.odl_sql.metadata.types.Names.EMPTY;
			funcNames = FunctNamesMap.EMPTY;
			usedNames = genrap.odl_sql.metadata.types.UsedNames.EMPTY;
			keys = infoSchema.getKeys().getKeys();
			tables = infoSchema.getTables().getTables();
			tableIx = infoSchema.getTables().getIndex();
			keyIx = infoSchema.getKeys().getIndex();
			functions = infoSchema.getFunctions().getFunctions();
		}

		private ODDLSchema doPrepareODDL()
		{
			ODDLPreparer preparer = this;
			// Order matters: relationships and primary keys look up entities through entNames, and
			// prepareFuncts relies on prepareEnts having registered each return-table's SQL name
			// in funcNames.
			preparer.prepareEnts();
			preparer.prepareRels();
			preparer.prepareFuncts();
			preparer.removeBadFunctions();
			return ODDLSchema.create(ERSchema.create(ents, rels, funct), Mapping.createSql(SQLMapping.create(sqlEnts, sqlRels, sqlFuncts)));
		}

		/// <summary>
		/// Runs after every function is added, so a function whose parameters or return type are
		/// not representable is removed together with any entity that shares its name.
		/// </summary>
		private void removeBadFunctions()
		{
			ODDLPreparer preparer = this;
			foreach (string fName in preparer.funcNames.getAllValues())
			{
				Err.errN(fName);
				if (!preparer.isFunctionOK(fName))
				{
					preparer.removeFunction(fName);
				}
			}
		}

		private void removeFunction(string fName)
		{
			ODDLPreparer preparer = this;
			// The reverse lookup finds the SQL-name key that maps to this function name, so the
			// funcNames entry can be removed.
			string sqlName = preparer.tryFindSQLFuncName(fName);
			if ((sqlName) != null)
			{
				preparer.funcNames = preparer.funcNames.remove(sqlName);
			}
			preparer.ents = preparer.ents.remove(fName);
			preparer.sqlEnts = preparer.sqlEnts.remove(fName);
			preparer.funct = preparer.funct.remove(fName);
			preparer.sqlFuncts = preparer.sqlFuncts.remove(fName);
		}

		/// <summary>
		/// Linear search over the funcNames entries by value; returns the first SQL name mapped to
		/// the given name, or null.
		/// </summary>
		private string tryFindSQLFuncName(string name)
		{
			ODDLPreparer preparer = this;
			foreach (FunctNamesMap.Entry data in preparer.funcNames.getAll())
			{
				Err.errN(data);
				if (StringImpl.equals(data.value, (object)name))
				{
					return data.key;
				}
			}
			return null;
		}

		/// <summary>
		/// A name missing from either funct or sqlFuncts counts as OK, so removal is decided only
		/// for fully registered functions.
		/// </summary>
		private bool isFunctionOK(string fName)
		{
			ODDLPreparer preparer = this;
			Function fDef = preparer.funct.tryGet(fName);
			SQLFunction sqlDef = preparer.sqlFuncts.tryGet(fName);
			// Any parameter that is not an input, or whose type is an error type, rejects the
			// function before its return type is checked.
			if ((fDef) != null && (sqlDef) != null)
			{
				FunctionParams @params = fDef.getParams();
				for (int i = 0, S = @params.size(); i < S; ++i)
				{
					if (!preparer.isParamOK(@params.get(i)))
					{
						return false;
					}
				}
				if (!preparer.isReturnTypeOK(fName, fDef.getReturnType(), sqlDef.getKind()))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Simple types pass unless they are error types; a table result passes only if an entity
		/// of the same name exists, which holds when addEntity kept the return table because it had
		/// recognized columns.
		/// </summary>
		private bool isReturnTypeOK(string name, ReturnType returnType, FunctKind kind)
		{
			ODDLPreparer preparer = this;
			if (returnType.isSimple())
			{
				return !preparer.isError(returnType.asSimple());
			}
			else if (returnType.isUnknown())
			{
				// getKind maps only Unknown to Proc, so for functions built here this branch leads
				// to the Proc case.
				if (kind.isFunc() || kind.isQuery())
				{
					return false; // must return a value
				}
				else if (kind.isProc())
				{
					return true; // may not return a value
				}
				else
				{
					throw Err.errM(kind);
				}
			}
			else if (returnType.isTable())
			{
				return preparer.ents.hasKey(name);
			}
			else
			{
				throw Err.errM(returnType);
			}
		}

		/// <summary>
		/// The empty branches list the accepted types; only an error type returns true, and any
		/// type outside the listed cases throws.
		/// </summary>
		private bool isError(DataType type)
		{
			if (type.isInteger())
			{
			}
			else if (type.isBoolean())
			{
			}
			else if (type.isDecimal())
			{
			}
			else if (type.isString())
			{
			}
			else if (type.isDatetime())
			{
			}
			else if (type.isError())
			{
				return true;
			}
			else
			{
				throw Err.errM(type);
			}

			return false;
		}

		/// <summary>
		/// Mode is checked first: only In continues; Out and Inout reject, and an unknown mode
		/// throws.
		/// </summary>
		private bool isParamOK(FunctionParam param)
		{
			Mode mode = param.getMode();
			if (mode.isIn())
			{
			}
			else if (mode.isOut())
			{
				return false;
			}
			else if (mode.isInout())
			{
				return false;
			}
			else
			{
				throw Err.errM(mode);
			}

			// The same type cases as isError, but here an error type rejects the parameter.
			DataType type = param.getType();
			if (type.isInteger())
			{
			}
			else if (type.isBoolean())
			{
			}
			else if (type.isDecimal())
			{
			}
			else if (type.isString())
			{
			}
			else if (type.isDatetime())
			{
			}
			else if (type.isError())
			{
				return false;
			}
			else
			{
				throw Err.errM(type);
			}

			return true;
		}

		private EntityDefs ents;
		private RelationshipDefs rels;
		private EntitiesSQLMapping sqlEnts;
		private RelsSQLMapping sqlRels;
		private FunctionMapping sqlFuncts;
		private FunctionDefs funct;
		/// <summary>
		/// One name per table, appended in table order, including tables later skipped, so
		/// entNames.get(i) belongs to tables.get(i).
		/// </summary>
		private genrap.odl_sql.metadata.types.Names entNames;
		/// <summary>
		/// Maps quoted SQL object names to ER names; return-tables and functions with the same SQL
		/// name share one entry.
		/// </summary>
		private FunctNamesMap funcNames;
		/// <summary>
		/// Names already taken by entities or functions; mkUniqueName checks and extends it so the
		/// two kinds never collide.
		/// </summary>
		private genrap.odl_sql.metadata.types.UsedNames usedNames;

		private void prepareFuncts()
		{
			ODDLPreparer preparer = this;
			for (int i = 0, N = preparer.functions.size(); i < N; ++i)
			{
				preparer.addFunction(preparer.functions.get(i));
			}
		}

		/// <summary>
		/// Builds the function's parameters and return type, then picks the ER name: if addEntity
		/// already registered this SQL name for a return table, that entity name is reused, so the
		/// function and its result entity share a name.
		/// </summary>
		private void addFunction(ISFunction function)
		{
			ODDLPreparer preparer = this;
			FunctionParams @params = FunctionParams.EMPTY;
			ISParameters sqlParams = function.getParameters();
			for (int i = 0, S = sqlParams.size(); i < S; ++i)
			{
				ISParameter sqlParam = sqlParams.get(i);
				FunctionParam param = FunctionParam.create(sqlParam.getName(), preparer.getType(sqlParam.getDatatype()), preparer.getMode(sqlParam.getParameter_mode()));
				@params = @params.add(param);
			}
			ReturnType returnType = preparer.getReturnType(function.getDatatype());
			Function @fun = genrap.odl.intf.types.erschema.Function.create(@params, returnType);
			ISQName name = function.getName();
			// Same quoting as for tables, so the lookup matches the key that addEntity stored.
			string sqlTable = preparer.getSqlTable(name);
			string funcName = preparer.funcNames.tryGet(sqlTable);
			if (funcName == null)
			{
				funcName = preparer.mkUniqueName(name.getName());
				preparer.funcNames = preparer.funcNames.put(sqlTable, funcName);
			}
			// The ER definition and the SQL mapping are stored under the same name, which
			// isFunctionOK and removeFunction rely on.
			preparer.funct = preparer.funct.put(funcName, @fun);
			preparer.sqlFuncts = preparer.sqlFuncts.put(funcName, SQLFunction.create(sqlTable, @fun, preparer.getKind(returnType)));
		}

		/// <summary>
		/// Simple and table results give a function kind; Unknown gives a procedure.
		/// </summary>
		private FunctKind getKind(ReturnType returnType)
		{
			if (returnType.isSimple())
			{
				return FunctKind.createFunc();
			}
			else if (returnType.isTable())
			{
				return FunctKind.createFunc();
			}
			else if (returnType.isUnknown())
			{
				return FunctKind.createProc();
			}
			else
			{
				throw Err.errM(returnType);
			}
		}

		/// <summary>
		/// The lower-cased, trimmed text "table" gives a table result; an exactly empty string
		/// gives Unknown; any other text is mapped as a column type, and an unrecognized one
		/// becomes an error-typed simple result rather than null.
		/// </summary>
		private ReturnType getReturnType(string datatype)
		{
			if (StringImpl.equals(StringImpl.trim(StringImpl.toLowerCase(datatype)), (object)"table"))
			{
				return ReturnType.createTable();
			}
			else if (StringImpl.equals(datatype, (object)""))
			{
				return ReturnType.createUnknown();
			}
			else
			{
				DataType erType = tryGetErType(datatype);
				if (erType == null)
				{
					return ReturnType.createSimple(DataType.createError());
				}
				else
				{
					return ReturnType.createSimple(erType);
				}
			}
		}

		/// <summary>
		/// Compares the lower-cased, trimmed mode: "in" and "out" map directly, and any other text,
		/// including "inout", becomes Inout.
		/// </summary>
		private Mode getMode(string mode)
		{
			if (StringImpl.equals(StringImpl.trim(StringImpl.toLowerCase(mode)), (object)"in"))
			{
				return Mode.createIn();
			}
			else if (StringImpl.equals(StringImpl.trim(StringImpl.toLowerCase(mode)), (object)"out"))
			{
				return Mode.createOut();
			}
			else
			{
				return Mode.createInout();
			}
		}

		/// <summary>
		/// Never returns null; an unrecognized type becomes an error type, which isParamOK later
		/// rejects.
		/// </summary>
		private DataType getType(string datatype)
		{
			DataType erType = tryGetErType(datatype);
			if (erType == null || StringImpl.equals(datatype, (object)""))
			{
				erType = DataType.createError(); // w Metadat jest np. "any"
			}
			return erType;
		}

		/// <summary>
		/// Primary keys are attached only after every table has an entity and SQL mapping, because
		/// fillPrimaryKeyInfo updates those mappings.
		/// </summary>
		private void prepareEnts()
		{
			ODDLPreparer preparer = this;
			for (int i = 0, N = preparer.tables.size(); i < N; ++i)
			{
				preparer.addEntity(preparer.tables.get(i));
			}
			preparer.fillPrimaryKeyInfo();
		}

		/// <summary>
		/// Columns whose type is not recognized are dropped; a table left with no columns is
		/// skipped with a warning but still consumes a unique name.
		/// </summary>
		private void addEntity(ISTable table)
		{
			ODDLPreparer preparer = this;
			// Called before the column check so entNames stays index-aligned with tables even for
			// skipped tables.
			string entName = preparer.createEntName(table.getName().getName());
			RecAttrType attrs = RecAttrType.EMPTY;
			ISColumns columns = table.getColumns();
			AttrsSQLMapping attrMaps = AttrsSQLMapping.EMPTY;
			for (int j = 0; j < columns.size(); ++j)
			{
				ISColumn col = columns.get(j);
				string id = col.getName();
				FieldAttrType type = tryMkType(col);
				if (type != null)
				{
					attrs = attrs.put(id, type);
					// For return tables, the position is the column's index in the full column
					// list, counting dropped columns; e.g. a kept third column gets 2.
					java.lang.Integer pos = table.getIsReturnTable() ? new java.lang.Integer(j) : null;
					attrMaps = attrMaps.put(id, AttrSQLMapping.create(getAttrSqlName(col.getName()), col.getDatatype(), pos));
				}
			}
			// Only tables with at least one recognized column get an entity and SQL mapping; their
			// primary-key columns start empty and are filled later.
			if (attrs.size() == 0)
			{
				ODLSqlErr.warn("Skipping table without recognized fields: " + table.getName());
			}
			else
			{
				preparer.ents = preparer.ents.put(entName, Entity.create(attrs, table.getIsReturnTable()));
				{
					string tableSqlName = preparer.getSqlTable(table.getName());
					sqlEnts = sqlEnts.put(entName, EntitySQLMapping.create(SQLTableDef.createSqlTableName(tableSqlName), attrMaps, PKColumns.EMPTY, false, SQLTableDriver.createDefault()));
					if (table.getIsReturnTable())
					{
						preparer.funcNames = preparer.funcNames.put(tableSqlName, entName);
					}
				}
			}
		}

		/// <summary>
		/// Wraps the column name in double quotes, e.g. Name becomes "Name".
		/// </summary>
		private static string getAttrSqlName(string name)
		{
			return '\"' + name + '\"';
		}

		/**
		 * 
		 * @param column
		 * @return null if column datatype not recognized
		 */
		public static FieldAttrType tryMkType(ISColumn column)
		{
			// Nullability is taken directly from the column.
			DataType type = tryGetErType(column.getDatatype());
			if (type != null)
			{
				return FieldAttrType.create(type, column.getNullable());
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Matching is exact after lower-casing, with no trimming or parsing of size arguments, and
		/// the lists are checked in the order of the if chain below, so the first list containing
		/// the name decides the result.
		/// </summary>
		private static DataType tryGetErType(string sqlType)
		{
			sqlType = StringImpl.toLowerCase(sqlType);
			string[] integerTypes = new string[] {
			"int", 
			"smallint",
			"tinyint",
			"bigint",
			"bit",
			"integer",
			"int identity",
			"uinteger",
			"usmallint",
			"binary",
			"identity",
			"smallidentity",
			"ubigint",
			"utinyint"};
			string[] decimalTypes = new string[] {
			"decimal",
			"numeric",
			"money",
			"smallmoney",
			"float",
			"real",
			"number",
			"long",
			"dec",
			"double",
			"currency",
			"double precision",
			"bfloat4",
			"bfloat8",
			"numericsa",
			"numericsts"};
			string[] datetimeTypes = new string[] {
			"datetime",
			"smalldatetime",
			"date",
			"timestamp"};
			string[] stringTypes = new string[] {
			// sybase
			"char",
			"varchar",
			"text",
			// sql server
			"nchar",
			"nvarchar",
			"ntext",
			// oracle
			"varchar2",
			"nvarchar2",
			// either
			"character",
			"national character", "national char",
			"uniqueidentifier",
			"string",
			"longvarchar",
			"longchar",
			"long varchar", // oracle
			"blob sub_type 1"/*fb*/};
			string[] neverTypes = new string[] {
			// sybase
			"binary",
			"varbinary",
			"image",
			// firebird
			"blob",
			"longvarbinary",
			// either
			"time"
			};
			string[] vagueTypes = new string[] {
			// oracle 
			"clob",
			"nclob",
			"bfile"
			};
			string[] veryVagueTypes = new string[] {
			// oracle
			"cursor",
			"table"
			};
			string[] highlyVagueTypes = new string[] {
			// oracle
			"rowid",
			"urowid",
			"interval"
			};

			// Integer, decimal, datetime and string lists map directly; the never and veryVague
			// lists give null silently; vague types become strings; highlyVague types become
			// strings with a warning; anything else warns and gives null.
			DataType type;
			if (find(sqlType, integerTypes))
			{
				type = DataType.createInteger();
			}
			else if (find(sqlType, decimalTypes))
			{
				type = DataType.createDecimal();
			}
			else if (find(sqlType, datetimeTypes))
			{
				type = DataType.createDatetime();
			}
			else if (find(sqlType, stringTypes))
			{
				type = DataType.createString();
			}
			else if (find(sqlType, neverTypes))
			{
				type = null;
			}
			else if (find(sqlType, vagueTypes))
			{
				type = DataType.createString();
			}
			else if (find(sqlType, veryVagueTypes))
			{
				type = null;
			}
			else if (find(sqlType, highlyVagueTypes))
			{
				ODLSqlErr.warn("unreliable sql datatype " + sqlType);
				type = DataType.createString();
			}
			else
			{
				ODLSqlErr.warn("unrecognized sql datatype " + sqlType);
				type = null;
			}

			return type;
		}

		/// <summary>
		/// Linear exact-match search of the array.
		/// </summary>
		private static bool find(string str, string[] arr)
		{
			for (int i = 0; i < arr.Length; i++)
			{
				if (StringImpl.equals(str, (object)arr[i]))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For each primary key, resolves its table, then appends one PK column per key column to
		/// that table's SQL mapping; the updated mapping is stored only if every column resolved.
		/// </summary>
		private void fillPrimaryKeyInfo()
		{
			ODDLPreparer preparer = this;
			for (int i = 0, N = preparer.keys.size(); i < N; ++i)
			{
				ISKey key = preparer.keys.get(i);
				ISKeyType kind = key.getKind();
				if (kind.isPrimary())
				{
					// A -1 index means the key names a table not in the index; that key is
					// skipped.
					int tableIndex = QNameUtils.tryGetEntry(preparer.tableIx, key.getTable());
					if (tableIndex == -1)
					{
						ODLSqlErr.warn("primary key without table " + key);
						continue;
					}
					ISTable table = preparer.tables.get(tableIndex);
					// Relies on entNames being parallel to tables, so the table index also selects
					// the entity name.
					string entName = preparer.entNames.get(tableIndex);
					EntitySQLMapping entData = preparer.sqlEnts.tryGet(entName);
					ColumnNameList columnList = key.getColumns();
					// Set when a key column is missing or has an unrecognized type; the loop stops
					// and the partly built entData is discarded.
					bool solverProblemsOccur = false;
					for (int j = 0, S = columnList.size(); j < S; ++j)
					{
						string pkCol = columnList.get(j);
						ISColumn column = preparer.tryFindColumn(table.getColumns(), pkCol);
						if (column == null)
						{
							preparer.warnPK(key, pkCol, "PK info uncoherent with known columns data");
							solverProblemsOccur = true;
							break;
						}
						if (column.getNullable())
						{
							preparer.warnPK(key, pkCol, "Nullable primary key column");
						}
						PKColumn pkColumn = tryMkPKColumn(column);
						if (pkColumn == null)
						{
							preparer.warnPK(key, pkCol, "Unrecognized PK column type");
							solverProblemsOccur = true;
							break;
						}
						// A nullable column only warns; it is still added to the key.
						entData = entData.setPkCols(entData.getPkCols().add(pkColumn));
					}
					if (!solverProblemsOccur)
					{
						preparer.sqlEnts = preparer.sqlEnts.put(entName, entData);
					}
				}
			}
		}

		private void warnPK(ISKey key, string pkCol, string msg)
		{
			ODLSqlErr.warn("Metadata: " + msg + " " + pkCol + ", key=" + key);
		}

		/// <summary>
		/// Keeps both the mapped ER type and the raw SQL type text; returns null when the type is
		/// not recognized.
		/// </summary>
		private static PKColumn tryMkPKColumn(ISColumn col)
		{
			DataType type = tryGetErType(col.getDatatype());
			if (type == null)
			{
				return null;
			}
			else
			{
				return PKColumn.create(AttrRef.create(col.getName()), type, col.getDatatype());
			}
		}

		private ISColumn tryFindColumn(ISColumns columns, string pkCol)
		{
			for (int i = 0, S = columns.size(); i < S; ++i)
			{
				ISColumn column = columns.get(i);
				if (eqStr(column.getName(), pkCol))
				{
					return column;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds a quoted, dot-separated name with an optional package part; e.g. schema dbo,
		/// package P, name T gives "dbo"."P"."T", and without a package "dbo"."T".
		/// </summary>
		private string getSqlTable(ISQName name)
		{
			string binDir = name.tryGetPackageName();
			if (binDir != null)
			{
				return '\"' + name.getSchema() + '\"' + '.' + '\"' + binDir + '\"' + '.' + '\"' + name.getName() + '\"';
			}
			else
			{
				return '\"' + name.getSchema() + '\"' + '.' + '\"' + name.getName() + '\"';
			}
		}

		private string createEntName(string str)
		{
			ODDLPreparer preparer = this;
			string name = preparer.mkUniqueName(str);
			preparer.entNames = preparer.entNames.add(name);
			return name;
		}

		/// <summary>
		/// Returns the name unchanged if it is free; otherwise it tries suffixes _1, _2 and so on,
		/// e.g. ORDERS taken gives ORDERS_1, then ORDERS_2, and reserves the result.
		/// </summary>
		private string mkUniqueName(string name)
		{
			if (!usedNames.hasKey(name))
			{
				usedNames = usedNames.put(name, name);
				return name;
			}
			else
			{
				for (int i = 1; true; ++i)
				{
					string str = name + '_' + i;
					if (!usedNames.hasKey(str))
					{
						usedNames = usedNames.put(str, str);
						return str;
					}
				}
			}
		}

		/// <summary>
		/// Only foreign keys produce relationships; primary and unique keys pass through, and any
		/// other kind throws.
		/// </summary>
		private void prepareRels()
		{
			ODDLPreparer preparer = this;
			for (int i = 0, N = preparer.keys.size(); i < N; ++i)
			{
				ISKey key = preparer.keys.get(i);
				ISKeyType type = key.getKind();
				if (type.isPrimary())
				{
				}
				else if (type.isUnique())
				{
				}
				else if (type.isForeign())
				{
					preparer.addFKeyRelationship(key, type.asForeign());
				}
				else
				{
					throw ODLSqlErr.err();
				}
			}
		}

		/// <summary>
		/// Resolves the referenced key and both tables, validates them, then adds a many-to-one
		/// relationship from the FK table's entity to the referenced table's entity; any failed
		/// step warns and adds nothing.
		/// </summary>
		private void addFKeyRelationship(ISKey key, ISQName pk)
		{
			ODDLPreparer preparer = this;
			int metaPrimaryIndex = QNameUtils.tryGetEntry(preparer.keyIx, pk);
			if (metaPrimaryIndex == -1)
			{
				ODLSqlErr.warn("can't find PK " + pk + " referenced by FK " + key.getName());
				return;
			}
			ISKey primary = preparer.keys.get(metaPrimaryIndex);

			// The relationship name is schema.name of the FK constraint and is not made unique.
			string relName = preparer.mkRelName(key.getName());

			int fkTableIndex = QNameUtils.tryGetEntry(preparer.tableIx, key.getTable());
			if (fkTableIndex == -1)
			{
				MetadataUtil.warnBadRel(key, key.getTable());
				return;
			}
			int uqTableIndex = QNameUtils.tryGetEntry(preparer.tableIx, primary.getTable());
			if (uqTableIndex == -1)
			{
				MetadataUtil.warnBadRel(key, primary.getTable());
				return;
			}

			// Both constraints must refer to existing entities whose attributes include every
			// constraint column, since dropped columns cannot take part in conditions.
			if (!preparer.checkConstraintValid(key, fkTableIndex))
			{
				return;
			}
			if (!preparer.checkConstraintValid(primary, uqTableIndex))
			{
				return;
			}
			// Guarantees the FK has no more columns than the referenced key, so mkConds never
			// reads past the end of the second list.
			if (!preparer.checkConstraintsConsistent(key, primary))
			{
				return;
			}

			// metamodel shows a many to on rel
			ISTable fkTable = preparer.tables.get(fkTableIndex);

			RelQty leftQty = RelQty.createMany();
			// The right side is OneOrNone when every FK column that is found is nullable, and One
			// as soon as one found column is not nullable.
			bool nullable = preparer.isNullable(key.getColumns(), fkTable);
			RelQty rightQty = nullable ? RelQty.createOneOrNone() : RelQty.createOne();

			Relationship rel = Relationship.create(EntityRef.create(preparer.entNames.get(fkTableIndex)), EntityRef.create(preparer.entNames.get(uqTableIndex)), leftQty, rightQty);
			EqConds eqConds = preparer.mkConds(key.getColumns(), primary.getColumns());
			RelSQLMapping relSql = RelSQLMapping.create(eqConds);
			preparer.rels = preparer.rels.put(relName, rel);
			preparer.sqlRels = preparer.sqlRels.put(relName, relSql);
		}

		/// <summary>
		/// Only the column counts are compared; fewer FK columns than key columns passes.
		/// </summary>
		private bool checkConstraintsConsistent(ISKey fk, ISKey uq)
		{
			if (fk.getColumns().size() > uq.getColumns().size())
			{
				ODLSqlErr.warn("Foreign key " + fk + " references unexisting columns in " + uq);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false with a warning when the table's entity was skipped or when any constraint
		/// column is not an entity attribute.
		/// </summary>
		private bool checkConstraintValid(ISKey constraint, int tableIndexIx)
		{
			ODDLPreparer preparer = this;
			String entityName = preparer.entNames.get(tableIndexIx);
			Entity entity = preparer.ents.tryGet(entityName);
			if (entity == null)
			{
				ODLSqlErr.warn("Missing definition for table " + constraint.getTable());
				return false;
			}
			else if (!areAllColumnsDefined(entity.getAttr(), constraint.getColumns()))
			{
				ISQName tableName = preparer.tables.get(tableIndexIx).getName();
				MetadataUtil.warnBadRel(constraint.getColumns(), tableName);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for an empty column list.
		/// </summary>
		private static bool areAllColumnsDefined(RecAttrType attrs, ColumnNameList sqlColumns)
		{
			for (int i = 0; i < sqlColumns.size(); ++i)
			{
				String column = sqlColumns.get(i);
				if (attrs.tryGet(column) == null)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Pairs columns by position, FK column i to referenced column i; differing sizes only
		/// warn, and the FK list length sets the number of conditions.
		/// </summary>
		private EqConds mkConds(ColumnNameList list, ColumnNameList list2)
		{
			/*
			 *  w pliku czasem wystepuja rele 
			 *  ( txt:Roboczy.mBRANCH - txt:Bazowy.mBRANCH) 
			 *  nie wiem co zrobic z nimi na razie ignoruje ta uwarke
			 */
			if (list.size() != list2.size())
			{
				ODLSqlErr.warn("fkSize != uqSize");
			}

			EqConds conds = EqConds.EMPTY;
			for (int i = 0; i < list.size(); ++i)
			{
				conds = conds.add(EqCond.create(AttrRef.create(list.get(i)), AttrRef.create(list2.get(i))));
			}
			return conds;
		}

		/// <summary>
		/// Columns not found in the FK table are ignored, so an FK whose columns are all unknown,
		/// or an empty list, counts as nullable.
		/// </summary>
		private bool isNullable(ColumnNameList list, ISTable fkTable)
		{
			ODDLPreparer preparer = this;
			for (int i = 0; i < list.size(); ++i)
			{
				ISColumn column = preparer.tryFindColumn(fkTable.getColumns(), list.get(i));
				if ((column != null) && !column.getNullable())
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Exact string equality, used for column-name matching.
		/// </summary>
		private static bool eqStr(string s1, string s2)
		{
			return StringImpl.equals(s1, (object)s2);
		}

		private string mkRelName(ISQName name)
		{
			return name.getSchema() + '.' + name.getName();
		}
	}
}
