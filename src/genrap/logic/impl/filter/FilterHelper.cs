using genrap.odl.intf.types.expr;
using genrap.reportschema.document;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.manip.intf.types;
using genrap.logic.intf.types;
namespace genrap.logic.impl.filter
{
    /// <summary>
    /// Klasa zawiera metody pomocnicze związane z filtrowaniem.
    /// </summary>
    public class FilterHelper
    {
        /// <summary>
        /// Konwertuje wyrażenie filtrowania <see cref="FilterExpr"/>
        /// na wyrażenie <see cref="ValueExpr"/>.
        /// </summary>
        /// <param name="filter">Obiekt przechowujący warunki filtrowania</param>
        /// <returns><see cref="ValueExpr"/>. Wyrażenie warunków filtrowania</returns>
        public static ValueExpr convertFilterExpr(
            FilterExpr filter)
        {
            // A filter with no conditions yields the constant true, never null; see
            // FilterExprParser.parse.
            return FilterExprParser.parse(filter);
        }

        /// <summary>
        /// Konwertuje wyrażenie filtrowania <see cref="ValueExpr"/> (kanoniczne) 
        /// na postać <see cref="FilterExpr"/>.
        /// </summary>
        /// <param name="fullExpr">Obiekt przechowujący wyrażenie filtrowania w postaci kanonicznej</param>
        /// <param name="er">schemat bazy danych</param>
        /// <param name="env">zawiera obiekty przekazane do istniejącego wyrażenia</param>
        /// <returns></returns>
        public static FilterExpr extractValueExprForFilter(ValueExpr fullExpr,
            ERSchema er, ExtendedEnv env)
        {
            // This goes the other way from convertFilterExpr: it rebuilds a filter from a whole
            // expression using the schema and the expressions held in env.
            FilterExpr filterExpr = FilterExprBuilder.extractValueExprForFilter(er, env.getEnv(),
                env.getExprs(), fullExpr);
            return filterExpr;
        }

        /// <summary>
        /// Zwraca obiekt <see cref="FilterAvailableFields"/> na podstawie ustawień obiektu kontekstu.
        /// </summary>
        ///
        /// <param name="contextExprs">konteksty szlaków przechowywane w obiekcie <see cref="BaseRefContentExprs"/></param>
        /// <param name="env">zbiór wyrażeń tymczasowych przekazywanych w wyrażeniu zbiorowym Query</param>
        /// <param name="er">schemat logiczny</param>
        /// <returns></returns>
        public static FilterAvailableFields getAvailableFilterFields(
            BaseRefContentExprs contextExprs,
            ExtendedEnv env,
            ERSchema er)
        {
            // The available fields depend on the context expressions as well as the schema, so
            // callers must pass the same env that the filter will later be parsed with.
            FilterAvailableFields fields = FilterAvailableFieldsConverter
                    .getAvailableFilterFields(contextExprs, env, er);
            return fields;
        }

        /// <summary>
        /// Tłumaczy wyrażenie <see cref="ValueExpr"/> na odpowiedni obiekt <see cref="BasicFilterField"/>.
        /// </summary>
        /// <param name="expr">wyrażenie filtrowania</param>
        /// <param name="er">schemat logiczny</param>
        /// <param name="env">kontekst definicyjny wyrażenia</param>
        /// <param name="dict">dictionary z wyrażeniami referencyjnymi</param>
        /// <returns></returns>
        public static BasicFilterField tryExtractBasicFilter(ValueExpr expr,
            ERSchema er, QueryEnv env, ExprDict dict)
        {
            // The name suggests the result may be absent when the expression does not map to a
            // basic filter field; the outcome is decided by FilterExprBuilder.
            BasicFilterField filter = FilterExprBuilder.tryExtractBasicFilter(
                expr, er, env, dict);
            return filter;
        }

        /// <summary>
        /// Tworzy <see cref="ValueRefExpr"/> na podstawie obiektu <see cref="VarRef"/>
        /// </summary>
        /// <param name="ref">Referencja zmiennej raportowej</param>
        /// <param name="env">zbiór wyrażeń tymczasowych przekazywanych w wyrażeniu zbiorowym Query</param>
        /// <param name="er">schemat logiczny</param>
        /// <returns></returns>
        public static ValueRefExpr tryCreateValueRefExpr(VarRef @ref,
            ExtendedEnv env, ERSchema er)
        {
            // A report variable is turned into the reference form that filter fields use, based on
            // the expressions in env and the schema.
            return FilterExprHelper.tryAsValueRefExpr(@ref, env, er);
        }
    }
}
