/*
 * Answers JDBC DatabaseMetaData questions for an Oracle connection, mostly with fixed values or by
 * querying data dictionary views such as all_objects, all_arguments, all_constraints and
 * all_indexes. The constructor resolves the physical connection and sets instance fields holding
 * metadata code numbers, which match the codes that the SQL DECODE expressions emit. Most
 * capability methods log their own name through connection.trace and then return a constant. The
 * catalog methods build SQL from string pieces, bind any arguments in the same order as the
 * placeholders, run the query on the physical connection and return a result set marked to close
 * its statement; the three key methods share keys_query. Static members hold the driver name, the
 * version numbers and a lazily read LOB precision flag, all set up by the static constructor.
 */
namespace oracle.jdbc
{
   [com.ms.vjsharp.cor.JavaInterfaces("1;java/sql/DatabaseMetaData;")]
   public partial class OracleDatabaseMetaData : java.sql.DatabaseMetaData
   {
      /// <summary>
      /// The fields set below are instance copies of DatabaseMetaData code numbers. Any not
      /// assigned here keep the C# default of 0, for example procedureResultUnknown,
      /// procedureColumnUnknown, columnNoNulls, importedKeyCascade, typeNoNulls, typePredNone,
      /// tableIndexStatistic and attributeNoNulls. The connection argument is not stored as given;
      /// only the physical connection found within it is kept.
      /// </summary>
      public OracleDatabaseMetaData(OracleConnection conn)
      {
         // procedureNoResult 1 and procedureReturnsResult 2 are the numbers that the
         // procedure_type columns in getProcedures produce for procedures and functions. A
         // standalone object of any other type gets 0, the value procedureResultUnknown keeps.
         procedureNoResult = 1;
         procedureReturnsResult = 2;
         // These column-mode codes match getProcedureColumns: IN gives 1, IN/OUT gives 2, OUT
         // gives 4 and position 0 gives 5. An unlisted mode gives 0, the default left in
         // procedureColumnUnknown.
         procedureColumnIn = 1;
         procedureColumnInOut = 2;
         procedureColumnOut = 4;
         procedureColumnReturn = 5;
         procedureColumnResult = 3;
         // procedureNullable 1 is the same number as the constant "1 AS nullable" that
         // getProcedureColumns reports for every argument row.
         procedureNullable = 1;
         procedureNullableUnknown = 2;
         columnNullable = 1;
         columnNullableUnknown = 2;
         // getVersionColumns reports pseudo_column 0 for every row. That is the default left in
         // versionColumnUnknown, not either of the values set here.
         versionColumnNotPseudo = 1;
         versionColumnPseudo = 2;
         // keys_query decodes delete_rule CASCADE to 0, SET NULL to 2 and any other rule to 1.
         // These are the same numbers as importedKeyCascade (left at 0), importedKeySetNull and
         // importedKeyRestrict.
         importedKeyRestrict = 1;
         importedKeySetNull = 2;
         typeNullable = 1;
         typeNullableUnknown = 2;
         typePredChar = 1;
         typePredBasic = 2;
         typeSearchable = 3;
         // getIndexInfo emits type 0 for its table-statistics row, which is the value
         // tableIndexStatistic keeps by default, and type 1 for each index-column row. These
         // tableIndex fields and the attribute fields below are shorts, and the small literals fit
         // them without a cast.
         tableIndexClustered = 1;
         tableIndexHashed = 2;
         tableIndexOther = 3;
         attributeNullable = 1;
         attributeNullableUnknown = 2;
         sqlStateXOpen = 1;
         sqlStateSQL99 = 2;
         // Metadata calls run against the underlying physical connection, not against any wrapper
         // passed in. getConnection returns the wrapper from this physical connection.
         connection = oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn);
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool allProceduresAreCallable()
      {
         // This answer, like most capability answers below, logs the method name to the
         // connection's trace and then returns a constant, so it does not depend on the server.
         connection.trace("allProceduresAreCallable");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool allTablesAreSelectable()
      {
         connection.trace("allTablesAreSelectable");
         // Neither every visible table is promised to be selectable nor every procedure callable;
         // both of these answers are false.
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getURL()
      {
         // Unlike most of its neighbours, this does no tracing and hands the question straight to
         // the physical connection.
         return connection.getURL();
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getUserName()
      {
         connection.trace("getUserName");
         // getProcedures and getProcedureColumns read this same user name and upper-case it to
         // resolve an empty schema pattern, so each of those calls also leaves a getUserName trace
         // entry.
         return connection.getUserName();
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool isReadOnly()
      {
         connection.trace("isReadOnly");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool nullsAreSortedHigh()
      {
         connection.trace("nullsAreSortedHigh");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool nullsAreSortedLow()
      {
         connection.trace("nullsAreSortedLow");
         // Of the four null-ordering answers, this is the only one that returns true.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool nullsAreSortedAtStart()
      {
         connection.trace("nullsAreSortedAtStart");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool nullsAreSortedAtEnd()
      {
         connection.trace("nullsAreSortedAtEnd");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getDatabaseProductName()
      {
         // This is a constant and does not query the server, so it also works without tracing.
         return "Oracle";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getDatabaseProductVersion()
      {
         connection.trace("getDatabaseProductVersion");
         // The version text comes from the physical connection at call time. The driver name and
         // version below are different: they are fixed strings set in the static constructor.
         return connection.getDatabaseProductVersion();
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getDriverName()
      {
         connection.trace("getDriverName");
         // getDriverNameInfo returns the same static value without tracing and without needing an
         // instance.
         return DRIVER_NAME;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getDriverVersion()
      {
         connection.trace("getDriverVersion");
         return DRIVER_VERSION;
      }

      public virtual int getDriverMajorVersion()
      {
         connection.trace("getDriverMajorVersion");
         // Returns the static DRIVER_MAJOR_VERSION, which the static constructor sets to 9,
         // without running a query. getDriverMinorVersion returns 2 in the same way.
         return DRIVER_MAJOR_VERSION;
      }

      public virtual int getDriverMinorVersion()
      {
         connection.trace("getDriverMinorVersion");
         return DRIVER_MINOR_VERSION;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool usesLocalFiles()
      {
         connection.trace("usesLocalFiles");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool usesLocalFilePerTable()
      {
         connection.trace("usesLocalFilePerTable");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsMixedCaseIdentifiers()
      {
         connection.trace("supportsMixedCaseIdentifiers");
         // Unquoted mixed-case identifiers are not kept as written. Together with
         // storesUpperCaseIdentifiers returning true, this means callers should upper-case plain
         // names before passing them to exact-match lookups such as getPrimaryKeys,
         // getVersionColumns and getBestRowIdentifier.
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool storesUpperCaseIdentifiers()
      {
         connection.trace("storesUpperCaseIdentifiers");
         // This is why getProcedures and getProcedureColumns upper-case the current user's name
         // when an empty schema pattern asks for the caller's own schema.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool storesLowerCaseIdentifiers()
      {
         connection.trace("storesLowerCaseIdentifiers");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool storesMixedCaseIdentifiers()
      {
         connection.trace("storesMixedCaseIdentifiers");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsMixedCaseQuotedIdentifiers()
      {
         connection.trace("supportsMixedCaseQuotedIdentifiers");
         // Quoted identifiers keep their case, so "Emp" and EMP name different objects.
         // getIndexInfo relies on this when it quotes the schema and table names in its analyze
         // statement.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool storesUpperCaseQuotedIdentifiers()
      {
         connection.trace("storesUpperCaseQuotedIdentifiers");
         // Quoted names are folded to neither upper nor lower case; both fold questions answer
         // false.
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool storesLowerCaseQuotedIdentifiers()
      {
         connection.trace("storesLowerCaseQuotedIdentifiers");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool storesMixedCaseQuotedIdentifiers()
      {
         connection.trace("storesMixedCaseQuotedIdentifiers");
         // Together with supportsMixedCaseQuotedIdentifiers, this reports that quoted names are
         // stored exactly as written. The equality filters in the catalog queries must therefore
         // be given that same case.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getIdentifierQuoteString()
      {
         connection.trace("getIdentifierQuoteString");
         // The returned double quote is the same character that quoteIdentifier wraps around names
         // and doubles inside them.
         return "\"";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getSQLKeywords()
      {
         connection.trace("getSQLKeywords");
         // This is a fixed list. It is not read from the server.
         return "ACCESS, ADD, ALTER, AUDIT, CLUSTER, COLUMN, COMMENT, COMPRESS, CONNECT, DATE, DROP, EXCLUSIVE, FILE, IDENTIFIED, IMMEDIATE, INCREMENT, INDEX, INITIAL, INTERSECT, LEVEL, LOCK, LONG, MAXEXTENTS, MINUS, MODE, NOAUDIT, NOCOMPRESS, NOWAIT, NUMBER, OFFLINE, ONLINE, PCTFREE, PRIOR, all_PL_SQL_reserved_ words";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getNumericFunctions()
      {
         connection.trace("getNumericFunctions");
         // Function lists are single comma-separated strings with no spaces. getSQLKeywords
         // differs, separating its items with a comma and a space, so callers splitting on ","
         // should trim each item.
         return "ABS,ACOS,ASIN,ATAN,ATAN2,CEILING,COS,EXP,FLOOR,LOG,LOG10,MOD,PI,POWER,ROUND,SIGN,SIN,SQRT,TAN,TRUNCATE";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getStringFunctions()
      {
         connection.trace("getStringFunctions");
         return "ASCII,CHAR,CONCAT,LCASE,LENGTH,LTRIM,REPLACE,RTRIM,SOUNDEX,SUBSTRING,UCASE";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getSystemFunctions()
      {
         connection.trace("getSystemFunctions");
         return "USER";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getTimeDateFunctions()
      {
         connection.trace("getTimeDateFunctions");
         return "CURDATE,CURTIME,DAYOFMONTH,HOUR,MINUTE,MONTH,NOW,SECOND,YEAR";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getSearchStringEscape()
      {
         connection.trace("getSearchStringEscape");
         // Pattern arguments in this class use '/' as the LIKE escape character in their SQL.
         return "/";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getExtraNameCharacters()
      {
         connection.trace("getExtraNameCharacters");
         // These characters are allowed in unquoted identifiers in addition to letters, digits and
         // underscore. For example, a name such as PAY$RATE or ITEM#1 needs no quoting.
         return "$#";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsAlterTableWithAddColumn()
      {
         connection.trace("supportsAlterTableWithAddColumn");
         // Adding a column through ALTER TABLE is reported as supported and dropping one is not.
         // The pair is fixed and is not checked against the server.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsAlterTableWithDropColumn()
      {
         connection.trace("supportsAlterTableWithDropColumn");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsColumnAliasing()
      {
         connection.trace("supportsColumnAliasing");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool nullPlusNonNullIsNull()
      {
         connection.trace("nullPlusNonNullIsNull");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsConvert()
      {
         connection.trace("supportsConvert");
         // Both supportsConvert overloads answer false. The two-argument form ignores fromType and
         // toType, so every pair of types is reported as not convertible.
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsConvert(int fromType, int toType)
      {
         connection.trace("supportsConvert");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsTableCorrelationNames()
      {
         connection.trace("supportsTableCorrelationNames");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsDifferentTableCorrelationNames()
      {
         connection.trace("supportsDifferentTableCorrelationNames");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsExpressionsInOrderBy()
      {
         connection.trace("supportsExpressionsInOrderBy");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsOrderByUnrelated()
      {
         connection.trace("supportsOrderByUnrelated");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsGroupBy()
      {
         connection.trace("supportsGroupBy");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsGroupByUnrelated()
      {
         connection.trace("supportsGroupByUnrelated");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsGroupByBeyondSelect()
      {
         connection.trace("supportsGroupByBeyondSelect");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsLikeEscapeClause()
      {
         connection.trace("supportsLikeEscapeClause");
         // The escape clause is reported as supported. Every LIKE in this class's catalog queries
         // uses ESCAPE '/', the character that getSearchStringEscape returns.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsMultipleResultSets()
      {
         connection.trace("supportsMultipleResultSets");
         // Each statement is reported as producing at most one result set.
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsMultipleTransactions()
      {
         connection.trace("supportsMultipleTransactions");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsNonNullableColumns()
      {
         connection.trace("supportsNonNullableColumns");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsMinimumSQLGrammar()
      {
         connection.trace("supportsMinimumSQLGrammar");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsCoreSQLGrammar()
      {
         connection.trace("supportsCoreSQLGrammar");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsExtendedSQLGrammar()
      {
         connection.trace("supportsExtendedSQLGrammar");
         // The minimum, core and extended grammar levels are all reported as supported. The
         // ANSI-92 levels below differ: only entry level is reported.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsANSI92EntryLevelSQL()
      {
         connection.trace("supportsANSI92EntryLevelSQL");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsANSI92IntermediateSQL()
      {
         connection.trace("supportsANSI92IntermediateSQL");
         // Conformance is reported at ANSI-92 entry level only. This method and
         // supportsANSI92FullSQL answer false, while the entry-level question answers true.
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsANSI92FullSQL()
      {
         connection.trace("supportsANSI92FullSQL");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsIntegrityEnhancementFacility()
      {
         connection.trace("supportsIntegrityEnhancementFacility");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsOuterJoins()
      {
         connection.trace("supportsOuterJoins");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsFullOuterJoins()
      {
         connection.trace("supportsFullOuterJoins");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsLimitedOuterJoins()
      {
         connection.trace("supportsLimitedOuterJoins");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getSchemaTerm()
      {
         connection.trace("getSchemaTerm");
         // The schema term is "schema" and the procedure term is "procedure", while the catalog
         // term further down is empty.
         return "schema";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getProcedureTerm()
      {
         connection.trace("getProcedureTerm");
         return "procedure";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getCatalogTerm()
      {
         connection.trace("getCatalogTerm");
         // Catalogs are not used, so the term and the separator are both empty.
         return "";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool isCatalogAtStart()
      {
         connection.trace("isCatalogAtStart");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual string getCatalogSeparator()
      {
         connection.trace("getCatalogSeparator");
         // Returns the empty string, matching getCatalogTerm, because catalogs play no part in how
         // names are qualified here.
         return "";
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSchemasInDataManipulation()
      {
         connection.trace("supportsSchemasInDataManipulation");
         // Schemas are reported as usable in data manipulation, procedure calls, and table, index
         // and privilege definitions. The five catalog questions that follow all answer false.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSchemasInProcedureCalls()
      {
         connection.trace("supportsSchemasInProcedureCalls");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSchemasInTableDefinitions()
      {
         connection.trace("supportsSchemasInTableDefinitions");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSchemasInIndexDefinitions()
      {
         connection.trace("supportsSchemasInIndexDefinitions");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSchemasInPrivilegeDefinitions()
      {
         connection.trace("supportsSchemasInPrivilegeDefinitions");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsCatalogsInDataManipulation()
      {
         connection.trace("supportsCatalogsInDataManipulation");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsCatalogsInProcedureCalls()
      {
         connection.trace("supportsCatalogsInProcedureCalls");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsCatalogsInTableDefinitions()
      {
         connection.trace("supportsCatalogsInTableDefinitions");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsCatalogsInIndexDefinitions()
      {
         connection.trace("supportsCatalogsInIndexDefinitions");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsCatalogsInPrivilegeDefinitions()
      {
         connection.trace("supportsCatalogsInPrivilegeDefinitions");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsPositionedDelete()
      {
         connection.trace("supportsPositionedDelete");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsPositionedUpdate()
      {
         connection.trace("supportsPositionedUpdate");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSelectForUpdate()
      {
         connection.trace("supportsSelectForUpdate");
         // SELECT ... FOR UPDATE is reported as supported, whereas positioned UPDATE and DELETE
         // through a cursor, asked just above, are not.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsStoredProcedures()
      {
         connection.trace("supportsStoredProcedures");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSubqueriesInComparisons()
      {
         connection.trace("supportsSubqueriesInComparisons");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSubqueriesInExists()
      {
         connection.trace("supportsSubqueriesInExists");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSubqueriesInIns()
      {
         connection.trace("supportsSubqueriesInIns");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSubqueriesInQuantifieds()
      {
         connection.trace("supportsSubqueriesInQuantifieds");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsCorrelatedSubqueries()
      {
         connection.trace("supportsCorrelatedSubqueries");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsUnion()
      {
         connection.trace("supportsUnion");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsUnionAll()
      {
         connection.trace("supportsUnionAll");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsOpenCursorsAcrossCommit()
      {
         connection.trace("supportsOpenCursorsAcrossCommit");
         // Open cursors and statements are reported as not surviving either commit or rollback;
         // all four answers in this group are false.
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsOpenCursorsAcrossRollback()
      {
         connection.trace("supportsOpenCursorsAcrossRollback");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsOpenStatementsAcrossCommit()
      {
         connection.trace("supportsOpenStatementsAcrossCommit");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsOpenStatementsAcrossRollback()
      {
         connection.trace("supportsOpenStatementsAcrossRollback");
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxBinaryLiteralLength()
      {
         connection.trace("getMaxBinaryLiteralLength");
         // Size limits are fixed numbers returned without asking the server: 1000 for binary
         // literals, 2000 for character literals and for row size, and 65535 for a statement.
         return 1000;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxCharLiteralLength()
      {
         connection.trace("getMaxCharLiteralLength");
         return 2000;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxColumnNameLength()
      {
         connection.trace("getMaxColumnNameLength");
         // 30 is returned for column, schema, procedure, table and user names alike, while catalog
         // and cursor name lengths are reported as 0.
         return 30;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxColumnsInGroupBy()
      {
         // 0 means there is no known limit. The same meaning applies to the other 0-valued limits
         // below.
         connection.trace("getMaxColumnsInGroupBy");
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxColumnsInIndex()
      {
         connection.trace("getMaxColumnsInIndex");
         // An index is reported as having at most 32 columns, while getMaxIndexLength reports 0,
         // meaning no known limit on index length.
         return 32;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxColumnsInOrderBy()
      {
         connection.trace("getMaxColumnsInOrderBy");
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxColumnsInSelect()
      {
         connection.trace("getMaxColumnsInSelect");
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxColumnsInTable()
      {
         connection.trace("getMaxColumnsInTable");
         // A table is reported as having at most 1000 columns. The column counts for SELECT, GROUP
         // BY and ORDER BY are reported as 0, meaning no known limit.
         return 1000;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxConnections()
      {
         connection.trace("getMaxConnections");
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxCursorNameLength()
      {
         connection.trace("getMaxCursorNameLength");
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxIndexLength()
      {
         connection.trace("getMaxIndexLength");
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxSchemaNameLength()
      {
         connection.trace("getMaxSchemaNameLength");
         return 30;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxProcedureNameLength()
      {
         connection.trace("getMaxProcedureNameLength");
         return 30;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxCatalogNameLength()
      {
         connection.trace("getMaxCatalogNameLength");
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxRowSize()
      {
         connection.trace("getMaxRowSize");
         return 2000;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool doesMaxRowSizeIncludeBlobs()
      {
         connection.trace("doesMaxRowSizeIncludeBlobs");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxStatementLength()
      {
         connection.trace("getMaxStatementLength");
         // 65535 characters is the reported maximum statement length. getMaxStatements reports 0,
         // meaning no known limit on open statements.
         return 65535;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxStatements()
      {
         connection.trace("getMaxStatements");
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxTableNameLength()
      {
         connection.trace("getMaxTableNameLength");
         return 30;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxTablesInSelect()
      {
         connection.trace("getMaxTablesInSelect");
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getMaxUserNameLength()
      {
         connection.trace("getMaxUserNameLength");
         return 30;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getDefaultTransactionIsolation()
      {
         connection.trace("getDefaultTransactionIsolation");
         // 2 is read committed in java.sql.Connection numbering.
         return 2;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsTransactions()
      {
         connection.trace("supportsTransactions");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsTransactionIsolationLevel(int level)
      {
         connection.trace("supportsTransactionIsolationLevel");
         // Only levels 2 and 8 (read committed and serializable in java.sql.Connection) are
         // reported as supported.
         int supported = 0;
         switch (level)
         {
            case 2: 
            case 8: 
               supported = 1;
               break;
         }

         // For example, level 8 matches a case in the switch and gives true. Level 1 (read
         // uncommitted), 4 (repeatable read) or 0 (none) leaves supported at 0 and gives false.
         return supported != 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsDataDefinitionAndDataManipulationTransactions()
      {
         connection.trace("supportsDataDefinitionAndDataManipulationTransactions");
         // This method and supportsDataManipulationTransactionsOnly both answer true; neither
         // looks at the connection beyond tracing.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsDataManipulationTransactionsOnly()
      {
         connection.trace("supportsDataManipulationTransactionsOnly");
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool dataDefinitionCausesTransactionCommit()
      {
         connection.trace("dataDefinitionCausesTransactionCommit");
         // A DDL statement is reported as committing the open transaction, and the next answer
         // says that DDL is not ignored inside one.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool dataDefinitionIgnoredInTransactions()
      {
         connection.trace("dataDefinitionIgnoredInTransactions");
         return false;
      }

      /// <summary>
      /// The Synchronized method attribute locks this metadata instance for the whole call, so
      /// threads sharing one object run getProcedures and the other methods marked this way one at
      /// a time. Methods without the attribute, such as getPrimaryKeys, are not covered by that
      /// lock.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getProcedures(string catalog, string schemaPattern, string procedureNamePattern)
      {
         // Standalone routines come from all_objects with a NULL catalog. The three unnamed NULL
         // columns fill the reserved positions of the JDBC procedure result layout, and DECODE
         // turns PROCEDURE into 1 and FUNCTION into 2. The two placeholders are the owner first,
         // then the object name.
         string standaloneSql = "SELECT\n  -- Standalone procedures and functions\n  NULL AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  \'Standalone procedure or function\' AS remarks,\n  DECODE(object_type, \'PROCEDURE\', 1,\n                      \'FUNCTION\', 2,\n                      0) AS procedure_type\nFROM all_objects\nWHERE (object_type = \'PROCEDURE\' OR object_type = \'FUNCTION\')\n  AND owner LIKE ? ESCAPE \'/\'\n  AND object_name LIKE ? ESCAPE \'/\'\n";
         // In all_arguments, a procedure without arguments has a single row with no argument name
         // and no data type.
         string packagedNoArgsSql = "SELECT\n  -- Packaged procedures with no arguments\n  package_name AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  \'Packaged procedure\' AS remarks,\n  1 AS procedure_type\nFROM all_arguments\nWHERE argument_name IS NULL\n  AND data_type IS NULL\n  AND ";
         // Position 1 with position equal to sequence picks one row for each procedure, so a
         // routine with many arguments is not listed once per argument.
         string packagedWithArgsSql = "SELECT\n  -- Packaged procedures with arguments\n  package_name AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  \'Packaged procedure\' AS remarks,\n  1 AS procedure_type\nFROM all_arguments\nWHERE argument_name IS NOT NULL\n  AND position = 1\n  AND position = sequence\n  AND ";
         // A function's return value appears as an unnamed OUT argument. That is what separates
         // packaged functions from procedures.
         string packagedFunctionsSql = "SELECT\n  -- Packaged functions\n  package_name AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  \'Packaged function\' AS remarks,\n  2 AS procedure_type\nFROM all_arguments\nWHERE argument_name IS NULL\n  AND in_out = \'OUT\'\n  AND ";
         // Used when a catalog is given. It has three placeholders: the package name first, then
         // the owner, then the object name. Each packaged branch therefore binds catalog, schema
         // and procName in that order.
         string packageCondition = "package_name LIKE ? ESCAPE '/'\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\n";
         // Used when the catalog is null. The condition package_name IS NOT NULL takes the place
         // of the package placeholder, which keeps standalone rows of all_arguments out of the
         // packaged branches and leaves two binds per branch.
         string anyPackageCondition = "package_name IS NOT NULL\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\n";
         // The ORDER BY sorts the whole UNION ALL by schema and name only. Routines with the same
         // name in different packages, or in no package, therefore sit next to each other in no
         // particular order among themselves.
         string orderBy = "ORDER BY procedure_schem, procedure_name\n";
         // A null schema pattern matches every owner. An empty string means the current user,
         // upper-cased because unquoted names are stored in upper case.
         string schema = schemaPattern;
         if (schemaPattern == null)
         {
            schema = "%";
         }
         else
         {
            if (com.ms.vjsharp.lang.StringImpl.equals(schemaPattern, (object)""))
            {
               // For example, an empty pattern for a user logged in as app_user becomes APP_USER.
               // The call goes through getUserName above, so it also traces.
               schema = com.ms.vjsharp.lang.StringImpl.toUpperCase(getUserName());
            }
         }

         string procName = procedureNamePattern;
         if (procedureNamePattern == null)
         {
            // A null pattern becomes the match-all "%". A non-empty pattern is passed through
            // unchanged, wildcards included.
            procName = "%";
         }
         else
         {
            // An empty procedure name pattern is rejected with error 74. A null pattern matches
            // everything.
            if (com.ms.vjsharp.lang.StringImpl.equals(procedureNamePattern, (object)""))
            {
               oracle.jdbc.dbaccess.DBError.throwSqlException(74);
            }
         }

         string sql;
         java.sql.PreparedStatement stmt;
         oracle.jdbc.@internal.OracleResultSet rs;
         java.lang.StringBuffer buf;
         // A null catalog searches both standalone and packaged routines. An empty catalog
         // searches standalone routines only. Any other value is used as a package name pattern.
         if (catalog == null)
         {
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)standaloneSql));
            // There are four SELECTs, each with two placeholders in schema-then-name order, so the
            // eight binds below alternate between schema and procName.
            sql = buf.append("UNION ALL ").append(packagedNoArgsSql).append(anyPackageCondition).append("UNION ALL ").append(packagedWithArgsSql).append(anyPackageCondition).append("UNION ALL ").append(packagedFunctionsSql).append(anyPackageCondition).append(orderBy).ToString();
            // The assembled SQL is traced in full before it is prepared, so the trace shows which
            // branches were joined. The same step appears in each branch below.
            oracle.jdbc.@internal.OracleConnection traceConnection = connection;
            buf = new java.lang.StringBuffer("getProcedures Final SQL statement:\n");
            traceConnection.trace(buf.append(sql).ToString());
            stmt = connection.prepareStatement(sql);
            // For example, schemaPattern "HR" with a null name pattern binds HR at 1, 3, 5 and 7
            // and % at 2, 4, 6 and 8.
            stmt.setString(1, schema);
            stmt.setString(2, procName);
            stmt.setString(3, schema);
            stmt.setString(4, procName);
            stmt.setString(5, schema);
            stmt.setString(6, procName);
            stmt.setString(7, schema);
            stmt.setString(8, procName);
         }
         else
         {
            if (com.ms.vjsharp.lang.StringImpl.equals(catalog, (object)""))
            {
               // An empty catalog selects the standalone query alone, so only the owner and name
               // placeholders exist and two binds follow.
               sql = standaloneSql;
               oracle.jdbc.@internal.OracleConnection traceConnection = connection;
               buf = new java.lang.StringBuffer("getProcedures Final SQL statement:\n");
               traceConnection.trace(buf.append(sql).ToString());
               stmt = connection.prepareStatement(sql);
               stmt.setString(1, schema);
               stmt.setString(2, procName);
            }
            else
            {
               buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)packagedNoArgsSql));
               // There are three packaged SELECTs, each taking package, schema and name in that
               // order. The nine binds therefore repeat catalog, schema and procName.
               sql = buf.append(packageCondition).append("UNION ALL ").append(packagedWithArgsSql).append(packageCondition).append("UNION ALL ").append(packagedFunctionsSql).append(packageCondition).append(orderBy).ToString();
               oracle.jdbc.@internal.OracleConnection traceConnection = connection;
               buf = new java.lang.StringBuffer("getProcedures Final SQL statement:\n");
               traceConnection.trace(buf.append(sql).ToString());
               stmt = connection.prepareStatement(sql);
               // For example, catalog "PAY%" limits all three packaged branches to packages whose
               // names start with PAY, and standalone routines are not searched at all.
               stmt.setString(1, catalog);
               stmt.setString(2, schema);
               stmt.setString(3, procName);
               stmt.setString(4, catalog);
               stmt.setString(5, schema);
               stmt.setString(6, procName);
               stmt.setString(7, catalog);
               stmt.setString(8, schema);
               stmt.setString(9, procName);
            }
         }

         // The result set closes its statement when it is closed, so callers must close the result
         // set, or the statement stays open.
         rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      /// <summary>
      /// getProcedureColumns shares its schema and procedure-name rules with getProcedures and adds
      /// a column-name rule. The catalog again chooses between any package, no package, and a
      /// package-name pattern.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getProcedureColumns(string catalog, string schemaPattern, string procedureNamePattern, string columnNamePattern)
      {
         // Position 0 in all_arguments is a function's return value and is reported as column type
         // 5. The IN, OUT and IN/OUT modes map to 1, 4 and 2, and any other mode maps to 0. Data
         // types are mapped to java.sql.Types codes, with 1111 (OTHER) used for any type not
         // listed.
         string baseSql = "SELECT package_name AS procedure_cat,\n       owner AS procedure_schem,\n       object_name AS procedure_name,\n       argument_name AS column_name,\n       DECODE(position, 0, 5,\n                        DECODE(in_out, \'IN\', 1,\n                                       \'OUT\', 4,\n                                       \'IN/OUT\', 2,\n                                       0)) AS column_type,\n       DECODE (data_type, \'CHAR\', 1,\n                          \'VARCHAR2\', 12,\n                          \'NUMBER\', 3,\n                          \'LONG\', -1,\n                          \'DATE\', 93,\n                          \'RAW\', -3,\n                          \'LONG RAW\', -4,\n                          1111) AS data_type,\n       data_type AS type_name,\n       DECODE (data_precision, NULL, data_length,\n                               data_precision) AS precision,\n       data_length AS length,\n       data_scale AS scale,\n       10 AS radix,\n       1 AS nullable,\n       NULL AS remarks,\n       sequence,\n       overload,\n       default_value\n FROM all_arguments\nWHERE owner LIKE ? ESCAPE \'/\'\n  AND object_name LIKE ? ESCAPE \'/\'\n";
         // Appended after the owner and name conditions of baseSql and before the argument
         // condition, which fixes the catalog's bind position at 3.
         string packageCondition = "  AND package_name LIKE ? ESCAPE \'/\'\n";
         // This condition has no placeholder, so an empty catalog keeps the same three binds as a
         // null catalog.
         string noPackageCondition = "  AND package_name IS NULL\n";
         // One placeholder for a named argument. Rows with a null argument_name, such as a
         // function's return value, never satisfy LIKE and drop out.
         string argumentCondition = "  AND argument_name LIKE ? ESCAPE \'/\'\n";
         // A return value has no argument name but does have a data type. Procedures with no
         // arguments have neither, so they are still excluded.
         string anyArgumentCondition = "  AND (argument_name LIKE ? ESCAPE \'/\'\n       OR (argument_name IS NULL\n           AND data_type IS NOT NULL))\n";
         // Sorting by overload before sequence keeps the arguments of each overloaded version
         // together and in sequence order.
         string orderBy = "ORDER BY procedure_schem, procedure_name, overload, sequence\n";
         string schema;
         string procName;
         string columnName;
         string argumentClause = null;
         schema = schemaPattern;
         if (schemaPattern == null)
         {
            schema = "%";
         }
         else
         {
            if (com.ms.vjsharp.lang.StringImpl.equals(schemaPattern, (object)""))
            {
               // The empty-pattern rule is the same as in getProcedures: the current user's name,
               // upper-cased, is used as the owner pattern.
               schema = com.ms.vjsharp.lang.StringImpl.toUpperCase(getUserName());
            }
         }

         procName = procedureNamePattern;
         if (procedureNamePattern == null)
         {
            procName = "%";
         }
         else
         {
            // As in getProcedures, an empty procedure name pattern is reported through DBError
            // with error 74 instead of being matched.
            if (com.ms.vjsharp.lang.StringImpl.equals(procedureNamePattern, (object)""))
            {
               oracle.jdbc.dbaccess.DBError.throwSqlException(74);
            }
         }

         columnName = columnNamePattern;
         // A null or "%" column pattern also admits the unnamed return-value row. A specific
         // pattern matches named arguments only, so function return rows are left out. An empty
         // pattern raises error 74.
         if (columnNamePattern == null || com.ms.vjsharp.lang.StringImpl.equals(columnNamePattern, (object)"%"))
         {
            // Mapping the "%" case onto anyArgumentCondition still leaves one placeholder in the
            // SQL, so the column name is bound in every branch.
            columnName = "%";
            argumentClause = anyArgumentCondition;
         }
         else
         {
            if (com.ms.vjsharp.lang.StringImpl.equals(columnNamePattern, (object)""))
            {
               oracle.jdbc.dbaccess.DBError.throwSqlException(74);
            }
            else
            {
               // For example, "P_%" selects argumentCondition. A function's unnamed return row is
               // then excluded, and named arguments starting with P followed by any character
               // match.
               argumentClause = argumentCondition;
            }
         }

         string sql;
         java.sql.PreparedStatement stmt;
         oracle.jdbc.@internal.OracleResultSet rs;
         java.lang.StringBuffer buf;
         // With no catalog, neither package condition is added, so packaged and standalone
         // routines both match.
         if (catalog == null)
         {
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)baseSql));
            sql = buf.append(argumentClause).append(orderBy).ToString();
            oracle.jdbc.@internal.OracleConnection traceConnection = connection;
            buf = new java.lang.StringBuffer("getProcedureColumns Final SQL statement:\n");
            traceConnection.trace(buf.append(sql).ToString());
            stmt = connection.prepareStatement(sql);
            stmt.setString(1, schema);
            stmt.setString(2, procName);
            // Three binds in SQL order: the owner, the object name, then the argument-name
            // pattern.
            stmt.setString(3, columnName);
         }
         else
         {
            // An empty catalog restricts the search to routines outside any package. A non-empty
            // catalog is matched as a package name pattern.
            if (com.ms.vjsharp.lang.StringImpl.equals(catalog, (object)""))
            {
               buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)baseSql));
               // noPackageCondition narrows the search to standalone routines ahead of the
               // argument condition and adds no bind.
               sql = buf.append(noPackageCondition).append(argumentClause).append(orderBy).ToString();
               oracle.jdbc.@internal.OracleConnection traceConnection = connection;
               buf = new java.lang.StringBuffer("getProcedureColumns Final SQL statement:\n");
               traceConnection.trace(buf.append(sql).ToString());
               stmt = connection.prepareStatement(sql);
               stmt.setString(1, schema);
               stmt.setString(2, procName);
               stmt.setString(3, columnName);
            }
            else
            {
               buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)baseSql));
               sql = buf.append(packageCondition).append(argumentClause).append(orderBy).ToString();
               oracle.jdbc.@internal.OracleConnection traceConnection = connection;
               buf = new java.lang.StringBuffer("getProcedureColumns Final SQL statement:\n");
               traceConnection.trace(buf.append(sql).ToString());
               stmt = connection.prepareStatement(sql);
               // The package condition comes after the owner and name conditions in the SQL, so
               // the catalog binds third and the column name fourth.
               stmt.setString(1, schema);
               stmt.setString(2, procName);
               stmt.setString(3, catalog);
               stmt.setString(4, columnName);
            }
         }

         rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      /// <summary>
      /// getTables assembles up to two branches. The first lists objects from all_objects. The
      /// second, added only when synonyms are requested in restricted mode, lists synonyms that
      /// resolve to a visible table or view. Remarks reporting, the restrict flag and the types
      /// array each change both the SQL text and the bind list, and the two must stay in step.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getTables(string catalog, string schemaPattern, string tableNamePattern, string[] types)
      {
         // The SELECT list and the FROM clause are built as separate pieces because the remarks
         // column and the extra comments table must be added together or not at all.
         string selectSql = "SELECT NULL AS table_cat,\n       o.owner AS table_schem,\n       o.object_name AS table_name,\n       o.object_type AS table_type,\n";
         string remarksColumn = "       c.comments AS remarks\n";
         string nullRemarksColumn = "       NULL AS remarks\n";
         string fromWithComments = "  FROM all_objects o, all_tab_comments c\n";
         string fromObjects = "  FROM all_objects o\n";
         // Owner and object name are the first two placeholders in every variant, which is why
         // binds 1 and 2 never move.
         string whereSql = "  WHERE o.owner LIKE ? ESCAPE \'/\'\n    AND o.object_name LIKE ? ESCAPE \'/\'\n";
         // The (+) marks the all_tab_comments columns as the optional side of an Oracle outer
         // join, so the join itself filters out no object.
         string commentsJoin = "    AND o.owner = c.owner (+)\n    AND o.object_name = c.table_name (+)\n";
         // Set to 1 when the types array contains SYNONYM or when the array is null. Together with
         // the restrict flag, it decides whether the synonym branch is added.
         int includeSynonyms = 0;
         string typesWithSynonyms = "";
         string typesWithoutSynonyms = "";
         int idx;
         string orderBy;
         string synonymSelect;
         string synonymRemarksColumn;
         string synonymNullRemarksColumn;
         string synonymFromWithComments;
         string synonymFrom;
         string synonymWhere;
         string sql;
         java.sql.PreparedStatement stmt;
         oracle.jdbc.@internal.OracleResultSet rs;
         java.lang.StringBuffer buf;
         // Each requested type adds one '?' to the IN list. The leading 'xxx' keeps the list
         // non-empty even when the array is empty, so the SQL stays valid. Two lists are built
         // side by side: one that includes SYNONYM entries and one that leaves them out.
         if (types != null)
         {
            typesWithSynonyms = "    AND o.object_type IN (\'xxx\'";
            typesWithoutSynonyms = "    AND o.object_type IN (\'xxx\'";
            // For example, types {"TABLE","SYNONYM"} produce ('xxx', ?, ?) with synonyms and
            // ('xxx', ?) without, and includeSynonyms is set to 1.
            for (idx = 0; idx < types.Length; idx = 1 + idx)
            {
               if (com.ms.vjsharp.lang.StringImpl.equals(types[idx], (object)"SYNONYM"))
               {
                  buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)typesWithSynonyms));
                  typesWithSynonyms = buf.append(", ?").ToString();
                  includeSynonyms = 1;
               }
               else
               {
                  buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)typesWithSynonyms));
                  typesWithSynonyms = buf.append(", ?").ToString();
                  buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)typesWithoutSynonyms));
                  typesWithoutSynonyms = buf.append(", ?").ToString();
               }
            }

            // Both lists are closed here. With an empty array both stay ('xxx') and
            // includeSynonyms stays 0, so only an object type spelled xxx could match.
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)typesWithSynonyms));
            typesWithSynonyms = buf.append(")\n").ToString();
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)typesWithoutSynonyms));
            typesWithoutSynonyms = buf.append(")\n").ToString();
         }
         else
         {
            // A null types array means TABLE, VIEW and SYNONYM are all listed, and synonyms are
            // requested.
            includeSynonyms = 1;
            // These lists hold literals, not placeholders. With a null types array, the bind loop
            // further down therefore adds nothing and paramIndex stays at 3.
            typesWithSynonyms = "    AND o.object_type IN (\'TABLE\', \'SYNONYM\', \'VIEW\')\n";
            typesWithoutSynonyms = "    AND o.object_type IN (\'TABLE\', \'VIEW\')\n";
         }

         // Sorting by table_type first keeps the TABLE, SYNONYM and VIEW rows grouped. The
         // combined output is sorted as a whole, because this ORDER BY is appended after every
         // branch.
         orderBy = "  ORDER BY table_type, table_schem, table_name\n";
         // The synonym branch reports each synonym under its own owner and name, with the literal
         // SYNONYM as its type.
         synonymSelect = "SELECT NULL AS table_cat,\n       s.owner AS table_schem,\n       s.synonym_name AS table_name,\n       \'SYNONYM\' AS table_table_type,\n";
         synonymRemarksColumn = "       c.comments AS remarks\n";
         synonymNullRemarksColumn = "       NULL AS remarks\n";
         synonymFromWithComments = "  FROM all_synonyms s, all_objects o, all_tab_comments c\n";
         synonymFrom = "  FROM all_synonyms s, all_objects o\n";
         // The synonym's own owner and name are matched against the caller's patterns. The join
         // through table_owner and table_name keeps only synonyms whose target appears in
         // all_objects as a TABLE or VIEW.
         synonymWhere = "  WHERE s.owner LIKE ? ESCAPE \'/\'\n    AND s.synonym_name LIKE ? ESCAPE \'/\'\n    AND s.table_owner = o.owner\n    AND s.table_name = o.object_name\n    AND o.object_type IN (\'TABLE\', \'VIEW\')\n";
         sql = "";
         buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
         // Pieces are appended strictly in SQL clause order: SELECT list, FROM, WHERE, type
         // filter, comment join, the optional UNION branch, then ORDER BY.
         sql = buf.append(selectSql).ToString();
         // When remarks reporting is on, the query reads all_tab_comments through an outer join,
         // so objects without a comment still appear with a null remark.
         if (connection.getRemarksReporting())
         {
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
            sql = buf.append(remarksColumn).append(fromWithComments).ToString();
         }
         else
         {
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
            sql = buf.append(nullRemarksColumn).append(fromObjects).ToString();
         }

         buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
         sql = buf.append(whereSql).ToString();
         // With restricted tables, synonyms are not taken from all_objects directly. They come
         // instead from the UNION branch below, which keeps only synonyms that resolve to a
         // visible table or view.
         if (connection.getRestrictGetTables())
         {
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
            // For example, types {"TABLE","SYNONYM"} with the restrict flag on appends ('xxx', ?)
            // and leaves SYNONYM to the UNION branch.
            sql = buf.append(typesWithoutSynonyms).ToString();
         }
         else
         {
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
            sql = buf.append(typesWithSynonyms).ToString();
         }

         if (connection.getRemarksReporting())
         {
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
            // The join terms hold no placeholders, so appending them after the type list shifts no
            // bind positions.
            sql = buf.append(commentsJoin).ToString();
         }

         // This must test the same condition as the bind step further down. That step binds the
         // schema and name patterns a second time, for the synonym branch.
         if (includeSynonyms != 0 && connection.getRestrictGetTables())
         {
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
            sql = buf.append("UNION\n").append(synonymSelect).ToString();
            if (connection.getRemarksReporting())
            {
               buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
               // With remarks on, the synonym branch joins all_tab_comments too. The join appended
               // below attaches the comment of the synonym's target object, not of the synonym
               // itself.
               sql = buf.append(synonymRemarksColumn).append(synonymFromWithComments).ToString();
            }
            else
            {
               buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
               sql = buf.append(synonymNullRemarksColumn).append(synonymFrom).ToString();
            }

            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
            sql = buf.append(synonymWhere).ToString();
            if (connection.getRemarksReporting())
            {
               buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
               // Reuses commentsJoin. Here its o and c aliases refer to the synonym's target
               // object and that object's comment.
               sql = buf.append(commentsJoin).ToString();
            }
         }

         buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)sql));
         sql = buf.append(orderBy).ToString();
         oracle.jdbc.@internal.OracleConnection traceConnection = connection;
         buf = new java.lang.StringBuffer("getTables final SQL statement is:\n");
         traceConnection.trace(buf.append(sql).ToString());
         stmt = connection.prepareStatement(sql);
         // Binds 1 and 2 are always the schema and table name patterns, and null becomes "%",
         // which matches all. The type values start at bind 3.
         stmt.setString(1, schemaPattern != null?schemaPattern:"%");
         stmt.setString(2, tableNamePattern != null?tableNamePattern:"%");
         int paramIndex = 3;
         if (types != null)
         {
            for (idx = 0; idx < types.Length; idx = 1 + idx)
            {
               // This skips SYNONYM exactly when the restricted list, which has no SYNONYM
               // placeholders, was used. The bind count then matches the number of '?' markers
               // appended above.
               if (!connection.getRestrictGetTables() || !com.ms.vjsharp.lang.StringImpl.equals(types[idx], (object)"SYNONYM"))
               {
                  stmt.setString(paramIndex, types[idx]);
                  paramIndex = 1 + paramIndex;
               }
            }
         }

         // paramIndex now points just past the last type bind, which is where the synonym branch's
         // owner and name placeholders begin.
         if (includeSynonyms != 0 && connection.getRestrictGetTables())
         {
            // Worked bind layouts. Types {"TABLE","SYNONYM"} with restriction on binds TABLE at 3,
            // skips SYNONYM, then binds schema and name at 4 and 5. The same types without
            // restriction bind TABLE at 3 and SYNONYM at 4 and add no branch. A null types array
            // with restriction on binds schema and name at 3 and 4.
            stmt.setString(paramIndex, schemaPattern != null?schemaPattern:"%");
            stmt.setString(paramIndex + 1, tableNamePattern != null?tableNamePattern:"%");
         }

         rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getSchemas()
      {
         // A plain Statement is enough because this query has no arguments to bind.
         java.sql.Statement stmt = connection.createStatement();
         // Every user is listed as a schema, including users that own no objects.
         string sql = "SELECT username AS table_schem FROM all_users ORDER BY table_schem";
         oracle.jdbc.@internal.OracleResultSet rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery(sql);
         rs.closeStatementOnClose();
         return rs;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getCatalogs()
      {
         connection.trace("getCatalogs");
         java.sql.Statement stmt = connection.createStatement();
         // No catalogs exist, so this query is built to return zero rows. Callers still receive
         // the table_cat column.
         string sql = "select \'nothing\' as table_cat from dual where 1 = 2";
         oracle.jdbc.@internal.OracleResultSet rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery(sql);
         rs.closeStatementOnClose();
         return rs;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getTableTypes()
      {
         java.sql.Statement stmt = connection.createStatement();
         // UNION removes duplicates and sorts the rows, which gives the three type names in a
         // stable order.
         string sql = "select \'TABLE\' as table_type from dual\nunion select \'VIEW\' as table_type from dual\nunion select \'SYNONYM\' as table_type from dual\n";
         oracle.jdbc.@internal.OracleResultSet rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery(sql);
         rs.closeStatementOnClose();
         return rs;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getColumns(string catalog, string schemaPattern, string tableNamePattern, string columnNamePattern)
      {
         // Delegates to DBError.throwUnsupportedFeatureSqlException instead of querying
         // all_tab_columns; the null is returned only if that call comes back. getTypeInfo,
         // getSuperTypes, getSuperTables and getAttributes further down follow the same pattern.
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return null;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getColumnPrivileges(string catalog, string schema, string table, string columnNamePattern)
      {
         // Null arguments become "%". Because LIKE is used with '/' as the escape character,
         // literal underscores and percent signs in names must be written as /_ and /%.
         java.sql.PreparedStatement stmt = connection.prepareStatement("SELECT NULL AS table_cat,\n       table_schema AS table_schem,\n       table_name,\n       column_name,\n       grantor,\n       grantee,\n       privilege,\n       grantable AS is_grantable\nFROM all_col_privs\nWHERE table_schema LIKE ? ESCAPE \'/\'\n  AND table_name LIKE ? ESCAPE \'/\'\n  AND column_name LIKE ? ESCAPE \'/\'\nORDER BY column_name, privilege\n");
         // The parameter named schema is used here as a LIKE pattern, and the catalog argument is
         // not used.
         stmt.setString(1, schema != null?schema:"%");
         stmt.setString(2, table != null?table:"%");
         stmt.setString(3, columnNamePattern != null?columnNamePattern:"%");
         oracle.jdbc.@internal.OracleResultSet rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getTablePrivileges(string catalog, string schemaPattern, string tableNamePattern)
      {
         // Only the schema and table patterns filter the rows. A null for either becomes "%", and
         // the catalog plays no part.
         java.sql.PreparedStatement stmt = connection.prepareStatement("SELECT NULL AS table_cat,\n       table_schema AS table_schem,\n       table_name,\n       grantor,\n       grantee,\n       privilege,\n       grantable AS is_grantable\nFROM all_tab_privs\nWHERE table_schema LIKE ? ESCAPE \'/\'\n  AND table_name LIKE ? ESCAPE \'/\'\nORDER BY table_schem, table_name, privilege\n");
         stmt.setString(1, schemaPattern != null?schemaPattern:"%");
         stmt.setString(2, tableNamePattern != null?tableNamePattern:"%");
         oracle.jdbc.@internal.OracleResultSet rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getBestRowIdentifier(string catalog, string schema, string table, int scope, bool nullable)
      {
         connection.trace("getBestRowIdentifier");
         // The first branch returns a single ROWID pseudo row, and the second returns indexed
         // columns from the table. Bind 1 switches the first branch on when it equals 1, and bind
         // 2 does the same for the second. Bind 5 is compared with all_tab_columns.nullable using
         // '!='. The value "Y" therefore drops nullable columns, while "X" equals no nullable
         // value and keeps every column.
         java.sql.PreparedStatement stmt = connection.prepareStatement("SELECT 1 AS scope, \'ROWID\' AS column_name, -8 AS data_type,\n       \'ROWID\' AS type_name, 0 AS column_size, 0 AS buffer_length,\n       0 AS decimal_digits, 2 AS pseudo_column\nFROM DUAL\nWHERE ? = 1\nUNION\nSELECT 2 AS scope,\n       t.column_name,\n       DECODE (t.data_type, \'CHAR\', 1, \'VARCHAR2\', 12, \'NUMBER\', 3,\n               \'LONG\', -1, \'DATE\', 93, \'RAW\', -3, \'LONG RAW\', -4, 1111)\n              AS data_type,\n       t.data_type AS type_name,\n       DECODE (t.data_precision, null, t.data_length, t.data_precision)\n              AS column_size,\n       0 AS buffer_length,\n       t.data_scale AS decimal_digits,\n       1 AS pseudo_column\nFROM all_tab_columns t, all_ind_columns i\nWHERE ? = 1\n  AND t.table_name = ?\n  AND t.owner like ? escape \'/\'\n  AND t.nullable != ?\n  AND t.owner = i.table_owner\n  AND t.table_name = i.table_name\n  AND t.column_name = i.column_name\n");
         // Scope 0 switches both branches off and returns no rows. Scope 1 returns both the ROWID
         // row and the indexed columns. Scope 2 returns only the indexed columns. Any other scope
         // leaves binds 1 and 2 unset.
         switch (scope)
         {
            case 0: 
               stmt.setInt(1, 0);
               stmt.setInt(2, 0);
               break;

            case 1: 
               stmt.setInt(1, 1);
               stmt.setInt(2, 1);
               break;

            case 2: 
               stmt.setInt(1, 0);
               stmt.setInt(2, 1);
               break;
         }

         // The table name is matched by equality, so it must be given exactly as stored, which is
         // normally upper case for unquoted names.
         stmt.setString(3, table);
         // Unlike the table, the schema is a LIKE pattern, and null matches every owner.
         stmt.setString(4, schema != null?schema:"%");
         stmt.setString(5, !nullable?"Y":"X");
         // In the rows returned, scope 1 and 2 equal bestRowTransaction and bestRowSession.
         // pseudo_column is 2 for ROWID and 1 for indexed columns, matching bestRowPseudo and
         // bestRowNotPseudo. Because the branches are combined with UNION, a column found in
         // several indexes yields identical rows that collapse into one.
         oracle.jdbc.@internal.OracleResultSet rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getVersionColumns(string catalog, string schema, string table)
      {
         // Version columns are taken as the columns named in triggers on the table. The table is
         // matched by equality, while the schema is matched as a LIKE pattern.
         java.sql.PreparedStatement stmt = connection.prepareStatement("SELECT 0 AS scope,\n       t.column_name,\n       DECODE (c.data_type, \'CHAR\', 1, \'VARCHAR2\', 12, \'NUMBER\', 3,\n               \'LONG\', -1, \'DATE\', 93, \'RAW\', -3, \'LONG RAW\', -4, 1111)\n              AS data_type,\n       c.data_type AS type_name,\n       DECODE (c.data_precision, null, c.data_length, c.data_precision)\n              AS column_size,\n       0 as buffer_length,\n       c.data_scale as decimal_digits,\n       0 as pseudo_column\nFROM all_trigger_cols t, all_tab_columns c\nWHERE t.table_name = ?\n  AND c.owner like ? escape \'/\'\n  AND t.table_owner = c.owner\n  AND t.table_name = c.table_name\n  AND t.column_name = c.column_name\n");
         // Bind 1 is compared with '=', so the table name must match as stored. Bind 2 is a LIKE
         // pattern in which null becomes "%". Every row carries scope 0 and pseudo_column 0, the
         // default value of versionColumnUnknown.
         stmt.setString(1, table);
         stmt.setString(2, schema != null?schema:"%");
         oracle.jdbc.@internal.OracleResultSet rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getPrimaryKeys(string catalog, string schema, string table)
      {
         // The table is matched exactly, and the schema is a LIKE pattern in which null matches
         // every owner. Rows are ordered by column name, not by key_seq.
         java.sql.PreparedStatement stmt = connection.prepareStatement("SELECT NULL AS table_cat,\n       c.owner AS table_schem,\n       c.table_name,\n       c.column_name,\n       c.position AS key_seq,\n       c.constraint_name AS pk_name\nFROM all_cons_columns c, all_constraints k\nWHERE k.constraint_type = 'P'\n  AND k.table_name = ?\n  AND k.owner like ? escape '/'\n  AND k.constraint_name = c.constraint_name \n  AND k.table_name = c.table_name \n  AND k.owner = c.owner \nORDER BY column_name\n");
         // For example, table "EMP" with a null schema binds EMP and "%", returning the
         // primary-key columns of every visible EMP table under any owner.
         stmt.setString(1, table);
         stmt.setString(2, schema != null?schema:"%");
         oracle.jdbc.@internal.OracleResultSet rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      /// <summary>
      /// Shared query for imported keys, exported keys and cross references. It joins each
      /// referential constraint ('R') to the primary-key constraint ('P') it points at. Column
      /// pairs are matched by position, so a composite key yields one row per column, and key_seq
      /// runs 1, 2, and so on. Filters compare with '=', not LIKE, so wildcard patterns are not
      /// expanded here.
      /// </summary>
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal virtual java.sql.ResultSet keys_query(string primarySchema, string primaryTable, string foreignSchema, string foreignTable, string orderBy)
      {
         // Each non-null filter takes the next free bind position, and a position of 0 means that
         // filter is left out of the WHERE clause. For example, with only a foreign schema and a
         // foreign table given, foreign table gets position 1 and foreign schema gets position 2.
         int nextIndex = 1;
         // The position variables use 0 as the filter-off value. A bind position of 0 never
         // reaches setString, because each bind below is guarded by a test for 0.
         int primaryTablePosition;
         if (primaryTable != null)
         {
            primaryTablePosition = nextIndex;
            nextIndex = 1 + nextIndex;
         }
         else
         {
            primaryTablePosition = 0;
         }

         // Each *Index copy holds the same value as its *Position variable, and both the SQL
         // builder and the binds read the copies.
         int primaryTableIndex = primaryTablePosition;
         int foreignTablePosition;
         if (foreignTable != null)
         {
            foreignTablePosition = nextIndex;
            nextIndex = 1 + nextIndex;
         }
         else
         {
            foreignTablePosition = 0;
         }

         int foreignTableIndex = foreignTablePosition;
         int primarySchemaPosition;
         // A schema counts as a filter only when it is non-empty, so both null and "" mean any
         // owner. A table name, by contrast, is skipped only when it is null; an empty table name
         // is still bound and then matches nothing by equality.
         if (primarySchema != null && com.ms.vjsharp.lang.StringImpl.length(primarySchema) > 0)
         {
            // For example, getExportedKeys with schema "" and table "DEPT" gives the primary table
            // position 1 and leaves the primary schema at 0, so DEPT tables under every owner are
            // searched.
            primarySchemaPosition = nextIndex;
            nextIndex = 1 + nextIndex;
         }
         else
         {
            primarySchemaPosition = 0;
         }

         int primarySchemaIndex = primarySchemaPosition;
         int foreignSchemaPosition;
         if (foreignSchema != null && com.ms.vjsharp.lang.StringImpl.length(foreignSchema) > 0)
         {
            foreignSchemaPosition = nextIndex;
            nextIndex = 1 + nextIndex;
         }
         else
         {
            foreignSchemaPosition = 0;
         }

         int foreignSchemaIndex = foreignSchemaPosition;
         oracle.jdbc.@internal.OracleConnection conn = connection;
         java.sql.PreparedStatement stmt;
         oracle.jdbc.@internal.OracleResultSet rs;
         // The select list follows the JDBC key result layout: catalogs and update_rule are NULL,
         // key_seq is the foreign column's position, and delete_rule uses the codes noted at the
         // constructor. The deferrability DECODE maps DEFERRABLE to 5, NOT DEFERRABLE to 7 and
         // DEFERRED to 6. It has no default branch, so any other value gives NULL.
         java.lang.StringBuffer buf = new java.lang.StringBuffer("SELECT NULL AS pktable_cat,\n       p.owner as pktable_schem,\n       p.table_name as pktable_name,\n       pc.column_name as pkcolumn_name,\n       NULL as fktable_cat,\n       f.owner as fktable_schem,\n       f.table_name as fktable_name,\n       fc.column_name as fkcolumn_name,\n       fc.position as key_seq,\n       NULL as update_rule,\n       decode (f.delete_rule, \'CASCADE\', 0, \'SET NULL\', 2, 1) as delete_rule,\n       f.constraint_name as fk_name,\n       p.constraint_name as pk_name,\n       decode(f.deferrable,       \'DEFERRABLE\',");
         // The four optional filters are appended in the same order that keys_query assigned their
         // bind positions: primary table, foreign table, primary schema, foreign schema. If you
         // reorder either the appends or the position assignments, values bind to the wrong
         // columns. The deferrability DECODE has its result codes spliced in as plain numbers, so
         // the SQL text contains literal integers rather than bind markers.
         stmt = conn.prepareStatement(buf.append(5).append("      ,\'NOT DEFERRABLE\',").append(7).append("      , \'DEFERRED\', ").append(6).append("      ) deferrability \n").append("      FROM all_cons_columns pc, all_constraints p,\n").append("      all_cons_columns fc, all_constraints f\n").append("WHERE 1 = 1\n").append(primaryTableIndex == 0?"":"  AND p.table_name = ?\n").append(foreignTableIndex == 0?"":"  AND f.table_name = ?\n").append(primarySchemaIndex == 0?"":"  AND p.owner = ?\n").append(foreignSchemaIndex == 0?"":"  AND f.owner = ?\n").append("  AND f.constraint_type = \'R\'\n").append("  AND p.owner = f.r_owner\n").append("  AND p.constraint_name = f.r_constraint_name\n").append("  AND p.constraint_type = \'P\'\n").append("  AND pc.owner = p.owner\n").append("  AND pc.constraint_name = p.constraint_name\n").append("  AND pc.table_name = p.table_name\n").append("  AND fc.owner = f.owner\n").append("  AND fc.constraint_name = f.constraint_name\n").append("  AND fc.table_name = f.table_name\n").append("  AND fc.position = pc.position\n").append(orderBy).ToString());
         // Each setString uses the position worked out above, so the binds leave no gaps. For
         // example, when only a foreign schema is given, it binds at position 1.
         if (primaryTableIndex != 0)
         {
            stmt.setString(primaryTableIndex, primaryTable);
         }

         if (foreignTableIndex != 0)
         {
            stmt.setString(foreignTableIndex, foreignTable);
         }

         if (primarySchemaIndex != 0)
         {
            stmt.setString(primarySchemaIndex, primarySchema);
         }

         if (foreignSchemaIndex != 0)
         {
            stmt.setString(foreignSchemaIndex, foreignSchema);
         }

         rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getImportedKeys(string catalog, string schema, string table)
      {
         // Rows are ordered by the referenced table and then by key_seq, so the columns of each
         // composite key stay together and in order.
         connection.trace("getImportedKeys");
         // Imported keys describe the given table in its role as the foreign-key side, so its
         // schema and table fill the foreign arguments.
         return keys_query(null, null, schema, table, "ORDER BY pktable_schem, pktable_name, key_seq");
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getExportedKeys(string catalog, string schema, string table)
      {
         // Rows are ordered by the referencing table, since several foreign tables can import one
         // primary key.
         connection.trace("getExportedKeys");
         // Exported keys describe the given table in its role as the referenced primary-key side.
         return keys_query(schema, table, null, null, "ORDER BY fktable_schem, fktable_name, key_seq");
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getCrossReference(string primaryCatalog, string primarySchema, string primaryTable, string foreignCatalog, string foreignSchema, string foreignTable)
      {
         // For example, primary table DEPT and foreign table EMP with empty schemas bind DEPT at 1
         // and EMP at 2, and both owner filters stay off.
         connection.trace("getCrossReference");
         // Catalog arguments are ignored because the catalog concept is not used by this class.
         return keys_query(primarySchema, primaryTable, foreignSchema, foreignTable, "ORDER BY fktable_schem, fktable_name, key_seq");
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getTypeInfo()
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return null;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getIndexInfo(string catalog, string schema, string table, bool unique, bool approximate)
      {
         // Statistics are gathered first with a DDL statement on a plain Statement. A separate
         // prepared query then reads those figures together with the index columns.
         connection.trace("getIndexInfo");
         java.sql.Statement stmt = connection.createStatement();
         string analyzeSql;
         string tableSql;
         string tableOwnerCondition;
         string indexSql;
         string indexOwnerCondition;
         string uniqueCondition;
         string joinCondition;
         string orderBy;
         string sql;
         java.sql.PreparedStatement query;
         oracle.jdbc.@internal.OracleResultSet rs;
         // analyzeBuf keeps a reference to this first buffer, because buf is reused below to build
         // the schema prefix. The analyze text is finished through analyzeBuf.
         java.lang.StringBuffer buf = new java.lang.StringBuffer("analyze table ");
         java.lang.StringBuffer analyzeBuf = buf;
         string schemaPrefix;
         if (schema == null)
         {
            // Without a schema, the analyze statement names the table alone.
            schemaPrefix = "";
         }
         else
         {
            // Names are quoted so that they are used exactly as given. For example, Emp becomes
            // "Emp", which is case-sensitive, and an unqualified table is analyzed in the current
            // schema.
            buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)quoteIdentifier(schema)));
            schemaPrefix = buf.append(".").ToString();
         }

         // The table is analyzed before it is queried, so the cardinality and page figures come
         // from fresh statistics. This is DDL, and it runs on the caller's connection.
         // "approximate" selects estimate statistics, and the default is compute statistics.
         analyzeSql = analyzeBuf.append(schemaPrefix).append(quoteIdentifier(table)).append(!approximate?" compute statistics":" estimate statistics").ToString();
         // The exact statement is traced before it runs.
         connection.trace(analyzeSql);
         // The analyze statement is executed and closed before the metadata query is prepared, so
         // the query reads the freshly gathered figures.
         stmt.executeUpdate(analyzeSql);
         stmt.close();
         // The first branch is one table-statistics row with type 0. The second branch gives one
         // row per index column, with type 1. The ORDER BY puts the statistics row before the
         // index rows.
         tableSql = "select null as table_cat,\n       owner as table_schem,\n       table_name,\n       0 as NON_UNIQUE,\n       null as index_qualifier,\n       null as index_name, 0 as type,\n       0 as ordinal_position, null as column_name,\n       null as asc_or_desc,\n       num_rows as cardinality,\n       blocks as pages,\n       null as filter_condition\nfrom all_tables\nwhere table_name = ?\n";
         tableOwnerCondition = "";
         // An empty schema is treated like a null one, and no owner condition is added.
         if (schema != null && com.ms.vjsharp.lang.StringImpl.length(schema) > 0)
         {
            tableOwnerCondition = "  and owner = ?\n";
         }

         // Index rows decode uniqueness UNIQUE to 0 and anything else to 1 in the NON_UNIQUE
         // column. They take cardinality from distinct_keys and pages from leaf_blocks.
         indexSql = "select null as table_cat,\n       i.owner as table_schem,\n       i.table_name,\n       decode (i.uniqueness, \'UNIQUE\', 0, 1),\n       null as index_qualifier,\n       i.index_name,\n       1 as type,\n       c.column_position as ordinal_position,\n       c.column_name,\n       null as asc_or_desc,\n       i.distinct_keys as cardinality,\n       i.leaf_blocks as pages,\n       null as filter_condition\nfrom all_indexes i, all_ind_columns c\nwhere i.table_name = ?\n";
         indexOwnerCondition = "";
         if (schema != null && com.ms.vjsharp.lang.StringImpl.length(schema) > 0)
         {
            indexOwnerCondition = "  and i.owner = ?\n";
         }

         uniqueCondition = "";
         if (unique)
         {
            // The unique filter is added only to the index branch, so the table-statistics row is
            // still returned when unique is true.
            uniqueCondition = "  and i.uniqueness = \'UNIQUE\'\n";
         }

         // Index rows and column rows are matched on index name, table owner, table name and index
         // owner, so same-named indexes in different schemas do not mix.
         joinCondition = "  and i.index_name = c.index_name\n  and i.table_owner = c.table_owner\n  and i.table_name = c.table_name\n  and i.owner = c.index_owner\n";
         // Sorting by non_unique first lists unique indexes before non-unique ones, and
         // ordinal_position keeps each index's columns in order.
         orderBy = "order by non_unique, type, index_name, ordinal_position\n";
         buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object)tableSql));
         sql = buf.append(tableOwnerCondition).append("union\n").append(indexSql).append(indexOwnerCondition).append(uniqueCondition).append(joinCondition).append(orderBy).ToString();
         query = connection.prepareStatement(sql);
         // Binds follow the SQL order: the table, then the owner if one is given, then the table
         // again, then the owner again. For example, with a schema the binds are table, schema,
         // table, schema, at positions 1 to 4.
         query.setString(1, table);
         int paramIndex = 2;
         if (schema != null && com.ms.vjsharp.lang.StringImpl.length(schema) > 0)
         {
            query.setString(paramIndex, schema);
            paramIndex = 1 + paramIndex;
         }

         // For example, with a null or empty schema, the only binds are the table at 1 and the
         // table again at 2.
         query.setString(paramIndex, table);
         paramIndex = 1 + paramIndex;
         if (schema != null && com.ms.vjsharp.lang.StringImpl.length(schema) > 0)
         {
            query.setString(paramIndex, schema);
         }

         rs = (oracle.jdbc.@internal.OracleResultSet)(object)query.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      private static string quoteIdentifier(string name)
      {
         // Embedded double quotes are doubled so the name stays a single quoted identifier. For
         // example, a"b becomes "a""b". A null name becomes "".
         return "\"" + (name == null ? "" : name.Replace("\"", "\"\"")) + "\"";
      }

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal virtual java.sql.SQLException fail()
      {
         java.sql.SQLException result;
         // This builds the exception without throwing it; callers decide whether to throw it.
         java.sql.SQLException exception = new java.sql.SQLException("Not implemented yet");
         result = exception;
         return result;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsResultSetType(int type)
      {
         // Every result set type is reported as supported, and the argument is not examined.
         // supportsResultSetConcurrency likewise accepts every pair.
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsResultSetConcurrency(int type, int concurrency)
      {
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool ownUpdatesAreVisible(int type)
      {
         int visible;
         // 1003 is forward-only. All other result set types report their own updates as visible.
         if (type == 1003)
         {
            // For example, 1004 (scroll-insensitive) and 1005 (scroll-sensitive) both reach the
            // else branch and return true.
            visible = 0;
         }
         else
         {
            visible = 1;
         }

         return visible != 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool ownDeletesAreVisible(int type)
      {
         int visible;
         // This follows the same rule as updates: forward-only result sets are the only type that
         // does not see its own deletes.
         if (type == 1003)
         {
            visible = 0;
         }
         else
         {
            visible = 1;
         }

         return visible != 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool ownInsertsAreVisible(int type)
      {
         // Own inserts are reported as not visible, whatever the type.
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool othersUpdatesAreVisible(int type)
      {
         // 1005 is scroll-sensitive, the only type that reports other sessions' updates as
         // visible.
         if (type == 1005)
         {
            // For example, 1004 (scroll-insensitive) does not match and returns false.
            return true;
         }

         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool othersDeletesAreVisible(int type)
      {
         // Deletes and inserts made by others are reported as not visible, and no change of any
         // kind is reported as detected, whatever the type.
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool othersInsertsAreVisible(int type)
      {
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool updatesAreDetected(int type)
      {
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool deletesAreDetected(int type)
      {
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool insertsAreDetected(int type)
      {
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsBatchUpdates()
      {
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getUDTs(string catalog, string schemaPattern, string typeNamePattern, int[] types)
      {
         // Starts at 0 and becomes 1 only when a non-empty type name pattern is given and the
         // types array is either null or contains 2002.
         int matchObjects = 0;
         java.lang.StringBuffer buf;
         java.sql.PreparedStatement stmt;
         string[] schemaNames;
         string[] typeNames;
         oracle.jdbc.@internal.OracleResultSet rs;
         int idx;
         // Only a non-empty type name pattern can match anything. Otherwise the WHERE 1 = 2 query
         // returns an empty result with the right columns.
         if (typeNamePattern == null || com.ms.vjsharp.lang.StringImpl.length(typeNamePattern) == 0)
         {
            matchObjects = 0;
         }
         else
         {
            if (types == null)
            {
               matchObjects = 1;
            }
            else
            {
               for (idx = 0; idx < types.Length; idx = 1 + idx)
               {
                  // 2002 is java.sql.Types.STRUCT, the only kind reported here. A null types array
                  // is treated as allowing it.
                  if (types[idx] == 2002)
                  {
                     matchObjects = 1;
                     break;
                  }
               }
            }
         }

         java.lang.StringBuffer newBuf = new java.lang.StringBuffer();
         buf = newBuf;
         // The same six columns are produced whether or not the filter is used, so an empty result
         // still has the expected shape.
         buf.append("SELECT NULL AS TYPE_CAT, owner AS TYPE_SCHEM, type_name, NULL AS CLASS_NAME, \'STRUCT\' AS DATA_TYPE, NULL AS REMARKS FROM all_types ");
         if (matchObjects != 0)
         {
            // typecode OBJECT restricts matches to object types. The two placeholders are the
            // owner, then the type name, both LIKE patterns with '/' as the escape.
            buf.append("WHERE typecode = \'OBJECT\' AND owner LIKE ? ESCAPE \'/\'" + " AND type_name LIKE ? ESCAPE \'/\'");
         }
         else
         {
            buf.append("WHERE 1 = 2");
         }

         // In the WHERE 1 = 2 case the SQL has no placeholders, and nothing is bound before the
         // query runs.
         stmt = connection.prepareStatement(buf.ToString());
         if (matchObjects != 0)
         {
            // These one-element arrays receive the schema and the type name from SQLName.parse, at
            // index 0.
            int schemaCount = 1;
            schemaNames = new string[schemaCount];
            int typeCount = 1;
            typeNames = new string[typeCount];
            // A qualified name such as SCOTT.ADDR is split into schema and type. The split parts
            // then replace both patterns, and schemaPattern is ignored.
            if (oracle.sql.SQLName.parse(typeNamePattern, schemaNames, typeNames))
            {
               stmt.setString(1, schemaNames[0]);
               stmt.setString(2, typeNames[0]);
            }
            else
            {
               if (schemaPattern != null)
               {
                  // When parse returns false, schemaPattern "HR" with type pattern ADDR% binds HR
                  // at 1 and ADDR% at 2.
                  stmt.setString(1, schemaPattern);
               }
               else
               {
                  // Binding NULL makes "owner LIKE NULL" match no rows, so an unqualified type
                  // with a null schema pattern returns nothing.
                  stmt.setNull(1, 12);
               }

               stmt.setString(2, typeNamePattern);
            }
         }

         rs = (oracle.jdbc.@internal.OracleResultSet)(object)stmt.executeQuery();
         rs.closeStatementOnClose();
         return rs;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.Connection getConnection()
      {
         // The wrapper is returned rather than the internal physical connection held in the field.
         return connection.getWrapper();
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsSavepoints()
      {
         return true;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsNamedParameters()
      {
         // The methods from here to getSQLStateType route the question to
         // DBError.throwUnsupportedFeatureSqlException. The value written after that call is
         // returned only if the call comes back.
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsMultipleOpenResults()
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsGetGeneratedKeys()
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getSuperTypes(string catalog, string schemaPattern, string typeNamePattern)
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return null;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getSuperTables(string catalog, string schemaPattern, string tableNamePattern)
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return null;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual java.sql.ResultSet getAttributes(string catalog, string schemaPattern, string typeNamePattern, string attributeNamePattern)
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return null;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool supportsResultSetHoldability(int holdability)
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return false;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getResultSetHoldability()
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getDatabaseMajorVersion()
      {
         // This always throws, so the return value is never reached.
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return 9;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getDatabaseMinorVersion()
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getJDBCMajorVersion()
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return DRIVER_MAJOR_VERSION;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getJDBCMinorVersion()
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return DRIVER_MINOR_VERSION;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int getSQLStateType()
      {
         oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
         return 0;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public static string getDriverNameInfo()
      {
         // The static Info methods return the same values as the instance driver methods, but they
         // need no instance and do not trace.
         return DRIVER_NAME;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public static string getDriverVersionInfo()
      {
         return DRIVER_VERSION;
      }

      public static int getDriverMajorVersionInfo()
      {
         return DRIVER_MAJOR_VERSION;
      }

      public static int getDriverMinorVersionInfo()
      {
         return DRIVER_MINOR_VERSION;
      }

      /// <summary>
      /// This is static, so it changes the behaviour of every instance in the process.
      /// </summary>
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public static void setGetLobPrecision(bool enabled)
      {
         // Storing a non-null Boolean means getGetLobPrecision does not read the system property
         // afterwards, so a value set here overrides the property.
         java.lang.Boolean value = new java.lang.Boolean(enabled);
         s_getLobPrecision = value;
      }

      /// <summary>
      /// Whether LOB columns report their maximum size as precision: set by setGetLobPrecision,
      /// or on first use from the system property named by GET_LOB_PRECISION (default false).
      /// </summary>
      public static bool getGetLobPrecision()
      {
         // A null field means the flag is not yet decided. The first call reads the system
         // property: "true" in any letter case, such as TRUE or True, gives true, and a missing or
         // other value gives false. The result is cached in the same field.
         if ((object)s_getLobPrecision == null)
         {
            string property = java.lang.System.getProperty(GET_LOB_PRECISION);
            s_getLobPrecision = new java.lang.Boolean(property != null && property.Equals("true", System.StringComparison.OrdinalIgnoreCase));
         }
         return s_getLobPrecision.booleanValue();
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
      public static string getLobPrecision()
      {
         // Without the flag this returns "-1". With it, the method returns the fixed LOB maximum
         // size as a string.
         return !getGetLobPrecision()?"-1":LOB_MAXSIZE;
      }

      [com.ms.vjsharp.cor.JavaFlags(8)]
      static OracleDatabaseMetaData()
      {
         // The base object class is initialized first, so the static fields below are set on an
         // initialized runtime. Any failure is rethrown as an initializer error.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
         try
         {
            DRIVER_NAME = "Oracle JDBC driver";
            DRIVER_VERSION = "9.2.0.5.0";
            DRIVER_MAJOR_VERSION = 9;
            DRIVER_MINOR_VERSION = 2;
            LOB_MAXSIZE = "4294967295";
            GET_LOB_PRECISION = "oracledatabasemetadata.get_lob_precision";
            // Starting at null makes getGetLobPrecision read the system property on its first
            // call.
            s_getLobPrecision = null;
         }
         catch (System.Exception ex)
         {
            java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex));
         }
      }

      /// <summary>
      /// The driver constants are private statics set only by the static constructor. Both the
      /// traced instance getters and the static Info getters read them.
      /// </summary>
      private static string DRIVER_NAME;

      private static string DRIVER_VERSION;

      private static int DRIVER_MAJOR_VERSION;

      private static int DRIVER_MINOR_VERSION;

      /// <summary>
      /// Kept as a string because getLobPrecision returns it directly as text.
      /// </summary>
      private static string LOB_MAXSIZE;

      /// <summary>
      /// Holds the name of the system property that getGetLobPrecision reads.
      /// </summary>
      private static string GET_LOB_PRECISION;

      /// <summary>
      /// Holds the physical connection chosen in the constructor. Every trace call, query and
      /// statement in this class goes through it, and getConnection asks it for its wrapper.
      /// </summary>
      [com.ms.vjsharp.cor.JavaFlags(4)]
      protected internal oracle.jdbc.@internal.OracleConnection connection;

      /// <summary>
      /// Not assigned in the constructor, so it stays 0. That is the value the procedure_type
      /// DECODE in getProcedures gives unlisted object types.
      /// </summary>
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureResultUnknown;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureNoResult;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureReturnsResult;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureColumnUnknown;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureColumnIn;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureColumnInOut;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureColumnOut;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureColumnReturn;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureColumnResult;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureNoNulls;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureNullable;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int procedureNullableUnknown;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int columnNoNulls;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int columnNullable;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int columnNullableUnknown;

      /// <summary>
      /// The bestRow values are compile-time constants rather than instance fields.
      /// bestRowTemporary and bestRowUnknown share 0, and 1 and 2 are the scope and pseudo_column
      /// numbers that getBestRowIdentifier emits.
      /// </summary>
      [com.ms.vjsharp.cor.JavaFlags(24)]
      internal const int bestRowTemporary = 0;

      [com.ms.vjsharp.cor.JavaFlags(24)]
      internal const int bestRowTransaction = 1;

      [com.ms.vjsharp.cor.JavaFlags(24)]
      internal const int bestRowSession = 2;

      [com.ms.vjsharp.cor.JavaFlags(24)]
      internal const int bestRowUnknown = 0;

      [com.ms.vjsharp.cor.JavaFlags(24)]
      internal const int bestRowNotPseudo = 1;

      [com.ms.vjsharp.cor.JavaFlags(24)]
      internal const int bestRowPseudo = 2;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int versionColumnUnknown;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int versionColumnNotPseudo;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int versionColumnPseudo;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int importedKeyCascade;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int importedKeyRestrict;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int importedKeySetNull;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int typeNoNulls;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int typeNullable;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int typeNullableUnknown;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int typePredNone;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int typePredChar;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int typePredBasic;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int typeSearchable;

      /// <summary>
      /// The tableIndex and attribute codes are declared short, unlike the int codes above them.
      /// </summary>
      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal short tableIndexStatistic;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal short tableIndexClustered;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal short tableIndexHashed;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal short tableIndexOther;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal short attributeNoNulls;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal short attributeNullable;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal short attributeNullableUnknown;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int sqlStateXOpen;

      [com.ms.vjsharp.cor.JavaFlags(0)]
      internal int sqlStateSQL99;

      /// <summary>
      /// This field is internal static, so code elsewhere in the assembly can set or clear it
      /// directly. Setting it back to null makes the next getGetLobPrecision call read the property
      /// again.
      /// </summary>
      [com.ms.vjsharp.cor.JavaFlags(8)]
      internal static java.lang.Boolean s_getLobPrecision;

      [com.ms.vjsharp.cor.JavaFlags(4227072)]
      public override string ToString()
      {
         // Delegates to ObjectImpl.jloToString, so the text follows the runtime's object string
         // form instead of the .NET default type name.
         return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [com.ms.vjsharp.cor.JavaFlags(4227076)]
      public virtual object MemberwiseClone()
      {
         // Calls ObjectImpl.clone on this object and then returns base.MemberwiseClone(). That
         // result is a shallow copy, so it shares the same physical connection reference.
         // Declaring a public virtual method with this name hides the inherited protected
         // MemberwiseClone.
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
