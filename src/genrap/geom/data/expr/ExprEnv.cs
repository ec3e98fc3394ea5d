/*
 * Holds, as an immutable value, the page and row context that page and row expressions are
 * evaluated against. Each set method returns a fresh copy with one group of fields replaced, so an
 * instance handed to an evaluator never changes under it. Counters stay null until createPage or a
 * set method fills them, and the page-break rows and footer flag bound the rows a folio sum adds
 * up.
 */
namespace genrap.geom.data.expr
{
	public class ExprEnv
	{
		/// <summary>
		/// Row at which the current page breaks; folio sums use it as the inclusive end of their
		/// row range.
		/// </summary>
		private readonly /*final*/ int currentPageBreakRow;
		/// <summary>
		/// Row of the previous page break; a current-page sum starts one row after it.
		/// </summary>
		private readonly /*final*/ int lastPageBreakRow;
		/// <summary>
		/// Decides which folio-sum kinds the evaluator computes rather than reporting an error.
		/// </summary>
		private readonly /*final*/ bool insideFooter;
		
		/// <summary>
		/// Null means the value is unknown in this context.
		/// </summary>
		private readonly java.lang.Integer currentPageOrNull;
		private readonly java.lang.Integer pagesCountOrNull;
		
		private readonly java.lang.Integer currentRowOrNull;
		private readonly java.lang.Integer rowsCountOrNull;
		
		private ExprEnv(java.lang.Integer currentPageOrNull,
		                java.lang.Integer pagesCountOrNull,
		                java.lang.Integer currentRowOrNull,
		                java.lang.Integer rowsCountOrNull,
		                int currentPageBreakRow,
		                int lastPageBreakRow,
		                bool insideFooter)
		{
			this.currentPageOrNull = currentPageOrNull;
			this.pagesCountOrNull  = pagesCountOrNull;
			this.currentRowOrNull  = currentRowOrNull;
			this.rowsCountOrNull   = rowsCountOrNull;
			this.insideFooter      = insideFooter;
			this.currentPageBreakRow = currentPageBreakRow;
			this.lastPageBreakRow = lastPageBreakRow;
		}
		
		public virtual java.lang.Integer tryGetCurrentPage()
		{
			return this.currentPageOrNull;
		}
		
		public virtual java.lang.Integer tryGetPagesCount()
		{
			return this.pagesCountOrNull;
		}
		
		public virtual java.lang.Integer tryGetCurrentRow()
		{
			return this.currentRowOrNull;
		}
		
		public virtual java.lang.Integer tryGetRowsCount()
		{
			return this.rowsCountOrNull;
		}
		
		/// <summary>
		/// No counters, break rows 0 and footer flag true, so every page or row expression answers
		/// null.
		/// </summary>
		public static ExprEnv createEmpty()
		{
			return new ExprEnv(null, null, null, null, 0, 0, true);
		}
		
		/// <summary>
		/// Fills only the page fields; row counters stay null until setRowNr and setRowsCount.
		/// </summary>
		public static ExprEnv createPage(int currentPage, int pagesCount)
		{
			return new ExprEnv(new java.lang.Integer(currentPage), new java.lang.Integer(pagesCount), null, null, 0, 0, true);
		}
		
		public virtual ExprEnv setPageNr(int pageNr)
		{
			return new ExprEnv(new java.lang.Integer(pageNr), this.pagesCountOrNull, this.currentRowOrNull, this.rowsCountOrNull, this.currentPageBreakRow, this.lastPageBreakRow, this.insideFooter);
		}
		
		public virtual ExprEnv setRowNr(int currentRow)
		{
			return new ExprEnv(this.currentPageOrNull, this.pagesCountOrNull, new java.lang.Integer(currentRow), this.rowsCountOrNull, this.currentPageBreakRow, this.lastPageBreakRow, this.insideFooter);
		}
		
		public virtual ExprEnv setRowsCount(int rowsCount)
		{
			return new ExprEnv(this.currentPageOrNull, this.pagesCountOrNull, this.currentRowOrNull, new java.lang.Integer(rowsCount), this.currentPageBreakRow, this.lastPageBreakRow, this.insideFooter);
		}
		
		public virtual int getCurrentPageBreakRow()
		{
			int result = this.currentPageBreakRow;
			return result;
		}
		
		public virtual int getLastPageBreakRow()
		{
			int result = this.lastPageBreakRow;
			return result;
		}
		
		public virtual bool getIsInsideFooter()
		{
			return this.insideFooter;
		}
		
		/// <summary>
		/// Replaces the footer flag and both break rows together, keeping all counters.
		/// </summary>
		public virtual ExprEnv setFolioRows(bool insideFooter, int currentPageBreakRow, int lastPageBreakRow)
		{
			return new ExprEnv(this.currentPageOrNull, this.pagesCountOrNull, this.currentRowOrNull, this.rowsCountOrNull, currentPageBreakRow, lastPageBreakRow, insideFooter);
		}
		
		/// <summary>
		/// Folio sums and wordy expressions fail the two checks, as does any kind not matched
		/// below. A counter that was never set gives null.
		/// </summary>
		public virtual string tryGetString(genrap.reportschema.document.NewLocalExpr expr)
		{
			genrap.geom.common.GeomErr.ensure(expr.isFolioSum() ^ true);
			genrap.geom.common.GeomErr.ensure(expr.isWordy() ^ true);
			
			string result;
			if (expr.isPageNr())
			{
				result = ExprEnv.tryGetString(currentPageOrNull);
			}
			else if (expr.isPagesCount())
			{
				result = ExprEnv.tryGetString(pagesCountOrNull);
			}
			else if (expr.isRowNr())
			{
				result = ExprEnv.tryGetString(currentRowOrNull);
			}
			else if (expr.isRowsCount())
			{
				result = ExprEnv.tryGetString(rowsCountOrNull);
			}
			else if (expr.isEvenRow())
			{
				result = ExprEnv.tryGetEvenRow(currentRowOrNull);
			}
			else if (expr.isOddRow()) 
			{
				result = ExprEnv.tryGetOddRow(currentRowOrNull);
			}
			else
			{
				throw genrap.geom.common.GeomErr.err();
			}
			
			return result;
		}

		private static string tryGetEvenRow(java.lang.Integer curRowOrNull)
		{
			string result;
			if (null == curRowOrNull)
			{
				result = null;
			}
			else
			{
				// Row 4 gives "true" here and "false" in tryGetOddRow; the result is a text
				// boolean.
				result = ExprEnv.getBoolVal(0 == (curRowOrNull.intValue() % 2));
			}
			
			return result;
		}
		
		private static string tryGetOddRow(java.lang.Integer curRowOrNull)
		{
			string result;
			if (null == curRowOrNull)
			{
				result = null;
			}
			else
			{
				result = ExprEnv.getBoolVal(1 == (curRowOrNull.intValue() % 2));
			}
			
			return result;
		}

		private static string getBoolVal(bool val)
		{
			return (!val) ? "false" : "true";
		}

		private static string tryGetString(java.lang.Integer valueOrNull)
		{
			// Decimal text of the value, for example 12 becomes "12"; null passes through as null.
			return (null != valueOrNull) ? java.lang.Integer.toString(valueOrNull.intValue()) : null;
		}
	}
}
