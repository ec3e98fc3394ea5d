/*
 * Builds report content and values for analysis code: paragraphs holding text or formatted
 * expressions styled from a NewElemStyle, global formatted expressions over a value expression,
 * typed constant values, and a search for the nearest enclosing grid in a content pointer. The
 * makePar overloads funnel into the RSParElems version, which copies every paragraph setting from
 * the style and starts with no tab positions.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.err;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;
using genrap.manip.intf.types;

namespace genrap.manip.impl.analysis {

/**
 * AnalysisHelper
 */

public class AnalysisHelper {

    public static RSContentElem makePar(string text, NewElemStyle style) {
	return makePar(RSParElems.EMPTY.add(RSParElem.
		create(style.getFont(), RSParElemKind.createText(text))), style);
    }

    public static RSContentElem makePar(FormatExpr gapExpr, NewElemStyle style) {
	RSParElems pes=addParElem(RSParElems.EMPTY, gapExpr, style);
        return makePar(pes,style);
    }

    public static RSParElems addParElem(RSParElems parElems,
                            FormatExpr expr, NewElemStyle style) {
	return parElems.add(RSParElem.create(style.getFont(),
                                            RSParElemKind.createExpr(expr)));
    }

    public static RSContentElem makePar(RSParElems parElems, NewElemStyle style) {
        return RSContentElem.createPar(RSPar.create(style.getFont(),
        	RSHTabPosArray.EMPTY, style.getMargin(), style.getBorder(),
        	style.getTextAlign(), style.getDirection(),
        	style.getLineSpacing(), style.getIndent(), parElems, 
                style.getAddBorderThickness(), style.getBackgroundStyle()));
    }

    /// <summary>
    /// The expression gets the given id, a global kind wrapping the value as a query variable
    /// reference, and plain formatting with default break symbols.
    /// </summary>
    public static FormatExpr
    createFormatExpr(ValueExpr gapValueExpr, string id) {
        Formatting format = Formatting.create(ExprFormat.create
        	(ExprFormatKind.createPlain(),
        	BreakSymbolFormat.createDefault()));
    	return FormatExpr.create(Expr.create(id, ExprKind.createGlobal
        	(RSQueryVarRef.create(gapValueExpr))), format);
    }

    /// <summary>
    /// Constants are kept as strings tagged with a data type; the decimal and integer helpers below
    /// store the caller's string as given.
    /// </summary>
    public static ValueExpr createTrueValue() {
        return ValueExpr.createConstVal(TypedValue.create("true",
                    DataType.createBoolean()));
    }

    public static ValueExpr createDecimalValue(string number) {
        return ValueExpr.createConstVal(TypedValue.create(number,
                    DataType.createDecimal()));
    }

    public static ValueExpr createIntegerValue(string number) {
        return ValueExpr.createConstVal(TypedValue.create(number,
                    DataType.createInteger()));
    }

    /// <summary>
    /// Only table and grid edges are expected; any other kind throws, which ends tryGetGridPtr with
    /// an error.
    /// </summary>
    private static bool isGrid(RSContentElemEdge elemEdge) {

        if(elemEdge.isTable()) {
            return false;
        } else if(elemEdge.isGrid()) {
            return true;
        } else {
            throw ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// Scans edges from innermost outward, trimming each from the pointer before testing it.
    /// Example: edges [grid, table, table] trim to [grid, table], then [grid], then []; the grid
    /// matches, returning an empty prefix plus the grid's position. Null means no grid.
    /// </summary>
    public static RSContentElemPtr
    tryGetGridPtr(RSReportContPtr prefix) {

        ReportElemPtr rep = prefix.getKind();
        RSContentPtr cont = prefix.getPtr();

        int size = cont.size();

        for(int i=size-1; i >= 0; i--) {

            RSContentEdge ce = cont.get(i);
            cont = cont.remove(i);

            if(isGrid(ce.getElemEdge()))
                return RSContentElemPtr.
                        create(RSReportContPtr.create(rep, cont), ce.getPos());
        }

        return null;
    }

}

}
