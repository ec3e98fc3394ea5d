/*
 * Turns the texts a user typed into a group-by dialog into a GroupByExpr. The public static entry
 * point bundles the parser, environment, user function names and ER schema into a private
 * instance. That instance parses the iteration text as a ForExpr against the outer environment and
 * narrows it to a GroupByForExpr. It then extends the environment with that iteration so item
 * texts can use it, and parses each item either as a value expression or as a link path. Failures
 * come back as fail results rather than exceptions. Iteration problems report the ForExpr reason,
 * and item problems report the item's position.
 */
using System;
namespace genrap.ui.appLogic.mgrs.analysis
{
	using ExtendedEnv = genrap.odl.intf.types.query.ExtendedEnv;
	using GroupByParseRes = genrap.ui.appLogic.mgrs.types.GroupByParseRes;
	using GroupByFailReason = genrap.ui.appLogic.mgrs.types.GroupByFailReason;
	using GroupByDialogM = genrap.ui.appLogic.mgrs.types.GroupByDialogM;
	using GroupByDialogItems = genrap.ui.appLogic.mgrs.types.GroupByDialogItems;
	using GroupByExpr = genrap.odl.intf.types.expr.GroupByExpr;
	using GroupByForExpr = genrap.odl.intf.types.expr.GroupByForExpr;
	using ForExpr = genrap.odl.intf.types.expr.ForExpr;
	using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
	using GroupItems = genrap.odl.intf.types.expr.GroupItems;
	using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
	using UFNames = genrap.ufn.intf.types.UFNames;
	using GroupItemsParseRes = genrap.ui.appLogic.mgrs.types.GroupItemsParseRes;
	using LinkPath = genrap.odl.intf.types.expr.LinkPath;
	using Err = ocean.common.Err;
	using ExprTextIntf = genrap.ui.appLogic.intf.ExprTextIntf;
	using GroupByDialogItem = genrap.ui.appLogic.mgrs.types.GroupByDialogItem;
	using ODLFactory = genrap.odl.ODLFactory;
	using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
	using EnvIdent = genrap.odl.intf.types.query.EnvIdent;
	using GroupItemKind = genrap.ui.appLogic.mgrs.types.GroupItemKind;
	
	
	public class AnalysisTextUtils
	{
		private readonly ExprTextIntf exprTextFunc;
		private readonly ExtendedEnv env;
		private readonly UFNames ufn;
		private readonly ERSchema er;
		/// <summary>
		/// A constant boolean true used as the filter of every built GroupByExpr, so the result
		/// applies no filtering.
		/// </summary>
		private static readonly ValueExpr TRUE_FILTER = ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean()));
		private AnalysisTextUtils(ExprTextIntf exprTextFunc, ExtendedEnv env, UFNames ufn, ERSchema er)
		{
			this.exprTextFunc = exprTextFunc;
			this.env = env;
			this.ufn = ufn;
			this.er = er;
		}
		public static GroupByParseRes parseGroupByDialogResult(GroupByDialogM gb, ExprTextIntf exprTextFunc, ExtendedEnv env, UFNames ufn, ERSchema erschema)
		{
			AnalysisTextUtils utils = new AnalysisTextUtils(exprTextFunc, env, ufn, erschema);
			return utils.parseGroupByDialogResult(gb);
		}
		
		private GroupByParseRes parseGroupByDialogResult(GroupByDialogM gb)
		{
			AnalysisTextUtils enclosingInstance = this;
			GroupByForExpr tooltipFor = null;
			{
				// The iteration text is parsed against the outer environment; only the items later
				// see the extended one.
				ForExpr iter = this.tryParseForExpr(gb.getIterExprText(), this.env, this.ufn);
				if (iter == null)
				{
					return GroupByParseRes.createFail(GroupByFailReason.createForexpr());
				}
				// Returns null when the iteration cannot act as a group-by iteration. This gives
				// the same fail reason as a parse failure, so the caller cannot tell the two cases
				// apart.
				tooltipFor = genrap.odl.helpers.ForExprHelpers.tryToGroupByForExpr(iter);
				if (tooltipFor == null)
				{
					return GroupByParseRes.createFail(GroupByFailReason.createForexpr());
				}
			}
			// Converted back to a plain ForExpr because the environment extension takes a ForExpr.
			// Item parsing depends on the resulting iterEnv.
			ExtendedEnv iterEnv = this.tryExtendEnv(this.env, genrap.odl.helpers.ForExprHelpers.toForExpr(tooltipFor), this.er);
			if (iterEnv == null)
			{
				return GroupByParseRes.createFail(GroupByFailReason.createForexpr());
			}
			GroupItemsParseRes tooltipItemsRes = this.parseGroupByDialogItems(gb.getItems(), iterEnv, this.ufn);
			// A result that is neither ok nor fail is treated as an internal error and thrown.
			if (tooltipItemsRes.isOk())
			{
				return GroupByParseRes.createOk(GroupByExpr.create(tooltipFor, tooltipItemsRes.asOk(), genrap.ui.appLogic.mgrs.analysis.AnalysisTextUtils.TRUE_FILTER));
			}
			else if (tooltipItemsRes.isFail())
			{
				return GroupByParseRes.createFail(GroupByFailReason.createItem(tooltipItemsRes.asFail()));
			}
			else
			{
				throw Err.errM(tooltipItemsRes);
			}
		}
		
		private GroupItemsParseRes parseGroupByDialogItems(GroupByDialogItems items, ExtendedEnv iterEnv, UFNames ufn)
		{
			// Items build up one at a time; the value returned by each add is stored back into
			// groupItems.
			GroupItems groupItems = GroupItems.EMPTY;
			int i = 0;
			for (; i < items.size(); i++)
			{
				GroupByDialogItem tooltipItem = items.get(i);
				GroupItemKind tooltipItemType = tooltipItem.getKind();
				if (tooltipItemType.isExpr())
				{
					ValueExpr tooltipItemExpr = this.exprTextFunc.tryParseValueExpr(tooltipItem.getExprText(), iterEnv, ufn);
					if (tooltipItemExpr == null)
					{
						// Positions in the fail result are one-based, and parsing stops at the
						// first bad item. With three items where the second fails, the result is
						// createFail(2) and the third is never parsed.
						return GroupItemsParseRes.createFail(i + 1);
					}
					groupItems = groupItems.add(genrap.odl.intf.types.expr.GroupItem.createExpr(tooltipItemExpr));
				}
				else if (tooltipItemType.isLink())
				{
					LinkPath tooltipItemLinkPath = this.exprTextFunc.tryParseLinkPath(tooltipItem.getExprText(), ufn, iterEnv);
					if (tooltipItemLinkPath == null)
					{
						return GroupItemsParseRes.createFail(i + 1);
					}
					groupItems = groupItems.add(genrap.odl.intf.types.expr.GroupItem.createEntity(tooltipItemLinkPath));
				}
				else
				{
					// A kind that is neither an expression nor a link is raised as an internal
					// error, not reported as a user failure.
					throw Err.errM(tooltipItemType);
				}
			}
			// An empty item list fails with position 0, which is distinct from any item failure
			// because those start at 1.
			return (items.size() == 0)?GroupItemsParseRes.createFail(0):GroupItemsParseRes.createOk(groupItems);
		}
		
		private ExtendedEnv tryExtendEnv(ExtendedEnv env, ForExpr iter, ERSchema erschema)
		{
			// The iteration variable is given an unknown identifier. A null result means the
			// iteration could not be added to the query environment.
			QueryEnv envExtended = ODLFactory.createEnvUtils(erschema).tryExtendEnv(env.getEnv(), iter, EnvIdent.createUnknown());
			// On success the outer ExtendedEnv's setEnv supplies the extended query environment;
			// null propagates as the ForExpr failure.
			return (envExtended == null)?null:env.setEnv(envExtended);
		}
		
		private ForExpr tryParseForExpr(System.String text, ExtendedEnv env, UFNames ufn)
		{
			return this.exprTextFunc.tryParseForExpr(text, env, ufn);
		}
		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
