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
	
	/// <summary>
	/// Factory for the report-editing services. Every getter builds a fresh object on each call and
	/// keeps no cache, so callers never share state through this class.
	/// </summary>
	[JavaInterfaces("1;genrap/manip/intf/Manipulator;")]
	public class ManipulatorImpl : Manipulator
	{
		public virtual TextManip getTextManip()
		{
			TextManip l_TextManip = new TextManipImpl();
			return l_TextManip;
		}
	
		public virtual SelManip getSelManip()
		{
			SelManip l_SelManip = new SelManipImpl();
			return l_SelManip;
		}
	
		public virtual StyleManip getStyleManip()
		{
			StyleManip l_StyleManip = new StyleManipImpl();
			return l_StyleManip;
		}
	
		public virtual ColumnWidthManip getColumnWidthManip()
		{
			ColumnWidthManip l_ColumnWidthManip = new ColumnWidthManipImpl();
			return l_ColumnWidthManip;
		}
	
		public virtual HeaderManip getHeaderManip()
		{
			HeaderManip l_HeaderManip = new HeaderManipImpl();
			return l_HeaderManip;
		}
	
		public virtual TableManip getTableManip()
		{
			TableManip l_TableManip = new TableManipImpl();
			return l_TableManip;
		}
	
		public virtual MarginManip getMarginManip()
		{
			MarginManip l_MarginManip = new MarginManipImpl();
			return l_MarginManip;
		}
	
		public virtual ContentModifiersManip getContentModifiersManip()
		{
			ContentModifiersManip l_ContentModifiersManip = new ContentModifiersManipImpl();
			return l_ContentModifiersManip;
		}
	
		public virtual ExpressionManip getExpressionManip()
		{
			// Unlike the other getters, this passes itself as the owner of the adapter.
			ExpressionManip l_ExpressionManip = new ManipulatorImpl.ExpressionManipAdapter(this);
			return l_ExpressionManip;
		}
	
		public virtual EntityManip getEntityManip()
		{
			EntityManip l_EntityManip = new EntityManipImpl();
			return l_EntityManip;
		}
	
		/// <summary>
		/// The folio service is served by the expression-maker implementation.
		/// </summary>
		public virtual ExprMakerManip getFolioManip()
		{
			ExprMakerManip l_ExprMakerManip = new ExprMakerManipImpl();
			return l_ExprMakerManip;
		}
	
		public virtual CaretManip getCaretManip()
		{
			CaretManip l_CaretManip = new CaretManipImpl();
			return l_CaretManip;
		}
	
		public virtual GroupByManip getGroupManip()
		{
			GroupByManip l_GroupByManip = new GroupByManipImpl();
			return l_GroupByManip;
		}
	
		public virtual GridManip getGridManip()
		{
			GridManip l_GridManip = new GridManipImpl();
			return l_GridManip;
		}
	
		public virtual PageHeadresManip getPageHeadresManip()
		{
			PageHeadresManip l_PageHeadresManip = new PageHeadresManipImpl();
			return l_PageHeadresManip;
		}
	
		public virtual RptLinksManip getRptLinksManip()
		{
			RptLinksManip l_RptLinksManip = new RptLinksManipImpl();
			return l_RptLinksManip;
		}
	
		public virtual ChartManip getChartManip()
		{
			ChartManip l_ChartManip = new ChartManipImpl();
			return l_ChartManip;
		}
	
		public virtual BarcodeManip getBarcodeManip()
		{
			BarcodeManip l_BarcodeManip = new BarcodeManipImpl();
			return l_BarcodeManip;
		}
	
		public virtual ImageManip getImageManip()
		{
			ImageManip l_ImageManip = new ImageManipImpl();
			return l_ImageManip;
		}
	
		public virtual DataManip getDataManip()
		{
			DataManip l_DataManip = new DataManipImpl();
			return l_DataManip;
		}
	
		public virtual AdvActionManip getAdvActionManip()
		{
			AdvActionManip l_AdvActionManip = new AdvActionManipImpl();
			return l_AdvActionManip;
		}
	
		public virtual AnalysisManip getAnalysisManip()
		{
			AnalysisManip l_AnalysisManip = new AnalysisManipImpl();
			return l_AnalysisManip;
		}
	
		public virtual InitReportManip getInitReportManip()
		{
			InitReportManip l_InitReportManip = new InitReportManipImpl();
			return l_InitReportManip;
		}
	
		/// <summary>
		/// Java clone semantics under J#: ObjectImpl.clone runs first so that a
		/// CloneNotSupportedException is raised before any shallow copy is made.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			Object l_Object = base.MemberwiseClone();
			return l_Object;
		}
	
		/// <summary>
		/// Gives the Java Object.toString form rather than the .NET type name.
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
		/// Thin adapter over the static ExpressionManipImpl calls. It holds no expression state of
		/// its own, so one instance can be reused.
		/// </summary>
		[JavaInterfaces("1;genrap/manip/intf/ExpressionManip;"), JavaFlags(32)]
		[InnerAttribute()]
		public class ExpressionManipAdapter : ExpressionManip
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private ManipulatorImpl owner;
			
			/// <summary>
			/// This overload resolves names from the report schema and selection. The next one uses
			/// explicit environments instead.
			/// </summary>
			public virtual ExprCorrectOption checkExprCorrect(String expr, ReportSchema schema, ERSchema ers, RSSel sel, UFNames ufn)
			{
				ExprCorrectOption l_ExprCorrectOption = ExpressionManipImpl.checkExprCorrect(expr, schema, ers, sel, ufn);
				return l_ExprCorrectOption;
			}
	
			public virtual ExprCorrectOption checkExprCorrect(String expr, ERSchema ers, UFNames ufn, ExtendedEnv env, ExtendedEnv folioEnv)
			{
				ExprCorrectOption l_ExprCorrectOption = ExpressionManipImpl.checkExprCorrect(expr, ers, ufn, env, folioEnv);
				return l_ExprCorrectOption;
			}
	
			public virtual ValueExpr tryParseValueExpr(String text, ExtendedEnv env, UFNames ufn, ERSchema er)
			{
				ValueExpr l_ValueExpr = ExpressionManipImpl.tryParseValueExpr(text, env, ufn, er);
				return l_ValueExpr;
			}
	
			public virtual ForExpr tryParseForExpr(String text, ExtendedEnv env, UFNames ufn, ERSchema schema)
			{
				ForExpr l_ForExpr = ExpressionManipImpl.tryParseForExpr(text, env, ufn, schema);
				return l_ForExpr;
			}
	
			public virtual ExprKind parseExprKind(String text, ExtendedEnv env, UFNames ufn, ERSchema schema)
			{
				ExprKind l_ExprKind = ExpressionManipImpl.parseExprKind(text, env, ufn, schema);
				return l_ExprKind;
			}
	
			public virtual String prettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn, ERSchema er)
			{
				String result = ExpressionManipImpl.prettyPrintExpr(expr, env, folioEnv, ufn, er);
				return result;
			}
	
			public virtual String prettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn, ERSchema schema)
			{
				String result = ExpressionManipImpl.prettyPrintForExpr(expr, env, ufn, schema);
				return result;
			}
	
			public virtual RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail, ReportSchema report, ERSchema schema, NewElemStyle elemStyle)
			{
				// Content for user-function expressions comes from TextElemsManip, not from
				// ExpressionManipImpl.
				RSClipboard l_RSClipboard = genrap.manip.impl.complex.TextElemsManip.tryGetUFExprContent(expr, tail, report, schema, elemStyle);
				return l_RSClipboard;
			}
	
			public virtual ExprsText prettyPrint(ReportSchema report, ERSchema schema, UFNames ufn)
			{
				// The interface name prettyPrint maps to ExpressionManipImpl.print for the whole
				// report.
				ExprsText l_ExprsText = ExpressionManipImpl.print(report, schema, ufn);
				return l_ExprsText;
			}
	
			/// <summary>
			/// This interface takes ufn before env, while the implementation takes env before ufn.
			/// The swap here is deliberate, so keep it when editing either signature.
			/// </summary>
			public virtual String prettyPrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er)
			{
				String result = ExpressionManipImpl.prettyPrintExpr(expr, env, ufn, er);
				return result;
			}
	
			/// <summary>
			/// Same argument reordering as prettyPrintExpr above.
			/// </summary>
			public virtual String prettyNicePrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er)
			{
				String result = ExpressionManipImpl.prettyNicePrintExpr(expr, env, ufn, er);
				return result;
			}
	
			public virtual String prettyPrintExpr(ExprHolder expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn, ERSchema er)
			{
				String result = ExpressionManipImpl.prettyPrintExpr(expr, env, folioEnv, ufn, er);
				return result;
			}
	
			/// <summary>
			/// A sort expression counts as the default exactly when ExprHelper sees it as a plain
			/// value expression.
			/// </summary>
			public virtual bool isDefaultSortExpr(Expr expr)
			{
				bool l_boolean = genrap.manip.impl.expr.ExprHelper.isValueExpr(expr);
				return l_boolean;
			}
	
			/// <summary>
			/// An expression counts as a filter when it resolves to a variable reference. A null
			/// from tryGetVarRef means it is not a filter.
			/// </summary>
			public virtual bool isFilterExpr(Expr expr)
			{
				bool l_boolean = !(genrap.manip.impl.expr.ExprHelper.tryGetVarRef(expr) == null);
				return l_boolean;
			}
	
			public virtual String prettyPrintLinkExpr(LinkExpr expr, ExtendedEnv env, UFNames ufn, ERSchema er)
			{
				String result = ExpressionManipImpl.prettyPrintLinkExpr(expr, env, ufn, er);
				return result;
			}
	
			public virtual LinkPath tryParseLinkPath(String text, ExtendedEnv env, UFNames ufn, ERSchema er)
			{
				LinkPath l_LinkPath = ExpressionManipImpl.tryParseLinkPath(text, env, ufn, er);
				return l_LinkPath;
			}
	
			/// <summary>
			/// The mapping work is done by ExpressionManipImpl. The result comes back unchanged.
			/// </summary>
			public virtual ValueExpr remapExpr(ERSchema ers, QueryEnv env, ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path)
			{
				ValueExpr result = ExpressionManipImpl.remapExpr(ers, env, expr, entityRef, envRef, path);
				return result;
			}
	
			public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema)
			{
				ValueExpr l_ValueExpr = ExpressionManipImpl.inline(vExpr, env, schema);
				return l_ValueExpr;
			}
	
			public virtual String prettyPrintFunction(Functions function)
			{
				String text = genrap.manip.impl.expr.FunctionsPrettyPrinter.prettyPrint(function);
				return text;
			}
	
			/// <summary>
			/// The parameter order again differs from the implementation: ufn and env are swapped
			/// when forwarding.
			/// </summary>
			public virtual String prettyNicePrintForExpr(ForExpr forExpr, UFNames ufn, ExtendedEnv env, ERSchema er)
			{
				String text = ExpressionManipImpl.prettyNicePrintForExpr(forExpr, env, ufn, er);
				return text;
			}
	
			/// <summary>
			/// Same clone order as in the outer class: the Java clone check runs before the shallow
			/// copy.
			/// </summary>
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual new Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				Object l_Object = base.MemberwiseClone();
				return l_Object;
			}
	
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
	
			
			/// <summary>
			/// Inner-class constructor. The owner is stored first, then a null owner is passed to
			/// ObjectImpl.getClass. That call raises the null-reference error declared in the
			/// throws note, as a Java inner class would for a missing outer instance.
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
