/*
 * Renders a SqlExpr tree as SQL text by recursive descent. writeExpr tests the node's kind and
 * calls the matching writer, which echoes literal pieces to the shared SqlWriter and calls
 * writeExpr again for each child expression. Predicates, nested queries and parameters are not
 * rendered here; they are passed to the SqlFmtHandler, which is how this formatter works with the
 * rest of the formatting code. The SqlFormatType given at construction picks dialect-specific text
 * for null-replacement calls, typed nulls and date or timestamp literals, and an unsupported
 * dialect raises an error. Client-side expressions are written in a bracketed ClientSideExpr<...>
 * notation instead of SQL.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.odl_sql.common;
using genrap.odl_sql.sql.types;
using ocean;
using ocean.common;

using RuntimeException = java.lang.RuntimeException;

namespace genrap.odl_sql.sql.formatter
{
    /// <summary>
    /// One instance is tied to one writer, one handler and one dialect for its whole lifetime,
    /// because all three fields are readonly; a different dialect needs a new instance. The writing
    /// methods return nothing, so their output exists only in what they send to the SqlWriter and
    /// the handler.
    /// </summary>
    public class ExprFormatter
    {
        /// <summary>
        /// Receives the predicates, queries and parameters, so their formatting lives outside this
        /// class; writeExpr hands those node kinds here instead of rendering them.
        /// </summary>
        private readonly SqlFmtHandler handler;
        /// <summary>
        /// Destination for every literal text piece this class writes; echo, echoNobr and
        /// echoString are the three calls it uses.
        /// </summary>
        private readonly SqlWriter sw;
        /// <summary>
        /// Dialect that selects the null-replacement function, the binary operator text, the typed
        /// null casts and the date and timestamp literal forms; the dialect branches in this class
        /// recognise MSSQL, ODBC, DB2 and Oracle and throw for anything else.
        /// </summary>
        private readonly SqlFormatType formatType;

        /// <summary>
        /// Stores the three collaborators without checks; a null argument only shows up later, as a
        /// NullReferenceException on first use.
        /// </summary>
        public ExprFormatter( SqlWriter sw, SqlFmtHandler handler, SqlFormatType formatType ):base()
        {
            this.sw = sw;
            this.handler = handler;
            this.formatType = formatType;
        }

        /// <summary>
        /// Returns the generic formatting error rather than throwing it, so each caller writes
        /// throw err() and the branch visibly ends there; used when writeExpr, writeNvlExpr or
        /// writeConstant meet a kind they do not handle.
        /// </summary>
        private static RuntimeException err()
        {
            return ODLSqlErr.err();
        }

        /// <summary>
        /// Every fixed SQL keyword, bracket and separator in this class goes out through this
        /// single call.
        /// </summary>
        private void echo( String str )
        {
            sw.echo( str );
        }

        /// <summary>
        /// Used only for the dot and the column name after a table alias; it calls
        /// SqlWriter.echoNobr instead of echo, so whatever distinction the writer draws between the
        /// two applies to those pieces.
        /// </summary>
        private void echoNobr( String str )
        {
            sw.echoNobr( str );
        }

        /// <summary>
        /// Predicates are not formatted here; CASE WHEN conditions and predicate-valued expressions
        /// all go through this same handler path.
        /// </summary>
        private void writePredicate( Predicate p )
        {
            handler.writePredicate( p );
        }

        /// <summary>
        /// Used for scalar subqueries; this class adds only the surrounding parentheses.
        /// </summary>
        private void writeQueryExpr( QueryExpr expr )
        {
            handler.writeQuery( expr );
        }

        /// <summary>
        /// Parameter text is passed to the handler unchanged, so the placeholder syntax is decided
        /// there.
        /// </summary>
        private void writeParam( String param )
        {
            handler.writeParam( param );
        }

        /// <summary>
        /// Tests each is... method in a fixed order and calls the writer of the first match. Child
        /// nodes come back through here, so the whole tree is written depth-first in output order.
        /// A node that matches none of the tests throws the generic formatting error, so a new
        /// SqlExpr kind needs its own branch in this chain.
        /// </summary>
        public virtual void writeExpr( SqlExpr expr )
        {
            ExprFormatter _this = this;
            // If a node answered true to more than one test, the earlier branch would win; binary
            // is tested first and client-side last.
            if( expr.isBinaryExpr() )
            {
                _this.writeBinaryExpr( expr.asBinaryExpr() );
            }
            else
            {
                if( expr.isUnaryExpr() )
                {
                    _this.writeUnaryExpr( expr.asUnaryExpr() );
                }
                else
                {
                    if( expr.isCaseSearched() )
                    {
                        _this.writeCaseSearchedExpr( expr.asCaseSearched() );
                    }
                    else
                    {
                        if( expr.isCaseSimple() )
                        {
                            _this.writeCaseSimpleExpr( expr.asCaseSimple() );
                        }
                        else
                        {
                            if( expr.isColumn() )
                            {
                                _this.writeColumnExpr( expr.asColumn() );
                            }
                            else
                            {
                                if( expr.isConstant() )
                                {
                                    _this.writeConstant( expr.asConstant() );
                                }
                                else
                                {
                                    if( expr.isParam() )
                                    {
                                        _this.writeParam( expr.asParam() );
                                    }
                                    else
                                    {
                                        // A predicate in expression position is neither wrapped
                                        // nor changed here; the handler writes it as a whole.
                                        if( expr.isPredicate() )
                                        {
                                            _this.writePredicate( expr.asPredicate() );
                                        }
                                        else
                                        {
                                            if( expr.isScalarFunc() )
                                            {
                                                _this.writeScalarFunc( expr.asScalarFunc() );
                                            }
                                            else
                                            {
                                                if( expr.isScalarSubquery() )
                                                {
                                                    _this.writeSubQuery( expr.asScalarSubquery() );
                                                }
                                                else
                                                {
                                                    if( expr.isCast() )
                                                    {
                                                        _this.writeCast( expr.asCast() );
                                                    }
                                                    else
                                                    {
                                                        if( expr.isConvert() )
                                                        {
                                                            // Goes to writeCast, which has a separate overload
                                                            // for ConvertExpr that writes a different layout
                                                            // from CAST.
                                                            _this.writeCast( expr.asConvert() );
                                                        }
                                                        else
                                                        {
                                                            if( expr.isKeyword() )
                                                            {
                                                                _this.writeKeyword( expr.asKeyword() );
                                                            }
                                                            else
                                                            {
                                                                if( expr.isExprWithKeyword() )
                                                                {
                                                                    _this.writeExprWithKeyword( expr.asExprWithKeyword() );
                                                                }
                                                                else
                                                                {
                                                                    if( expr.isClientSideSqlExpr() )
                                                                    {
                                                                        // Client-side nodes are not SQL; they are written in
                                                                        // the ClientSideExpr<...> notation built by
                                                                        // writeClientSideSqlExpr.
                                                                        _this.writeClientSideSqlExpr( expr.asClientSideSqlExpr() );
                                                                    }
                                                                    else
                                                                    {
                                                                        throw err();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A keyword node carries its text as a plain string, and that text is echoed verbatim with
        /// no quoting or case change.
        /// </summary>
        private void writeKeyword( String @string )
        {
            ExprFormatter _this = this;
            _this.echo( @string );
        }

        /// <summary>
        /// Writes the inner expression, one space, then the keyword after it; for an inner column a
        /// and keyword DESC the pieces are 'a', ' ', 'DESC'.
        /// </summary>
        private void writeExprWithKeyword( ExprWithKeyword expr )
        {
            ExprFormatter _this = this;
            _this.writeExpr( expr.getExpr() );
            _this.echo( " " );
            _this.echo( expr.getKeyword() );
        }

        /// <summary>
        /// Emits CAST(expr AS type), with the data type string echoed exactly as stored; casting
        /// column a to type string INT sends 'CAST(', 'a', ' AS ', 'INT', ')'.
        /// </summary>
        private void writeCast( CastExpr expr )
        {
            ExprFormatter _this = this;
            _this.echo( "CAST(" );
            _this.writeExpr( expr.getExpr() );
            _this.echo( " AS " );
            _this.echo( expr.getDataType() );
            _this.echo( ")" );
        }

        /// <summary>
        /// Emits the three-argument CONVERT form: data type first, then the expression, then the
        /// extra parameter, separated by ' , '. Converting column d to type T with extra parameter
        /// X sends 'CONVERT(', 'T', ' , ', 'd', ' , ', 'X', ')'. The extra parameter is written
        /// unconditionally, so this method has no two-argument variant.
        /// </summary>
        private void writeCast( ConvertExpr expr )
        {
            ExprFormatter _this = this;
            _this.echo( "CONVERT(" );
            _this.echo( expr.getDataType() );
            _this.echo( " , " );
            _this.writeExpr( expr.getExpr() );
            _this.echo( " , " );
            _this.echo( expr.getExtraParam() );
            _this.echo( ")" );
        }

        /// <summary>
        /// Writes the function name followed by a parenthesised argument list. Each argument is a
        /// full expression, so nested function calls recurse through writeExpr. With no arguments
        /// the loop writes nothing and the result is the name followed by '(' and ')', for example
        /// 'F', '(', ')'.
        /// </summary>
        private void writeScalarFunc( ScalarFunction function )
        {
            ExprFormatter _this = this;
            _this.echo( function.getName() );
            _this.echo( "(" );
            SqlExprs args = function.getArgs();
            for( int i = 0; i < args.size(); i++ )
            {
                // The separator goes before every argument except the first, so arguments a, b, c
                // yield 'a', ', ', 'b', ', ', 'c' with no trailing comma.
                if( i > 0 )
                {
                    _this.echo( ", " );
                }
                _this.writeExpr( args.get( i ) );
            }
            _this.echo( ")" );
        }

        /// <summary>
        /// Writes an optionally qualified column name: with table alias t and name x the pieces are
        /// 't', '.', 'x'; with no alias only 'x' is written. This method adds no identifier quotes
        /// to either the alias or the name.
        /// </summary>
        private void writeColumnExpr( ColumnExpr e )
        {
            ExprFormatter _this = this;
            String alias = e.tryGetTableAlias();
            // Only a null alias leaves the column unqualified; any other alias, even an empty one,
            // is written followed by a dot.
            if( alias != null )
            {
                _this.echo( alias );
                _this.echoNobr( "." );
                _this.echoNobr( e.getName() );
            }
            else
            {
                _this.echo( e.getName() );
            }
        }

        /// <summary>
        /// Wraps the operator and operand in parentheses with no space between them, so a unary
        /// operator on column a sends '(', the operator text, 'a', ')'. The parentheses keep the
        /// operator bound to its operand when the result sits inside a larger expression. Unlike
        /// the binary form, the operator lookup is not given the dialect.
        /// </summary>
        private void writeUnaryExpr( SqlUnaryOpExpr e )
        {
            ExprFormatter _this = this;
            _this.echo( "(" );
            _this.echo( SqlFmtLex.getUnaryOp( e.getOp() ) );
            _this.writeExpr( e.getExpr() );
            _this.echo( ")" );
        }

        /// <summary>
        /// Every binary operation other than NVL is fully parenthesised, so the output grouping
        /// follows the tree rather than the dialect's precedence rules: (a + b) * c comes out as
        /// '((a + b) * c)' once the pieces are joined.
        /// </summary>
        private void writeBinaryExpr( SqlBinaryOpExpr e )
        {
            ExprFormatter _this = this;
            // NVL is a binary operator in the tree but has no infix form in SQL, so it is diverted
            // to writeNvlExpr and written as a function call.
            if( e.getOp().isNvl() )
            {
                _this.writeNvlExpr( e );
            }
            else
            {
                _this.echo( "(" );
                _this.writeExpr( e.getExpr1() );
                _this.echo( " " );
                // The operator text is looked up with the dialect, so the same tree can produce
                // different operator spellings for different targets.
                _this.echo( SqlFmtLex.getBinaryOp( e.getOp(), formatType ) );
                _this.echo( " " );
                _this.writeExpr( e.getExpr2() );
                _this.echo( ")" );
            }
        }

        /// <summary>
        /// Maps the null-replacement operator to the dialect's two-argument function: ISNULL for
        /// MSSQL, COALESCE for DB2, NVL for Oracle and IFNULL for ODBC. Any other dialect throws
        /// before anything is written. Replacing null in column a with 0 on DB2 sends 'COALESCE(',
        /// 'a', ',', '0', ')'.
        /// </summary>
        private void writeNvlExpr( SqlBinaryOpExpr e )
        {
            ExprFormatter _this = this;
            SqlFormatType type = formatType;
            if( type.isMssql() )
            {
                _this.echo( "ISNULL(" );
            }
            else
            {
                if( type.isDb2() )
                {
                    _this.echo( "COALESCE(" );
                }
                else
                {
                    if( type.isOracle() )
                    {
                        _this.echo( "NVL(" );
                    }
                    else
                    {
                        if( type.isOdbc() )
                        {
                            _this.echo( "IFNULL(" );
                        }
                        else
                        {
                            throw err();
                        }
                    }
                }
            }
            // The arguments keep their tree order, the first operand then the fallback, separated
            // by a bare comma with no space.
            _this.writeExpr( e.getExpr1() );
            _this.echo( "," );
            _this.writeExpr( e.getExpr2() );
            _this.echo( ")" );
        }

        /// <summary>
        /// A scalar subquery is bracketed here and its body written by the handler; SQL requires
        /// those parentheses for a SELECT used as a value.
        /// </summary>
        private void writeSubQuery( ScalarQuery query )
        {
            ExprFormatter _this = this;
            _this.echo( "(" );
            _this.writeQueryExpr( query.getQueryExpr() );
            _this.echo( ")" );
        }

        /// <summary>
        /// Emits CASE WHEN cond THEN result ... [ELSE result] END, where each WHEN condition is a
        /// Predicate written by the handler. Two rules and no else give 'CASE', ' WHEN ', p1, '
        /// THEN ', r1, ' WHEN ', p2, ' THEN ', r2, ' END'. With zero rules the loop writes nothing,
        /// leaving 'CASE' followed only by the optional ELSE and ' END'.
        /// </summary>
        private void writeCaseSearchedExpr( CaseSearchedExpr expr )
        {
            ExprFormatter _this = this;
            _this.echo( "CASE" );
            CaseSearchedRules rules = expr.getRules();
            // Each rule adds one WHEN/THEN pair in list order; the leading space of ' WHEN '
            // separates it from 'CASE' or from the previous result.
            for( int i = 0; i < rules.size(); i++ )
            {
                _this.echo( " WHEN " );
                _this.writePredicate( rules.get( i ).getWhen() );
                _this.echo( " THEN " );
                _this.writeExpr( rules.get( i ).getResult() );
            }
            // A null from tryGetElseResult means the ELSE clause is left out, which in SQL makes
            // unmatched rows yield NULL.
            if( expr.tryGetElseResult() != null )
            {
                _this.echo( " ELSE " );
                _this.writeExpr( expr.tryGetElseResult() );
            }
            _this.echo( " END" );
        }

        /// <summary>
        /// Simple CASE compares one input expression with each WHEN value, so here the WHEN parts
        /// are written as expressions, not as predicates. Input a with rule 1 → 10 and else 0 sends
        /// 'CASE ', 'a', ' WHEN ', '1', ' THEN ', '10', ' ELSE ', '0', ' END'.
        /// </summary>
        private void writeCaseSimpleExpr( CaseSimpleExpr expr )
        {
            ExprFormatter _this = this;
            // The trailing space belongs to 'CASE ' here because the input expression follows
            // directly, whereas the searched form puts the space into ' WHEN '.
            _this.echo( "CASE " );
            _this.writeExpr( expr.getInput() );
            CaseSimpleRules rules = expr.getRules();
            for( int i = 0; i < rules.size(); i++ )
            {
                _this.echo( " WHEN " );
                _this.writeExpr( rules.get( i ).getWhen() );
                _this.echo( " THEN " );
                _this.writeExpr( rules.get( i ).getResult() );
            }
            if( expr.tryGetElseResult() != null )
            {
                _this.echo( " ELSE " );
                _this.writeExpr( expr.tryGetElseResult() );
            }
            _this.echo( " END" );
        }

        /// <summary>
        /// Classifies the constant by testing number, datetime, date, string, other and null in
        /// that order, which yields the text to write and an SqlConstantType for a possible typed
        /// null. Strings are the only kind written through echoString. Every other kind is echoed
        /// raw unless its text is empty, in which case a dialect-specific null is written instead.
        /// A constant that is none of these kinds throws the generic formatting error.
        /// </summary>
        private void writeConstant( SqlConstant c )
        {
            ExprFormatter _this = this;
            // Starts empty so the null branch, which assigns no text, falls through to the
            // empty-text check and becomes a typed null.
            String val = "";
            // Set only for string values. It selects echoString over echo and also skips the
            // empty-text check, so an empty string constant still goes out through echoString
            // rather than as a null.
            bool quoted = false;
            SqlFormatType ft = formatType;
            SqlConstantType type;
            if( c.isNumberValue() )
            {
                val = c.asNumberValue();
                // Number text is echoed as given, with no reformatting and no quotes.
                type = SqlConstantType.createNumber();
            }
            else
            {
                if( c.isDatetimeValue() )
                {
                    // Timestamp text is rewritten into the dialect's literal form by the static
                    // helper that other code can also call.
                    val = getTimestampConst( c.asDatetimeValue(), ft );
                    type = SqlConstantType.createDatetime();
                }
                else
                {
                    if( c.isDateValue() )
                    {
                        val = _this.getDateConst( c.asDateValue(), ft );
                        // Date values are tagged with the datetime constant type, so an empty date
                        // becomes the same typed null as an empty timestamp.
                        type = SqlConstantType.createDatetime();
                    }
                    else
                    {
                        if( c.isStringValue() )
                        {
                            quoted = true;
                            val = c.asStringValue();
                            type = SqlConstantType.createString();
                        }
                        else
                        {
                            if( c.isOtherValue() )
                            {
                                // Other values are echoed unquoted but typed as strings, so empty
                                // text here produces the string form of the dialect's null.
                                val = c.asOtherValue();
                                type = SqlConstantType.createString();
                            }
                            else
                            {
                                if( c.isNull() )
                                {
                                    // The null kind supplies its own SqlConstantType, which picks
                                    // the cast for the typed null; val stays empty.
                                    type = c.asNull();
                                }
                                else
                                {
                                    throw err();
                                }
                            }
                        }
                    }
                }
            }
            if( quoted )
            {
                sw.echoString( val );
            }
            else
            {
                // An empty unquoted value means there is no literal to emit. For example, on MSSQL
                // a null constant of number type reaches here with val empty and is written as
                // 'CAST(null as DECIMAL)'.
                if( StringImpl.equals( val, (Object) "" ) )
                {
                    _this.writeNull( type );
                }
                else
                {
                    _this.echo( val );
                }
            }
        }

        /// <summary>
        /// Writes a NULL literal for the active dialect. MSSQL, Oracle and DB2 get type-dependent
        /// forms from their helpers, which wrap the null in a CAST so it carries a data type
        /// wherever the helper does so. Any other dialect throws Err.errM with the dialect object.
        /// </summary>
        private void writeNull( SqlConstantType type )
        {
            ExprFormatter _this = this;
            SqlFormatType ft = formatType;
            if( ft.isMssql() )
            {
                _this.writeMSSqlNull( type );
            }
            else
            {
                if( ft.isOracle() )
                {
                    _this.writeOracleSqlNull( type );
                }
                else
                {
                    if( ft.isOdbc() )
                    {
                        // ODBC writes an untyped null whatever the constant's type.
                        _this.echo( "null" );
                    }
                    else
                    {
                        if( ft.isDb2() )
                        {
                            _this.writeDB2Null( type );
                        }
                        else
                        {
                            throw Err.errM( (Object) ft );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Oracle gets a plain 'null' for string and number types and a TIMESTAMP cast for date and
        /// datetime types. Any other type throws Err.errM with the type.
        /// </summary>
        private void writeOracleSqlNull( SqlConstantType type )
        {
            ExprFormatter _this = this;
            if( type.isString() || type.isNumber() )
            {
                _this.echo( "null" );
            }
            else
            {
                if( type.isDatetime() || type.isDate() )
                {
                    _this.echo( "CAST(null as TIMESTAMP)" );
                }
                else
                {
                    throw Err.errM( (Object) type );
                }
            }
        }

        /// <summary>
        /// Every DB2 branch that does not throw writes a cast: CHAR for strings, DECIMAL for
        /// numbers and TIMESTAMP for dates and datetimes, so a number null writes 'CAST(null as
        /// DECIMAL)'. Other types throw.
        /// </summary>
        private void writeDB2Null( SqlConstantType type )
        {
            ExprFormatter _this = this;
            if( type.isString() )
            {
                _this.echo( "CAST(null as CHAR)" );
            }
            else
            {
                if( type.isNumber() )
                {
                    _this.echo( "CAST(null as DECIMAL)" );
                }
                else
                {
                    if( type.isDatetime() || type.isDate() )
                    {
                        _this.echo( "CAST(null as TIMESTAMP)" );
                    }
                    else
                    {
                        throw Err.errM( (Object) type );
                    }
                }
            }
        }

        /// <summary>
        /// MSSQL also casts every null type it supports, but uses VARCHAR for strings and DATETIME
        /// for dates and datetimes; only the number case, DECIMAL, matches DB2.
        /// </summary>
        private void writeMSSqlNull( SqlConstantType type )
        {
            ExprFormatter _this = this;
            if( type.isString() )
            {
                _this.echo( "CAST(null as VARCHAR)" );
            }
            else
            {
                if( type.isNumber() )
                {
                    _this.echo( "CAST(null as DECIMAL)" );
                }
                else
                {
                    if( type.isDatetime() || type.isDate() )
                    {
                        _this.echo( "CAST(null as DATETIME)" );
                    }
                    else
                    {
                        throw Err.errM( (Object) type );
                    }
                }
            }
        }

        /// <summary>
        /// Turns raw date text into a dialect literal through SqlWriter's static helpers: MSSQL and
        /// ODBC share the standard form, DB2 and Oracle each have their own, and any other dialect
        /// throws. It reads no instance state, because the dialect comes in as a parameter.
        /// </summary>
        private String getDateConst( String val, SqlFormatType ft )
        {
            String ret;
            if( ft.isMssql() || ft.isOdbc() )
            {
                ret = SqlWriter.getStandardDateConst( val );
            }
            else
            {
                if( ft.isDb2() )
                {
                    ret = SqlWriter.getDb2DateConst( val );
                }
                else
                {
                    if( ft.isOracle() )
                    {
                        ret = SqlWriter.getOracleDateConst( val );
                    }
                    else
                    {
                        throw Err.errM( (Object) ft );
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Timestamp counterpart of getDateConst with the same dialect mapping. Being public and
        /// static, it can be called without an ExprFormatter by any code that holds a
        /// SqlFormatType.
        /// </summary>
        public static String getTimestampConst( String val, SqlFormatType ft )
        {
            String ret;
            if( ft.isMssql() || ft.isOdbc() )
            {
                ret = SqlWriter.getStandardTimestampConst( val );
            }
            else
            {
                if( ft.isDb2() )
                {
                    ret = SqlWriter.getDb2TimestampConst( val );
                }
                else
                {
                    if( ft.isOracle() )
                    {
                        ret = SqlWriter.getOracleTimestampConst( val );
                    }
                    else
                    {
                        throw Err.errM( (Object) ft );
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes a client-side expression in a bracketed notation rather than as SQL. The whole
        /// node is wrapped in 'ClientSideExpr&lt;' and '&gt;', and the inner node's kind decides
        /// what goes between them. Adding 1 and 2 client-side sends 'ClientSideExpr&lt;', 'ADD',
        /// '&lt;', '1', ', ', '2', '&gt;', '&gt;'.
        /// </summary>
        private void writeClientSideSqlExpr( ClientSideSqlExpr expr )
        {
            ExprFormatter _this = this;
            _this.echo( "ClientSideExpr<" );
            if( expr.isSqlExpr() )
            {
                // A wrapped plain SQL expression goes back through writeExpr, so it is written as
                // ordinary SQL inside the wrapper.
                _this.writeExpr( expr.asSqlExpr() );
            }
            else
            {
                if( expr.isEmpty() )
                {
                    _this.writeEmpty( expr.asEmpty() );
                }
                else
                {
                    if( expr.isUnary() )
                    {
                        _this.writeUnary( expr.asUnary() );
                    }
                    else
                    {
                        if( expr.isBinaryExpr() )
                        {
                            _this.writeBinary( expr.asBinaryExpr() );
                        }
                        else
                        {
                            if( expr.isMultiExpr() )
                            {
                                _this.writeMulti( expr.asMultiExpr() );
                            }
                            else
                            {
                                throw Err.errM( (Object) expr );
                            }
                        }
                    }
                }
            }
            _this.echo( ">" );
        }

        /// <summary>
        /// Writes the kind's name and then its operands in angle brackets, separated by commas; any
        /// number of operands is accepted, and an empty list gives the name followed by '&lt;' and
        /// '&gt;'. A SUBSTRING over s, 1 and 3 sends 'SUBSTRING', '&lt;', 's', ', ', '1', ', ',
        /// '3', '&gt;'.
        /// </summary>
        private void writeMulti( ClientSideMultiValueExpr expr )
        {
            ExprFormatter _this = this;
            ClientSideMultiExprKind kind = expr.getKind();
            _this.writeMultiKind( kind );
            _this.echo( "<" );
            SqlExprs args = expr.getExprs();
            int n = args.size();
            for( int i = 0; i < n; i++ )
            {
                // The comma goes before every operand but the first, so no separator is left
                // dangling at either end.
                if( i != 0 )
                {
                    _this.echo( ", " );
                }
                _this.writeExpr( args.get( i ) );
            }
            _this.echo( ">" );
        }

        /// <summary>
        /// Maps the multi-operand kind to its upper-case name. The kinds are tested in a fixed
        /// order, and a kind that matches none of them throws Err.errM with the kind.
        /// </summary>
        private void writeMultiKind( ClientSideMultiExprKind kind )
        {
            ExprFormatter _this = this;
            if( kind.isSubstring() )
            {
                _this.echo( "SUBSTRING" );
            }
            else
            {
                if( kind.isCreateDate() )
                {
                    _this.echo( "CREATEDATE" );
                }
                else
                {
                    if( kind.isCreateTime() )
                    {
                        _this.echo( "CREATETIME" );
                    }
                    else
                    {
                        if( kind.isInfixStrCat() )
                        {
                            _this.echo( "INFIXSTRCAT" );
                        }
                        else
                        {
                            if( kind.isReplace() )
                            {
                                _this.echo( "REPLACE" );
                            }
                            else
                            {
                                if( kind.isLpad() )
                                {
                                    _this.echo( "LPAD" );
                                }
                                else
                                {
                                    if( kind.isRpad() )
                                    {
                                        _this.echo( "RPAD" );
                                    }
                                    else
                                    {
                                        throw Err.errM( (Object) kind );
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two-operand client-side form: the kind name, then both operands in angle brackets
        /// separated by ', '. Operands re-enter through writeExpr, so if the first operand is
        /// itself a client-side ADD of a and b, the joined output is
        /// 'ClientSideExpr&lt;SUB&lt;ClientSideExpr&lt;ADD&lt;a, b&gt;&gt;, c&gt;&gt;'.
        /// </summary>
        private void writeBinary( ClientSideBinaryValueExpr expr )
        {
            ExprFormatter _this = this;
            ClientSideBinaryExprKind kind = expr.getKind();
            _this.writeBinaryKind( kind );
            _this.echo( "<" );
            _this.writeExpr( expr.getE1() );
            _this.echo( ", " );
            _this.writeExpr( expr.getE2() );
            _this.echo( ">" );
        }

        /// <summary>
        /// Maps each binary kind to a fixed upper-case name by sequential tests. These names appear
        /// only inside the ClientSideExpr notation. A kind that matches none of the tests throws
        /// Err.errM with the kind.
        /// </summary>
        private void writeBinaryKind( ClientSideBinaryExprKind kind )
        {
            ExprFormatter _this = this;
            if( kind.isAdd() )
            {
                _this.echo( "ADD" );
            }
            else
            {
                if( kind.isSub() )
                {
                    _this.echo( "SUB" );
                }
                else
                {
                    if( kind.isMul() )
                    {
                        _this.echo( "MUL" );
                    }
                    else
                    {
                        if( kind.isDiv() )
                        {
                            _this.echo( "DIV" );
                        }
                        else
                        {
                            if( kind.isStrPrefix() )
                            {
                                _this.echo( "STRPREFIX" );
                            }
                            else
                            {
                                if( kind.isStrSuffix() )
                                {
                                    _this.echo( "STRSUFFIX" );
                                }
                                else
                                {
                                    if( kind.isStrPos() )
                                    {
                                        _this.echo( "STRPOS" );
                                    }
                                    else
                                    {
                                        if( kind.isDateDiff() )
                                        {
                                            _this.echo( "DATEDIFF" );
                                        }
                                        else
                                        {
                                            if( kind.isDateAdd() )
                                            {
                                                _this.echo( "DATEADD" );
                                            }
                                            else
                                            {
                                                if( kind.isPow() )
                                                {
                                                    _this.echo( "POW" );
                                                }
                                                else
                                                {
                                                    if( kind.isLog() )
                                                    {
                                                        _this.echo( "LOG" );
                                                    }
                                                    else
                                                    {
                                                        if( kind.isRoot() )
                                                        {
                                                            _this.echo( "ROOT" );
                                                        }
                                                        else
                                                        {
                                                            if( kind.isMod() )
                                                            {
                                                                _this.echo( "MOD" );
                                                            }
                                                            else
                                                            {
                                                                if( kind.isDivide() )
                                                                {
                                                                    _this.echo( "DIVIDE" );
                                                                }
                                                                else
                                                                {
                                                                    if( kind.isMinimum() )
                                                                    {
                                                                        _this.echo( "MINIMUM" );
                                                                    }
                                                                    else
                                                                    {
                                                                        if( kind.isMaximum() )
                                                                        {
                                                                            _this.echo( "MAXIMUM" );
                                                                        }
                                                                        else
                                                                        {
                                                                            if( kind.isExtract() )
                                                                            {
                                                                                _this.echo( "EXTRACT" );
                                                                            }
                                                                            else
                                                                            {
                                                                                throw Err.errM( (Object) kind );
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One-operand client-side form: the kind name, then the operand in angle brackets, for
        /// example 'ABS', '&lt;', 'x', '&gt;'.
        /// </summary>
        private void writeUnary( ClientSideUnaryValueExpr expr )
        {
            ExprFormatter _this = this;
            ClientSideUnaryExprKind kind = expr.getKind();
            _this.writeUnaryKind( kind );
            _this.echo( "<" );
            _this.writeExpr( expr.getExpr() );
            _this.echo( ">" );
        }

        /// <summary>
        /// Maps the unary kind to its name. Most kinds are a single word, but a date-part kind also
        /// writes which part it takes. Kinds are tested in a fixed order, and an unmatched kind
        /// throws Err.errM.
        /// </summary>
        private void writeUnaryKind( ClientSideUnaryExprKind kind )
        {
            ExprFormatter _this = this;
            if( kind.isNeg() )
            {
                _this.echo( "NEG" );
            }
            else
            {
                if( kind.isStrLen() )
                {
                    _this.echo( "STRLEN" );
                }
                else
                {
                    if( kind.isToString() )
                    {
                        _this.echo( "TOSTRING" );
                    }
                    else
                    {
                        if( kind.isRound() )
                        {
                            _this.echo( "ROUND" );
                        }
                        else
                        {
                            if( kind.isToDecimal() )
                            {
                                _this.echo( "TODECIMAL" );
                            }
                            else
                            {
                                if( kind.isToInteger() )
                                {
                                    _this.echo( "TOINTEGER" );
                                }
                                else
                                {
                                    if( kind.isDatePart() )
                                    {
                                        // A date part carries a sub-value, written in parentheses
                                        // after DATEPART. The closing piece is ')<', and
                                        // writeUnary then adds its own '<', so taking the year of
                                        // d sends 'DATEPART(', 'YEAR', ')<', '<', 'd', '>' inside
                                        // the outer wrapper.
                                        _this.echo( "DATEPART(" );
                                        _this.writeDatePart( kind.asDatePart() );
                                        _this.echo( ")<" );
                                    }
                                    else
                                    {
                                        if( kind.isExtractDate() )
                                        {
                                            _this.echo( "EXTRACTDATE" );
                                        }
                                        else
                                        {
                                            if( kind.isExtractTime() )
                                            {
                                                _this.echo( "EXTRACTTIME" );
                                            }
                                            else
                                            {
                                                if( kind.isSqr() )
                                                {
                                                    _this.echo( "SQR" );
                                                }
                                                else
                                                {
                                                    if( kind.isCube() )
                                                    {
                                                        _this.echo( "CUBE" );
                                                    }
                                                    else
                                                    {
                                                        if( kind.isExp() )
                                                        {
                                                            _this.echo( "EXP" );
                                                        }
                                                        else
                                                        {
                                                            if( kind.isAbs() )
                                                            {
                                                                _this.echo( "ABS" );
                                                            }
                                                            else
                                                            {
                                                                if( kind.isLn() )
                                                                {
                                                                    _this.echo( "LN" );
                                                                }
                                                                else
                                                                {
                                                                    if( kind.isLog2() )
                                                                    {
                                                                        _this.echo( "LOG2" );
                                                                    }
                                                                    else
                                                                    {
                                                                        if( kind.isLog10() )
                                                                        {
                                                                            _this.echo( "LOG10" );
                                                                        }
                                                                        else
                                                                        {
                                                                            if( kind.isSqrt() )
                                                                            {
                                                                                _this.echo( "SQRT" );
                                                                            }
                                                                            else
                                                                            {
                                                                                if( kind.isCbrt() )
                                                                                {
                                                                                    _this.echo( "CBRT" );
                                                                                }
                                                                                else
                                                                                {
                                                                                    if( kind.isSign() )
                                                                                    {
                                                                                        _this.echo( "SIGN" );
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if( kind.isSin() )
                                                                                        {
                                                                                            _this.echo( "SIN" );
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if( kind.isCos() )
                                                                                            {
                                                                                                _this.echo( "COS" );
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if( kind.isTan() )
                                                                                                {
                                                                                                    _this.echo( "TAN" );
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if( kind.isCot() )
                                                                                                    {
                                                                                                        _this.echo( "COT" );
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if( kind.isToDegrees() )
                                                                                                        {
                                                                                                            _this.echo( "TODEGRESS" );
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if( kind.isToRadians() )
                                                                                                            {
                                                                                                                _this.echo( "TORADIANS" );
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if( kind.isTrim() )
                                                                                                                {
                                                                                                                    _this.echo( "TRIM" );
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if( kind.isLower() )
                                                                                                                    {
                                                                                                                        _this.echo( "LOWER" );
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if( kind.isUpper() )
                                                                                                                        {
                                                                                                                            _this.echo( "UPPER" );
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if( kind.isFloor() )
                                                                                                                            {
                                                                                                                                _this.echo( "FLOOR" );
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                if( kind.isCeil() )
                                                                                                                                {
                                                                                                                                    _this.echo( "CEIL" );
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    throw Err.errM( (Object) kind );
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the name of the date part for the DATEPART form. Each part is tested in turn, and
        /// a part that matches none of the tests throws Err.errM with the part.
        /// </summary>
        private void writeDatePart( ClientSideDatePart part )
        {
            ExprFormatter _this = this;
            if( part.isYear() )
            {
                _this.echo( "YEAR" );
            }
            else
            {
                if( part.isQuarter() )
                {
                    _this.echo( "QUATER" );
                }
                else
                {
                    if( part.isMonth() )
                    {
                        _this.echo( "MONTH" );
                    }
                    else
                    {
                        if( part.isDayofyear() )
                        {
                            _this.echo( "DAYOFYEAR" );
                        }
                        else
                        {
                            if( part.isDay() )
                            {
                                _this.echo( "DAY" );
                            }
                            else
                            {
                                if( part.isWeek() )
                                {
                                    _this.echo( "WEEK" );
                                }
                                else
                                {
                                    if( part.isHour() )
                                    {
                                        _this.echo( "HOUR" );
                                    }
                                    else
                                    {
                                        if( part.isMinute() )
                                        {
                                            _this.echo( "MINUTE" );
                                        }
                                        else
                                        {
                                            if( part.isSecond() )
                                            {
                                                _this.echo( "SECOND" );
                                            }
                                            else
                                            {
                                                if( part.isMilis() )
                                                {
                                                    _this.echo( "MILIS" );
                                                }
                                                else
                                                {
                                                    throw Err.errM( (Object) part );
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constants with no operands. E and PI are written with their own angle brackets, so a
        /// client-side PI sends 'ClientSideExpr&lt;', '&lt;PI&gt;', '&gt;'. Any other empty kind
        /// throws Err.errM.
        /// </summary>
        private void writeEmpty( ClientSideEmptyValueExpr expr )
        {
            ExprFormatter _this = this;
            if( expr.isE() )
            {
                _this.echo( "<E>" );
            }
            else
            {
                if( expr.isPi() )
                {
                    _this.echo( "<PI>" );
                }
                else
                {
                    throw Err.errM( (Object) expr );
                }
            }
        }
    }
}
