/*
 * Wraps an ODDLSchema, an ER schema plus its mapping, and answers the planner's lookups against
 * it. These lookups cover the SQL mapping of an entity, attribute, function or relationship,
 * per-dialect checks on an attribute's SQL type, and the table expression an entity is read from.
 * Lookups go by name into the ER schema or the SQL mapping and throw through Err when the name is
 * absent. Every method that reads the mapping requires it to be the SQL kind, and an XML mapping
 * throws. Attribute lookups all pass through getSqlAttrMapping and so through getSqlEnt, which
 * means an unknown entity and an unknown attribute both fail.
 */
using System;
using genrap.odl;
using genrap.odl.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;
using ocean.common;
using ColWithType = genrap.odl_sql.sql.types.ColWithType;

namespace genrap.odl_sql.engine.planner.common
{
	public class ODDL
	{
		private readonly ODDLSchema oddl;
		private ODDL (ODDLSchema oddl) {
			this.oddl = oddl;
		}

		/// <summary>
		/// The constructor is private, so this is the only way to build an instance; unwrap returns
		/// the schema object stored here.
		/// </summary>
		public static ODDL wrap (ODDLSchema oddl) {
			return new ODDL(oddl);
		}

		public ODDLSchema unwrap () {
			return oddl;
		}

		/// <summary>
		/// Resolves an entity's SQL mapping by entity name. An XML mapping throws with a message,
		/// any other non-SQL kind throws without one, and a name missing from the SQL entity
		/// mappings fails the ensure check.
		/// </summary>
		public EntitySQLMapping getSqlEnt (EntityRef ent) {
			if (oddl.getMapping().isXml()) {
				throw Err.err("SQL should be here");
			}
			EntitySQLMapping retEntitySQLMapping_;
			if (oddl.getMapping().isSql())
			{
				EntitySQLMapping tmp = oddl.getMapping().asSql().getEntities().tryGet(ent.getEntityName());
				Err.ensure(null != tmp);
				retEntitySQLMapping_ = tmp;
			} else {
				throw Err.err();
			}
			return retEntitySQLMapping_;
		}

		/// <summary>
		/// Reads the ER schema rather than the mapping, so it does not depend on the mapping kind;
		/// a missing entity name fails errN.
		/// </summary>
		public Entity getEnt (EntityRef ent) {
			Entity retEntity_;
			Entity tmp = getER().getEntities().tryGet(ent.getEntityName());
			Err.errN(tmp);
			retEntity_ = tmp;
			return retEntity_;
		}

		/// <summary>
		/// Applies the same mapping-kind checks as getSqlEnt, then looks the function up by name;
		/// getFunctionName relies on it and fails the same way.
		/// </summary>
		public SQLFunction getSqlFunct (FunctionRef @ref) {
			odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
			if (mapping.isXml()) {
				throw Err.err("SQL should be here");
			}
			SQLFunction retSQLFunction_;
			if (mapping.isSql()) {
				SQLFunction tmp = mapping.asSql().getFunctions().tryGet(@ref.getFn());
				Err.ensure(null != tmp);
				retSQLFunction_ = tmp;
			} else {
				throw Err.err();
			}
			return retSQLFunction_;
		}

		public FunctionMapping getFunctionDefs () {
			odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
			if (mapping.isXml()) {
				throw Err.err("SQL should be here");
			}
			FunctionMapping retFunctionMapping_;
			if (mapping.isSql()) {
				retFunctionMapping_ = mapping.asSql().getFunctions();
			} else {
				throw Err.err();
			}
			return retFunctionMapping_;
		}

		public string getFunctionName (FunctionRef func) {
			return getSqlFunct(func).getName();
		}

		public PKColumns getSqlEntPk (EntityRef ent) {
			return getSqlEnt(ent).getPkCols();
		}

		/// <summary>
		/// Base of the column and type lookups: it finds the entity mapping, then the attribute by
		/// key, and fails if the attribute is unmapped.
		/// </summary>
		private AttrSQLMapping getSqlAttrMapping (EntityRef ent, AttrRef attr) {
			AttrSQLMapping retAttrSQLMapping_ = getSqlEnt(ent).getAttrs().tryGet(attr.getKey());
			Err.errN(retAttrSQLMapping_);
			return retAttrSQLMapping_;
		}

		public string getSqlAttrColumn (EntityRef ent, AttrRef attr) {
			ODDL @this = this;
			AttrSQLMapping attrSQLMapping = @this.getSqlAttrMapping(ent, attr);
			return attrSQLMapping.getSqlColumn();
		}

		/// <summary>
		/// Uppercases the mapped type so case is ignored, then checks a per-dialect list: Oracle
		/// CLOB/NCLOB; MSSQL TEXT, NTEXT, BINARY, VARBINARY, IMAGE; DB2 CLOB/BLOB. ODBC gives false
		/// and any other format throws. For example, a column mapped as 'nclob' is true under
		/// Oracle and false under DB2.
		/// </summary>
		public bool isBinaryType (EntityRef entity, AttrRef attr, SqlFormatType formatType) {
			ODDL @this = this;
			string type = @this.getSqlAttrType(entity, attr).ToUpper();
			bool retBoolean_;
			if (formatType.isOracle())
			{
				retBoolean_ = (type.Equals("CLOB") || type.Equals("NCLOB"));
			}
			else {
				if (formatType.isMssql()) {
					retBoolean_ = (type.Equals("TEXT") || type.Equals("NTEXT") || type.Equals("BINARY") ||
					               type.Equals("VARBINARY") || type.Equals("IMAGE"));
				} else {
					if (formatType.isDb2()) {
						retBoolean_ = (type.Equals("CLOB") || type.Equals("BLOB"));
					} else {
						if (formatType.isOdbc()) {
							retBoolean_ = false;
						} else {
							throw Err.errM(formatType);
						}
					}
				}
			}
			return retBoolean_;
		}

		/// <summary>
		/// Ignores the dialect and matches DATE, DATETIME or SMALLDATETIME in any letter case.
		/// </summary>
		public bool isSqlDatetime (EntityRef entity, AttrRef attr) {
			ODDL @this = this;
			string type = @this.getSqlAttrType(entity, attr).ToUpper();
			return (type.Equals("DATE") || type.Equals("DATETIME") || type.Equals("SMALLDATETIME"));
		}

		public bool isSqlBit (EntityRef entity, AttrRef attr) {
			ODDL @this = this;
			string type = @this.getSqlAttrType(entity, attr).ToUpper();
			return type.Equals("BIT");
		}

		/// <summary>
		/// MSSQL is the only dialect that can return true, and only for UNIQUEIDENTIFIER; an
		/// unknown format throws.
		/// </summary>
		public bool isUniqueId (EntityRef entity, AttrRef attr, SqlFormatType formatType) {
			ODDL @this = this;
			string type = @this.getSqlAttrType(entity, attr).ToUpper();
			bool retBoolean_;
			if (formatType.isOracle())
			{
				retBoolean_ = false;
			} else {
				if (formatType.isMssql()) {
					retBoolean_ = type.Equals("UNIQUEIDENTIFIER");
				} else {
					if (formatType.isDb2() || formatType.isOdbc()) {
						retBoolean_ = false;
					} else {
						throw Err.errM(formatType);
					}
				}
			}
			return retBoolean_;
		}

		private string getSqlAttrType (EntityRef ent, AttrRef attr) {
			ODDL @this = this;
			AttrSQLMapping attrSQLMapping = @this.getSqlAttrMapping(ent, attr);
			return attrSQLMapping.getSqlType();
		}

		/// <summary>
		/// Picks the table expression by the kind of SQL table definition: a plain name, a user
		/// query whose columns come from getRetColOrder, the filter entity's name, or a UnionHelper
		/// union. The ER entity must exist in every case. The union case also needs a non-null
		/// unionEntityOrNull, and an unknown kind throws.
		/// </summary>
		public TableExpr getTableDef (EntityRef ent, UnionEntity unionEntityOrNull, SqlFormatType formatType,
		                              VParamArgs vpArgs, SqlSpecialResults sqlSpecials, Cores cs) {
			EntitySQLMapping eSQLm = getSqlEnt(ent);
			Entity er = getER().getEntities().tryGet(ent.getEntityName());
			if (er == null) {
				throw Err.err();
			}
			SQLTableDef sqlTable = eSQLm.getSqlTable();
			if (sqlTable.isSqlTableName())
			{
				return TableExpr.createTableName(TableName.createName(sqlTable.asSqlTableName()));
			}
			if (sqlTable.isSqlQuery())
			{
				return TableExpr.createTableName(TableName.mkUserQuery(sqlTable.asSqlQuery(), getRetColOrder(er.getAttr(), eSQLm.getAttrs())));
			}
			if (sqlTable.isEntWithFilter())
			{
				return TableExpr.createTableName(TableName.createName(sqlTable.asEntWithFilter().getName()));
			}
			if (sqlTable.isUnionEnt())
			{
				Err.errN(unionEntityOrNull);
				UnionHelper uh = new UnionHelper(unionEntityOrNull, formatType, oddl, vpArgs, sqlSpecials, cs);
				return uh.getUnionTableExpr(sqlTable.asUnionEnt());
			}
			throw Err.errM(sqlTable);
		}

		/// <summary>
		/// Orders a user query's columns by each attribute's ordinal position, not by mapping
		/// order. Each entry needs an ordinal and a matching ER attribute. The second pass rejects
		/// empty slots. For example, a at position 1 and b at position 0 give the order b, a; if
		/// both are at 0, slot 1 stays empty and the call throws.
		/// </summary>
		public RetColOrder getRetColOrder (RecAttrType attrs, AttrsSQLMapping sqlAttrs) {
			AttrsSQLMapping.Entry[] properties = sqlAttrs.getAll();
			ColWithType[] colWithType = new ColWithType[properties.Length];
			for (int i = 0; i < colWithType.Length; i++) {
				AttrsSQLMapping.Entry entry = properties[i];
				Err.errN(entry);
				AttrSQLMapping asm = entry.value;
				FieldAttrType avalue = attrs.tryGet(entry.key);
				java.lang.Integer ordinalPosObj = asm.tryGetOrdinalPos();
				if (ordinalPosObj == null || avalue == null) {
					throw Err.err();
				}
				colWithType[ordinalPosObj.intValue()] = ColWithType.create(asm.getSqlColumn(), getSqlDataType(avalue.getType(), asm.getSqlType()));
			}
			RetColOrder roc = RetColOrder.EMPTY;
			for (int i = 0; i < colWithType.Length; i++) {
				ColWithType cwt = colWithType[i];
				Err.errN(cwt);
				roc = roc.add(cwt);
			}
			return roc;
		}

		public SqlDataType getAttrType (EntityRef entity, AttrRef attrRef) {
			ODDL @this = this;
			Entity entityDef = getER().getEntities().tryGet(entity.getEntityName());
			Err.errN(entityDef);
			FieldAttrType fieldAttrType = entityDef.getAttr().tryGet(attrRef.getKey());
			Err.errN(fieldAttrType);
			DataType dataType = fieldAttrType.getType();
			SqlDataType retSqlDataType_ = getSqlDataType(dataType, @this.getSqlAttrType(entity, attrRef));
			return retSqlDataType_;
		}

		/// <summary>
		/// Only a type name exactly equal to DATE forces the date type; otherwise the type comes
		/// from the ER data type. The match is case-sensitive, so 'date' falls through here even
		/// though isSqlDatetime accepts it.
		/// </summary>
		public static SqlDataType getSqlDataType (DataType dataType, string sqlTypeName) {
			SqlDataType retSqlDataType_;
			if (sqlTypeName.Equals("DATE"))
			{
				retSqlDataType_ = SqlDataType.createDate();
			} else {
				retSqlDataType_ = ExprTypes.getSqlDataType(dataType);
			}
			return retSqlDataType_;
		}

		public SqlDataType getType (EntityRef ent, string column) {
			ODDL @this = this;
			AttrRef attr = @this.findAttrRef(ent, column);
			SqlDataType retSqlDataType_ = getAttrType(ent, attr);
			return retSqlDataType_;
		}

		/// <summary>
		/// Finds the attribute for a column: the first mapping entry whose SQL column equals the
		/// name exactly wins, and no match throws.
		/// </summary>
		private AttrRef findAttrRef (EntityRef ent, string column) {
			global::genrap.odl.intf.types.erschema.SQLMapping sqlMapping = getAsSql(oddl.getMapping());
			EntitySQLMapping eSQLm = sqlMapping.getEntities().tryGet(ent.getEntityName());
			Err.errN(eSQLm);
			AttrsSQLMapping.Entry[] aes = eSQLm.getAttrs().getAll();
			foreach (AttrsSQLMapping.Entry entry in aes) {
				Err.errN(entry);
				if (entry.value.getSqlColumn().Equals(column)) {
					return AttrRef.create(entry.key);
				}
			}
			throw Err.err();
		}

		/// <summary>
		/// Accepts only the default and named driver kinds; any other kind throws.
		/// </summary>
		public odl_sql.sql.types.SQLTableDriver toSqlDriver (global::genrap.odl.intf.types.erschema.SQLTableDriver driver) {
			odl_sql.sql.types.SQLTableDriver retSQLTableDriver_;
			if (driver.isDefault())
			{
				retSQLTableDriver_ = odl_sql.sql.types.SQLTableDriver.createDefault();
				return retSQLTableDriver_;
			}
			if (driver.isNamed())
			{
				return odl_sql.sql.types.SQLTableDriver.createNamed(driver.asNamed());
			}
			throw Err.errM(driver);
		}

		/// <summary>
		/// A user-defined relationship on the link takes precedence; otherwise both the SQL mapping
		/// and the ER relationship of that name must exist. In both cases the conditions are
		/// resolved against the relationship's from and to entities, whatever direction the link
		/// has.
		/// </summary>
		public SqlEqConds getRelSql (RelLink link) {
			ODDL @this = this;
			SqlEqConds retSqlEqConds_;
			if (link.tryGetUserDefRel() != null)
			{
				odl.intf.types.expr.UserDefRel userRel = link.tryGetUserDefRel();
				retSqlEqConds_ = @this.getColumns(userRel.getEqConds(), userRel.getRel().getEntFrom(), userRel.getRel().getEntTo());
			} else {
				odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
				if (mapping.isXml()) {
					throw Err.err("Should by SQL here");
				}
				if (mapping.isSql())
				{
					RelSQLMapping relmap = mapping.asSql().getRels().tryGet(link.getRelRef().getRelName());
					odl.intf.types.expr.Relationship rel = oddl.getEr().getRels().tryGet(link.getRelRef().getRelName());
					Err.errN(relmap);
					Err.errN(rel);
					retSqlEqConds_ = @this.getColumns(relmap.getConds(), rel.getEntFrom(), rel.getEntTo());
				} else {
					throw Err.err();
				}
			}
			return retSqlEqConds_;
		}

		/// <summary>
		/// Keeps the condition order. col1 resolves in entFrom's mapping and col2 in entTo's, so
		/// swapping the entities would look each attribute up in the wrong entity. Any unmapped
		/// entity or attribute throws.
		/// </summary>
		private SqlEqConds getColumns (EqConds eqConds, EntityRef entFrom, EntityRef entTo) {
			SqlEqConds retSqlEqConds_ = SqlEqConds.EMPTY;
			for (int i = 0; i < eqConds.size(); i++) {
				AttrRef attr = eqConds.get(i).getCol1();
				AttrRef attr2 = eqConds.get(i).getCol2();
				global::genrap.odl.intf.types.erschema.SQLMapping sqlMapping = getAsSql(oddl.getMapping());
				EntitySQLMapping eSQLm = sqlMapping.getEntities().tryGet(entFrom.getEntityName());
				Err.ensure(null != eSQLm);
				AttrSQLMapping attrSQLMapping = eSQLm.getAttrs().tryGet(attr.getKey());
				Err.errN(attrSQLMapping);
				string attrColumn = attrSQLMapping.getSqlColumn();
				EntitySQLMapping eSQLm2 = sqlMapping.getEntities().tryGet(entTo.getEntityName());
				Err.ensure(null != eSQLm2);
				attrSQLMapping = eSQLm2.getAttrs().tryGet(attr2.getKey());
				Err.errN(attrSQLMapping);
				string attrColumn2 = attrSQLMapping.getSqlColumn();
				retSqlEqConds_ = retSqlEqConds_.add(SqlEqCond.create(attrColumn, attrColumn2));
			}
			return retSqlEqConds_;
		}

		/// <summary>
		/// Here the XML case throws with no message, and any other non-SQL kind reports the
		/// mapping.
		/// </summary>
		private static global::genrap.odl.intf.types.erschema.SQLMapping getAsSql (global::genrap.odl.intf.types.erschema.Mapping mapping) {
			global::genrap.odl.intf.types.erschema.SQLMapping retSQLMapping_;
			if (mapping.isSql())
			{
				retSQLMapping_ = mapping.asSql();
			} else {
				if (mapping.isXml()) {
					throw Err.err();
				}
				throw Err.errM(mapping);
			}
			return retSQLMapping_;
		}

		public EntityRefOption getTarget (RelLink link) {
			ERSchema er = oddl.getEr();
			return getTargetEntity(er, link);
		}

		/// <summary>
		/// A forward link targets the relationship's to-entity and a backward link its from-entity;
		/// if the relationship is not found, the call throws.
		/// </summary>
		public static EntityRefOption getTargetEntity (ERSchema er, RelLink link) {
			odl.intf.types.expr.Relationship rel = RelLinkHelper.tryGetRelationship (link, er.getRels());
			Err.errN(rel);
			EntityRef target = link.getForward() ? rel.getEntTo() : rel.getEntFrom();
			return EntityRefOption.createEntity(target);
		}

		public ERSchema getER () {
			return oddl.getEr();
		}

		/// <summary>
		/// Takes the quantity on the side the link travels to, as getTargetEntity does for the
		/// entity; one or one-or-none counts as singular unless the quantity also reports many.
		/// </summary>
		public bool isSingular (RelLink link) {
			ERSchema er = oddl.getEr();
			odl.intf.types.expr.Relationship rel = RelLinkHelper.tryGetRelationship (link, er.getRels());
			RelQty qty = link.getForward() ? rel.getQtyTo() : rel.getQtyFrom();
			return ((qty.isOne() || qty.isOneOrNone()) && (!qty.isMany()));
		}

		public odl.intf.types.erschema.SQLTableDriver getDriver (EntityRef ent) {
			EntitySQLMapping eSQLm = getSqlEnt(ent);
			return eSQLm.getDriver();
		}
	}
}
