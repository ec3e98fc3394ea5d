/*
 * Turns Oracle information-schema metadata (tables, keys, functions) into an entity–relationship
 * schema and its SQL mapping. prepareODDL builds one preparer, which fills its immutable
 * collections in a fixed order: entities and primary keys first, then foreign-key relationships,
 * then functions, and finally a pass that drops unusable functions. Later steps look up earlier
 * results by name or index. Relationships resolve table positions through entNames, and functions
 * reuse names that return-table entities registered in funcNames. Every collection is persistent,
 * so each step reassigns its field with the value returned by put, add or remove.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.common;
using genrap.odl_sql.metadata.types;
using genrap.odl_sql.metadata.util;
using java.lang;
using ocean.common;

namespace genrap.odl_sql.metadata.impl
{
  public class OracleODDLPreparer
  {
    /// <summary>
    /// Raw metadata lists and the two indexes are read-only inputs; a QNameIndex lookup yields a
    /// position into tables or keys.
    /// </summary>
    private readonly ISTables tables;
    private readonly ISKeys keys;
    private readonly QNameIndex tableIx;
    private readonly QNameIndex keyIx;
    private readonly ISFunctions functions;
    /// <summary>
    /// The fields below start empty and are replaced step by step as each table, key and function
    /// is added or removed.
    /// </summary>
    private EntityDefs ents = EntityDefs.EMPTY;
    private RelationshipDefs rels = RelationshipDefs.EMPTY;
    private EntitiesSQLMapping sqlEnts = EntitiesSQLMapping.EMPTY;
    private RelsSQLMapping sqlRels = RelsSQLMapping.EMPTY;
    private FunctionMapping sqlFuncts = FunctionMapping.EMPTY;
    private FunctionDefs funct = FunctionDefs.EMPTY;
    /// <summary>
    /// Holds one name per table, appended in the same order as tables, so the position of a table
    /// in tables is also the position of its entity name here.
    /// </summary>
    private Names entNames = Names.EMPTY;
    /// <summary>
    /// Maps a quoted SQL name (such as "S"."P"."F") to the entity or function name it was given, so
    /// a function and its return table can share one name.
    /// </summary>
    private FunctNamesMap funcNames = FunctNamesMap.EMPTY;
    /// <summary>
    /// Shared by entities and functions, so no function can take a name already given to a table,
    /// or the reverse.
    /// </summary>
    private UsedNames usedNames = UsedNames.EMPTY;

    private OracleODDLPreparer(InformationSchema infoSchema)
    {
      this.keys = infoSchema.getKeys().getKeys();
      this.tables = infoSchema.getTables().getTables();
      this.tableIx = infoSchema.getTables().getIndex();
      this.keyIx = infoSchema.getKeys().getIndex();
      this.functions = infoSchema.getFunctions().getFunctions();
    }

    public static ODDLSchema prepareODDL(InformationSchema infoSchema)
    {
      return new OracleODDLPreparer(infoSchema).doPrepareODDL();
    }

    /// <summary>
    /// Order matters: prepareRels reads entNames and ents, addFunction reuses funcNames entries
    /// written by return tables, and removeBadFunctions must see every function.
    /// </summary>
    private ODDLSchema doPrepareODDL()
    {
      this.prepareEnts();
      this.prepareRels();
      this.prepareFuncts();
      this.removeBadFunctions();
      return ODDLSchema.create(ERSchema.create(this.ents, this.rels, this.funct), Mapping.createSql(genrap.odl.intf.types.erschema.SQLMapping.create(this.sqlEnts, this.sqlRels, this.sqlFuncts)));
    }

    private void removeBadFunctions()
    {
      // Each value in funcNames is a function or return-table entity name, and each one gets
      // checked.
      foreach (object str in this.funcNames.getAllValues())
      {
        Err.errN(str);
        string fName = (string) str;
        if (!this.isFunctionOK(fName))
          this.removeFunction(fName);
      }
    }

    private void removeFunction(string fName)
    {
      // funcNames is keyed by SQL name, so the key is found by a reverse search on the value
      // before it can be removed.
      string sqlFuncName = this.tryFindSQLFuncName(fName);
      if (sqlFuncName != null)
        this.funcNames = this.funcNames.remove(sqlFuncName);
      // The same name may also label a return-table entity, so the entity and its SQL mapping are
      // dropped together with the function.
      this.ents = this.ents.remove(fName);
      this.sqlEnts = this.sqlEnts.remove(fName);
      this.funct = this.funct.remove(fName);
      this.sqlFuncts = this.sqlFuncts.remove(fName);
    }

    private string tryFindSQLFuncName(string name)
    {
      // Scans every entry in turn and returns the key of the first one whose value matches, or
      // null if none does.
      foreach (object obj in this.funcNames.getAll())
      {
        Err.errN(obj);
        FunctNamesMap.Entry entry = (FunctNamesMap.Entry) obj;
        if (StringImpl.equals(entry.value, name))
          return entry.key;
      }
      return (string) null;
    }

    /// <summary>
    /// A name counts as acceptable unless both a function definition and its SQL function exist for
    /// it. In that case every parameter must pass isParamOK and the return type must pass
    /// isReturnTypeOK.
    /// </summary>
    private bool isFunctionOK(string fName)
    {
      Function function = this.funct.tryGet(fName);
      SQLFunction sqlFunct = this.sqlFuncts.tryGet(fName);
      if (function != null && sqlFunct != null)
      {
        FunctionParams functionParams = function.getParams();
        int num = functionParams.size();
        for (int index = 0; index < num; ++index)
        {
          if (!this.isParamOK(functionParams.get(index)))
            return false;
        }
        if (!this.isReturnTypeOK(fName, function.getReturnType(), sqlFunct.getKind()))
          return false;
      }
      return true;
    }

    /// <summary>
    /// A simple type passes unless it is the error type. An unknown type passes only for a
    /// procedure and fails for a function or query. A table type passes only if an entity with the
    /// same name exists, meaning its return table was kept.
    /// </summary>
    private bool isReturnTypeOK(string name, ReturnType returnType, FunctKind kind)
    {
      bool flag = true;
      if (returnType.isSimple())
        return this.isError(returnType.asSimple()) ^ flag;
      if (returnType.isUnknown())
      {
        if (!kind.isFunc() && !kind.isQuery())
        {
          if (kind.isProc())
            return true;
          throw Err.errM(kind);
        }
        return false;
      }
      if (returnType.isTable())
        return this.ents.hasKey(name);
      throw Err.errM(returnType);
    }

    /// <summary>
    /// Maps the supported scalar types to false and the error type to true; any other type is
    /// thrown as unexpected.
    /// </summary>
    private bool isError(DataType type)
    {
      if (type.isInteger() || type.isBoolean() || (type.isDecimal() || type.isString()) || type.isDatetime())
        return false;
      if (type.isError())
        return true;
      throw Err.errM(type);
    }

    /// <summary>
    /// Only IN parameters of a supported scalar type are accepted; OUT and INOUT parameters, or an
    /// unresolved type, make the whole function unusable.
    /// </summary>
    private bool isParamOK(FunctionParam param)
    {
      Mode mode = param.getMode();
      if (!mode.isIn())
      {
        if (mode.isOut() || mode.isInout())
          return false;
        throw Err.errM(mode);
      }
      DataType type = param.getType();
      if (type.isInteger() || type.isBoolean() || (type.isDecimal() || type.isString()) || type.isDatetime())
        return true;
      if (type.isError())
        return false;
      throw Err.errM(type);
    }

    private void prepareFuncts()
    {
      int num = this.functions.size();
      for (int index = 0; index < num; ++index)
        this.addFunction(this.functions.get(index));
    }

    /// <summary>
    /// Builds the parameter list in declaration order, with unknown types becoming the error type
    /// and unknown modes becoming INOUT.
    /// </summary>
    private void addFunction(ISFunction function)
    {
      FunctionParams emptyParams = FunctionParams.EMPTY;
      ISParameters parameters = function.getParameters();
      int num = parameters.size();
      for (int index = 0; index < num; ++index)
      {
        ISParameter isParameter = parameters.get(index);
        FunctionParam functionParam = FunctionParam.create(isParameter.getName(), this.getType(isParameter.getDatatype()), this.getMode(isParameter.getParameter_mode()));
        emptyParams = emptyParams.add(functionParam);
      }
      ReturnType returnType = this.getReturnType(function.getDatatype());
      Function @struct = Function.create(emptyParams, returnType);
      ISQName name = function.getName();
      string sqlTable = this.getSqlTable(name);
      // If a return table with the same SQL name was already registered, its entity name is reused
      // so the function and its result entity line up.
      string funcName = this.funcNames.tryGet(sqlTable);
      if (funcName == null)
      {
        funcName = this.mkUniqueName(name.getName());
        this.funcNames = this.funcNames.put(sqlTable, funcName);
      }
      this.funct = this.funct.put(funcName, @struct);
      this.sqlFuncts = this.sqlFuncts.put(funcName, SQLFunction.create(sqlTable, @struct, this.getKind(returnType)));
    }

    /// <summary>
    /// Functions returning a scalar or a table are classed as functions; an unknown return type,
    /// produced from an empty datatype, is classed as a procedure.
    /// </summary>
    private FunctKind getKind(ReturnType returnType)
    {
      if (returnType.isSimple() || returnType.isTable())
        return FunctKind.createFunc();
      if (returnType.isUnknown())
        return FunctKind.createProc();
      throw Err.errM(returnType);
    }

    private ReturnType getReturnType(string datatype)
    {
      // "table" is matched after lowercasing and trimming, whereas the empty-string test is exact,
      // so a blank-but-padded datatype falls through to type lookup.
      if (StringImpl.equals(StringImpl.trim(StringImpl.toLowerCase(datatype)), "table"))
        return ReturnType.createTable();
      if (StringImpl.equals(datatype, ""))
        return ReturnType.createUnknown();
      // No scale is passed, so NUMBER-like return types always become decimal here, never integer.
      DataType dataType = OracleODDLPreparer.tryGetErType(datatype, (string) null);
      if (dataType == null)
        return ReturnType.createSimple(DataType.createError());
      return ReturnType.createSimple(dataType);
    }

    private Mode getMode(string mode)
    {
      if (StringImpl.equals(StringImpl.trim(StringImpl.toLowerCase(mode)), "in"))
        return Mode.createIn();
      // Any mode text other than "in" or "out", matched case-insensitively after trimming,
      // including empty text, is treated as INOUT.
      return StringImpl.equals(StringImpl.trim(StringImpl.toLowerCase(mode)), "out") ? Mode.createOut() : Mode.createInout();
    }

    private DataType getType(string datatype)
    {
      return OracleODDLPreparer.tryGetErType(datatype, (string) null) ?? DataType.createError();
    }

    /// <summary>
    /// Every table gets an entity name before any is skipped, which keeps entNames aligned with
    /// table positions; primary keys are filled only after all entities exist.
    /// </summary>
    private void prepareEnts()
    {
      for (int index = 0; index < this.tables.size(); ++index)
        this.addEntity(this.tables.get(index));
      this.fillPrimaryKeyInfo();
    }

    private void addEntity(ISTable table)
    {
      // The name is reserved and appended to entNames even if the table is later skipped for
      // having no usable columns.
      string ent_name = this.createEntName(table.getName().getName());
      RecAttrType attrs = RecAttrType.EMPTY;
      AttrsSQLMapping attrsSQLMapping = AttrsSQLMapping.EMPTY;
      for (int index = 0; index < table.getColumns().size(); ++index)
      {
        ISColumn isColumn = table.getColumns().get(index);
        string name = isColumn.getName();
        // Columns whose type cannot be mapped are left out of both the attributes and the SQL
        // mapping.
        FieldAttrType fieldAttrType = OracleODDLPreparer.tryMkType(isColumn);
        if (fieldAttrType != null)
        {
          attrs = attrs.put(name, fieldAttrType);
          // Only return tables record the column position, because their result columns are
          // matched by order; ordinary tables store null.
          Integer order = !table.getIsReturnTable() ? (Integer) null : new Integer(index);
          attrsSQLMapping = attrsSQLMapping.put(name, AttrSQLMapping.create(OracleODDLPreparer.getAttrSqlName(isColumn.getName()), isColumn.getDatatype(), order));
        }
      }
      // An entity with no attributes is not stored, so later lookups of its name through ents or
      // sqlEnts return null.
      if (attrs.size() == 0)
      {
        ODLSqlErr.warn("Skipping table without recognized fields: " + (object) table.getName());
      }
      else
      {
        this.ents = this.ents.put(ent_name, Entity.create(attrs, table.getIsReturnTable()));
        string sqlTable = this.getSqlTable(table.getName());
        // Primary-key columns start empty and are filled in by fillPrimaryKeyInfo.
        EntitySQLMapping entitySqlMapping = EntitySQLMapping.create(SQLTableDef.createSqlTableName(sqlTable), attrsSQLMapping, PKColumns.EMPTY, false, SQLTableDriver.createDefault());
        this.sqlEnts = this.sqlEnts.put(ent_name, entitySqlMapping);
        if (!table.getIsReturnTable())
          return;
        // Lets addFunction find this entity name by the function's quoted SQL name.
        this.funcNames = this.funcNames.put(sqlTable, ent_name);
      }
    }

    /// <summary>
    /// Wraps the column name in double quotes so Oracle keeps its case and special characters;
    /// embedded quotes are not escaped.
    /// </summary>
    private static string getAttrSqlName(string name)
    {
      return "\"" + name + "\"";
    }

    /// <summary>
    /// Public helper: returns null when the column type is unsupported, otherwise the mapped type
    /// together with the column's nullability.
    /// </summary>
    public static FieldAttrType tryMkType(ISColumn column)
    {
      DataType typeOrNull = OracleODDLPreparer.tryGetErType(column.getDatatype(), column.tryGetDataScale());
      if (typeOrNull == null)
        return (FieldAttrType) null;
      return FieldAttrType.create(typeOrNull, column.getNullable());
    }

    /// <summary>
    /// Matching is case-insensitive. NUMBER, NUMERIC or DECIMAL with scale "0" becomes integer (for
    /// example NUMBER(10,0)), and any other scale or no scale gives decimal. Any type starting with
    /// TIMESTAMP, such as "TIMESTAMP(6) WITH TIME ZONE", becomes datetime.
    /// </summary>
    private static DataType tryGetErType(string sqlType, string dataScaleOrNull)
    {
      if (OracleODDLPreparer.find(sqlType, new string[3]{ "number", "numeric", "decimal" }))
      {
        if (dataScaleOrNull != null && StringImpl.equals(dataScaleOrNull, "0"))
          return DataType.createInteger();
        return DataType.createDecimal();
      }
      if (OracleODDLPreparer.find(sqlType, new string[3]{ "integer", "int", "smallint" }))
        return DataType.createInteger();
      if (OracleODDLPreparer.find(sqlType, new string[3]{ "float", "double precision", "real" }))
        return DataType.createDecimal();
      if (OracleODDLPreparer.find(sqlType, new string[4]{ "date", "datetime", "smalldatetime", "timestamp" }) || StringImpl.startsWith(StringImpl.toUpperCase(sqlType), "TIMESTAMP"))
        return DataType.createDatetime();
      if (OracleODDLPreparer.find(sqlType, new string[8]{ "char", "varchar", "varchar2", "text", "nchar", "nvarchar", "nvarchar2", "ntext" }))
        return DataType.createString();
      if (OracleODDLPreparer.find(sqlType, new string[2]{ "clob", "nclob" }))
        return DataType.createString();
      // Binary and LONG types are dropped quietly, while other unknown names return null with a
      // warning.
      if (OracleODDLPreparer.find(sqlType, new string[4]{ "blob", "bfile", "long raw", "long" }))
        return (DataType) null;
      ODLSqlErr.warn("unrecognized oracle sql datatype " + sqlType);
      return (DataType) null;
    }

    /// <summary>
    /// Returns true when str equals any entry ignoring case; matching is exact, so values with
    /// length or precision text do not match.
    /// </summary>
    private static bool find(string str, string[] arr)
    {
      for (int index = 0; index < arr.Length; ++index)
      {
        string str1 = arr[index];
        Err.errN((object) str1);
        string str2 = str1;
        if (StringImpl.equals(StringImpl.toUpperCase(str), StringImpl.toUpperCase(str2)))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Only primary keys are applied here; foreign and unique keys are skipped, and any other kind
    /// is thrown as unexpected.
    /// </summary>
    private void fillPrimaryKeyInfo()
    {
      for (int index1 = 0; index1 < this.keys.size(); ++index1)
      {
        ISKey isKey = this.keys.get(index1);
        ISKeyType kind = isKey.getKind();
        if (kind.isPrimary())
        {
          int tryGetEntry = QNameUtils.tryGetEntry(this.tableIx, isKey.getTable());
          if (tryGetEntry == -1)
          {
            ODLSqlErr.warn("primary key without table " + (object) isKey);
          }
          else
          {
            ISTable isTable = this.tables.get(tryGetEntry);
            // Relies on entNames being indexed like tables, so the table's position gives its
            // entity name.
            string ent_name = this.entNames.get(tryGetEntry);
            EntitySQLMapping entitySQLMapping = this.sqlEnts.tryGet(ent_name);
            // A table skipped for having no usable columns has no SQL mapping, so its key is
            // ignored.
            if (entitySQLMapping == null)
              continue;
            Err.errN((object) entitySQLMapping);
            ColumnNameList columns = isKey.getColumns();
            // Columns are added to a local copy; it is stored only if every key column is found
            // and typed, so a partial key is never kept.
            bool flag = true;
            for (int index2 = 0; index2 < columns.size(); ++index2)
            {
              string str = columns.get(index2);
              ISColumn isColumn = this.tryFindColumn(isTable.getColumns(), str);
              if (isColumn == null)
              {
                this.warnPK(isKey, str, "PK info uncoherent with known columns data");
                flag = false;
                break;
              }
              // A nullable key column only triggers a warning; the column is still used.
              if (isColumn.getNullable())
                this.warnPK(isKey, str, "Nullable primary key column");
              PKColumn col = OracleODDLPreparer.tryMkPKColumn(isColumn);
              if (col == null)
              {
                this.warnPK(isKey, str, "Unrecognized PK column type");
                flag = false;
                break;
              }
              entitySQLMapping = entitySQLMapping.setPkCols(entitySQLMapping.getPkCols().add(col));
            }
            if (flag)
              this.sqlEnts = this.sqlEnts.put(ent_name, entitySQLMapping);
          }
        }
        else
        {
          if (!kind.isForeign() && !kind.isUnique())
            throw Err.errM(kind);
        }
      }
    }

    private void warnPK(ISKey key, string pkCol, string msg)
    {
      ODLSqlErr.warn("Metadata: " + msg + " " + pkCol + ", key=" + (object) key);
    }

    private static PKColumn tryMkPKColumn(ISColumn col)
    {
      DataType typeOrNull = OracleODDLPreparer.tryGetErType(col.getDatatype(), col.tryGetDataScale());
      if (typeOrNull == null)
        return (PKColumn) null;
      return PKColumn.create(AttrRef.create(col.getName()), typeOrNull, col.getDatatype());
    }

    /// <summary>
    /// Column names are compared exactly, with case kept, against the key's column name.
    /// </summary>
    private ISColumn tryFindColumn(ISColumns columns, string pkCol)
    {
      for (int index = 0; index < columns.size(); ++index)
      {
        ISColumn isColumn = columns.get(index);
        if (OracleODDLPreparer.eqStr(isColumn.getName(), pkCol))
          return isColumn;
      }
      return (ISColumn) null;
    }

    /// <summary>
    /// Quoting each part keeps case; for example schema S, package P and name F give "S"."P"."F",
    /// and without a package "S"."F".
    /// </summary>
    private string getSqlTable(ISQName name)
    {
      string packageNameOrNull = name.tryGetPackageName();
      if (packageNameOrNull != null)
        return "\"" + name.getSchema() + "\"." + "\"" + packageNameOrNull + "\"." + "\"" + name.getName() + "\"";
      return "\"" + name.getSchema() + "\"." + "\"" + name.getName() + "\"";
    }

    private string createEntName(string str)
    {
      string uniqueName = this.mkUniqueName(str);
      this.entNames = this.entNames.add(uniqueName);
      return uniqueName;
    }

    /// <summary>
    /// Tries the plain name first, then appends _1, _2 and so on. For example, if EMP and EMP_1 are
    /// taken, the result is EMP_2, which is reserved before returning.
    /// </summary>
    private string mkUniqueName(string name)
    {
      if (!this.usedNames.hasKey(name))
      {
        this.usedNames = this.usedNames.put(name, name);
        return name;
      }
      int num = 1;
      while (true)
      {
        string str = name + "_" + (object) num;
        if (!this.usedNames.hasKey(str))
        {
          this.usedNames = this.usedNames.put(str, str);
          return str;
        }
        ++num;
      }
    }

    /// <summary>
    /// Only foreign keys become relationships; primary and unique keys are skipped, and any other
    /// kind raises an error.
    /// </summary>
    private void prepareRels()
    {
      for (int index = 0; index < this.keys.size(); ++index)
      {
        ISKey isKey = this.keys.get(index);
        ISKeyType kind = isKey.getKind();
        if (kind.isPrimary() || kind.isUnique())
          continue;
        if (kind.isForeign())
          this.addFKeyRelationship(isKey, kind.asForeign());
        else
          throw ODLSqlErr.err();
      }
    }

    /// <summary>
    /// The FK's reference is looked up among keys to find the referenced primary or unique key.
    /// Both owning tables must then be indexed and their entities must define every key column
    /// before the relationship is recorded.
    /// </summary>
    private void addFKeyRelationship(ISKey key, ISQName pk)
    {
      int tryGetEntry1 = QNameUtils.tryGetEntry(this.keyIx, pk);
      if (tryGetEntry1 == -1)
      {
        ODLSqlErr.warn("can't find PK " + (object) pk + " referenced by FK " + (object) key.getName());
      }
      else
      {
        ISKey key1 = this.keys.get(tryGetEntry1);
        string relName = this.mkRelName(key.getName());
        int tryGetEntry2 = QNameUtils.tryGetEntry(this.tableIx, key.getTable());
        if (tryGetEntry2 == -1)
        {
          MetadataUtil.warnBadRel(key, key.getTable());
        }
        else
        {
          int tryGetEntry3 = QNameUtils.tryGetEntry(this.tableIx, key1.getTable());
          if (tryGetEntry3 == -1)
          {
            MetadataUtil.warnBadRel(key, key1.getTable());
          }
          else
          {
            if (!this.checkConstraintValid(key, tryGetEntry2) || !this.checkConstraintValid(key1, tryGetEntry3) || !this.checkConstraintsConsistent(key, key1))
              return;
            ISTable isTable = this.tables.get(tryGetEntry2);
            // Many FK rows point to one referenced row; the target side becomes optional when the
            // FK columns allow nulls.
            RelQty source = RelQty.createMany();
            bool flag = this.isNullable(key.getColumns(), isTable);
            RelQty target = !flag ? RelQty.createOne() : RelQty.createOneOrNone();
            Relationship relationship = Relationship.create(EntityRef.create(this.entNames.get(tryGetEntry2)), EntityRef.create(this.entNames.get(tryGetEntry3)), source, target);
            // Each FK column is paired by position with the matching referenced column.
            EqConds eqMap = this.mkConds(key.getColumns(), key1.getColumns());
            RelSQLMapping relSqlMapping = RelSQLMapping.create(eqMap);
            this.rels = this.rels.put(relName, relationship);
            this.sqlRels = this.sqlRels.put(relName, relSqlMapping);
          }
        }
      }
    }

    /// <summary>
    /// Rejects an FK with more columns than the referenced key, which also keeps mkConds from
    /// reading past the end of the referenced list.
    /// </summary>
    private bool checkConstraintsConsistent(ISKey fk, ISKey uq)
    {
      if (fk.getColumns().size() <= uq.getColumns().size())
        return true;
      ODLSqlErr.warn("Foreign key " + (object) fk + " references unexisting columns in " + (object) uq);
      return false;
    }

    /// <summary>
    /// Fails with a warning if the table's entity was not stored or lacks any column named in the
    /// constraint.
    /// </summary>
    private bool checkConstraintValid(ISKey constraint, int tableIndexIx)
    {
      string ent_name = this.entNames.get(tableIndexIx);
      Entity entity = this.ents.tryGet(ent_name);
      if (entity == null)
      {
        ODLSqlErr.warn("Missing definition for table " + (object) constraint.getTable());
        return false;
      }
      if (!OracleODDLPreparer.areAllColumnsDefined(entity.getAttr(), constraint.getColumns()))
      {
        ISQName name = this.tables.get(tableIndexIx).getName();
        MetadataUtil.warnBadRel(constraint.getColumns(), name);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Columns are looked up by their raw SQL names, which are also the attribute keys set in
    /// addEntity.
    /// </summary>
    private static bool areAllColumnsDefined(RecAttrType attrs, ColumnNameList sqlColumns)
    {
      for (int index = 0; index < sqlColumns.size(); ++index)
      {
        if (attrs.tryGet(sqlColumns.get(index)) == null)
          return false;
      }
      return true;
    }

    private EqConds mkConds(ColumnNameList list, ColumnNameList list2)
    {
      // Only warns; with checkConstraintsConsistent run first, the FK list is never longer, so
      // extra referenced columns are simply unused.
      if (list.size() != list2.size())
        ODLSqlErr.warn("fkSize != uqSize");
      EqConds eqMap = EqConds.EMPTY;
      for (int index = 0; index < list.size(); ++index)
        eqMap = eqMap.add(EqCond.create(AttrRef.create(list.get(index)), AttrRef.create(list2.get(index))));
      return eqMap;
    }

    /// <summary>
    /// Returns false as soon as one FK column is NOT NULL. It returns true when every column is
    /// nullable, when a column cannot be found, or when the list is empty.
    /// </summary>
    private bool isNullable(ColumnNameList list, ISTable fkTable)
    {
      for (int index = 0; index < list.size(); ++index)
      {
        ISColumn col = this.tryFindColumn(fkTable.getColumns(), list.get(index));
        if (col == null)
          return true;
        if (!col.getNullable())
          return false;
      }
      return true;
    }

    private static bool eqStr(string s1, string s2)
    {
      return StringImpl.equals(s1, s2);
    }

    /// <summary>
    /// Uses schema.name of the FK constraint as the relationship name, with no uniqueness suffix.
    /// </summary>
    private string mkRelName(ISQName name)
    {
      return name.getSchema() + "." + name.getName();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
      // The result of this clone call is discarded; the returned object comes from
      // base.MemberwiseClone.
      ObjectImpl.clone((object) this);
      return base.MemberwiseClone();
    }

    [JavaFlags(4227073)]
    public override string ToString()
    {
      // Delegates to the runtime's default object string form.
      return ObjectImpl.jloToString((object) this);
    }
  }
}
