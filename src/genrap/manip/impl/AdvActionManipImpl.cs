/*
 * Implements AdvActionManip by forwarding each call, with its arguments unchanged, to one of two
 * helpers. Grid-expression checks and edits go to an ExprMakerManipImpl. Aggregation checks and
 * expansion go to an AggregationExpanderManipImpl. Both helpers are created once in the
 * constructor and kept for the object's lifetime, so every call on one instance reuses the same
 * pair. This class adds no checks or state of its own beyond them.
 */
namespace genrap.manip.impl
{
using com.ms.vjsharp;

	[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/intf/AdvActionManip;")]
	public class AdvActionManipImpl : genrap.manip.intf.AdvActionManip
	{
		private readonly ExprMakerManipImpl exprManip;
		private readonly AggregationExpanderManipImpl aggregationExpanderManip;
		/// <summary>
		/// Each instance builds its own helper pair, so no helper object is shared between
		/// separately constructed instances.
		/// </summary>
		public AdvActionManipImpl()
		{
			this.exprManip = new ExprMakerManipImpl();
			this.aggregationExpanderManip = new AggregationExpanderManipImpl();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(4227077)]

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

[com.ms.vjsharp.cor.JavaFlags(4227073)]

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		public virtual bool canInsertDeleteGridExpr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.AdvExprKind kind)
		{
			bool result;
			result = this.exprManip.canAddExpr(rs, caret, kind);
			return result;
		}

		/// <summary>
		/// The helper takes the caret before the report, the reverse of this method's parameter
		/// order, so the arguments are swapped here on purpose.
		/// </summary>
		public virtual bool canExpandAggregation(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			bool result;
			result = this.aggregationExpanderManip.canExpandAggregation(caret, report);
			return result;
		}

		public virtual genrap.manip.intf.types.ManipResult insertDeleteGridExpr(genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.AdvExprKind kind)
		{
			genrap.manip.intf.types.ManipResult result;
			result = this.exprManip.insertDeleteGridExpr(rs, style, caret, breaks, carets, kind);
			return result;
		}

		/// <summary>
		/// The helper's ManipResult is returned as is, and any exception it throws passes straight
		/// through to the caller.
		/// </summary>
		public virtual genrap.manip.intf.types.ManipResult expand(genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ReportSchema report, genrap.ufn.intf.types.UFSchema ufs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.NewElemStyle style)
		{
			genrap.manip.intf.types.ManipResult result;
			result = this.aggregationExpanderManip.expand(erschema, report, ufs, caret, carets, breaks, style);
			return result;
		}
	}
}
