/*
 * Produces the display string for a report expression, either its formula text when the data mode
 * shows formulas or its evaluated value. Global and error expressions are looked up by id in the
 * data accessor, while local ones are computed here: page and row counters come from ExprEnv,
 * folio sums go to FolioSumEvaluator over the grid rows named by the iterator ident, and wordy
 * amounts go to WordyEvaluator. Each result carries a kind (normal, info or error) that getBoolean
 * and the barcode check read to tell real values apart.
 */
using com.ms.vjsharp.lang;

using genrap.geom.data.types;
using genrap.geom.intf.types;
using genrap.reportschema;
using genrap.reportschema.document;

using ocean.common;

namespace genrap.geom.data.expr
{
	public class ExprEvaluator
	{
		private readonly /*final*/ DataAccessor data;
		private readonly /*final*/ ExprEnv env;
		/// <summary>
		/// Non-null only in show-formulas mode; then getString returns formula text for every
		/// expression instead of evaluating it.
		/// </summary>
		private readonly /*final*/ ExprsText exprsTextOrNull;
		/// <summary>
		/// Names the grid array folio sums add over; null turns every folio sum into the error
		/// string.
		/// </summary>
		private readonly /*final*/ string gridIterIdentOrNull;
		
		private ExprEvaluator(DataAccessor data, ExprEnv env, string gridIterIdentOrNull)
		{
			ExprEvaluator self = this;
			
			this.data = data;
			this.env  = env;
			this.exprsTextOrNull     = self.tryGetExprsText(data.dm);
			this.gridIterIdentOrNull = gridIterIdentOrNull;
		}
		
		/// <summary>
		/// A data mode other than show-formulas and the four data modes listed throws, so a new
		/// mode must be handled here.
		/// </summary>
		private ExprsText tryGetExprsText(DataMode dm)
		{
			DataModeBody bodyMode = dm.getMode();
			
			ExprsText result;
			if (bodyMode.isShowFormulas())
			{
				result = bodyMode.asShowFormulas();
			}
			else if (bodyMode.isData() || bodyMode.isErrorInData() || bodyMode.isEmptyData() || bodyMode.isMoreData())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.errM(bodyMode);
			}
			
			return result;
		}

		public static ExprEvaluator create(DataAccessor dc, ExprEnv env, string gridIterIdentOrNull)
		{
			return new ExprEvaluator(dc, env, gridIterIdentOrNull);
		}

		/// <summary>
		/// A matching selValues entry overrides the evaluated value; a key present with a null
		/// entry falls back to normal evaluation.
		/// </summary>
		private DataString getString(Expr expr, ExprValues selValues)
		{
			string id = expr.getId();

			DataString result;
			if (selValues.hasKey(id))
			{
				ExprValues.Entry entry = selValues.tryGetEntry(id);
				result = (null != entry) ? entry.value : this.getString(expr);
			}
			else
			{
				result = this.getString(expr);
			}
			
			return result;
		}

		/// <summary>
		/// Only local expressions are validated: text that fails to parse or fails its checksum for
		/// the barcode type becomes localErrorInfo with an error kind. Global and error values pass
		/// unchecked.
		/// </summary>
		public virtual DataString getStringFromBarcode(Expr expr, RSBarcodeType type, string localErrorInfo)
		{
			DataString val = this.getString(expr);

			ExprKind exprKind = expr.getExpr();
			DataString barcodeStr;
			if (exprKind.isGlobal() || exprKind.isError())
			{
				barcodeStr = val;
			}
			else if (exprKind.isLocal())
			{
				if (null == BarcodeInterpreter.tryParse(val.getVal(), type))
				{
					barcodeStr = DataString.create(localErrorInfo, DataStringKind.createErr());
				}
				else if (null == BarcodeInterpreter.tryChecksum(val.getVal(), type))
				{
					barcodeStr = DataString.create(localErrorInfo, DataStringKind.createErr());
				}
				else
				{
					barcodeStr = val;
				}
			}
			else
			{
				throw ocean.common.Err.errM(exprKind);
			}
			
			return barcodeStr;
		}

		public virtual DataString getString(Expr expr)
		{
			ExprEvaluator self = this;
			
			string id = expr.getId();
			
			ExprKind exprKind = expr.getExpr();
			
			ExprsText localExprs = this.exprsTextOrNull;
			
			DataString result;
			if (null != localExprs)
			{
				ExprText exprTxt = localExprs.tryGet(id);
				
				string str;
				if (null == exprTxt)
				{
					// An id with no formula text yields an empty string, still tagged as info.
					str = "";
				}
				else
				{
					str = exprTxt.getText();
				}
				
				result = DataString.create(str, DataStringKind.createInfo(Info.createOther()));
			}
			else if (exprKind.isGlobal())
			{
				result = data.getString(id);
			}
			else if (exprKind.isLocal())
			{
				// Local results are tagged normal even when the text is the error string.
				result = DataString.create(self.getStringFromLocalExpr(exprKind.asLocal(), id), DataStringKind.createNormal());
			}
			else if (exprKind.isError())
			{
				result = data.getString(id);
			}
			else
			{
				throw genrap.geom.common.GeomErr.err();
			}
			
			return result;
		}
		
		private string getStringFromLocalExpr(NewLocalExpr expr, string id)
		{
			ExprEvaluator self = this;
			
			string result;
			if (expr.isFolioSum())
			{
				result = self.calculateFolioSum(expr.asFolioSum(), id);
			}
			else if (expr.isPageNr() || expr.isPagesCount() || expr.isRowNr() || expr.isRowsCount() || expr.isEvenRow() || expr.isOddRow())
			{
				result = self.getStringOrError(env.tryGetString(expr));
			}
			else if (expr.isWordy())
			{
				result = self.doWordy(expr.asWordy());
			}
			else
			{
				throw ocean.common.Err.errM(expr);
			}
			
			return result;
		}

		private string getStringOrError(string stringOrNull)
		{
			ExprEvaluator self = this;
			
			return (null != stringOrNull) ? stringOrNull : self.getErrStr();
		}

		private string calculateFolioSum(NewFolioSum sum, string id)
		{
			ExprEvaluator self = this;
			
			string gridIterIdent = this.gridIterIdentOrNull;
			
			string result;
			// Outside a footer only the before-page sum is computed; current-page and
			// before-next-page sums give the error string.
			if (null == gridIterIdent)
			{
				result = self.getErrStr();
			}
			else if (env.getIsInsideFooter())
			{
				result = FolioSumEvaluator.calculateFolioSum(sum, id, data, env, gridIterIdent);
			}
			else
			{
				FolioSumKind fsk = sum.getKind();
				if (fsk.isCurPage())
				{
					result = self.getErrStr();
				}
				else if (fsk.isBeforePage())
				{
					result = FolioSumEvaluator.calculateFolioSum(sum, id, data, env, gridIterIdent);
				}
				else if (fsk.isBeforeNextPage())
				{
					result = self.getErrStr();
				}
				else
				{
					throw ocean.common.Err.errM(fsk);
				}
			}
			
			return result;
		}
		
		private string doWordy(Wordy wordy)
		{
			return WordyEvaluator.createWordy(wordy, this.data);
		}
		
		/// <summary>
		/// Only a normal value is read as a boolean; info and error values count as false.
		/// </summary>
		public virtual bool getBoolean(Expr expr, ExprValues selValues)
		{
			ExprEvaluator self = this;
			
			DataString val = self.getString(expr, selValues);
			
			DataStringKind kind = val.getKind();
			
			bool result;
			if (kind.isNormal())
			{
				result = ocean.common.BoolHelper.isTrue(val.getVal());
			}
			else if (kind.isInfo() || kind.isErr())
			{
				result = false;
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			
			return result;
		}
		
		private string getErrStr()
		{
			return this.data.getSdd().getError();
		}
	}
}
