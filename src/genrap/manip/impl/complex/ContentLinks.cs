/*
 * Maintains hyperlinks stored in report content: adding one over the current selection, changing
 * its title or destination, removing it, and finding the link whose selection holds a caret. A
 * destination is either a repository report, whose parameter mappings become link parameters, or
 * an external expression string parsed in the data context of the target content. Each change
 * reads the RSContent at a container pointer, replaces its link list and writes it back through
 * ReportManip.changeRSContent, then wraps the new report in a NewManipResult. Expressions made
 * here get ids from IdGenerator, which records each id it issues so the next one differs.
 */
namespace genrap.manip.impl.complex 
{
	using genrap.manip.intf.types;
	using genrap.manip.impl.common;
	using genrap.manip.impl.complex.common;
	using genrap.manip.impl.err;
	using genrap.manip.impl.common.helpers;
	using genrap.manip.impl.data;
	using genrap.manip.impl.expr;
	using genrap.manip.impl.complex.cutandpaste;
	using genrap.manip.impl.structmanip;
	using genrap.manip.impl.types;
	using genrap.manip.impl.helpers;
	using genrap.odl.intf.types.erschema;
	using genrap.odl.intf.types.expr;	
	using genrap.reportschema;
	using genrap.reportschema.clipboard;
	using genrap.reportschema.document;
	using genrap.reportschema.selAndPtrs;
	using genrap.ufn.intf.types;
	using RptLinkDest = genrap.reportschema.RptLinkDest;
	using RepositoryLink = genrap.reportschema.RepositoryLink;
	using Expr = genrap.reportschema.document.Expr;
	using ExprParser = genrap.manip.impl.expr.ExprParser;
	using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
	using NamedExpr = genrap.odl.intf.types.query.NamedExpr;
	using NamedExprKind = genrap.odl.intf.types.query.NamedExprKind;
	using EnvRef = genrap.odl.intf.types.expr.EnvRef;
	using EnvStack = genrap.odl.intf.types.query.EnvStack;
	using ExprOrigin = genrap.odl.intf.types.query.ExprOrigin;
	using SortOrderOption = genrap.odl.intf.types.query.SortOrderOption;
	using ExprDict = genrap.odl.intf.types.query.ExprDict;
	using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
	using IdentExpr = genrap.odl.intf.types.query.IdentExpr;

	public class ContentLinks
	{	
		/// <summary>
		/// If the current selection cannot be turned into a conditional selection, returns a result
		/// holding the report unchanged. Report parameters are updated before the destination is
		/// built, so the destination is built against the updated report. The content is then read
		/// from that updated report, so writing it back keeps the parameter change.
		/// </summary>
		public static NewManipResult add(ReportSchema report, string title, RSSel curSel, RptLinkDest linkDestSpec, ERSchema erSchema, UFNames ufn)
		{
            RSCondSel selection = SelHelper.tryConvertSelToCondSel(curSel, null);
            if(selection == null)
            	return ResultHelper.createEmpty(report);
            
			RSReportContPtr contentPtr = ContentSel.getContentPtr(curSel);            
            report = updateReportParams(linkDestSpec, report);
            RSContentLinkDest linkDest = createLinkDest(linkDestSpec, report, contentPtr, erSchema, ufn);
            RSContentLink link = RSContentLink.create(title, selection, linkDest);
            
            RSContent content = ReportManip.getContent(report, contentPtr);
            content = content.setLinks(content.getLinks().add(link));
            			
            report = ReportManip.changeRSContent(report, contentPtr, content);
            			
            return ResultHelper.createEmpty(report);
		}
		
		/// <summary>
		/// Repository destinations turn their parameter mappings into link parameters; external
		/// destinations parse their string into an expression. Any other kind of destination raises
		/// inconsistentSchema.
		/// </summary>
		private static RSContentLinkDest createLinkDest(RptLinkDest linkDestSpec, ReportSchema report, RSReportContPtr ptr, ERSchema erSchema, UFNames ufn)
		{
            if(linkDestSpec.isRepository())
            {
            	RepositoryLink repLink = linkDestSpec.asRepository();
            	RSLinkParams @params = prepareParams(repLink.getParamMappings(), erSchema, ufn, report, ptr);
                return RSContentLinkDest.mkRepository(repLink.getPath(), @params);
			}
			
			if(linkDestSpec.isExternal())
			{
				Expr expr = prepareExpr(linkDestSpec.asExternal(), erSchema, ufn, report, ptr);
				return RSContentLinkDest.createExternal(expr);
			}
			
			throw ManipErrors.inconsistentSchema();		
		}
	
		/// <summary>
		/// Only a repository destination changes the report, through its entity parameters. An
		/// external destination returns the report as given; any other kind raises
		/// inconsistentSchema.
		/// </summary>
		private static ReportSchema updateReportParams(RptLinkDest linkDestSpec, ReportSchema report)
		{
		    if(linkDestSpec.isRepository())
		    {
				return ContentRefUpdater.updateReportParams(report, linkDestSpec.asRepository().getParamMappings().getEntityParams());
		    }
		    
		    if(linkDestSpec.isExternal())
		        return report;
			            
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// A null title or null destination leaves that part of the link as it was. The link is
		/// read from the report as given, but updateLink reads the content again from the possibly
		/// updated report. It then stores the link back at the same index, so parameter updates
		/// from the new destination are kept.
		/// </summary>
		public static NewManipResult modify(genrap.reportschema.document.ReportSchema report, ManipLinkModifier modifier, ERSchema erSchema, UFNames ufn)
		{
			ContentSelPtr linkPtr = modifier.getPtr();
			RSContentStr contentStr = extractContextStr(report, linkPtr);
			RSContentLink link = extractLink(contentStr, linkPtr);
			
			string newTitle = modifier.tryGetTitle();
			if(newTitle != null)
				link = link.setTitle(newTitle);
			
			RSReportContPtr contentPtr = contentStr.getPtr();			
			RptLinkDest linkDestSpec = modifier.tryGetDest();
			if(linkDestSpec != null)
			{
				report = updateReportParams(linkDestSpec, report);
	            RSContentLinkDest linkDest = createLinkDest(linkDestSpec, report, contentPtr, erSchema, ufn);
	            link = link.setLinkDest(linkDest);
			}
			
			report = updateLink(link, linkPtr, report, contentPtr);
						
            return ResultHelper.createEmpty(report);
		}
		
		/// <summary>
		/// Value and entity parameters share one IdGenerator, so ids are unique across both lists.
		/// Value parameters come first in the result, then entity parameters.
		/// </summary>
		private static RSLinkParams prepareParams(ReportParamsSpec @params, ERSchema erSchema, UFNames ufn, ReportSchema report, RSReportContPtr ptr)
		{
			ExprDict allExprs = ExpressionExtractor.extract(report, erSchema);
			IdGenerator idGen = new IdGenerator(allExprs);

            RSLinkParams valueParams = prepareValueParams(@params.getValueParams(), erSchema, ufn, report, ptr, allExprs, idGen);
            RSLinkParams entityParams = prepareEntityParams(@params.getEntityParams(), idGen);
            
            return valueParams.concat(entityParams);
		}

		/// <summary>
		/// Builds its own expression dictionary and IdGenerator, so ids are drawn against the
		/// expressions already in the report.
		/// </summary>
		private static Expr prepareExpr(string exprString, ERSchema erSchema, UFNames ufn, ReportSchema report, RSReportContPtr ptr)
		{
			ExprDict allExprs = ExpressionExtractor.extract(report, erSchema);
			IdGenerator idGen = new IdGenerator(allExprs);
			
            ExprParser parser = createParser(erSchema, ufn, report, ptr, allExprs);
            Expr parsedExpr = parseExpr(exprString, parser, idGen, allExprs);
			return parsedExpr;
		}

		/// <summary>
		/// Parameters that tryPrepareEntityParam turns into null are skipped. The result keeps the
		/// order of the remappers that produced a parameter.
		/// </summary>
		private static RSLinkParams prepareEntityParams(SelectedRemapperArray entityParams, IdGenerator idGen)
		{
			RSLinkParams result = RSLinkParams.EMPTY;
			for(int i = 0; i < entityParams.size(); i++)
			{
				SelectedRemapper remapper = entityParams.get(i);			
				RSLinkParam linkParam = tryPrepareEntityParam(remapper, idGen);			
				if(linkParam != null)
					result = result.add(linkParam);
			}
			
			return result;
		}
		
		/// <summary>
		/// The parameter name comes from the remapper key and is passed to ManipErrors.errN before
		/// use.
		/// </summary>
		private static RSLinkParam tryPrepareEntityParam(SelectedRemapper remapper, IdGenerator idGen)
		{			
			string name = ParamsHelper.tryGetParamName(remapper.getKey());
			ManipErrors.errN(name);			
			RemapperAction action = remapper.getAction();
			
			IdentExpr ident;
			// An add-param action refers to the parameter entity through a param EnvRef plus its
			// path. A link-to action uses its own EnvRef and link path.
			if(action.isAddParam())
			{
				AddParamAction param = action.asAddParam();
				ident = IdentExpr.create(EnvRef.createParam(param.getEntity()), param.getPath());
			}
			else if(action.isLinkTo())
			{
				LinkToAction param = action.asLinkTo();
				ident = IdentExpr.create(param.getEnvRef(), param.getLinkPath());
			}				
			else if(action.isAddOptParam() || action.isDomainAll() || action.isIterGroup() || action.isAddVParam() || action.isLinkToValue() || action.isFunction())
				return null;
			else			
				throw ManipErrors.inconsistentSchema();
			
			// An id is drawn only after an action has produced an identifier, so skipped or
			// failing remappers use up no id.
			string newId = idGen.getNewId();
			RSLinkParamExpr typedExpr = RSLinkParamExpr.createIdentExpr(ident);
			return RSLinkParam.create(name, newId, typedExpr);
		}

		/// <summary>
		/// One parser serves every value parameter. Each parameter's id is the one parseExpr took
		/// from idGen, read back through expr.getId().
		/// </summary>
		private static RSLinkParams prepareValueParams(ValueParamMappings valueParams, ERSchema erSchema, UFNames ufn, ReportSchema report, RSReportContPtr ptr, ExprDict allExprs, IdGenerator idGen)
		{
			ExprParser parser = createParser(erSchema, ufn, report, ptr, allExprs);			
			RSLinkParams result = RSLinkParams.EMPTY;
			for(int i = 0; i < valueParams.size(); i++)
            {
				ValueParamMapping param = valueParams.get(i);
				Expr expr = parseExpr(param.getValue(), parser, idGen, allExprs);
                result = result.add(RSLinkParam.create(param.getName(), expr.getId(), RSLinkParamExpr.createValueExpr(expr.getExpr())));
			}
			
			return result;
		}
	
		/// <summary>
		/// The id is drawn before parsing and passed to ExprParserHelpers.toExpr along with the
		/// dictionary and the original source text.
		/// </summary>
		private static Expr parseExpr(string value, ExprParser parser, IdGenerator idGen, ExprDict exprs)
		{
			string exprIndex = idGen.getNewId();
			return ExprParserHelpers.toExpr(parser.parse(value), exprs, value, exprIndex).getExpr();
		}
		
		/// <summary>
		/// Unwraps the ExprKind held inside a parsed FormatExpr's Expr.
		/// </summary>
		private static genrap.reportschema.document.ExprKind extractExprKind(FormatExpr parsedExpr)
		{
			return parsedExpr.getExpr().getExpr();
		}
		
		/// <summary>
		/// The grid environment is derived from the initial environment, which is built from the
		/// data context at ptr. The initial environment must therefore exist first.
		/// </summary>
		private static ExprParser createParser(ERSchema erSchema, UFNames ufn, ReportSchema report, RSReportContPtr ptr, ExprDict allExprs)
		{
            QueryEnv initialEnv = DataContextUtil.createInitialEnv(erSchema, DataContextUtil.getDataContext(report, ptr));
            QueryEnv gridEnv = GridEnvExtractor.getGridEnv(erSchema, initialEnv, report, ptr);
            return new ExprParser(erSchema, initialEnv, gridEnv, ufn, allExprs);
		}
		
		/// <summary>
		/// csPtr.getSelIndex() picks the link to drop inside the content chosen by the pointer's
		/// content index.
		/// </summary>
		public static NewManipResult remove(ReportSchema report, ContentSelPtr csPtr)
		{
			RSContentStr contentStr = extractContextStr(report, csPtr);
			RSContent content = contentStr.getContent();
            content = content.setLinks(content.getLinks().remove(csPtr.getSelIndex()));
			report = ReportManip.changeRSContent(report, contentStr.getPtr(), content);
			
            return ResultHelper.createEmpty(report);
		}
		
		/// <summary>
		/// put replaces the link at the same index, so its position in the list is kept.
		/// </summary>
		private static ReportSchema updateLink(RSContentLink link, ContentSelPtr csPtr, ReportSchema report, RSReportContPtr contentPtr)
		{
			RSContent content = ReportManip.getContent(report, contentPtr);
            content = content.setLinks(content.getLinks().put(csPtr.getSelIndex(), link));
			return ReportManip.changeRSContent(report, contentPtr, content);
		}
		
		private static RSContentLink extractLink(RSContentStr contentStr, ContentSelPtr csPtr)
		{
			RSContent content = contentStr.getContent();
			return content.getLinks().get(csPtr.getSelIndex());
		}

		/// <summary>
		/// csPtr.getSel() picks the content array, and getContentIndex() picks the entry within it.
		/// </summary>
		private static RSContentStr extractContextStr(ReportSchema report, ContentSelPtr csPtr)
		{
			RSContentStrArray contentArray = ReportManip.getContentArray(report, csPtr.getSel());
			return contentArray.get(csPtr.getContentIndex());
		}
		
		public static RSContentLinksPath getSelections(ReportSchema report, RSSel sel)
		{
			return ReportManip.getContentLinksPath(report, sel);
		}
		
		/// <summary>
		/// Walks the content array from its last entry to its first and returns the first match.
		/// When links in several contents hold the caret, the one at the highest array index is
		/// returned. If none matches, the result is null.
		/// </summary>
		public static ContentLinkWithPtr tryFindContentLink(RSCaret caret, ReportSchema report)
		{
			RSContentStrArray contentsStrArray = ContentSel.getContentArray(report, RSSel.createCaret(caret));
			for(int i = contentsStrArray.size() - 1; i >= 0; i--)
			{
				RSContentStr contentStr = contentsStrArray.get(i);
				ContentLinkWithPtr link = tryFindContentLink(report, caret, contentStr);
				if(link != null)
					return link;
			}
			
			return null;
		}
		
		/// <summary>
		/// Within one content, links are tested in list order. The matching index j is stored so
		/// later modify or remove calls can address that link.
		/// </summary>
		private static ContentLinkWithPtr tryFindContentLink(ReportSchema report, RSCaret caret, RSContentStr contStr)
		{
			RSContentLinks links = contStr.getContent().getLinks();
			for(int j = 0; j < links.size(); j++)
			{
				RSContentLink link = links.get(j);
            	RSReportContPtr contentPtr = contStr.getPtr();
            	if(isCaretInside(report, caret, link.getSelection(), contentPtr))
            		return ContentLinkWithPtr.create(link, contentPtr, j);
			}
			
			return null;
		}
		
		/// <summary>
		/// A link's selection is stored relative to its content, so it is turned into a full RSSel
		/// at ptr before the inside test.
		/// </summary>
		private static bool isCaretInside(ReportSchema report, RSCaret caret, RSCondSel selection, RSReportContPtr ptr)
		{
			RSSel sel = SelHelper.convertCondSelToSel(ptr, selection);
			return InsideChecker.isInside(report, caret, sel);
		}
		
		/// <summary>
		/// Hands out expression ids and records each one in its private copy of the dictionary, so
		/// two calls on the same generator yield different ids.
		/// </summary>
		public class IdGenerator
		{
			private ExprDict allExprs;
			
			public IdGenerator(ExprDict allExprs)
			{
				this.allExprs = allExprs;
			}
			
			/// <summary>
			/// The new id is put into the dictionary and the field is reassigned with the
			/// dictionary that put returns. Without that step, the next call would see the same
			/// dictionary again.
			/// </summary>
			public string getNewId()
			{
				string newId = IdentGenerator.getIdent(allExprs);
				allExprs = putId(newId, allExprs);
				return newId;
			}
			
			/// <summary>
			/// Records the id as a placeholder NamedExpr with an unsupported kind, an empty
			/// environment stack and origin "other". It serves only to reserve the name.
			/// </summary>
			private static ExprDict putId(string id, ExprDict exprs)
			{
				return exprs.put(NamedExpr.create(id, NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
			}
		}
	}
}
