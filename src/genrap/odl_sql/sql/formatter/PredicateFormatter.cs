/*
 * Writes Predicate trees as SQL conditions. writePredicate emits predicate-valued expressions as
 * they are and wraps every other predicate in parentheses before writePredicateNonExpr picks the
 * form by kind. Operand expressions and subqueries are handed to the SqlFmtHandler, so this class
 * contributes only connectives, keywords and brackets, and nested predicates recurse back through
 * writePredicate. Empty AND and OR lists are replaced by constant conditions so the output stays
 * valid.
 */
using System;
using genrap.odl_sql.common;
using genrap.odl_sql.sql.types;
using ocean.common;

using RuntimeException = java.lang.RuntimeException;

namespace genrap.odl_sql.sql.formatter
{
    public class PredicateFormatter
    {
        /// <summary>
        /// Receives every operand expression and subquery; this class never formats an expression
        /// itself.
        /// </summary>
        private readonly SqlFmtHandler handler;
        private readonly SqlWriter sw;

        public PredicateFormatter( SqlWriter sw, SqlFmtHandler handler ):base()
        {
            this.sw = sw;
            this.handler = handler;
        }

        private static RuntimeException err()
        {
            return ODLSqlErr.err();
        }

        private void echo( String str )
        {
            sw.echo( str );
        }

        private void writeExpr( SqlExpr expr )
        {
            handler.writeExpr( expr );
        }

        private void writeQueryExpr( QueryExpr expr )
        {
            handler.writeQuery( expr );
        }

        /// <summary>
        /// Because every non-expression predicate gets its own parentheses, grouping never depends
        /// on SQL precedence. Assuming the comparison text is '=', an AND of (a=1 OR b=2) and c=3
        /// joins to '(((a=1) OR (b=2)) AND (c=3))'.
        /// </summary>
        public virtual void writePredicate( Predicate p )
        {
            PredicateFormatter _this = this;
            if( p.isExpr() )
            {
                _this.writeExpr( p.asExpr() );
            }
            else
            {
                _this.echo( "(" );
                _this.writePredicateNonExpr( p );
                _this.echo( ")" );
            }
        }

        private void writePredicateNonExpr( Predicate p )
        {
            PredicateFormatter _this = this;
            if( p.isAlternative() )
            {
                _this.writeAlternative( p.asAlternative() );
            }
            else
            {
                if( p.isConjunction() )
                {
                    _this.writeConjunction( p.asConjunction() );
                }
                else
                {
                    if( p.isBelongsTo() )
                    {
                        _this.writeBelongsTo( p.asBelongsTo() );
                    }
                    else
                    {
                        if( p.isCheckNull() )
                        {
                            _this.writeCheckNull( p.asCheckNull() );
                        }
                        else
                        {
                            if( p.isComparision() )
                            {
                                _this.writeComparision( p.asComparision() );
                            }
                            else
                            {
                                // EXISTS is followed directly by the parenthesised subquery from
                                // writeSubQuery, giving 'EXISTS', '(', query, ')'.
                                if( p.isExists() )
                                {
                                    _this.echo( "EXISTS" );
                                    _this.writeSubQuery( p.asExists() );
                                }
                                else
                                {
                                    // The negated predicate goes back through writePredicate, so a
                                    // non-expression operand gets its own parentheses: NOT of an
                                    // IS NULL test on a sends '(', 'NOT ', '(', 'a', ' IS NULL',
                                    // ')', ')'.
                                    if( p.isNegation() )
                                    {
                                        _this.echo( "NOT " );
                                        _this.writePredicate( p.asNegation() );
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

        /// <summary>
        /// No spaces are added around the comparison; any spacing has to come from the text that
        /// SqlFmtLex.getCmpKind returns.
        /// </summary>
        private void writeComparision( CmpPredicate cp )
        {
            PredicateFormatter _this = this;
            _this.writeExpr( cp.getExpr1() );
            _this.echo( SqlFmtLex.getCmpKind( cp.getCmpKind() ) );
            _this.writeExpr( cp.getExpr2() );
        }

        private void writeCheckNull( CheckNullPredicate np )
        {
            PredicateFormatter _this = this;
            _this.writeExpr( np.getExpr() );
            if( np.getNot() )
            {
                _this.echo( " IS NOT NULL" );
            }
            else
            {
                _this.echo( " IS NULL" );
            }
        }

        /// <summary>
        /// Writes 'expr [NOT] IN (list)'. The target set is a list of expressions, and an empty
        /// list gives '()'.
        /// </summary>
        private void writeBelongsTo( InPredicate inp )
        {
            PredicateFormatter _this = this;
            _this.writeExpr( inp.getExpr() );
            if( inp.getNot() )
            {
                _this.echo( " NOT" );
            }
            _this.echo( " IN " );
            _this.writeInPredicateSetExpr( inp.getTargetSet() );
        }

        private void writeConjunction( PredicateList list )
        {
            PredicateFormatter _this = this;
            int n = list.size();
            for( int i = 0; i < n; i++ )
            {
                if( i > 0 )
                {
                    _this.echo( " AND " );
                }
                Predicate predicate = list.get( i );
                _this.writePredicate( predicate );
            }
            // An empty conjunction becomes '1=1', which is always true, the neutral element of
            // AND.
            if( n == 0 )
            {
                _this.echo( "1=1" );
            }
        }

        private void writeAlternative( PredicateList list )
        {
            PredicateFormatter _this = this;
            int n = list.size();
            for( int i = 0; i < n; i++ )
            {
                if( i > 0 )
                {
                    _this.echo( " OR " );
                }
                _this.writePredicate( list.get( i ) );
            }
            // An empty alternative becomes '1=0', which is always false, the neutral element of
            // OR, so it matches no rows.
            if( n == 0 )
            {
                _this.echo( "1=0" );
            }
        }

        /// <summary>
        /// The subquery body is written by the handler; only the brackets come from here.
        /// </summary>
        private void writeSubQuery( RestrictedSelectStmt stmt )
        {
            PredicateFormatter _this = this;
            _this.echo( "(" );
            _this.writeQueryExpr( stmt.getQueryExpr() );
            _this.echo( ")" );
        }

        private void writeInPredicateSetExpr( SqlExprs list )
        {
            PredicateFormatter _this = this;
            _this.echo( "(" );
            for( int i = 0; i < list.size(); i++ )
            {
                if( i > 0 )
                {
                    _this.echo( ", " );
                }
                _this.writeExpr( list.get( i ) );
            }
            _this.echo( ")" );
        }
    }
}
