/*
 * Converts a report schema from the genrap.reportschema.document model into the matching
 * genrap.fileformat types by walking the tree from the top down, so each parent object is built
 * from the converted results of its children. Overloads of map and tryMap are picked by parameter
 * type, and each nested part has its own converter, either here or in MapperRSToFFHelperOne,
 * MapperRSToFFHelperTwo, MapperBaseToFF, MapperRSQueryToFF or MapperErschemaToFF. Variant values
 * are converted by testing each is... case in turn, and any case not handled goes to Err.errM and
 * is thrown. Collections are rebuilt starting from EMPTY, keeping what each add or put returns.
 * All methods are static and no state is kept between calls.
 */
using genrap.fileformat.types.document;
using ocean.common;

namespace genrap.fileformat.mapper.helpers
{
	public class MapperRSToFF {
		
		public static ReportSchema map(global::genrap.reportschema.document.ReportSchema r)
		{
			// Content, headers, seed and the other parts go through the non-null map overloads, so
			// the source schema must supply them. Only the prompting settings are read through
			// tryGet and tryMap.
			ReportSchema ret = ReportSchema.create(map(r.getPageSize()),
					MapperRSToFFHelperOne.map(r.getMargin()),
					map(r.getContent()),
					map(r.getHeaders()),
					map(r.getEntityParams()),
					map(r.getSeed()),
					MapperBaseToFF.map(r.getDefHTabSize()),
					MapperRSQueryToFF.map(r.getValueParams()),
					MapperRSToFFHelperTwo.tryMap(r.tryGetPromptingSettings()));
			return ret;
		}
		
		public static global::genrap.fileformat.types.clipboard.ReportProperties tryMap(global::genrap.reportschema.clipboard.ReportProperties rpOrNull)
		{
			global::genrap.fileformat.types.clipboard.ReportProperties ret = null;
			// A null properties object gives null rather than an empty ReportProperties. Only page
			// size, margin, headers and default tab size are copied, a subset of what the full
			// schema carries.
			if (rpOrNull != null)
				ret = global::genrap.fileformat.types.clipboard.ReportProperties.create(map(rpOrNull.getPageSize()), MapperRSToFFHelperOne.map(rpOrNull.getMargin()), map(rpOrNull.getHeaders()), MapperBaseToFF.map(rpOrNull.getDefHTabSize()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.PageDim map(global::genrap.reportschema.document.PageDim p)
		{
			global::genrap.fileformat.types.document.PageDim ret = PageDim.create(MapperBaseToFF.map(p.getWidth()), MapperBaseToFF.map(p.getHeight()), map(p.getOrient()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSPageOrient map(global::genrap.reportschema.document.RSPageOrient r)
		{
			global::genrap.fileformat.types.document.RSPageOrient ret;
			// Only portrait and landscape are recognised. Any other state is passed to Err.errM
			// and the result is thrown.
			if (r.isPortrait())
				ret = RSPageOrient.createPortrait();
			else if (r.isLandscape())
				ret = RSPageOrient.createLandscape();
			else
				throw Err.errM(r);
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSEntityParam map(global::genrap.reportschema.document.RSEntityParam r)
		{
			// The third argument of the file-format entity parameter is always null here. Only the
			// title and the reference converted by MapperErschemaToFF are carried over.
			global::genrap.fileformat.types.document.RSEntityParam ret = RSEntityParam.create(r.getTitle(),MapperErschemaToFF.map(r.getRef()), null);
			return ret;
		}

		public static global::genrap.fileformat.types.document.RSEntityParams map(global::genrap.reportschema.document.RSEntityParams r)
		{
			global::genrap.fileformat.types.document.RSEntityParams ret = RSEntityParams.EMPTY;
			// Null entries are skipped rather than rejected, and each key is kept as read. The
			// code continues from the value put returns, starting at EMPTY, which is why the
			// result is reassigned.
			foreach (global::genrap.reportschema.document.RSEntityParams.Entry e in r.getAll())
				if (e != null)
					ret = ret.put(e.key, map(e.value));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSReportHeaders map(global::genrap.reportschema.document.RSReportHeaders r)
		{
			// The first and last header/footer pairs are optional and stay null when absent, while
			// the normal pair is required.
			global::genrap.fileformat.types.document.RSReportHeaders ret = RSReportHeaders.create(
					MapperBaseToFF.map(r.getTopSpace()),
					MapperBaseToFF.map(r.getBottomSpace()),
					tryMap(r.tryGetFirst()),
					tryMap(r.tryGetLast()),
					map(r.getNormal()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.HeaderFooter tryMap(global::genrap.reportschema.document.HeaderFooter pOrNull)
		{
			global::genrap.fileformat.types.document.HeaderFooter ret;
			if (pOrNull == null)
				ret = null;
			else
				ret = map(pOrNull);
			return ret;
		}

		private static global::genrap.fileformat.types.document.HeaderFooter map(global::genrap.reportschema.document.HeaderFooter h)
		{
			// Both the header and the footer are passed to the non-null overload, so neither may
			// be missing.
			global::genrap.fileformat.types.document.HeaderFooter ret = HeaderFooter.create(map(h.getHeader()), map(h.getFooter()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.IdentGenSeed map(global::genrap.reportschema.document.IdentGenSeed i)
		{
			// The prefix and index are copied unchanged.
			global::genrap.fileformat.types.document.IdentGenSeed ret = IdentGenSeed.create(i.getPrefix(), i.getIx());
			return ret;
		}

		public static global::genrap.fileformat.types.document.RSContent tryMap(global::genrap.reportschema.document.RSContent pOrNull)
		{
			global::genrap.fileformat.types.document.RSContent ret;
			if (pOrNull == null)
				ret = null;
			else
				ret = map(pOrNull);
			return ret;
		}
		
		public static global::genrap.fileformat.types.document.RSContent map(global::genrap.reportschema.document.RSContent r)
		{
			global::genrap.fileformat.types.document.RSContent ret = RSContent.create(map(r.getContentModifiers()), map(r.getLinks()), MapperRSToFFHelperOne.map(r.getElems()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSContentLinks map(global::genrap.reportschema.document.RSContentLinks links)
		{
			global::genrap.fileformat.types.document.RSContentLinks ret = RSContentLinks.EMPTY;
			// Links are added in source index order, so their order is kept.
			for (int i = 0; i < links.size(); ++i)
				ret = ret.add(map(links.get(i)));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSContentLink map(global::genrap.reportschema.document.RSContentLink link)
		{
			// The destination fields start as EMPTY, EMPTY and null so that only one kind of
			// destination is filled. A repository link sets the report path and parameters and
			// leaves ext null. An external link sets ext and leaves both collections EMPTY. Any
			// other destination is rejected.
			global::genrap.fileformat.types.document.ReposedReportPath destRep = ReposedReportPath.EMPTY;
			global::genrap.fileformat.types.document.RSLinkParams @params = RSLinkParams.EMPTY;
			global::genrap.fileformat.types.document.ExprWithId ext = null;
			global::genrap.reportschema.document.RSContentLinkDest ld = link.getLinkDest();
			if (ld.isRepository()) {
				global::genrap.reportschema.document.RepositoryLink rl = ld.asRepository();
				destRep = map(rl.getDestRep());
				@params = map(rl.getParams());
			} else if (ld.isExternal())
				ext = MapperRSToFFHelperTwo.map(ld.asExternal());
			else
				throw Err.errM(link);
			return RSContentLink.create(link.getTitle(),map(link.getSelection()), destRep, @params, ext);
		}

		private static global::genrap.fileformat.types.document.RSLinkParams map(global::genrap.reportschema.document.RSLinkParams @params)
		{
			global::genrap.fileformat.types.document.RSLinkParams ret = RSLinkParams.EMPTY;
			for(int i = 0; i < @params.size(); ++i)
				ret = ret.add(map(@params.get(i)));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSLinkParam map(global::genrap.reportschema.document.RSLinkParam param)
		{
			global::genrap.fileformat.types.document.RSLinkParam ret = RSLinkParam.create(param.getParamName(), param.getId(), map(param.getExpr()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSLinkParamExpr map(global::genrap.reportschema.document.RSLinkParamExpr expr)
		{
			RSLinkParamExpr ret;
			// A parameter value is either an identifier expression, converted by
			// MapperRSQueryToFF, or a value expression, converted by MapperRSToFFHelperTwo.
			// Anything else is thrown via Err.errM.
			if (expr.isIdentExpr()) {
				global::genrap.fileformat.types.query.IdentExpr e2 = MapperRSQueryToFF.map(expr.asIdentExpr());
				ret = RSLinkParamExpr.createIdentExpr(e2);
			} else if (expr.isValueExpr()) {
				ExprKind e2 = MapperRSToFFHelperTwo.map(expr.asValueExpr());
				ret = RSLinkParamExpr.createValueExpr(e2);
			} else
				throw Err.errM(expr);
			return ret;
		}

		private static global::genrap.fileformat.types.document.ReposedReportPath map(global::genrap.reportschema.document.ReposedReportPath destRep)
		{
			global::genrap.fileformat.types.document.ReposedReportPath ret = ReposedReportPath.EMPTY;
			// The path elements are copied unchanged, in order, onto a fresh EMPTY path.
			for(int i = 0; i < destRep.size(); ++i)
				ret = ret.add(destRep.get(i));
			return ret;
		}

		public static global::genrap.fileformat.types.document.RSContentModifierArray map(global::genrap.reportschema.document.RSContentModifierArray a)
		{
			global::genrap.fileformat.types.document.RSContentModifierArray ret = RSContentModifierArray.EMPTY;
			// Modifiers keep their source order.
			for(int i = 0; i< a.size(); ++i)
				ret = ret.add(map(a.get(i)));
			return ret;
		}
		
		private static global::genrap.fileformat.types.document.RSContentModifier map(global::genrap.reportschema.document.RSContentModifier r)
		{
			// Each modifier combines its title, an expression, the selection it applies to and a
			// style modifier, and each part is converted by its own overload.
			global::genrap.fileformat.types.document.RSContentModifier ret = RSContentModifier.create(r.getTitle(), MapperRSToFFHelperOne.map(r.getExpr()), map(r.getSelection()), map(r.getModifier()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSCondSel map(global::genrap.reportschema.document.RSCondSel r)
		{
			global::genrap.fileformat.types.document.RSCondSel ret;
			// Four selection kinds are tested in order: normal, grid, grid cells and table. Any
			// other kind throws.
			if (r.isNormal())
				ret = RSCondSel.createNormal(map(r.asNormal()));
			else if (r.isGrid())
				ret = RSCondSel.createGrid(map(r.asGrid()));
			else if (r.isGridCells())
				ret = RSCondSel.createGridCells(map(r.asGridCells()));
			else if (r.isTable())
				ret = RSCondSel.createTable(map(r.asTable()));
			else
				throw Err.errM(r);
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSNormalCondSel map(global::genrap.reportschema.document.RSNormalCondSel r)
		{
			global::genrap.fileformat.types.document.RSNormalCondSel ret = RSNormalCondSel.create(map(r.getBegin()), map(r.getEnd()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSGridCondSel map(global::genrap.reportschema.document.RSGridCondSel r)
		{
			global::genrap.fileformat.types.document.RSGridCondSel ret = RSGridCondSel.create(r.getPos(), map(r.getBegin()), map(r.getEnd()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSTableCondSel map(global::genrap.reportschema.document.RSTableCondSel r)
		{
			global::genrap.reportschema.document.RSTableSelPtr _begin = r.getBegin();
			global::genrap.reportschema.document.RSTableSelPtr _end = r.getEnd();
			// The source corners may come in either order, so the top-left and bottom-right
			// corners are recomputed with Min and Max on each axis. For example, begin (row 5, col
			// 1) and end (row 2, col 4) give begin (2, 1) and end (5, 4).
			global::genrap.reportschema.document.RSTableSelPtr begin = global::genrap.reportschema.document.RSTableSelPtr.create(System.Math.Min(_begin.getRow(), _end.getRow()), System.Math.Min(_begin.getCol(), _end.getCol()));
			global::genrap.reportschema.document.RSTableSelPtr end = global::genrap.reportschema.document.RSTableSelPtr.create(System.Math.Max(_begin.getRow(), _end.getRow()), System.Math.Max(_begin.getCol(), _end.getCol()));
			// Each file-format pointer gets the normalised corner first and the corner as stored
			// in the source second. With the example above, begin becomes (2, 1, 5, 1) and end
			// becomes (5, 4, 2, 4), so both forms reach the file.
			global::genrap.fileformat.types.document.RSTableCondSel ret = RSTableCondSel.create(r.getPos(), map(begin, _begin), map(end, _end));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSSelPtr map(global::genrap.reportschema.document.RSSelPtr r)
		{
			// The selection position is copied as read, and the element pointer is converted.
			global::genrap.fileformat.types.document.RSSelPtr ret = RSSelPtr.create(r.getPos(), map(r.getElemPtr()));
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSSelElemPtr map(global::genrap.reportschema.document.RSSelElemPtr r)
		{
			global::genrap.fileformat.types.document.RSSelElemPtr ret;
			// Table-row pointers pass through without conversion, and page-break and chart
			// pointers carry no data. Unrecognised kinds throw.
			if (r.isPar())
				ret = RSSelElemPtr.createPar(map(r.asPar()));
			else if (r.isTableRow())
				ret = RSSelElemPtr.createTableRow(r.asTableRow());
			else if (r.isGridRow())
				ret = RSSelElemPtr.createGridRow(map(r.asGridRow()));
			else if (r.isPageBr())
				ret = RSSelElemPtr.createPageBr();
			else if (r.isChart())
				ret = RSSelElemPtr.createChart();
			else
				throw Err.errM(r);
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSSelParPtr map(global::genrap.reportschema.document.RSSelParPtr r)
		{
			global::genrap.fileformat.types.document.RSSelParPtr ret;
			// The other-element case passes its source value straight through. Only text-element
			// pointers need converting.
			if (r.isParEnd())
				ret = RSSelParPtr.createParEnd();
			else if (r.isTextElem())
				ret = RSSelParPtr.createTextElem(map(r.asTextElem()));
			else if (r.isOtherElem())
				ret = RSSelParPtr.createOtherElem(r.asOtherElem());
			else
				throw Err.errM(r);
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSSelTextPtr map(global::genrap.reportschema.document.RSSelTextPtr r)
		{
			// The paragraph element position and the character position are copied as read.
			global::genrap.fileformat.types.document.RSSelTextPtr ret = RSSelTextPtr.create(r.getParElemPos(), r.getCharPos());
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSIterRow map(global::genrap.reportschema.document.RSIterRow r)
		{
			global::genrap.fileformat.types.document.RSIterRow ret;
			// Five row kinds are recognised, and each maps to the file-format row of the same
			// name.
			if (r.isHeader())
				ret = RSIterRow.createHeader();
			else if (r.isPageHeader())
				ret = RSIterRow.createPageHeader();
			else if (r.isDetail())
				ret = RSIterRow.createDetail();
			else if (r.isPageFooter())
				ret = RSIterRow.createPageFooter();
			else if (r.isFooter())
				ret = RSIterRow.createFooter();
			else
				throw Err.errM(r);
			return ret;
		}

		private static global::genrap.fileformat.types.document.RSGridSelPtr map(global::genrap.reportschema.document.RSGridSelPtr r)
		{
			global::genrap.fileformat.types.document.RSGridSelPtr ret = RSGridSelPtr.create(r.getCol(), map(r.getRow()));
			return ret;
		}
		
		private static global::genrap.fileformat.types.document.RSTableSelPtr map(
				global::genrap.reportschema.document.RSTableSelPtr deprecatedPtr,
				global::genrap.reportschema.document.RSTableSelPtr ptr)
		{
			// The first pointer fills the plain row and column. The second pointer's row and
			// column are boxed as java.lang.Integer for the last two arguments.
			global::genrap.fileformat.types.document.RSTableSelPtr ret = RSTableSelPtr.create(
					deprecatedPtr.getRow(),
					deprecatedPtr.getCol(),
					new java.lang.Integer(ptr.getRow()),
					new java.lang.Integer(ptr.getCol()));
			return ret;
		}
		
		public static global::genrap.fileformat.types.document.RSStyleModifier map(global::genrap.reportschema.document.RSStyleModifier r)
		{
			// Font style is required, while alignment and margin go through the optional tryMap
			// converters of MapperRSToFFHelperOne. The hidden flag is passed on unchanged.
			global::genrap.fileformat.types.document.RSStyleModifier ret = RSStyleModifier.create(
					map(r.getFontStyle()),
					MapperRSToFFHelperOne.tryMap(r.tryGetAlign()),
					MapperRSToFFHelperOne.tryMap(r.tryGetMargin()),
					r.tryGetIsHidden());
			return ret;
		}
		
		private static global::genrap.fileformat.types.document.RSFontModifier map(global::genrap.reportschema.document.RSFontModifier r)
		{
			// Font name, bold and italic are passed on as read. Every other optional property goes
			// through MapperBaseToFF.tryMap.
			global::genrap.fileformat.types.document.RSFontModifier ret = RSFontModifier.create(
					r.tryGetFontName(),
					MapperBaseToFF.tryMap(r.tryGetFontSize()),
					MapperBaseToFF.tryMap(r.tryGetDensity()),
					MapperBaseToFF.tryMap(r.tryGetColor()),
					MapperBaseToFF.tryMap(r.tryGetBgColor()),
					r.tryGetBold(),
					r.tryGetItalic(),
					MapperBaseToFF.tryMap(r.tryGetStrike()),
					MapperBaseToFF.tryMap(r.tryGetSubSup()),
					MapperBaseToFF.tryMap(r.tryGetUnderline()),
					MapperBaseToFF.tryMap(r.tryGetShade()));
			return ret;
		}
	}
}
