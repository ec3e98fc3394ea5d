/*
 * Holds an immutable snapshot of six values: caret positions, visible selections, the report
 * schema, page breaks, header editing state and the selected expression pointer option. create
 * rejects null for all six. Each set method checks its argument and returns a new instance with
 * that one field replaced, so a caller updates state by chaining set calls and keeping the result.
 * Equality walks the six fields through their eq methods in declaration order. GetHashCode folds
 * their hash codes once and caches the outcome in hash.
 */
namespace genrap.logic.intf.types
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	
	[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;")]
	public class ReportState : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1410221981;
		private readonly genrap.geom.intf.types.CaretPosDict carets;
		private readonly genrap.geom.intf.types.VisibleSelectionsDict visibleSelection;
		private readonly genrap.reportschema.document.ReportSchema report;
		private readonly genrap.geom.intf.types.PageBreaks pBreaks;
		private readonly HeadersEditState headersEditState;
		private readonly ExprPtrOption selectedExprPtr;
		/// <summary>
		/// Lazily filled cache for GetHashCode, where 0 means not computed yet; it is the only
		/// field not marked readonly.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Private and unchecked: the non-null rule is enforced by create and the set methods,
		/// which are its only callers.
		/// </summary>
		private ReportState(genrap.geom.intf.types.CaretPosDict carets, genrap.geom.intf.types.VisibleSelectionsDict visibleSelection, genrap.reportschema.document.ReportSchema report, genrap.geom.intf.types.PageBreaks pBreaks, HeadersEditState headersEditState, ExprPtrOption selectedExprPtr)
		{
			hash = 0;
			this.carets = carets;
			this.visibleSelection = visibleSelection;
			this.report = report;
			this.pBreaks = pBreaks;
			this.headersEditState = headersEditState;
			this.selectedExprPtr = selectedExprPtr;
		}
		
		public static ReportState create(genrap.geom.intf.types.CaretPosDict carets, genrap.geom.intf.types.VisibleSelectionsDict visibleSelection, genrap.reportschema.document.ReportSchema report, genrap.geom.intf.types.PageBreaks pBreaks, HeadersEditState headersEditState, ExprPtrOption selectedExprPtr)
		{
			// All six arguments must be non-null, because GetHashCode dereferences each field
			// without a null test.
			schema.runtime.err.SchemaException.ensure(!((carets == null)));
			schema.runtime.err.SchemaException.ensure(!((visibleSelection == null)));
			schema.runtime.err.SchemaException.ensure(!((report == null)));
			schema.runtime.err.SchemaException.ensure(!((pBreaks == null)));
			schema.runtime.err.SchemaException.ensure(!((headersEditState == null)));
			schema.runtime.err.SchemaException.ensure(!((selectedExprPtr == null)));
			return new ReportState(carets, visibleSelection, report, pBreaks, headersEditState, selectedExprPtr);
		}
		
		public virtual genrap.geom.intf.types.CaretPosDict getCarets()
		{
			return this.carets;
		}
		
		public virtual genrap.geom.intf.types.VisibleSelectionsDict getVisibleSelection()
		{
			return this.visibleSelection;
		}
		
		public virtual genrap.reportschema.document.ReportSchema getReport()
		{
			return this.report;
		}
		
		public virtual genrap.geom.intf.types.PageBreaks getPBreaks()
		{
			return this.pBreaks;
		}
		
		public virtual HeadersEditState getHeadersEditState()
		{
			return this.headersEditState;
		}
		
		public virtual ExprPtrOption getSelectedExprPtr()
		{
			return this.selectedExprPtr;
		}
		
		/// <summary>
		/// Returns a fresh instance, so a caller that ignores the return value sees no change; for
		/// example, state.setCarets(c) on its own leaves state exactly as it was.
		/// </summary>
		public virtual ReportState setCarets(genrap.geom.intf.types.CaretPosDict carets)
		{
			schema.runtime.err.SchemaException.ensure(!((carets == null)));
			return new ReportState(carets, this.visibleSelection, this.report, this.pBreaks, this.headersEditState, this.selectedExprPtr);
		}
		
		public virtual ReportState setVisibleSelection(genrap.geom.intf.types.VisibleSelectionsDict visibleSelection)
		{
			schema.runtime.err.SchemaException.ensure(!((visibleSelection == null)));
			return new ReportState(this.carets, visibleSelection, this.report, this.pBreaks, this.headersEditState, this.selectedExprPtr);
		}
		
		/// <summary>
		/// Replacing the report keeps carets, selections, page breaks and the other fields as they
		/// are; nothing here recomputes them to match the new report.
		/// </summary>
		public virtual ReportState setReport(genrap.reportschema.document.ReportSchema report)
		{
			schema.runtime.err.SchemaException.ensure(!((report == null)));
			return new ReportState(this.carets, this.visibleSelection, report, this.pBreaks, this.headersEditState, this.selectedExprPtr);
		}
		
		public virtual ReportState setPBreaks(genrap.geom.intf.types.PageBreaks pBreaks)
		{
			schema.runtime.err.SchemaException.ensure(!((pBreaks == null)));
			return new ReportState(this.carets, this.visibleSelection, this.report, pBreaks, this.headersEditState, this.selectedExprPtr);
		}
		
		public virtual ReportState setHeadersEditState(HeadersEditState headersEditState)
		{
			schema.runtime.err.SchemaException.ensure(!((headersEditState == null)));
			return new ReportState(this.carets, this.visibleSelection, this.report, this.pBreaks, headersEditState, this.selectedExprPtr);
		}
		
		public virtual ReportState setSelectedExprPtr(ExprPtrOption selectedExprPtr)
		{
			schema.runtime.err.SchemaException.ensure(!((selectedExprPtr == null)));
			return new ReportState(this.carets, this.visibleSelection, this.report, this.pBreaks, this.headersEditState, selectedExprPtr);
		}
		
		public override bool Equals(System.Object obj)
		{
			// Null and non-ReportState objects fail the is test, so only values of the same type
			// reach eq.
			return ((obj is genrap.logic.intf.types.ReportState) && this.eq(((genrap.logic.intf.types.ReportState) obj)));
		}
		
		public virtual bool eq(ReportState obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// && stops at the first unequal field, so this order decides which field eq methods
			// actually run; carets are compared first.
			return (genrap.logic.intf.types.ReportState.eqCarets(this, obj) && (genrap.logic.intf.types.ReportState.eqVisibleSelection(this, obj) && (genrap.logic.intf.types.ReportState.eqReport(this, obj) && (genrap.logic.intf.types.ReportState.eqPBreaks(this, obj) && (genrap.logic.intf.types.ReportState.eqHeadersEditState(this, obj) && genrap.logic.intf.types.ReportState.eqSelectedExprPtr(this, obj))))));
		}
		
		private static bool eqCarets(ReportState o1, ReportState o2)
		{
			genrap.geom.intf.types.CaretPosDict i1 = o1.getCarets();
			genrap.geom.intf.types.CaretPosDict i2 = o2.getCarets();
			// Null-aware: both null counts as equal, exactly one null as unequal, otherwise
			// CaretPosDict.eq decides. Every field helper below follows the same pattern.
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		private static bool eqVisibleSelection(ReportState o1, ReportState o2)
		{
			genrap.geom.intf.types.VisibleSelectionsDict i1 = o1.getVisibleSelection();
			genrap.geom.intf.types.VisibleSelectionsDict i2 = o2.getVisibleSelection();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		private static bool eqReport(ReportState o1, ReportState o2)
		{
			genrap.reportschema.document.ReportSchema i1 = o1.getReport();
			genrap.reportschema.document.ReportSchema i2 = o2.getReport();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		private static bool eqPBreaks(ReportState o1, ReportState o2)
		{
			genrap.geom.intf.types.PageBreaks i1 = o1.getPBreaks();
			genrap.geom.intf.types.PageBreaks i2 = o2.getPBreaks();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		private static bool eqHeadersEditState(ReportState o1, ReportState o2)
		{
			HeadersEditState i1 = o1.getHeadersEditState();
			HeadersEditState i2 = o2.getHeadersEditState();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		private static bool eqSelectedExprPtr(ReportState o1, ReportState o2)
		{
			ExprPtrOption i1 = o1.getSelectedExprPtr();
			ExprPtrOption i2 = o2.getSelectedExprPtr();
			return (((i1 == null))?((i2 == null)?1:0):(((i2 == null) || !i1.eq(i2))?0:1)) != 0;
		}
		
		public override System.String ToString()
		{
			// Builds text like {carets=…, visibleSelection=…, report=…, pBreaks=…,
			// headersEditState=…, selectedExprPtr=…}, with each field rendered in its own string
			// form.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("carets=");
			sb.append(this.getCarets());
			sb.append(", ");
			sb.append("visibleSelection=");
			sb.append(this.getVisibleSelection());
			sb.append(", ");
			sb.append("report=");
			sb.append(this.getReport());
			sb.append(", ");
			sb.append("pBreaks=");
			sb.append(this.getPBreaks());
			sb.append(", ");
			sb.append("headersEditState=");
			sb.append(this.getHeadersEditState());
			sb.append(", ");
			sb.append("selectedExprPtr=");
			sb.append(this.getSelectedExprPtr());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
		    unchecked
		    {
		        // Runs only while the cache is empty; unchecked lets the sums and XORs wrap
		        // instead of throwing OverflowException.
		        if ((this.hash == 0))
		        {
		            int result = TYPE_HASH;
		            // Each field hash gets its own additive constant before the XOR, so two fields
		            // with equal hashes do not simply cancel out as a bare XOR would.
		            result ^= carets.GetHashCode() + 1602900640;
		            result ^= visibleSelection.GetHashCode() + 1228531338;
		            result ^= report.GetHashCode() + 2035981956;
		            result ^= pBreaks.GetHashCode() + 210403476;
		            result ^= headersEditState.GetHashCode() + -393918191;
		            result ^= selectedExprPtr.GetHashCode() + 2000028238;
		            // A zero fold becomes TYPE_HASH so the cache never looks empty, which would
		            // force a recompute on every call.
		            this.hash = ((result == 0)?TYPE_HASH:result);
		        }
		        return this.hash;
		    }
		}
		
		[JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;")]
		[JavaFlags( 4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares every field reference and keeps the cached hash value.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
