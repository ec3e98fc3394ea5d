/*
 * Remaps clipboard content, or a single value expression, so that its data references fit the data
 * environment at the destination. For content, it builds the query environment from the data
 * context at the report pointer, then walks the whole report with an ExpressionExtractorVisitor.
 * Next it walks the clipboard content in that same environment with a RemapperVisitor, which is
 * seeded with the extracted expressions, the environment's stack size and the caller's remapper.
 * Only when pasting are new identifiers then made against the report. mapValueExpr follows the
 * same extract-then-remap sequence on one value, which it wraps in a global Expr.
 */
namespace genrap.manip.impl.data
{
	using System;
	using SelectedRemapperArray = genrap.reportschema.SelectedRemapperArray;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using ExpressionExtractorVisitor = genrap.manip.impl.common.visitors.ExpressionExtractorVisitor;
	using DataEnvHelpers = genrap.manip.impl.common.helpers.DataEnvHelpers;
	using IdentMaker = genrap.manip.impl.common.IdentMaker;
	using DataWalkerVisitor = genrap.manip.impl.common.visitors.DataWalkerVisitor;
	using DataWalker = genrap.manip.impl.common.DataWalker;
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	using DataContext = genrap.manip.impl.types.DataContext;
	using RSQueryVarRef = genrap.odl.intf.types.query.RSQueryVarRef;
	using ExprOrigin = genrap.odl.intf.types.query.ExprOrigin;
	using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
	using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
	using RSContent = genrap.reportschema.document.RSContent;
	using Expr = genrap.reportschema.document.Expr;
	using ExprKind = genrap.reportschema.document.ExprKind;
	using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
	
	/// <summary>helper class to remap clipboard content</summary>
	public class DataMapper
	{
		/// <summary>
		/// Remaps content in <code>element</code> in regard to refrences, creates new iters and creates new identifiers
		/// Issues errors when clipboard is not suitable for insertion.
		/// </summary>
		public static RSContent mapClipboardContent(ERSchema schema, RSContent clipContent, SelectedRemapperArray remapper, genrap.reportschema.document.ReportSchema report, RSReportContPtr ptr, bool isPaste)
		{
			// Same as the full overload, with null as the destination grid name.
			return mapClipboardContent(schema, clipContent, remapper, report, ptr, isPaste, null);
		}
		public static RSContent mapClipboardContent(ERSchema schema, RSContent clipContent, SelectedRemapperArray remapper, genrap.reportschema.document.ReportSchema report, RSReportContPtr ptr, bool isPaste, String destGridNameOrNull)
		{
			DataContext context = DataContextUtil.getDataContext(report, ptr);
			QueryEnv env = DataContextUtil.createInitialEnv(schema, context);
			//
			DataWalker walker = new DataWalker(schema);
			//
			ExpressionExtractorVisitor exprExtractor = new ExpressionExtractorVisitor();
			// The report, not the clipboard, is walked here, and the resulting expressions seed
			// the remapper below.
			walker.walk(env, report, exprExtractor);
			//
			RemapperVisitor remapperVis = new RemapperVisitor(schema, DataEnvHelpers.getStackSize(env), remapper, exprExtractor.getResult());
			// Both walks use the same env, so the remapper sees the stack size it was built with;
			// the returned content is the result.
			RSContent rv = walker.walk(env, clipContent, remapperVis);
			//
			if (isPaste)
			{
				// Skipped for non-paste mapping, which keeps the identifiers that the remapper
				// produced.
				rv = IdentMaker.makeIdents(rv, report, destGridNameOrNull);
			}
			//
			return rv;
		}
		public static ValueExpr mapValueExpr(ERSchema schema, QueryEnv env, ValueExpr vExpr, SelectedRemapperArray remapper)
		{
			ExpressionExtractorVisitor exprExtractor = new ExpressionExtractorVisitor();
			// Wraps the value as a global Expr with an empty name so that the Expr-based visitors
			// can process it; getValueExpr unwraps it afterwards.
			Expr expr = Expr.create("", ExprKind.createGlobal(RSQueryVarRef.create(vExpr)));
			exprExtractor.walkExpr(env, env, expr, ExprOrigin.createOther());
			//
			RemapperVisitor remapperVis = new RemapperVisitor(schema, DataEnvHelpers.getStackSize(env), remapper, exprExtractor.getResult());
			expr = remapperVis.walkExpr(env, env, expr, ExprOrigin.createOther());
			//
			ValueExpr rv = getValueExpr(expr);
			//
			return rv;
		}
		/// <summary>
		/// Reverses the wrapping in mapValueExpr. A global kind yields its value; a local or error
		/// kind throws internalError, because only a global was wrapped; any other kind throws
		/// inconsistentSchema.
		/// </summary>
		private static ValueExpr getValueExpr(Expr expr)
		{
			ValueExpr rv;
			ExprKind ek = expr.getExpr();
			if (ek.isGlobal())
			{
				rv = ek.asGlobal().getExpr();
			}
			else if (ek.isLocal() || ek.isError())
			{
				// no local variables may be defined
				throw ManipErrors.internalError();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return rv;
		}
	}
}
