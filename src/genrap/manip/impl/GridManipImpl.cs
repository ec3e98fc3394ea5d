/*
 * Implements the GridManip interface with two grid edits, toggling break rows and inserting a
 * detail row, which both follow one path. Each checks the report, breaks and selection, hands the
 * edit to a helper that returns a NewManipResult, converts that with the caller's breaks and
 * carets into a ManipResult, then validates and returns it. No state is kept between calls.
 */
using System;
namespace genrap
{
	namespace manip
	{
		namespace impl
		{
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/intf/GridManip;")]
			public class GridManipImpl : genrap.manip.intf.GridManip
			{
				public virtual genrap.manip.intf.types.ManipResult toggleBreakRows(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets)
				{
					// Validates breaks and selection before toggling, as insertDetailRow does, so
					// bad input fails with a manip error before the toggle reads it.
					genrap.manip.impl.validator.Validator.validate(report, breaks, sel);
					// The toggle sees only the report and the selection; the breaks come back in
					// at conversion.
					genrap.manip.impl.types.NewManipResult res = genrap.manip.impl.simple.GridAvoidBreakRows.toggleBreakRows(report, sel);
					return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(res, breaks, carets));
				}
				
				
				public virtual genrap.manip.intf.types.ManipResult insertDetailRow(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets)
				{
					genrap.manip.impl.validator.Validator.validate(report, breaks, sel);
					// Same path as toggleBreakRows, with DetailRowInserter doing the edit.
					genrap.manip.impl.types.NewManipResult res = genrap.manip.impl.complex.DetailRowInserter.insertDetailRow(report, sel);
					return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(res, breaks, carets));
				}
				
				
				public GridManipImpl()
				{
				}
				
				
				/// <exception cref="java.lang.CloneNotSupportedException"></exception>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					// Any exception from ObjectImpl.clone stops the copy before
					// base.MemberwiseClone runs; its return value is not used.
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
