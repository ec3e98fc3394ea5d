/*
 * Expands a selection in a report schema by cutting it into inner and outer expression sets and
 * inlining one set into the other. Both entry points first call Cut.copyAndCutSelWithPlace. If
 * either set comes back empty, nothing is inlined. expandInner and expandOuter differ only in
 * which set has the other's entries removed and in the argument order passed to CutInliner.inline.
 * Both return through ResultHelper.createEmpty, wrapping either the original report or the inlined
 * one.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex
{
	 public class Expander
	{
		public static genrap.manip.impl.types.NewManipResult expandInner(RSSel sel, ReportSchema report, ERSchema schema)
		{
			genrap.manip.impl.types.CutResult res = Cut.copyAndCutSelWithPlace(schema, report, sel, null);
			if (isEmpty(res))
				return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
			ExprDict other = res.getInnerExprs();
			ExprDict outer = res.getOuterExprs();
			ExprDict merged = genrap.manip.impl.complex.common.ExprDictHelper.concat(other, outer);
			outer = genrap.manip.impl.complex.common.ExprDictHelper.remove(outer, other);
			report = genrap.manip.impl.common.CutInliner.inline(merged, other, outer, report, schema);
			return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
		}

		/// <summary>
		/// True when either side of the cut is empty, not only when both are, since there is then
		/// nothing to inline across.
		/// </summary>
		private static bool isEmpty(genrap.manip.impl.types.CutResult res)
		{
			ExprDict inner = res.getInnerExprs();
			ExprDict outer = res.getOuterExprs();
			return inner.eq(ExprDict.EMPTY) || outer.eq(ExprDict.EMPTY);
		}

		public static genrap.manip.impl.types.NewManipResult expandOuter(RSSel sel, ReportSchema report, ERSchema schema)
		{
			genrap.manip.impl.types.CutResult res = Cut.copyAndCutSelWithPlace(schema, report, sel, null);
			if (isEmpty(res))
				return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
			ExprDict inner = res.getInnerExprs();
			ExprDict outer = res.getOuterExprs();
			ExprDict merged = genrap.manip.impl.complex.common.ExprDictHelper.concat(inner, outer);
			inner = genrap.manip.impl.complex.common.ExprDictHelper.remove(inner, outer);
			report = genrap.manip.impl.common.CutInliner.inline(merged, outer, inner, report, schema);
			return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
		}
	}
}
