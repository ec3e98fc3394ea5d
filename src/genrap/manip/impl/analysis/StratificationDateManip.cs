/*
 * Rewrites a date stratification request into an ordinary group-by over a computed integer bucket
 * number. stratificationDate checks the single-expression group item and builds the bucket
 * expression from the interval, the optional minimum and maximum, and the fromMin flag. It then
 * sorts the selected grid's base query by the date attribute and passes everything to
 * GroupByManip.groupBy. The bucket is the DateDiff from a start date to the attribute, in the
 * interval's unit, divided by the interval length and converted to an integer. Without an explicit
 * minimum, the start is a MIN aggregate of the attribute over the grid's base reference. Values
 * before an explicit minimum become -1, and values on or after the maximum day become -2.
 */
using System;

using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;

using genrap.manip.impl.err;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.complex;


namespace genrap.manip.impl.analysis
{
    public class StratificationDateManip
    {
        /// <summary>
        /// Only a grid has a base query to reorder. Chart, page break, paragraph and table elements
        /// leave the schema unchanged, and any other kind is an internal error. The rebuilt grid
        /// goes back into the same content position, so the returned schema stands in for rs.
        /// </summary>
        private static ReportSchema sort(ReportSchema rs, RSContentElemPtr ptr, ValueExpr expr)
        {
            RSContent content = ReportManip.getContent(rs, ptr.getContent());
            RSContentElem elem = content.getElems().get(ptr.getPos());

            ReportSchema ret;
            if (elem.isGrid())
            {
                content = ReportManip.putContentElem(content, ptr.getPos(), RSContentElem.createGrid(setOrderExpr(elem.asGrid(), expr)));
                ret = ReportManip.changeRSContent(rs, ptr.getContent(), content);
            }
            else if (elem.isChart() || elem.isPageBr() || elem.isPar() || elem.isTable())
                ret = rs;
            else
                throw ManipErrors.internalError();

            return ret;
        }

        private static RSGrid setOrderExpr(RSGrid grid, ValueExpr expr)
        {
            IterRef refIter = grid.getBaseRef();
            refIter = setSortOrder(expr, refIter);
            grid = grid.setBaseRef(refIter);

            return grid;
        }

        private static IterRef setSortOrder(ValueExpr expr, IterRef reference)
        {
            RSQueryBaseRef query = reference.getQuery();
            OrderedForExpr forExpr = query.getExpr();
            // Replaces any existing sort order with a single key on the date attribute, so rows
            // reach the grouping in date order.
            SortOrder sortOrder = SortOrder.EMPTY.add(OrderExpr.create(expr, true));
            forExpr = forExpr.setSortOrder(sortOrder);

            query = query.setExpr(forExpr);
            reference = reference.setQuery(query);

            return reference;
        }

        /// <summary>
        /// Returns the identifier that createMinDateInListing aggregates over. Known non-grid kinds
        /// raise an internal error before the grid test, so inconsistentSchema is reached only for
        /// an element of an unrecognized kind.
        /// </summary>
        private static String getBaseRef(ReportSchema rs, RSContentElemPtr ptr)
        {
            RSContent content = ReportManip.getContent(rs, ptr.getContent());
            RSContentElem elem = content.getElems().get(ptr.getPos());
            if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart())
                throw ManipErrors.internalError();

            String baseRef;
            if (elem.isGrid())
                baseRef = elem.asGrid().getBaseRef().getIdent();
            else
                throw ManipErrors.inconsistentSchema();

            return baseRef;
        }

        private static ValueExpr createMinDateInListing(ReportSchema rs, RSContentElemPtr ptr, ValueExpr attribute)
        {
            String baseRef = getBaseRef(rs, ptr);
            // Builds MIN(attribute) over the grid's base reference, giving the earliest date in
            // the listing as the start point when the request has no minimum.
            ValueExpr forExprVal = ValueExpr.createAggregationWithRef(
                AggregationWithRefExpr.create(ForExprVal.createRef(baseRef), attribute, AggrFunction.createMin()));

            return forExprVal;
        }

        public static ManipResult stratificationDate(GroupByManip groupManip,
            GroupCmdItem expr, NewElemStyle style, ERSchema erSchema, ReportSchema rs,
            StratificationDate strat, RSLinePtrs breaks, RSDualCaretArray array, RSSel sel)
        {
            // Exactly one body item is accepted. Zero or several items, or an entity item, count
            // as wrong data, and an item that is neither expression nor entity counts as an
            // inconsistent schema.
            if (expr.getBody().size() == 1)
            {
                GroupCmdItemBody temp = expr.getBody().get(0);
                if (temp.isExpr())
                {
                    ValueExpr attribute = temp.asExpr();
                    // The selection must lead to a grid with a base reference; without one there
                    // is nothing to stratify.
                    RSContentElemPtr ptr = BaseRefManip.tryGetBaseRefElemPtr(rs, sel);
                    if (ptr == null)
                        throw ManipErrors.wrongData();

                    // The MIN aggregate is built even when an explicit minimum exists; createExpr
                    // uses it only on the no-minimum path.
                    ValueExpr minDateInListing = createMinDateInListing(rs, ptr, attribute);
                    // full is true when the request does not count from the minimum. It selects
                    // the plain DateDiff quotient instead of the corrected count of whole units
                    // elapsed since the minimum.
                    bool full = !strat.getFromMin();
                    BodyItems temp2 = createExpr(attribute, strat.getInterval(), strat.getMinValue(), strat.getMaxValue(), full, minDateInListing);
                    GroupCmdItem newGroupCmdItem = GroupCmdItem.create(expr.getFormat(), temp2);

                    // The schema is sorted before groupBy, which receives the rewritten item plus
                    // a StratificationDateExpr wrapping the raw attribute.
                    rs = sort(rs, ptr, attribute);
                    return groupManip.groupBy(sel, erSchema, rs, newGroupCmdItem, breaks, array, style,
                        StratificationDateExpr.createExpr(attribute));
                }
                else if (temp.isEntity())
                    throw ManipErrors.wrongData();
                else
                    throw ManipErrors.inconsistentSchema();
            }
            else
                throw ManipErrors.wrongData();
        }

        private static BodyItems createExpr(ValueExpr attribute, StratificationDateInterval interval,
            StratificationDateKind min, StratificationDateKind max, Boolean full, ValueExpr minDateInListing)
        {
            ValueExpr expr;

            // Only a datetime or none minimum is valid; a datetime is embedded as a datetime-typed
            // string literal.
            if (min.isDateTime())
            {
                String datetimeStr = datetimeToString(min.asDateTime());
                ValueExpr minExpr = ValueExpr.createConstVal(TypedValue.create(datetimeStr, DataType.createDatetime()));
                expr = createExprWithMinDatetime(attribute, interval, minExpr, max, full);
            }
            else if (min.isNone())
                expr = createExprWithMinNone(attribute, interval, max, minDateInListing);
            else
                throw ManipErrors.inconsistentSchema();

            BodyItems bodyItems = BodyItems.EMPTY.add(GroupCmdItemBody.createExpr(expr));

            return bodyItems;
        }

        private static ValueExpr createExprWithMinDatetime(ValueExpr attribute, StratificationDateInterval interval,
            ValueExpr minExpr, StratificationDateKind max, Boolean full)
        {
            ValueExpr expr;
            if (max.isDateTime())
            {
                String maxDatetimeStr = datetimeToString(max.asDateTime());
                ValueExpr maxExpr = ValueExpr.createConstVal(TypedValue.create(maxDatetimeStr, DataType.createDatetime()));
                expr = createExprWithMinMaxDatetime(attribute, interval, maxExpr, minExpr, full);
            }
            else if (max.isNone())
                expr = createExprWithMinDatetimeMaxNone(attribute, interval, minExpr, full);
            else
                throw ManipErrors.inconsistentSchema();

            // if (temp.attribut >= minExpr) return temp;
            // return -1;

            ValueExpr comparison = createCmp(minExpr, attribute, CmpExprKind.createGeq());
            // The min check wraps the inner expression, so a value below the minimum yields -1
            // before any max check is reached. createCmp takes the day difference from minExpr to
            // the attribute and tests it for >= 0, so the check works on whole-day differences.
            ValueExpr result = ValueExpr.createMultiExpr(
                MultiValueExpr.create(ValueExprs.EMPTY.add(comparison).add(expr).add(createIntConstVal(-1)), MultiExprKind.createIfElse()));

            return result;
        }

        private static ValueExpr createExprWithMinDatetimeMaxNone(ValueExpr attribute, StratificationDateInterval interval,
            ValueExpr minExpr, Boolean full)
        {
            ValueExpr expr;
            // With full set, the bucket is the raw unit difference divided by the interval, with
            // no adjustment for a partly elapsed unit.
            if (full)
                return createDiv(createDateDiff(minExpr, attribute, getDatePart(interval.getUnit())), interval.getInterval());

            expr = createExprWithMin(attribute, interval, minExpr);
            return expr;
        }

        private static ValueExpr createExprWithMin(ValueExpr attribute, StratificationDateInterval interval, ValueExpr minExpr)
        {
            // int t_int = DateDiff(minExpr, attribute, datepart.unit);
            // Datetime t_dat = DateAdd(minExpr, t_int, datepart.unit);
            // if (attribute < t_dat)
            //      t_int--;
            // return t_int/interval.interval;

            DatePart dp = getDatePart(interval.getUnit());

            ValueExpr diff = createDateDiff(minExpr, attribute, dp);
            // Adding the raw difference back to the minimum shows whether that many whole units
            // have really passed; when the sum overshoots the attribute, one unit is taken off.
            ValueExpr date = ValueExpr.createBinaryExpr(BinaryValueExpr.create(minExpr, diff, BinaryExprKind.createDateAdd(dp)));
            // Example with month unit and interval 3: min 2021-01-15 and attribute 2021-05-10, if
            // DateDiff returns 4, give DateAdd 2021-05-15. The attribute is earlier, so 3 is used,
            // and 3/3 gives bucket 1.
            ValueExpr comparison = ValueExpr.createBinaryExpr(BinaryValueExpr.create(attribute, date, BinaryExprKind.createCmp(CmpExprKind.createLt())));
            ValueExpr intVal = ValueExpr.createBinaryExpr(BinaryValueExpr.create(diff, createIntConstVal(1), BinaryExprKind.createSub()));
            ValueExpr ifElse = ValueExpr.createMultiExpr(
                MultiValueExpr.create(ValueExprs.EMPTY.add(comparison).add(intVal).add(diff), MultiExprKind.createIfElse()));
            // createDiv wraps the quotient in ToInteger, so the corrected count becomes an integer
            // bucket number.
            ValueExpr result = createDiv(ifElse, interval.getInterval());

            return result;
        }

        private static ValueExpr createExprWithMinMaxDatetime(ValueExpr attribute, StratificationDateInterval interval,
            ValueExpr maxExpr, ValueExpr minExpr, Boolean full)
        {
            // With full set, the explicit minimum is still the start point, but the plain quotient
            // and max guard of the no-minimum path are reused.
            if (full)
                return createExprWithMinNoneMaxDatetime(attribute, interval, maxExpr, minExpr);

            ValueExpr resultWithMin = createExprWithMin(attribute, interval, minExpr);

            //if (attribute < maxExpr) return resultWithMin;
            //return -2;
            return createExprWithMax(attribute, maxExpr, resultWithMin);
        }


        /// <summary>
        /// No -1 guard is added here because the start is the listing's own minimum date. The full
        /// flag does not reach this path, so the plain quotient is always used.
        /// </summary>
        private static ValueExpr createExprWithMinNone(ValueExpr attribute, StratificationDateInterval interval, StratificationDateKind max, ValueExpr minDateInListing)
        {
            ValueExpr result;
            if (max.isDateTime())
            {
                String maxDatetimeStr = datetimeToString(max.asDateTime());
                ValueExpr maxExpr = ValueExpr.createConstVal(TypedValue.create(maxDatetimeStr, DataType.createDatetime()));
                result = createExprWithMinNoneMaxDatetime(attribute, interval, maxExpr, minDateInListing);
            }
            else if (max.isNone())
                result = createExprWithMinMaxNone(attribute, interval, minDateInListing);

            else
                throw ManipErrors.inconsistentSchema();

            return result;
        }

        private static ValueExpr createExprWithMinMaxNone(ValueExpr attribute, StratificationDateInterval interval, ValueExpr minDateInListing)
        {
            // return dateDiff(minDateInListing, attribute, datepart.unit)/interval.interval;

            ValueExpr diff = createDateDiff(minDateInListing, attribute, getDatePart(interval.getUnit()));
            // Example: with day unit and interval 7, a value 15 days after the listing minimum
            // gives 15/7, converted by ToInteger.
            ValueExpr result = createDiv(diff, interval.getInterval());

            return result;
        }

        private static ValueExpr createExprWithMinNoneMaxDatetime(ValueExpr attribute, StratificationDateInterval interval,
            ValueExpr maxExpr, ValueExpr minExpr)
        {
            // return dateDiff(minExpr, attribute, datepart.unit)/interval.interval;

            ValueExpr diff = createDateDiff(minExpr, attribute, getDatePart(interval.getUnit()));
            // minExpr is either an explicit minimum literal or the listing MIN aggregate,
            // depending on the caller.
            ValueExpr result = createDiv(diff, interval.getInterval());

            //if (attribute < maxExpr) return result;
            //return -2;
            return createExprWithMax(attribute, maxExpr, result);
        }

        /// <summary>
        /// The test is day difference from maxExpr to the attribute &lt; 0. An attribute falling on
        /// the maximum day or later becomes -2, so the maximum day itself is excluded.
        /// </summary>
        private static ValueExpr createExprWithMax(ValueExpr attribute, ValueExpr maxExpr, ValueExpr expr)
        {
            ValueExpr comparison = createCmp(maxExpr, attribute, CmpExprKind.createLt());
            ValueExpr result =  ValueExpr.createMultiExpr(
                MultiValueExpr.create(ValueExprs.EMPTY.add(comparison).add(expr).add(createIntConstVal(-2)), MultiExprKind.createIfElse()));

            return result;
        }

        private static ValueExpr createIntConstVal(int value)
        {
            // The integer is passed as its decimal string with an integer data type, the same
            // TypedValue form used for the datetime literals.
            ValueExpr forExprVal = ValueExpr.createConstVal(TypedValue.create(value.ToString(), DataType.createInteger()));

            return forExprVal;
        }

	    private static String datetimeToString(Datetime dt)
        {
            // Produces year-month-day hour:minute:second.millis with fixed widths, for example
            // 2021-03-05 07:04:09.045.
            String date = pad(4, dt.getYear()) + "-" + pad(2, dt.getMonth()) + "-" + pad(2, dt.getDay())
                + " "
                + pad(2, dt.getHour()) + ":" + pad(2, dt.getMinute()) + ":"
                + pad(2, dt.getSecond()) + "." + pad(3, dt.getMilisec());

            return date;
        }

        /// <summary>
        /// Left-pads the decimal form with zeros to the given width, keeping longer values whole:
        /// pad(3, 7) is 007 and pad(2, 123) stays 123.
        /// </summary>
        private static String pad(int length, int n)
        {
            String str = "" + n;
            while (str.Length < length)
                str = "0" + str;

            return str;
        }

	    private static DatePart getDatePart(StratificationDateIntervalUnit unit)
        {
            DatePart datePart;
            // Only year, month and day units map to a date part; any other unit is reported as an
            // inconsistent schema.
            if (unit.isYear())
                datePart = DatePart.createYear();
            else if (unit.isMonth())
                datePart = DatePart.createMonth();
            else if (unit.isDay())
                datePart = DatePart.createDay();
            else
                throw ManipErrors.inconsistentSchema();

            return datePart;
        }

        private static ValueExpr createDateDiff(ValueExpr e1, ValueExpr e2, DatePart datePart)
        {
            ValueExpr binaryExpr = ValueExpr.createBinaryExpr(
                BinaryValueExpr.create(e1, e2, BinaryExprKind.createDateDiff(datePart)));

            return binaryExpr;
        }

        /// <summary>
        /// Whatever the parameter names say, the first argument is the DateDiff start and the
        /// second its end. Their difference in days is compared against the integer 0 with the
        /// given operator.
        /// </summary>
        private static ValueExpr createCmp(ValueExpr attribute, ValueExpr minMaxExpr, CmpExprKind kind)
        {
            ValueExpr diff = createDateDiff(attribute, minMaxExpr, DatePart.createDay());
            ValueExpr comparison = ValueExpr.createBinaryExpr(
                BinaryValueExpr.create(diff, createIntConstVal(0), BinaryExprKind.createCmp(kind)));

            return comparison;
        }

        private static ValueExpr createDiv(ValueExpr e1, int interval)
        {
            // The interval becomes an integer constant divisor, and the quotient is converted with
            // ToInteger so every bucket expression yields an integer.
            ValueExpr intervalExpr = createIntConstVal(interval);
            ValueExpr div1 = ValueExpr.createUnary(
                UnaryValueExpr.create(ValueExpr.createBinaryExpr(BinaryValueExpr.create(e1, intervalExpr, BinaryExprKind.createDiv())),
                UnaryExprKind.createToInteger()));

            return div1;
        }
    }
}
