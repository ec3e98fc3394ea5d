/*
 * Rewrites parameter names across a report document, using two name dictionaries: one for entity
 * parameters and one for value parameters. Grids and charts pass the iterator and sort order of
 * their base query through ExprParamsNamesChanger, and charts also send their series and X-label
 * expressions through walkExpr. A parameter prompt gets its own name looked up, then has its
 * display condition, its read-only condition and the expressions inside its type-specific settings
 * rewritten. Every setter's result is assigned back, so each walk returns the rebuilt value
 * instead of relying on in-place change. Any variant the code does not recognise raises
 * ManipErrors.inconsistentSchema.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.manip.impl.common.visitors
{
	[JavaInterfaces("1;genrap/manip/impl/common/visitors/DataWalkerVisitor;")]
	public class ParamsNamesChangerVisitor 
		: DataWalkerVisitor
	{
		/// <summary>
		/// Entity-parameter renames. Prompt names are checked here first, and the dictionary is
		/// passed to every expression rewrite.
		/// </summary>
		private readonly genrap.manip.intf.types.NamesDict entNames;
		
		/// <summary>
		/// Value-parameter renames. A prompt name is looked up here only when the entity dictionary
		/// has no entry for it.
		/// </summary>
		private readonly genrap.manip.intf.types.NamesDict valNames;
		
		public ParamsNamesChangerVisitor(genrap.manip.intf.types.NamesDict entNames, genrap.manip.intf.types.NamesDict valNames)
		{
			this.entNames = entNames;
			this.valNames = valNames;
		}
		
		/// <summary>
		/// Always stores the rewritten base reference back on the grid. walkChart instead skips
		/// setBaseRef when nothing changed.
		/// </summary>
		public virtual genrap.reportschema.document.RSGrid walkGrid(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSGrid grid)
		{
			genrap.reportschema.document.IterRef baseRef = grid.getBaseRef();
			baseRef = walkIterRef(env, baseRef);
			grid = grid.setBaseRef(baseRef);
			return grid;
		}
		
		/// <summary>
		/// The environments and origin are ignored, so the result depends only on the expression
		/// and the two dictionaries.
		/// </summary>
		public virtual genrap.reportschema.document.Expr walkExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.QueryEnv folioEnv, genrap.reportschema.document.Expr expr, genrap.odl.intf.types.query.ExprOrigin origin)
		{
			return genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(expr, entNames, valNames);
		}
		
		/// <summary>
		/// Only the iterator and the sort order of the ordered for-expression are rewritten. The
		/// query is then rebuilt with RSQueryBaseRef.create and set on the reference. The env
		/// argument is not used.
		/// </summary>
		private genrap.reportschema.document.IterRef walkIterRef(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.IterRef baseRef)
		{
			genrap.odl.intf.types.query.OrderedForExpr fe = baseRef.getQuery().getExpr();
			fe = fe.setIter(genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(fe.getIter(), entNames, valNames));
			fe = fe.setSortOrder(genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(fe.getSortOrder(), entNames, valNames));
			return baseRef.setQuery(genrap.odl.intf.types.query.RSQueryBaseRef.create(fe));
		}
		
		public virtual genrap.reportschema.document.RSChart walkChart(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSChart chart)
		{
			genrap.reportschema.document.IterRef baseRef = chart.getBaseRef();
			baseRef = walkIterRef(env, baseRef);
			// The eq check keeps the original chart object when renaming left the base reference
			// equal.
			if(!( baseRef.eq(chart.getBaseRef())))
			{
				chart = chart.setBaseRef(baseRef);
			}
			// A series is put back at its own index i only when its expression changed, and the
			// chart receives the series array only if at least one put happened.
			bool modified = false;
			genrap.reportschema.document.RSChartSerieArray series = chart.getSeries();
			for(int i = 0; i < series.size(); i++)
			{
				genrap.reportschema.document.RSChartSerie serie = series.get(i);
				// The same env is passed as both environments, with a generic origin. That makes
				// no difference here, because walkExpr ignores them.
				genrap.reportschema.document.Expr nExpr = walkExpr(env, env, serie.getExpr().getExpr(), genrap.odl.intf.types.query.ExprOrigin.createOther());
				if(!( nExpr.eq(serie.getExpr().getExpr())))
				{
					genrap.reportschema.document.FormatExpr oldExpr = serie.getExpr();
					oldExpr = oldExpr.setExpr(nExpr);
					serie = serie.setExpr(oldExpr);
					series = series.put(i, serie);
					modified = true;
				}
			}
			if(modified)
			{
				chart = chart.setSeries(series);
			}
			// The X-label expression goes through the same compare-then-set pattern as the series,
			// so an unchanged label leaves the chart as it is.
			genrap.reportschema.document.RSChartLabels xLabels = chart.getXLabels();
			genrap.reportschema.document.Expr nxLabel = walkExpr(env, env, xLabels.getExpr(), genrap.odl.intf.types.query.ExprOrigin.createOther());
			if(!( nxLabel.eq(xLabels.getExpr())))
			{
				xLabels = xLabels.setExpr(nxLabel);
				chart = chart.setXLabels(xLabels);
			}
			return chart;
		}
		
		/// <summary>
		/// Identifier overload. The id argument is unused, and the expression is renamed through
		/// the same dictionaries.
		/// </summary>
		public virtual genrap.odl.intf.types.query.IdentExpr walkExpr(genrap.odl.intf.types.query.QueryEnv env, string id, genrap.odl.intf.types.query.IdentExpr expr)
		{
			return genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(expr, entNames, valNames);
		}
		
		public virtual genrap.reportschema.document.ParamPrompt walkPrompt(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.ParamPrompt prompt)
		{
			// When a name appears in both dictionaries, the entity entry wins. For example, if "p"
			// maps to "a" in entNames and to "b" in valNames, the prompt becomes "a". A name found
			// in neither keeps its current value.
			genrap.manip.intf.types.NameDictEntry e = entNames.tryGet(prompt.getName());
			if((object)e == null)
			{
				e = valNames.tryGet(prompt.getName());
				if((object)e != null)
				{
					prompt = prompt.setName(e.getValue());
				}
			}
			else
			{
				prompt = prompt.setName(e.getValue());
			}
			// These rewrites run whether or not the prompt was renamed, so references to other
			// renamed parameters inside conditions are still updated.
			prompt = prompt.setDisplayCondition(walkPromptCondition(prompt.getDisplayCondition(), env));
			prompt = prompt.setReadOnly(walkPromptCondition(prompt.getReadOnly(), env));
			prompt = prompt.setParamType(walkPromptType(prompt.getParamType(), env));
			return prompt;
		}
		
		/// <summary>
		/// Exactly three prompt types are accepted, and each is rebuilt through its own create
		/// method after its contents are walked.
		/// </summary>
		private genrap.reportschema.document.ParamPromptType walkPromptType(genrap.reportschema.document.ParamPromptType paramType, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.reportschema.document.ParamPromptType result;
			if(paramType.isEntity())
			{
				result = genrap.reportschema.document.ParamPromptType.createEntity(walkPromptEV(paramType.asEntity(), env));
			}
			else if(paramType.isSingleValue())
			{
				result = genrap.reportschema.document.ParamPromptType.createSingleValue(walkPromptSV(paramType.asSingleValue(), env));
			}
			else if(paramType.isValueList())
			{
				result = genrap.reportschema.document.ParamPromptType.createValueList(walkPromptVL(paramType.asValueList(), env));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}
		
		private genrap.reportschema.document.SingleValueParamPrompt walkPromptSV(genrap.reportschema.document.SingleValueParamPrompt prompt, genrap.odl.intf.types.query.QueryEnv env)
		{
			// The from-list is optional and is only walked and set back when it is present.
			genrap.reportschema.document.ValueFromList lst = prompt.tryGetFromList();
			if((object)lst != null)
			{
				lst = walkPromptFromList(lst, env);
				prompt = prompt.setFromList(lst);
			}
			genrap.reportschema.document.SingleValueParamDefault defVal = prompt.getDefaultValue();
			// Only an expression default can mention parameters. Val, None and NotSet are left
			// untouched, and their empty branches exist so that any other variant reaches the
			// throw.
			if(defVal.isExpr())
			{
				defVal = genrap.reportschema.document.SingleValueParamDefault.createExpr(genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(defVal.asExpr(), entNames, valNames));
				prompt = prompt.setDefaultValue(defVal);
			}
			else if(defVal.isVal())
			{
			}
			else if(defVal.isNone())
			{
			}
			else if(defVal.isNotSet())
			{
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return prompt;
		}
		
		private genrap.reportschema.document.ListValueParamPrompt walkPromptVL(genrap.reportschema.document.ListValueParamPrompt prompt, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.reportschema.document.ListValueParamInKind kind = prompt.getInputKind();
			// Only the editable input kind is accepted. Any other kind throws before the defaults
			// are examined.
			if(kind.isEditable())
			{
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			genrap.reportschema.document.ListValueParamDefault defVal = prompt.getDefaultValue();
			// A value default holds a ValueFromList, so it reuses walkPromptFromList and gets the
			// same static/dynamic handling.
			if(defVal.isVal())
			{
				defVal = genrap.reportschema.document.ListValueParamDefault.createVal(walkPromptFromList(defVal.asVal(), env));
				prompt = prompt.setDefaultValue(defVal);
			}
			else if(defVal.isNone())
			{
			}
			else if(defVal.isNotSet())
			{
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			genrap.reportschema.document.NewListValueDefault newFieldDef = prompt.getDefaultValueForNewField();
			// The default for newly added fields follows the same rule: only its expression form
			// is renamed, and Val and NotSet pass through unchanged.
			if(newFieldDef.isExpr())
			{
				newFieldDef = genrap.reportschema.document.NewListValueDefault.createExpr(genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(newFieldDef.asExpr(), entNames, valNames));
				prompt = prompt.setDefaultValueForNewField(newFieldDef);
			}
			else if(newFieldDef.isVal())
			{
			}
			else if(newFieldDef.isNotSet())
			{
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return prompt;
		}
		
		private genrap.reportschema.document.ValueFromList walkPromptFromList(genrap.reportschema.document.ValueFromList list, genrap.odl.intf.types.query.QueryEnv env)
		{
			// Static lists hold no expressions and come back as they are. Dynamic lists have their
			// column and for-expression renamed and are wrapped again with createDynamic.
			if(list.isStatic())
			{
			}
			else if(list.isDynamic())
			{
				genrap.reportschema.document.DynamicValueList dynList = list.asDynamic();
				dynList = dynList.setColumn(genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(dynList.getColumn(), entNames, valNames));
				dynList = dynList.setForExpr(genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(dynList.getForExpr(), entNames, valNames));
				list = genrap.reportschema.document.ValueFromList.createDynamic(dynList);
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return list;
		}
		
		private genrap.reportschema.document.EntityParamPrompt walkPromptEV(genrap.reportschema.document.EntityParamPrompt prompt, genrap.odl.intf.types.query.QueryEnv env)
		{
			// The display expression and the display-value filter are both optional, and each is
			// rewritten only when present.
			genrap.odl.intf.types.expr.ValueExpr de = prompt.tryGetDisplayExpr();
			if((object)de != null)
			{
				prompt = prompt.setDisplayExpr(genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(de, entNames, valNames));
			}
			genrap.odl.intf.types.expr.ValueExpr fe = prompt.tryGetDisplayValueFilter();
			if((object)fe != null)
			{
				prompt = prompt.setDisplayValueFilter(genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(fe, entNames, valNames));
			}
			return prompt;
		}
		
		private genrap.reportschema.document.ParamPromptCondition walkPromptCondition(genrap.reportschema.document.ParamPromptCondition cond, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.reportschema.document.ParamPromptCondition result;
			// Never and Allways carry no expression and are returned as they are. WhenTrue is
			// rebuilt around its renamed expression.
			if(cond.isNever())
			{
				result = cond;
			}
			else if(cond.isAllways())
			{
				result = cond;
			}
			else if(cond.isWhenTrue())
			{
				genrap.odl.intf.types.expr.ValueExpr oexpr = genrap.manip.impl.common.visitors.ExprParamsNamesChanger.change(cond.asWhenTrue(), entNames, valNames);
				result = genrap.reportschema.document.ParamPromptCondition.createWhenTrue(oexpr);
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}
		
		[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone is called only for its effect. Its return value is not used, and
			// the object returned comes from the base MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
