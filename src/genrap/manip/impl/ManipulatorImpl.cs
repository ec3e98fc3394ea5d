/*
 * Serves as a factory for the report-editing manipulator objects behind the Manipulator interface.
 * Each getter builds a new implementation object on every call, and the factory keeps none of
 * them. getExpressionManip differs from the rest: it returns a nested adapter bound to this
 * factory. That adapter forwards every ExpressionManip call to static helpers, mainly
 * ExpressionManipImpl, so it holds no expression state of its own and its methods can be called in
 * any order.
 */
namespace genrap.manip.impl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using genrap.manip.intf;
	using genrap.manip.intf.types;
	using genrap.odl.intf.types.erschema;
	using genrap.odl.intf.types.expr;
	using genrap.odl.intf.types.fixer;
	using genrap.odl.intf.types.query;
	using genrap.reportschema;
	using genrap.reportschema.clipboard;
	using genrap.reportschema.document;
	using genrap.reportschema.selAndPtrs;
	using genrap.ufn.intf.types;
	
	[JavaInterfaces("1;genrap/manip/intf/Manipulator;")]
	public class ManipulatorImpl : Manipulator
	{
		/// <summary>
		/// Like every getter here, this returns a fresh instance on each call, so two calls never
		/// return the same object; a caller that needs one instance across operations must keep the
		/// reference.
		/// </summary>
		public virtual TextManip getTextManip()
		{
			return new TextManipImpl();
		}
	
		public virtual SelManip getSelManip()
		{
			return new SelManipImpl();
		}
	
		public virtual StyleManip getStyleManip()
		{
			return new StyleManipImpl();
		}
	
		public virtual ColumnWidthManip getColumnWidthManip()
		{
			return new ColumnWidthManipImpl();
		}
	
		public virtual HeaderManip getHeaderManip()
		{
			return new HeaderManipImpl();
		}
	
		public virtual TableManip getTableManip()
		{
			return new TableManipImpl();
		}
	
		public virtual MarginManip getMarginManip()
		{
			return new MarginManipImpl();
		}
	
		public virtual ContentModifiersManip getContentModifiersManip()
		{
			return new ContentModifiersManipImpl();
		}
	
		/// <summary>
		/// Unlike the other getters, this does not return an ExpressionManip implementation
		/// directly; it wraps this factory in the adapter, which routes each call to static
		/// methods.
		/// </summary>
		public virtual ExpressionManip getExpressionManip()
		{
			return new ManipulatorImpl.ExpressionManipAdapter(this);
		}
	
		public virtual EntityManip getEntityManip()
		{
			return new EntityManipImpl();
		}
	
		/// <summary>
		/// The declared type is ExprMakerManip even though the getter is named for folios; the
		/// object returned is an ExprMakerManipImpl.
		/// </summary>
		public virtual ExprMakerManip getFolioManip()
		{
			return new ExprMakerManipImpl();
		}
	
		public virtual CaretManip getCaretManip()
		{
			return new CaretManipImpl();
		}
	
		public virtual GroupByManip getGroupManip()
		{
			return new GroupByManipImpl();
		}
	
		public virtual GridManip getGridManip()
		{
			return new GridManipImpl();
		}
	
		public virtual PageHeadresManip getPageHeadresManip()
		{
			return new PageHeadresManipImpl();
		}
	
		public virtual RptLinksManip getRptLinksManip()
		{
			return new RptLinksManipImpl();
		}
	
		public virtual ChartManip getChartManip()
		{
			return new ChartManipImpl();
		}
	
		public virtual BarcodeManip getBarcodeManip()
		{
			return new BarcodeManipImpl();
		}
	
		public virtual ImageManip getImageManip()
		{
			return new ImageManipImpl();
		}
	
		public virtual DataManip getDataManip()
		{
			return new DataManipImpl();
		}
	
		public virtual AdvActionManip getAdvActionManip()
		{
			return new AdvActionManipImpl();
		}
	
		public virtual AnalysisManip getAnalysisManip()
		{
			return new AnalysisManipImpl();
		}
	
		public virtual InitReportManip getInitReportManip()
		{
			return new InitReportManipImpl();
		}
	
		/// <summary>
		/// ObjectImpl.clone runs first and its result is discarded; the object returned is base's
		/// member-wise copy, so reference fields in the copy share their targets with the original.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	
		/// <summary>
		/// The text comes from ObjectImpl.jloToString rather than the default .NET Object.ToString.
		/// </summary>
		[JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	
		public ManipulatorImpl()
		{
		}
	
		/// <summary>
		/// The adapter forwards each call to a static helper and keeps only a reference to the
		/// factory that made it.
		/// </summary>
		[JavaInterfaces("1;genrap/manip/intf/ExpressionManip;"), JavaFlags(32)]
		[InnerAttribute()]
		public class ExpressionManipAdapter : ExpressionManip
		{
			/// <summary>
			/// Set once in the constructor from the factory passed in by getExpressionManip.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private ManipulatorImpl owner;
			
			/// <summary>
			/// This overload checks an expression against a report schema and selection; the next
			/// overload checks it against a main environment and a folio environment.
			/// </summary>
			public virtual ExprCorrectOption checkExprCorrect(String expr, ReportSchema schema, ERSchema ers, RSSel sel, UFNames ufn)
			{
				return ExpressionManipImpl.checkExprCorrect(expr, schema, ers, sel, ufn);
			}
	
			public virtual ExprCorrectOption checkExprCorrect(String expr, ERSchema ers, UFNames ufn, ExtendedEnv env, ExtendedEnv folioEnv)
			{
				return ExpressionManipImpl.checkExprCorrect(expr, ers, ufn, env, folioEnv);
			}
	
			public virtual ValueExpr tryParseValueExpr(String text, ExtendedEnv env, UFNames ufn, ERSchema er)
			{
				return ExpressionManipImpl.tryParseValueExpr(text, env, ufn, er);
			}
	
			public virtual ForExpr tryParseForExpr(String text, ExtendedEnv env, UFNames ufn, ERSchema schema)
			{
				return ExpressionManipImpl.tryParseForExpr(text, env, ufn, schema);
			}
	
			public virtual ExprKind parseExprKind(String text, ExtendedEnv env, UFNames ufn, ERSchema schema)
			{
				return ExpressionManipImpl.parseExprKind(text, env, ufn, schema);
			}
	
			public virtual String prettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn, ERSchema er)
			{
				return ExpressionManipImpl.prettyPrintExpr(expr, env, folioEnv, ufn, er);
			}
	
			public virtual String prettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn, ERSchema schema)
			{
				return ExpressionManipImpl.prettyPrintForExpr(expr, env, ufn, schema);
			}
	
			/// <summary>
			/// Content lookup goes to TextElemsManip in the complex package, not to
			/// ExpressionManipImpl.
			/// </summary>
			public virtual RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail, ReportSchema report, ERSchema schema, NewElemStyle elemStyle)
			{
				return genrap.manip.impl.complex.TextElemsManip.tryGetUFExprContent(expr, tail, report, schema, elemStyle);
			}
	
			/// <summary>
			/// Forwards to ExpressionManipImpl.print, which renders the whole report's expressions
			/// given the report, ER schema and user function names.
			/// </summary>
			public virtual ExprsText prettyPrint(ReportSchema report, ERSchema schema, UFNames ufn)
			{
				return ExpressionManipImpl.print(report, schema, ufn);
			}
	
			/// <summary>
			/// This overload takes ufn before env, but the helper takes env before ufn, so the
			/// adapter swaps them; callers must follow the adapter's order.
			/// </summary>
			public virtual String prettyPrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er)
			{
				return ExpressionManipImpl.prettyPrintExpr(expr, env, ufn, er);
			}
	
			/// <summary>
			/// The same swap applies here: ufn and env arrive in that order and are passed on as
			/// env, ufn.
			/// </summary>
			public virtual String prettyNicePrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er)
			{
				return ExpressionManipImpl.prettyNicePrintExpr(expr, env, ufn, er);
			}
	
			public virtual String prettyPrintExpr(ExprHolder expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn, ERSchema er)
			{
				return ExpressionManipImpl.prettyPrintExpr(expr, env, folioEnv, ufn, er);
			}
	
			/// <summary>
			/// An expression counts as a default sort expression exactly when
			/// ExprHelper.isValueExpr accepts it.
			/// </summary>
			public virtual bool isDefaultSortExpr(Expr expr)
			{
				return genrap.manip.impl.expr.ExprHelper.isValueExpr(expr);
			}
	
			/// <summary>
			/// Returns true whenever ExprHelper.tryGetVarRef finds a variable reference in the
			/// expression, and false when it returns null.
			/// </summary>
			public virtual bool isFilterExpr(Expr expr)
			{
				return !(genrap.manip.impl.expr.ExprHelper.tryGetVarRef(expr) == null);
			}
	
			public virtual String prettyPrintLinkExpr(LinkExpr expr, ExtendedEnv env, UFNames ufn, ERSchema er)
			{
				return ExpressionManipImpl.prettyPrintLinkExpr(expr, env, ufn, er);
			}
	
			public virtual LinkPath tryParseLinkPath(String text, ExtendedEnv env, UFNames ufn, ERSchema er)
			{
				return ExpressionManipImpl.tryParseLinkPath(text, env, ufn, er);
			}
	
			public virtual ValueExpr remapExpr(ERSchema ers, QueryEnv env, ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path)
			{
				return ExpressionManipImpl.remapExpr(ers, env, expr, entityRef, envRef, path);
			}
	
			public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema)
			{
				return ExpressionManipImpl.inline(vExpr, env, schema);
			}
	
			/// <summary>
			/// Function names are rendered by FunctionsPrettyPrinter and need no environment or
			/// schema.
			/// </summary>
			public virtual String prettyPrintFunction(Functions function)
			{
				return genrap.manip.impl.expr.FunctionsPrettyPrinter.prettyPrint(function);
			}
	
			/// <summary>
			/// Here ufn and env are passed on as env, ufn, as in the other nice-print overloads.
			/// </summary>
			public virtual String prettyNicePrintForExpr(ForExpr forExpr, UFNames ufn, ExtendedEnv env, ERSchema er)
			{
				return ExpressionManipImpl.prettyNicePrintForExpr(forExpr, env, ufn, er);
			}
	
			/// <summary>
			/// This works like the factory's clone: ObjectImpl.clone runs first, then a shallow
			/// copy is returned, and the copy shares the same owner reference.
			/// </summary>
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual new Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
	
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
	
			
			/// <summary>
			/// The owner is stored before the null check; when this_0 is null the null branch calls
			/// ObjectImpl.getClass on it, and the declaration notes that the constructor can throw
			/// NullReferenceException.
			/// </summary>
			public ExpressionManipAdapter(ManipulatorImpl this_0) //throws NullReferenceException
			{
				this.owner = this_0;
				if ((object)this_0 == null)
				{
					ObjectImpl.getClass(this_0);
				}
			}
		}
	}
}
