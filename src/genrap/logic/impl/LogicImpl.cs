/*
 * Answers editor queries about a report being edited. Each public method takes an ELState holding
 * the report, its data, the caret and caches. It works out a ReportWithData and the current RSSel
 * selection from that state, then hands the question to the manipulation layer (ManipInfo) or the
 * geometry layer (Geom). Clipboard export, HTML and RTF conversion, search and measurements go
 * through Geom; expressions, environments, filters, sorting, grouping and remapping go through
 * ManipInfo with an ERSchema. Queries tied to a screen location first lay out the page under that
 * location and then hit-test the resulting GeomDoc. Results that come back as tagged variants are
 * unpacked branch by branch, and a variant that no branch handles raises Err.errM.
 */
using genrap.geom;
using genrap.geom.intf;
using genrap.geom.intf.cache.types;
using genrap.geom.intf.types;
using genrap.logic.common;
using genrap.logic.impl.expr;
using genrap.logic.impl.filter;
using genrap.logic.impl.helpers;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.logic.reportinfo;
using genrap.manip;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.fixer;
using genrap.odl.intf.types.query;
using genrap.renderschema;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using ocean.common;
using CommonMargin = genrap.logic.intf.types.CommonMargin;
using RepositoryLink = genrap.reportschema.document.RepositoryLink;

namespace genrap.logic.impl {
	/// <summary>
	/// Implements LogicIntf over four readonly fields set once in the constructor. Methods read
	/// these fields but never reassign them. Apart from initState, which builds a fresh ELState, no
	/// method returns a state, so page breaks updated during a layout stay local to the call.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/logic/intf/LogicIntf;")]
	public class LogicImpl: LogicIntf {
	    /// <summary>
	    /// Layout and conversion engine, built from the font metrics given to the constructor;
	    /// manip and sel are both built on top of it.
	    /// </summary>
	    private readonly Geom geom;
	    /// <summary>
	    /// Schema used by most expression, filter and clipboard calls. initState,
	    /// tryGetCurrentChartDesc, createChartDescFromGrid, tryGetBarcodeDesc, tryGetExprStr and
	    /// inline take their own schema parameter, which shadows this field inside them.
	    /// extractValueExprForFilter uses its er argument instead.
	    /// </summary>
	    private readonly ERSchema schema;

	    /// <summary>
	    /// Shared manipulation wrapper. initState, getSelectedContent, the selected-content export
	    /// methods and getClipboardDataContext create a fresh ManipInfo per call instead of using
	    /// this one.
	    /// </summary>
	    private readonly ManipInfo manip;
		/// <summary>
		/// Resolves selections and drop places over geom. Most queries get the current RSSel from
		/// it. tryGetExprWithEnvs, tryGetGroupItemsFromSelection, tryGetItemsFromSelection and the
		/// clipboard exports ask manip.getSel instead.
		/// </summary>
		private readonly Selections sel;

	    /// <summary>
	    /// Geom must be created first because both the ManipInfo and the Selections take it. The
	    /// FontMS is converted to geometry font metrics before the factory sees it. The schema is
	    /// stored last and is not used during construction.
	    /// </summary>
	    public LogicImpl(FontMS fontms, ERSchema schema) {
            this.geom = GeomFactory.create(common.FontMSConverter.createGeomFontMS(fontms));
	        this.manip = new ManipInfo(ManipFactory.create(), this.geom);
		    sel = new Selections(geom);
		    this.schema = schema;
	    }

        /// <summary>
        /// Copies each side of the manip border style into a BorderModify that starts with all
        /// seven slots null. Vertical maps to center and horizontal to middle, and the extra border
        /// thickness is copied as well. Each setter's return value is assigned back to result, so a
        /// setter that returns a new instance still keeps the chain.
        /// </summary>
        private BorderModify setBorderStyleAttributes(ManipBorderStyle bstyle) {
		    BorderModify result = BorderModify.create(null, null, null, null, null, null, null);

		    result = result.setLeft (bstyle.tryGetLeft());
            result = result.setCenter(bstyle.tryGetVertical());
            result = result.setRight (bstyle.tryGetRight());
            result = result.setTop   (bstyle.tryGetTop());
            result = result.setMiddle(bstyle.tryGetHorizontal());
            result = result.setBottom(bstyle.tryGetBottom());
            result = result.setAddBorderThickness(bstyle.tryGetAddBorderThickness());

		    return result;
	    }

	    /// <summary>
	    /// Only the style value is carried into the BackgroundStyleModify.
	    /// </summary>
	    private BackgroundStyleModify setBackgroundStyleStyleAttributes(ManipBackgroundStyle style) {
		    return BackgroundStyleModify.create(style.tryGetStyle());
	    }

	    /// <summary>
	    /// Reads the border style of the current selection through the static Updating helper,
	    /// using this instance's geom and manip, and repacks it for the logic interface.
	    /// </summary>
	    public virtual BorderModify getBorderStyle(ELState els) {
		    ManipBorderStyle m11 = Updating.getBorderStyle(els, geom, manip);
		    return this.setBorderStyleAttributes(m11);
        }

	    /// <summary>
	    /// Same pattern as getBorderStyle for the background style.
	    /// </summary>
	    public virtual BackgroundStyleModify getBackgroundStyle(ELState els) {
		    ManipBackgroundStyle m11 = Updating.getBackgroundStyleStyle(els, geom, manip);
		    return this.setBackgroundStyleStyleAttributes(m11);
	    }

	    /// <summary>
	    /// Builds the selection with a normal (not printing) data mode over the state's data and
	    /// simple dictionary, then asks manip for expression info at that selection. None gives
	    /// null, an expression gives its ExprWithEnvs, and any other variant throws.
	    /// </summary>
	    public virtual ExprWithEnvs tryGetExprWithEnvs(ELState els) {
		    RSSel rsSel = manip.getSel(ReportWithData.create(els.getState().getReport(), DataMode.create(DataModeKind.createNormal(), DataModeBody.createData(els.getData()), els.getSimpleDict())), ELStateHelper.getCaretPos(els));
		    ExprOption m11 = manip.getExprInfo(schema, els.getState().getReport(), rsSel);

		    ExprWithEnvs result;
		    if (m11.isNone()) {
			    result = null;
		    } else if (m11.isExpr()) {
			    result = m11.asExpr();
		    } else {
			    throw Err.errM(m11);
		    }
		    return result;
	    }

	    /// <summary>
	    /// Creates a one-off Updating with its own ManipInfo, the schema parameter (not the field)
	    /// and UF names enhanced by UFNHelpers. That Updating builds the first editor state from
	    /// the report schema, the data, the visual flags and the convert and rendering flags.
	    /// </summary>
	    public virtual ELState initState(ReportSchema rs, genrap.odl.intf.types.datatypes.LimitedTreeData data, UFSchema ufn, bool convert, ERSchema schema, SimpleDataDict sdd, genrap.config.VisualFlags vf, bool renderingInProgress) {
		    Updating m13 = new Updating(geom, new ManipInfo(ManipFactory.create(), geom), schema, UFNHelpers.getEnhancedUFNames(ufn));

		    ELState result = m13.mkInitialState(geom, rs, data, convert, schema, sdd, vf, renderingInProgress);
            return result;
        }

	    /// <summary>
	    /// Returns the selection as clipboard data without checking its kind; the variants below
	    /// add that check.
	    /// </summary>
	    public virtual RSClipboard getSelectedContent(ELState els) {
		    ManipInfo manip = new ManipInfo(ManipFactory.create(), geom);

		    RSClipboard result = manip.getClipboard(schema, els);
            return result;
        }

	    /// <summary>
	    /// Printing data mode over the state's data and simple dictionary. The text, RTF and HTML
	    /// exports use it so that both the selection and the conversion see the printing kind of
	    /// data mode.
	    /// </summary>
	    private static DataMode getDataMode(ELState els) {
		    return DataMode.create(DataModeKind.createForPrinting(), DataModeBody.createData(els.getData()), els.getSimpleDict());
	    }

	    /// <summary>
	    /// Resolves the state's caret range into an RSSel against the report combined with the
	    /// given data mode.
	    /// </summary>
	    private static RSSel getRSSel(ELState els, ManipInfo manip, DataMode dataMode) {
		    return manip.getSel(ReportWithData.create(els.getState().getReport(), dataMode), ELStateHelper.getCaretPos(els));
	    }

	    /// <summary>
	    /// An empty clipboard gives null; content, entity-part and value clipboards are returned as
	    /// they are; any other kind throws.
	    /// </summary>
	    public virtual RSClipboard tryGetSelectedContentDataAsOwn(ELState els) {
		    ManipInfo manip = new ManipInfo(ManipFactory.create(), geom);

		    RSClipboard c = manip.getClipboard(schema, els);

		    RSClipboard result;
		    if (c.isEmpty()) {
			    result = null;
		    } else if (c.isContent() || c.isEntityPart() || c.isValue()) {
			    result = c;
		    } else {
			    throw Err.errM(c);
		    }
		    return result;
	    }

	    /// <summary>
	    /// The selection is resolved with the printing data mode. It is passed to geom together
	    /// with the clipboard, which manip builds from the state alone, and geom renders the text.
	    /// An empty clipboard gives null, not an empty string.
	    /// </summary>
	    public virtual string tryGetSelectedContentDataAsTxt(ELState els) {
		    ReportSchema report = els.getState().getReport();
		    ManipInfo manip = new ManipInfo(ManipFactory.create(), geom);
		    DataMode dataMode = getDataMode(els);
		    RSSel sel = getRSSel(els, manip, dataMode);
		    RSClipboard c = manip.getClipboard(schema, els);

		    string result;
		    if (c.isEmpty()) {
			    result = null;
		    } else if (c.isContent() || c.isEntityPart() || c.isValue()) {
			    result = geom.convertRSClipboardToTxt(report, sel, c, dataMode);
		    } else {
			    throw Err.errM(c);
		    }
		    return result;
	    }

        /// <summary>
        /// Same flow as the text export. An empty clipboard gives RtfElems.EMPTY rather than null.
        /// </summary>
        public virtual RtfElems getSelectedContentDataAsRtf(ELState els) {
		    ReportSchema report = els.getState().getReport();
		    ManipInfo manip = new ManipInfo(ManipFactory.create(), geom);
		    DataMode dataMode = getDataMode(els);
		    RSSel sel = getRSSel(els, manip, dataMode);
		    RSClipboard c = manip.getClipboard(schema, els);

		    RtfElems result;
		    if (c.isEmpty()) {
		        result = RtfElems.EMPTY;
		    } else if (c.isContent() || c.isEntityPart() || c.isValue()) {
			    result = geom.convertRSClipboardToRtf(report, sel, c, dataMode);
		    } else {
			    throw Err.errM(c);
		    }

		    return result;
	    }

        /// <summary>
        /// Same flow as the text export with HTML output; an empty clipboard gives null.
        /// </summary>
        public virtual string tryGetSelectedContentDataAsHtml(ELState els) {
		    ReportSchema report = els.getState().getReport();
		    ManipInfo manip = new ManipInfo(ManipFactory.create(), geom);
		    DataMode dataMode = getDataMode(els);
		    RSSel sel = getRSSel(els, manip, dataMode);
		    RSClipboard c = manip.getClipboard(schema, els);

		    string result;
		    if (c.isEmpty()) {
			    result = null;
		    } else if (c.isContent() || c.isEntityPart() || c.isValue()) {
			    result = geom.convertRSClipboardToHtml(report, sel, c, dataMode);
		    } else {
			    throw Err.errM(c);
		    }

		    return result;
	    }

        /// <summary>
        /// Converts a whole report to HTML in printing mode. dataOrNull may be null and is passed
        /// on to DataModeHelper.createForPrinting unchanged.
        /// </summary>
        public virtual genrap.renderschema.HTMLPage convertToHtml(ReportSchema rs, TreeData dataOrNull, string imagesDir, bool xhtml, SimpleDataDict sdd) {
            return geom.convertReportToHtml(rs, DataModeHelper.createForPrinting(dataOrNull, sdd), imagesDir, xhtml);
        }
        
        /// <summary>
        /// When DataModeHelper.tryCreateForPrinting gives null for the state's data and dataOpt,
        /// the result is a data-error HTMLPageResult instead of a page. Otherwise the page is
        /// always produced with xhtml false.
        /// </summary>
        public virtual HTMLPageResult convertReportToHtml(ELState els, string imgsDir, SimpleDataDict sdd, TreeDataOption dataOpt) {
            DataMode dataMode = DataModeHelper.tryCreateForPrinting(els.getData().getData(), dataOpt, sdd);
           
            HTMLPageResult result;
            if (dataMode == null) {
                result = HTMLPageResult.createDataError();
            } else {
                genrap.renderschema.HTMLPage page = geom.convertReportToHtml(ELStateHelper.getReport(els), dataMode, imgsDir, false);
                result = HTMLPageResult.createOk(page);
            }
            
            
            return result;
        }

        /// <summary>
        /// Exports a whole report to RTF in printing mode after mapping the dialog options;
        /// tdOrNull may be null.
        /// </summary>
        public virtual RtfElems convertReportToRtf(ReportSchema rs, TreeData tdOrNull, SimpleDataDict sdd, RtfExportDialogOptions options) {
            RtfExportOptions options2 = this.map(options);
            return geom.convertReportToRtf(rs, DataModeHelper.createForPrinting(tdOrNull, sdd), options2);
        }
		
        /// <summary>
        /// Unlike convertReportToHtml, a null data mode here gives RtfElems.EMPTY and no separate
        /// error result.
        /// </summary>
        public virtual RtfElems convertToRtf(ELState els, SimpleDataDict sdd, RtfExportDialogOptions options, TreeDataOption dataOpt) {
            DataMode dataMode = DataModeHelper.tryCreateForPrinting(els.getData().getData(), dataOpt, sdd);
            
            RtfElems result;
            if (dataMode == null) {
                result = RtfElems.EMPTY;
            } else {
                RtfExportOptions options2 = this.map(options);
                result = geom.convertReportToRtf(ELStateHelper.getReport(els), dataMode, options2);
            }
                        
            return result;
        }
        
        /// <summary>
        /// Copies the high-resolution-picture and WMF flags from the dialog options; the third
        /// option is always false.
        /// </summary>
        private genrap.geom.intf.types.RtfExportOptions map(RtfExportDialogOptions options) {
		    genrap.geom.intf.types.RtfExportOptions result = genrap.geom.intf.types.RtfExportOptions.create(options.getHighResPic(), options.getWmf(), false);
            return result;
        }

        /// <summary>
        /// Passes the HTML data straight to geom and returns its report as is.
        /// </summary>
        public virtual ReportSchema tryImportHtml(genrap.convertschema.HtmlData htmlData) {
            return geom.tryImportHtml(htmlData);
	    }

        public virtual ReportSchema tryImportRtf(genrap.convertschema.rtf.RtfDocument rtfData) {
		    ReportSchema result = geom.tryImportRtf(rtfData);
            return result;
	    }

	    /// <summary>
	    /// Uses a fresh ManipInfo to read the data context of the state's clipboard selection
	    /// against the field schema.
	    /// </summary>
	    public virtual ClipContextOption getClipboardDataContext(ELState els) {
            ManipInfo manip = new ManipInfo(ManipFactory.create(), geom);

		    ClipContextOption result = manip.getClipboardDataContext(this.schema, els);
            return result;
        }
        
        /// <summary>
        /// Only own-format clipboard data gets remappers, computed for a caret placed at the end of
        /// the current selection and against the user-defined schema uschema. HTML, text, RTF and
        /// image data get an empty array, and any other kind throws.
        /// </summary>
        public virtual DataRemapperArray getPasteRemapper(ELState state, genrap.convertschema.ClipboardDataToPaste data, bool special, UFNames ufn, UserdefERSchema uschema, bool allowParamAdd) {
            DataRemapperArray result;

            if (data.isOwn()) {
                result = manip.getDataRemappers(uschema, state.getState().getReport(), RSPlace.createCaret(ELStateHelper.getCaretPos(state).getEnd()), data.asOwn(), special, ufn, allowParamAdd);
            } else if (data.isHtml()) {
                result = DataRemapperArray.EMPTY;
            } else if (data.isTxt()) {
                result = DataRemapperArray.EMPTY;
            } else if (data.isRtf()) {
                result = DataRemapperArray.EMPTY;
            } else if (data.isImage()) {
                result = DataRemapperArray.EMPTY;
            } else {
                throw Err.errM(data);
            }
            return result;
        }

        /// <summary>
        /// If no drop place is found at loc, the result is null. Otherwise remappers are computed
        /// for that place, against uschema, in the same way as for a paste.
        /// </summary>
        public virtual DataRemapperArray tryGetDragDropRemapper(ELState els, Loc loc, RSClipboard data, bool special, UFNames ufn, UserdefERSchema uschema, bool allowParamAdd) {
            genrap.logic.types.DropPlace place = tryFindDropPlace(els, loc, getCache(els));

            DataRemapperArray result;
            if (place == null) {
                result = null;
            } else {
                result = manip.getDataRemappers(uschema, els.getState().getReport(), place.getPlace(), data, special, ufn, allowParamAdd);
            }

            return result;
        }

        /// <summary>
        /// Lays out the page under loc from the state's page breaks and the caret end, then asks
        /// sel for a drop place in that page geometry. The state is rebuilt with the page breaks
        /// that the layout produced before the hit test. That rebuilt state is only assigned to the
        /// parameter variable and is never returned. A page index that geom cannot map to a page
        /// gives null.
        /// </summary>
        private genrap.logic.types.DropPlace tryFindDropPlace(ELState els, Loc loc, GeomBoxCache cache) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            RSCaret caret = ELStateHelper.getCaretPos(els).getEnd();

            GeomDocPage docPage = geom.tryGetPageNumberAsPage(loc.getPageIx(), els.getState().getPBreaks());

            genrap.logic.types.DropPlace place;
            if (docPage is not null) {
                GeomDocCache docCache = geom.layoutPage(reportWithData, els.getState().getPBreaks(), docPage, caret, ELStateHelper.isHeaderFooterEdited(els), cache);
                els = els.setState(els.getState().setPBreaks(docCache.getDoc().getPbreaks()));

                place = this.sel.tryFindDropPlace(els, loc, docCache.getDoc().getGeomDoc());
            } else {
                place = null;
            }

            return place;
        }

        /// <summary>
        /// Sort order of the base reference at the current selection, resolved with the given UF
        /// names and the field schema.
        /// </summary>
        public virtual SortOrderOption getBaseRefOrderExpr(ELState els, UFNames ufNames) {
            ReportWithData reportwd = ELStateHelper.getReportWithData(els);
            return manip.getBaseRefOrderExpr(els.getState().getReport(), sel.getSel(reportwd, ELStateHelper.getCaretPos(els)), ufNames, schema);
        }

	    /// <summary>
	    /// Two cases give None: no filter at the selection, or a filter with no filter environment.
	    /// Otherwise the filter's ValueExpr is broken into the logic filter form using the field
	    /// schema and that environment. Any other option variant throws.
	    /// </summary>
	    public virtual FilterExprsOption getBaseRefFilterExpr(ELState els) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            FilterExprOption filterExpr = manip.getBaseRefFilterExpr(els.getState().getReport(), sel.getSel(reportWithData, ELStateHelper.getCaretPos(els)), schema);

            FilterExprsOption result;
		    if (filterExpr.isNone()) {
			    result = FilterExprsOption.createNone();
            } else if (filterExpr.isFilter()) {
                ValueExpr vExpr = filterExpr.asFilter();
                ExtendedEnv env = this.tryGetCurrentFilterExprEnv(els);

                if (env is null) {
                    result = FilterExprsOption.createNone();
                } else {
	                result = FilterExprsOption.createFilter(FilterHelper.extractValueExprForFilter(vExpr, schema, env));
	            }
            } else {
                throw Err.errM(filterExpr);
            }
			return result;
        }

        /// <summary>
        /// Grouping of the base reference at the current selection, as manip reports it.
        /// </summary>
        public virtual GroupByExpr tryGetBaseRefGroupByExpr(ELState els) {
			var rsSel = sel.getSel(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
			GroupByExpr result = manip.tryGetBaseRefGroupByExpr(els.getState().getReport(), rsSel);
            return result;
        }

        /// <summary>
        /// Lets manip decide whether expr may replace the grouping at the current selection.
        /// </summary>
        public virtual bool canChangeBaseRefGroupByExpr(ELState els, GroupByExpr expr) {
            RSSel rsSel = sel.getSel(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
            ReportSchema reportSchema = ELStateHelper.getReport(els);
            return manip.canChangeBaseRefGroupByExpr(reportSchema, rsSel, expr);
        }

        /// <summary>
        /// Type resolution needs only the environment and the field schema; no editor state is
        /// read.
        /// </summary>
        public virtual DataType tryGetDataType(ValueExpr expr, ExtendedEnv env) {
            return ExpressionHelper.tryResolveType(env, expr, schema);
        }

        /// <summary>
        /// Gives null if manip finds no variable at the selection or if there is no filter
        /// environment. Otherwise the variable reference becomes a value reference expression in
        /// that environment. The environment is looked up only after a variable was found.
        /// </summary>
        public virtual ValueRefExpr tryGetCurrentExprForFilter(ELState els) {
            ReportWithData rwd = ELStateHelper.getReportWithData(els);
            VarRef varRef = manip.tryGetCurrentExprForFilter(els.getState().getReport(), sel.getSel(rwd, ELStateHelper.getCaretPos(els)), schema);

            ValueRefExpr result;
            if (varRef is null) {
                result = null;
            } else {
	            ExtendedEnv env = tryGetCurrentFilterExprEnv(els);
                result = env is not null ? FilterHelper.tryCreateValueRefExpr(varRef, env, schema) : null;
            }
            return result;
        }

        /// <summary>
        /// Both the base-reference context expressions and the filter environment must exist; if
        /// either is null, the result is null. The environment is computed up front, even when the
        /// context then turns out to be null.
        /// </summary>
        public virtual FilterAvailableFields tryGetAvailableFilterFields(ELState els) {
            ReportWithData rwd = ELStateHelper.getReportWithData(els);
			ExtendedEnv env = tryGetCurrentFilterExprEnv(els);

			ReportSchema rs = els.getState().getReport();
			RSSel rsSel = sel.getSel(rwd, ELStateHelper.getCaretPos(els));

            BaseRefContentExprs c5 = manip.tryGetBaseRefContextExprs(rs, rsSel, schema);
            FilterAvailableFields result;
            if (c5 is null || env is null) {
                result = null;
            } else {
                result = FilterHelper.getAvailableFilterFields(c5, env, schema);
            }
            return result;
        }

        /// <summary>
        /// Lays out the page under loc the way tryFindDropPlace does, then hit-tests the point
        /// against the caret range of the rebuilt state. The local named beg holds the caret end,
        /// which is what the layout receives. A page index with no page gives false.
        /// </summary>
        public virtual bool isInsideSelection(ELState els, Loc loc) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            RSCaret beg = ELStateHelper.getCaretPos(els).getEnd();
            GeomDocPage docPage = geom.tryGetPageNumberAsPage(loc.getPageIx(), els.getState().getPBreaks());

            bool result;
            if (docPage is null) {
                result = false;
            } else {
                GeomDocCache docCache = geom.layoutPage(reportWithData, els.getState().getPBreaks(), docPage, beg, ELStateHelper.isHeaderFooterEdited(els), getCache(els));
                els = els.setState(els.getState().setPBreaks(docCache.getDoc().getPbreaks()));

                CaretPos caretPos = ELStateHelper.getCaretPos(els);
                result = geom.isInsideSelection(ELStateHelper.getReportWithData(els), docCache.getDoc().getGeomDoc(), caretPos, loc.getX(), loc.getY());
            }
            return result;
        }

        /// <summary>
        /// Uses the same layout step as isInsideSelection. The header/footer-edited flag is read
        /// once for the layout and again for the hit tests.
        /// </summary>
        public virtual bool isOnSpecialPlace(ELState els, Loc loc) {
            
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            RSCaret beg = ELStateHelper.getCaretPos(els).getEnd();
            GeomDocPage docPage = geom.tryGetPageNumberAsPage(loc.getPageIx(), els.getState().getPBreaks());

            bool result;
            if (docPage is null) {
                result = false;
            } else {
                GeomDocCache docCache = geom.layoutPage(reportWithData, els.getState().getPBreaks(), docPage, beg, ELStateHelper.isHeaderFooterEdited(els), getCache(els));
                els = els.setState(els.getState().setPBreaks(docCache.getDoc().getPbreaks()));

                CaretPos caretPos = ELStateHelper.getCaretPos(els);
                result = this.isOnSpecialPlace(ELStateHelper.getReportWithData(els), docCache.getDoc().getGeomDoc(), caretPos, loc, ELStateHelper.isHeaderFooterEdited(els));
            }
            return result;
        }
        
        /// <summary>
        /// Hit tests run in a fixed order and the first match decides: grid column place, then
        /// column border, then chart element, then row border. A chart element counts only when it
        /// is a chart border. Any other known chart part returns false at once, so a row border
        /// under such a part is never checked. An unknown chart part kind throws.
        /// </summary>
        private bool isOnSpecialPlace(ReportWithData reportWithData, GeomDoc geomDoc, CaretPos caretPos, Loc loc, bool isHFEdited) {
            long x = loc.getX();
            long y = loc.getY();

            bool result;
            if (geom.tryFindGridColPlace(reportWithData, geomDoc, x, y, isHFEdited) is not null) {
                result = true;

            } else if (geom.tryFindColumnBorder(reportWithData, geomDoc, x, y, isHFEdited) is not null) {
                result = true;
                
            } else {
                RSChartElemPlace chart = geom.tryFindChartElemPlace(reportWithData, geomDoc, x, y, isHFEdited);
                if (chart is not null) {
                    ChartElemPtr ptr = chart.getChartElemPtr();
                    if (ptr.isTitle() || ptr.isSerie() || ptr.isXValueLabels() || ptr.isYValueLabels() || ptr.isBackground() || ptr.isDataArea()
                        || ptr.isHGridStyle() || ptr.isVGridStyle() || ptr.isLegend() || ptr.isAxeX() || ptr.isAxeY() || ptr.isAxeXLabel() || ptr.isAxeYLabel()
                        || ptr.isHGridWall() || ptr.isVGridWall()) {
                        result = false;
                    } else if (ptr.isBorder()) {
                        result = true;
                    } else {
                        throw Err.errM(ptr);
                    }
                
                } else if (geom.tryFindRowBorder(reportWithData, geomDoc, x, y, isHFEdited) is not null) {
                    result = true;
                
                } else {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Expression environment at the current selection; isFolio is passed on to manip
        /// unchanged.
        /// </summary>
        public virtual ExtendedEnv getCurrentExprEnv(ELState els, bool isFolio) {
            ReportWithData rwd = ELStateHelper.getReportWithData(els);
            return manip.getCurrentExprEnv(els.getState().getReport(), sel.getSel(rwd, ELStateHelper.getCaretPos(els)), schema, isFolio);
        }

        /// <summary>
        /// Looks up the expression with the given id in the report. If there is none, it falls back
        /// to the environment at the current selection. If there is one, its folio environment
        /// (isFolio true) or normal environment (isFolio false) is wrapped together with its
        /// expressions. Any other option variant throws.
        /// </summary>
        public virtual ExtendedEnv getExprEnv(ELState els, string id, bool isFolio) {

            ExprOption option = manip.getExprInfo(schema, els.getState().getReport(), id);

            ExtendedEnv result;
            if (option.isNone()) {
                ReportWithData rwd = ELStateHelper.getReportWithData(els);
                result = manip.getCurrentExprEnv(els.getState().getReport(), sel.getSel(rwd, ELStateHelper.getCaretPos(els)), schema, isFolio);
            } else if (option.isExpr()) {
                ExprWithEnvs exprWithEnv = option.asExpr();
                if (isFolio) {
                    result = ExtendedEnv.create(exprWithEnv.getFolioEnv(), exprWithEnv.getExprs());
                } else {
                    result = ExtendedEnv.create(exprWithEnv.getEnv(), exprWithEnv.getExprs());
                }
            } else {
                throw Err.errM(option);
            }
            return result;
        }

        /// <summary>
        /// Grid environment at the current selection; inside is passed on to manip unchanged.
        /// </summary>
        public virtual ExtendedEnv tryGetCurrentGridEnv(ELState els, bool inside) {
            ReportWithData rwd = ELStateHelper.getReportWithData(els);
            return manip.tryGetCurrentGridEnv(els.getState().getReport(), sel.getSel(rwd, ELStateHelper.getCaretPos(els)), schema, inside);
        }

        /// <summary>
        /// Environment for the named base reference at the current selection, resolved with the
        /// given UF names.
        /// </summary>
        public virtual ExtendedEnv getExprEnvForBaseRef(ELState els, UFNames ufn, string baseRef) {
            ReportWithData rwd = ELStateHelper.getReportWithData(els);
            return manip.getExprEnvForBaseRef(els.getState().getReport(), sel.getSel(rwd, ELStateHelper.getCaretPos(els)), schema, ufn, baseRef);
        }

        /// <summary>
        /// Filter environment at the current selection; several filter methods above rely on it and
        /// treat a null result as "no filter".
        /// </summary>
        public virtual ExtendedEnv tryGetCurrentFilterExprEnv(ELState els) {
            ReportWithData rwd = ELStateHelper.getReportWithData(els);
            return manip.tryGetCurrentFilterExprEnv(els.getState().getReport(), sel.getSel(rwd, ELStateHelper.getCaretPos(els)), schema);
        }

        /// <summary>
        /// Checks expression text against the environment of the current selection. Manip's result
        /// type is repacked into the logic-interface type. The overload below takes explicit
        /// environments instead of a state.
        /// </summary>
        public virtual genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(ELState els, string expr, UFNames ufNames) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            genrap.manip.intf.types.ExprCorrectOption exprCorrectOption = manip.checkExprCorrect(expr, els.getState().getReport(), schema, sel.getSel(reportWithData, ELStateHelper.getCaretPos(els)), ufNames);
            return ExprErrHelper.repack(exprCorrectOption);
        }

        public virtual genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(string expr, UFNames ufNames, ExtendedEnv env, ExtendedEnv folioEnv) {
            genrap.manip.intf.types.ExprCorrectOption exprCorrectOption = manip.checkExprCorrect(expr, schema, ufNames, env, folioEnv);
            return ExprErrHelper.repack(exprCorrectOption);
        }

        /// <summary>
        /// Asks manip whether the current selection lies inside a grid or an iteration.
        /// </summary>
        public virtual bool isInsideGridOrIter(ELState els) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            return manip.isInsideGridOrIter(sel.getSel(reportWithData, ELStateHelper.getCaretPos(els)));
        }

        /// <summary>
        /// Caret, normal and table selections count as not grid; only a grid selection gives true,
        /// and an unknown kind throws.
        /// </summary>
        public virtual bool isGridSelected(ELState els) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            RSSel selInsideReport = sel.getSel(reportWithData, ELStateHelper.getCaretPos(els));

            bool result;
            if (selInsideReport.isCaret() || selInsideReport.isNormal() || selInsideReport.isTable()) {
                result = false;
            } else if (selInsideReport.isGrid()) {
                result = true;
            } else {
                throw Err.errM(selInsideReport);
            }


            return result;
        }

        /// <summary>
        /// Needs no editor state: manip checks, against the field schema, whether the named
        /// parameter can leave the given report.
        /// </summary>
        public virtual bool canRemoveEntityParam(ReportSchema report, string paramName) {
            return manip.canRemoveEntityParam(schema, report, paramName);
        }

        /// <summary>
        /// The parsing and printing methods from here on forward to manip with the field schema
        /// appended. Manip's overloads order their arguments differently, so each call keeps its
        /// own order as written.
        /// </summary>
        public virtual string prettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn) {
            return manip.prettyPrintExpr(expr, env, folioEnv, ufn, schema);
        }

        public virtual string prettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn) {
            return manip.prettyPrintForExpr(expr, env, ufn, schema);
        }

        public virtual ValueExpr tryParseValueExpr(string text, ExtendedEnv env, UFNames ufn) {
            return manip.tryParseValueExpr(text, env, ufn, schema);
        }

        public virtual ForExpr tryParseForExpr(string text, ExtendedEnv env, UFNames ufn) {
            return manip.tryParseForExpr(text, env, ufn, schema);
        }
        
        public virtual ExprKind parseExprKind(string text, ExtendedEnv env, UFNames ufn) {
            return manip.parseExprKind(text, env, ufn, schema);
        }

        public virtual string prettyPrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env) {
            return manip.prettyPrintExpr(expr, ufn, env, schema);
        }

        public virtual string prettyNicePrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env) {
            return manip.prettyNicePrintExpr(expr, ufn, env, schema);
        }

        /// <summary>
        /// Manip takes env before ufn here, the reverse of this method's parameters.
        /// </summary>
        public virtual string prettyPrintLinkExpr(LinkExpr expr, UFNames ufn, ExtendedEnv env) {
            return manip.prettyPrintLinkExpr(expr, env, ufn, schema);
        }

        /// <summary>
        /// As with link printing, env goes before ufn in the manip call.
        /// </summary>
        public virtual LinkPath tryParseLinkPath(string text, UFNames ufn, ExtendedEnv env) {
            return manip.tryParseLinkPath(text, env, ufn, schema);
        }

		/// <summary>
		/// Takes the insertion font from the state, so the content built for the UF expression
		/// carries that font.
		/// </summary>
		public virtual RSClipboard tryGetUFExprContent(ELState els, UFExpr expr, EntityTail tail) {
		    NewElemStyle fontData = manip.getInsertFont(els);
		    RSClipboard rsClipboard = manip.tryGetUFExprContent(expr, tail, ELStateHelper.getReport(els), schema, fontData);
            return rsClipboard;
        }

        /// <summary>
        /// Sort fields available at the current selection, resolved against the field schema.
        /// </summary>
        public virtual SortAvailableFields getAvailableSortFields(ELState els) {

            ReportWithData rwd = ELStateHelper.getReportWithData(els);
            return manip.getAvailableSortFields(els.getState().getReport(), sel.getSel(rwd, ELStateHelper.getCaretPos(els)), schema);
        }

        /// <summary>
        /// A null data mode from tryCreateForPrinting gives a data-error result. Otherwise the
        /// report is converted to a ConvertCell in printing mode.
        /// </summary>
        public virtual genrap.convertschema.ConvertCellResult convertReportToConvertCell(ReportSchema rs, genrap.odl.intf.types.datatypes.TreeData currDataOrNull, TreeDataOption dataOpt, SimpleDataDict sdd) {
            DataMode dataMode = DataModeHelper.tryCreateForPrinting(currDataOrNull, dataOpt, sdd);
            
            genrap.convertschema.ConvertCellResult result;
            if (dataMode == null) {
                result = genrap.convertschema.ConvertCellResult.createDataError();
            } else {
                genrap.convertschema.ConvertCell convertCell = geom.convertReportToConvertCell(rs, dataMode);
                result = genrap.convertschema.ConvertCellResult.createOk(convertCell);
            }
            return result;
        }

        /// <summary>
        /// Searches from the current caret range with the given direction, case and data flags.
        /// Only found or not-found is reported, no position of a hit comes back, and an unknown
        /// result kind throws.
        /// </summary>
        public virtual bool isFound(ELState els, string text, bool dirFwd, bool caseSens, bool searchInData) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            CaretPos beg = ELStateHelper.getCaretPos(els);
           
            genrap.geom.intf.types.SearchResult searchResult = geom.find(reportWithData, beg, text, dirFwd, caseSens, searchInData);

            bool result;
            if (searchResult.isNotFound()) {
                result = false;
            } else if (searchResult.isFound()) {
                result = true;
            } else {
                throw Err.errM(searchResult);
            }
            return result;
        }

        /// <summary>
        /// Uses a normal data mode and manip.getSel, like tryGetExprWithEnvs, and asks manip for
        /// the group items in that selection.
        /// </summary>
        public virtual GroupByExpr tryGetGroupItemsFromSelection(ELState els) {
            ReportSchema report = els.getState().getReport();
            RSSel selInsideReport = manip.getSel(ReportWithData.create(report, DataMode.create(DataModeKind.createNormal(), DataModeBody.createData(els.getData()), els.getSimpleDict())), ELStateHelper.getCaretPos(els));
            return manip.tryGetGroupItems(report, schema, selInsideReport);
        }

        /// <summary>
        /// Margin shared by the selected cells, as manip computes it.
        /// </summary>
        public virtual CommonMargin getCellSelCommonMargin(ELState els) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            ReportSchema reportSchema = els.getState().getReport();
            RSSel sel = this.sel.getSel(reportWithData, ELStateHelper.getCaretPos(els));
            return this.manip.getCellSelCommonMargin(reportSchema, sel);
        }

        /// <summary>
        /// Largest table or grid width: the page width and the left and right margins combined by
        /// LengthHelper.aSubBSubC. getWorkAreaWidth performs the same computation.
        /// </summary>
        public virtual Length getMaxTableGridXMargin(ELState els) {
            var reportSchema = els.getState().getReport();
            PageDim pageSize = reportSchema.getPageSize();
            Length pageXSize = pageSize.getWidth();

            RSMargin margin = reportSchema.getMargin();
            Length left = margin.getLeft();
            Length right = margin.getRight();

            return LengthHelper.aSubBSubC(pageXSize, left, right);
        }

        /// <summary>
        /// Height counterpart from the page height and the top and bottom margins; getMaxRowHeight
        /// computes the same value.
        /// </summary>
        public virtual Length getMaxTableGridYMargin(ELState els) {
            var reportSchema = els.getState().getReport();
            PageDim pageSize = reportSchema.getPageSize();
            Length pageYSize = pageSize.getHeight();

            RSMargin margin = reportSchema.getMargin();
            Length top = margin.getTop();
            Length bottom = margin.getBottom();

            return LengthHelper.aSubBSubC(pageYSize, top, bottom);
        }

        /// <summary>
        /// Lays out the page holding the caret start, using the state's geometry cache. Geom then
        /// measures the paragraph's absolute X offset there as a long of logical pixels, which
        /// LengthHelper.createLogPx wraps as a Length.
        /// </summary>
        public virtual Length getAbsoluteParOffset(ELState els) {
            CaretPos caretPos = ELStateHelper.getCaretPos(els);
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            GeomDocCache cache = geom.layoutPageWithCaret(reportWithData, els.getState().getPBreaks(), caretPos.getBeg(), getCache(els));
            long absoluteParOffsetPx = geom.getAbsoluteParOffsetX(reportWithData, cache.getDoc().getGeomDoc(), caretPos.getBeg(), false);
            return LengthHelper.createLogPx(absoluteParOffsetPx);
        }

        /// <summary>
        /// Column widths of the selected table or grid. An entry may have no width, which
        /// getTableGridWidth handles.
        /// </summary>
        public virtual RSColsWidth getTableGridColsWidth(ELState els) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            return manip.getTableGridColsWidth(els.getState().getReport(), sel.getSel(reportWithData, ELStateHelper.getCaretPos(els)));
        }

        /// <summary>
        /// Uses the schema parameter, not the field.
        /// </summary>
        public virtual ChartDesc tryGetCurrentChartDesc(ELState els, ERSchema schema, UFNames ufn) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            return manip.tryGetChartDesc(reportWithData.getReport(), sel.getSel(reportWithData, ELStateHelper.getCaretPos(els)), schema, ufn);
        }

        /// <summary>
        /// Builds a chart description from the selected grid, using the schema parameter.
        /// </summary>
        public virtual ChartDesc createChartDescFromGrid(ELState els, ERSchema schema, UFNames ufn) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            return manip.createChartDescFromGrid(reportWithData.getReport(), sel.getSel(reportWithData, ELStateHelper.getCaretPos(els)), schema, ufn);
        }

        /// <summary>
        /// Current RSSel for the state; rd must come from the same state as els.
        /// </summary>
        private RSSel getCurrentSel(ELState els, ReportWithData rd) {
            return sel.getSel(rd, ELStateHelper.getCaretPos(els));
        }

        /// <summary>
        /// Mappings for the given entity parameters at the current selection, against the
        /// user-defined schema.
        /// </summary>
        public virtual DataRemapperArray getMappings(ELState els, RSEntityParams paramsToMap, UFNames ufn, UserdefERSchema uschema) {
            ReportWithData rwd = ELStateHelper.getReportWithData(els);

            ReportSchema rs = rwd.getReport();
            RSSel s = getCurrentSel(els, rwd);

            return manip.getMappings(uschema, s, rs, paramsToMap, ufn);
        }

        /// <summary>
        /// A content link is only looked for when the caret is collapsed. For a repository link,
        /// the parameter values are read from the data at the link's content pointer. If geom
        /// returns no arguments, the result is null. External links give null, and any other
        /// destination kind throws.
        /// </summary>
        public virtual LinkedReposedReport tryGetActiveLinkedReport(ELState els) {
            ContentLinkWithPtr activeLink = this.tryFindContentLink(els);
            LinkedReposedReport result;

            if (activeLink is null) {
                result = null;
            } else {
                ReportSchema rs = ELStateHelper.getReportWithData(els).getReport();
                RSContentLinkDest rsContentLinkDest = activeLink.getLink().getLinkDest();
                if (rsContentLinkDest.isRepository()) {
                    RepositoryLink repositoryLink = rsContentLinkDest.asRepository();
                    RSQueryArgs args = geom.tryGetValues(rs, els.getData().getData(), activeLink.getContentPtr(), repositoryLink.getParams());
                    result = args is null ? null : LinkedReposedReport.create(repositoryLink.getDestRep(), args);
                } else if (rsContentLinkDest.isExternal()) {
                    result = null;
                } else {
                    throw Err.errM(rsContentLinkDest);
                }
            }
            return result;
        }

        /// <summary>
        /// A non-empty selection, where caret begin and end differ, gives null. Otherwise manip
        /// searches for a content link at the caret begin.
        /// </summary>
        private ContentLinkWithPtr tryFindContentLink(ELState els) {
            var rwd = ELStateHelper.getReportWithData(els);
            var caretPos = ELStateHelper.getCaretPos(els);
            RSCaret beg = caretPos.getBeg();

            ContentLinkWithPtr result;
            if (!caretPos.getEnd().eq(beg)) {
                result = null;
            } else {
                ReportSchema report = rwd.getReport();
                ContentLinkWithPtr a3 = manip.tryFindContentLink(beg, report);
                result = a3 is null ? null : a3;
            }
            return result;
        }

        /// <summary>
        /// Only the base environment of eenv is handed to manip, not its extra expressions.
        /// </summary>
        public virtual ValueExpr tryRemapExpr(ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path, ExtendedEnv eenv) {
            return manip.remapExpr(schema, eenv.getEnv(), expr, entityRef, envRef, path);
        }

        /// <summary>
        /// Uses the same drop-place search as tryGetDragDropRemapper. No place gives null;
        /// otherwise the result is the environment at that place for the clipboard content.
        /// </summary>
        public virtual ExtendedEnv tryGetDropExprEnv(ELState els, Loc loc, RSClipboard clipboard) {
            genrap.logic.types.DropPlace place = tryFindDropPlace(els, loc, getCache(els));
            ExtendedEnv env;
            if (place is not null) {
                env = manip.getDropExprEnv(ELStateHelper.getReport(els), place.getPlace(), schema, clipboard);
            } else {
                env = null;
            }
            return env;
        }

        /// <summary>
        /// Treats the folio environment as distinct when its stack depth differs from env's. For
        /// example, an env stack of 3 and a folioEnv stack of 4 give isFolio true, while equal
        /// sizes give false. The accessible expressions are always taken from folioEnv.
        /// </summary>
        public virtual GridAccessibleExprs getGridAccessibleExprs(ExtendedEnv env, ExtendedEnv folioEnv) {
            bool isFolio = false;
            int envElems = env.getEnv().getStack().size();
            int folioElems = folioEnv.getEnv().getStack().size();
            if (envElems != folioElems) {
                isFolio = true;
            }
            return AccessibleExpr.getExpr(isFolio, folioEnv, schema);
        }

        /// <summary>
        /// Builds a ContentSelPtr from ix, ixx and the current selection, and returns the
        /// conditional-selection environment for it.
        /// </summary>
        public virtual ExtendedEnv getExprEnvForCondSel(ELState els, int ix, int ixx) {

            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            RSSel selInsideReport = this.getCurrentSel(els, reportWithData);

            ContentSelPtr selPtr = ContentSelPtr.create(ix, ixx, selInsideReport);
            return manip.getCurrentCondSelExprEnv(schema, els.getState().getReport(), selPtr);
        }

        /// <summary>
        /// Gets the links manipulator from a fresh ManipFactory and turns the ContentSelPtr into
        /// the link's selection. It then returns the non-folio environment there.
        /// </summary>
        public virtual ExtendedEnv getExprEnvForLink(ELState els, int ix, int ixx) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            RSSel selInsideReport = this.getCurrentSel(els, reportWithData);
            var factory = ManipFactory.create().getRptLinksManip();

	        RSSel rs = factory.getLinkSelection(els.getState().getReport(), ContentSelPtr.create(ix, ixx, selInsideReport));
	        return manip.getCurrentExprEnv(els.getState().getReport(), rs, schema, false);
        }

        /// <summary>
        /// Anchor data of the current selection, if manip finds one.
        /// </summary>
        public virtual RSAnchorData tryGetAnchor(ELState els) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            ReportSchema rs = reportWithData.getReport();
            RSSel selInsideReport = this.getCurrentSel(els, reportWithData);

            return manip.tryGetAnchor(selInsideReport, rs);
        }

        /// <summary>
        /// Repackages manip's size, including its horizontal and vertical scale, into the logic
        /// ImageSize; a null size stays null.
        /// </summary>
        public virtual ImageSize tryGetImageSize(ELState els) {
            ReportSchema rs = ELStateHelper.getReport(els);
            
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            RSSel selInsideReport = this.getCurrentSel(els, reportWithData);

            var size = manip.tryGetImageSize(rs, selInsideReport);
            return size is null ? null : ImageSize.create(size.getWidth(), size.getHeight(), ImageScale.create(size.getScale().getHorizontalSize(), size.getScale().getVerticalSize()));
        }

        /// <summary>
        /// Manip gets both the whole state and the current selection to decide font availability.
        /// </summary>
        public virtual bool isFontAvailable(ELState els) {
            RSSel selInsideReport = this.getCurrentSel(els, ELStateHelper.getReportWithData(els));

            return manip.isFontAvailable(els, selInsideReport);
        }

        /// <summary>
        /// Uses the schema parameter, not the field.
        /// </summary>
        public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema) {
            return manip.inline(vExpr, env, schema);
        }

        /// <summary>
        /// The maximum column width is the page work area width.
        /// </summary>
        public virtual Length getMaxColWidth(ELState els) {
            return this.getWorkAreaWidth(els);
        }

        /// <summary>
        /// Asks manip whether the selected cell can be split and converts the answer to the logic
        /// type.
        /// </summary>
        public virtual genrap.logic.intf.types.CanSplit canSplitCell(ELState els) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);
            return convert(manip.canSplitCell(els.getState().getReport(), sel.getSel(reportWithData, ELStateHelper.getCaretPos(els))));
        }

        /// <summary>
        /// No maps to No, and Yes maps to Yes carrying the converted split info. Any other variant
        /// throws.
        /// </summary>
        private static genrap.logic.intf.types.CanSplit convert(genrap.manip.intf.types.CanSplit s) {
            genrap.logic.intf.types.CanSplit result;
            if (s.isNo()) {
                result = genrap.logic.intf.types.CanSplit.createNo();
            } else if (s.isYes()) {
                result = genrap.logic.intf.types.CanSplit.createYes(convert(s.asYes()));
            } else {
                throw Err.errM(s);
            }
            return result;
        }

        /// <summary>
        /// Copies rowspan and colspan across unchanged.
        /// </summary>
        private static genrap.logic.intf.types.SplitInfo convert(genrap.manip.intf.types.SplitInfo i) {
            return genrap.logic.intf.types.SplitInfo.create(i.getRowspan(), i.getColspan());
        }

        /// <summary>
        /// Sums the column widths, starting from 0 cm. If any column has no width, the sum is
        /// discarded and the work area width is returned. For example, widths of 2 cm and 3 cm give
        /// 5 cm, while 2 cm and a missing width give the work area width. With no columns, the loop
        /// never runs and the result is 0 cm.
        /// </summary>
        public virtual Length getTableGridWidth(ELState els) {

            RSColsWidth colsToMap = getTableGridColsWidth(els);

            bool isComputable = true;
            Length len = LengthHelper.createCm(0);
            for (int i = 0; i < colsToMap.size(); i++) {
                Length l1 = colsToMap.get(i).tryGetWidth();
                if (l1 is null) {
                    isComputable = false;
                } else {
                    len = LengthHelper.add(len, l1);
                }
            }

            Length result;
            if (isComputable) {
                result = len;
            } else {
                result = this.getWorkAreaWidth(els);
            }
            return result;
        }

        /// <summary>
        /// Page width and left and right margins combined by LengthHelper.aSubBSubC, the same
        /// computation as getMaxTableGridXMargin.
        /// </summary>
        private Length getWorkAreaWidth(ELState els) {
            var reportSchema = els.getState().getReport();
            PageDim pageSize = reportSchema.getPageSize();
            Length pageXSize = pageSize.getWidth();

            RSMargin margin = reportSchema.getMargin();
            Length left = margin.getLeft();
            Length right = margin.getRight();

            return LengthHelper.aSubBSubC(pageXSize, left, right);
        }

        public virtual string prettyPrintFunction(Functions function) {
            return manip.prettyPrintFunction(function);
        }

        /// <summary>
        /// Computes the same value as getMaxTableGridYMargin.
        /// </summary>
        public virtual Length getMaxRowHeight(ELState els) {
            var reportSchema = els.getState().getReport();
            PageDim pageSize = reportSchema.getPageSize();
            Length pageYSize = pageSize.getHeight();

            RSMargin margin = reportSchema.getMargin();
            Length top = margin.getTop();
            Length bottom = margin.getBottom();

            return LengthHelper.aSubBSubC(pageYSize, top, bottom);
        }

        /// <summary>
        /// Row heights of the selected table, as manip reports them.
        /// </summary>
        public virtual RSRowsHeightArray tryGetTableRowHeight(ELState els) {
            ReportWithData reportWithData = ELStateHelper.getReportWithData(els);

            return manip.tryGetTableRowHeight(els.getState().getReport(), sel.getSel(reportWithData, ELStateHelper.getCaretPos(els)));
        }

        /// <summary>
        /// Uses the schema parameter, not the field.
        /// </summary>
        public virtual BarcodeDesc tryGetBarcodeDesc(ELState els, ERSchema schema, UFNames ufn) {
            ReportSchema rs = ELStateHelper.getReport(els);
            RSSel s = getCurrentSel(els, ELStateHelper.getReportWithData(els));

            return manip.tryGetBarcodeDesc(rs, s, schema, ufn);
        }

        /// <summary>
        /// Expression text of the current selection, resolved with the schema parameter.
        /// </summary>
        public virtual string tryGetExprStr(ELState els, ERSchema schema, UFNames ufn) {
            ReportSchema rs = ELStateHelper.getReport(els);
            RSSel s = getCurrentSel(els, ELStateHelper.getReportWithData(els));

            return manip.tryGetExprStr(rs, s, schema, ufn);
        }

        public virtual string prettyNicePrintForExpr(ForExpr forExpr, UFNames ufn, ExtendedEnv env) {
            return manip.prettyNicePrintForExpr(forExpr, ufn, env, schema);
        }

        /// <summary>
        /// Same as tryGetGroupItemsFromSelection, but asks manip.tryGetItems.
        /// </summary>
        public virtual GroupByExpr tryGetItemsFromSelection(ELState els) {
            ReportSchema report = els.getState().getReport();
            RSSel selInsideReport = manip.getSel(ReportWithData.create(report, DataMode.create(DataModeKind.createNormal(), DataModeBody.createData(els.getData()), els.getSimpleDict())), ELStateHelper.getCaretPos(els));
            return manip.tryGetItems(report, schema, selInsideReport);
        }

        public virtual ValueExpr convertFilterExpr(genrap.logic.intf.types.FilterExpr filterExpr) {
            return FilterHelper.convertFilterExpr(filterExpr);
        }

        /// <summary>
        /// Uses the er argument rather than the field schema.
        /// </summary>
        public virtual FilterExpr extractValueExprForFilter(ERSchema er, ExtendedEnv env, ValueExpr expr) {
            return FilterHelper.extractValueExprForFilter(expr, er, env);
        }

	    /// <summary>
	    /// Geometry part of the state's cache, handed to every page layout in this class.
	    /// </summary>
	    private static GeomBoxCache getCache(ELState els) {
		    return els.getCache().getGeom();
	    }

		/// <summary>
		/// Runs ObjectImpl.clone on this and then returns base.MemberwiseClone, a shallow copy that
		/// shares geom, manip, sel and schema with the original.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// The text form comes from ObjectImpl.jloToString.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
