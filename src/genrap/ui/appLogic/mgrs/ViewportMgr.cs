/*
 * Builds the page and zoom controls for a document viewport, and the modal dialogs that let the
 * user pick a page or a zoom level. The viewport model is filtered into a cached page-count option
 * that records whether the document is hidden or shown and, if shown, its first page, page count
 * and current page. The page-number, page-count and page-list models are all filtered from that
 * option, and a separate cached zoom model is filtered from the viewport the same way. A combo
 * selection or a dialog's OK goes back through logicMM for a page, and through both logicMM and
 * configMM for a zoom. The nested Proc, ArgProc, Filter and ListFilter classes each keep the
 * manager and pass one callback into its private methods. Each dialog sets initialFocusTransfer
 * before showMsgDialog reads it, so that order of calls matters.
 */
using System;

using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ui.appLogic.mgrs.types;

using ocean.common;
using ocean.models;

using java.lang;

namespace genrap.ui.appLogic.mgrs
{
	
	
	/// <summary>
	/// One instance owns the derived models, and every page control it creates shares pagesModel
	/// and pageCountM instead of building its own chain.
	/// </summary>
	public class ViewportMgr
	{
		private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
		private readonly genrap.ui.framework.ParentComp parentComp;
		private readonly genrap.ui.lang.Dictionary dictionary;
		/// <summary>
		/// Passed to every ListAction built here, so this one model governs both the page and the
		/// zoom combo boxes.
		/// </summary>
		private readonly ocean.models.Model enabled;
		
		/// <summary>
		/// Zero-based page indexes boxed as java.lang.Integer (0 to count-1), used as the page
		/// combo's items; it holds a single entry even when the document is hidden.
		/// </summary>
		private readonly ocean.models.Model pagesModel;
		/// <summary>
		/// Source model holding a ViewportDoc, which is either hidden or shown; every other model
		/// here is derived from it.
		/// </summary>
		private readonly ocean.models.Model viewportM;
		/// <summary>
		/// Cached ViewportPageCountOption filtered from viewportM; the page-number, page-count and
		/// page-list models all read from it.
		/// </summary>
		private readonly ocean.models.Model pageCountM;
		
		/// <summary>
		/// Each zoom combo listens to this so its labels can be rebuilt when the language changes.
		/// </summary>
		private readonly ocean.models.Model langM;
		
		private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		private readonly genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		
		/// <summary>
		/// Public procs that move the page by -1 and +1 through logicMM.incPageNo; this class does
		/// not check the page bounds.
		/// </summary>
		public readonly ocean.common.Proc prevPageActionProc;
		public readonly ocean.common.Proc nextPageActionProc;
		
		/// <summary>
		/// Public procs that open the modal page and zoom dialogs; they are created once in the
		/// constructor.
		/// </summary>
		public readonly ocean.common.Proc showSelectPageDialogActionProc;
		public readonly ocean.common.Proc showSelectZoomDialogActionProc;
		/// <summary>
		/// No-op focus transfer; it is the starting value of initialFocusTransfer and the ft passed
		/// to controls built inside a dialog.
		/// </summary>
		private static readonly ocean.common.Proc EMPTY_FOCUS_TRANSFER = FrameworkCreator.createSimpleProc(new System.Action(delegate () {}));
		
		/// <summary>
		/// Width of the page combo box, 7 character units.
		/// </summary>
		private static readonly genrap.ui.framework.types.CharGraphicUnit PAGES_LIST_WIDTH = genrap.ui.framework.types.CharGraphicUnit.create(7);
		/// <summary>
		/// Read by showMsgDialog and overwritten by each dialog just before it is shown; nothing
		/// resets it after the dialog closes.
		/// </summary>
		private ocean.common.Proc initialFocusTransfer = EMPTY_FOCUS_TRANSFER;
		
		/// <summary>
		/// Stores the dependencies, then builds the model chain in order: pagesModel wraps a cache
		/// over pageCountM, so pageCountM must exist before it.
		/// </summary>
		public ViewportMgr(genrap.ui.framework.ParentComp parentComp, genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model viewportM, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, ocean.models.Model enabled, genrap.ui.lang.Dictionary dictionary, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model langM)
		{
			ViewportMgr self = this;
			
			this.enabled = enabled;
			this.cFactory = cFactory;
			this.parentComp = parentComp;
			this.logicMM = logicMM;
			this.configMM = configMM;
			this.viewportM = viewportM;
			this.langM = langM;
			this.dictionary = dictionary;
			
			ocean.models.Filter pageCountFilter = new PageCountOptionFilter(this);
			// viewportM passes through PageCountOptionFilter and is then cached with the equals
			// comparator, which gives the shared page-count option.
			pageCountM = new ocean.models.CachedModel((ocean.models.Model) new ocean.models.FilterModel(viewportM, pageCountFilter), ocean.common.Comparators.getEqualsComparator());

			prevPageActionProc = self.doPrevPageProc();
			nextPageActionProc = self.doNextPageProc();
			ocean.models.Filter pagesFilter = new PageIndexesFilter(this);
			// A second cache is layered over pageCountM before PageIndexesFilter turns the option
			// into the array of page indexes.
			ocean.models.Model cachedM = new ocean.models.CachedModel(pageCountM, ocean.common.Comparators.getEqualsComparator());
			pagesModel = new ocean.models.FilterModel(cachedM, pagesFilter);
			showSelectPageDialogActionProc = doShowSelectPageDialogProc();
			showSelectZoomDialogActionProc = self.doShowSelectZoomDialogProc();
		}
		
		/// <summary>
		/// Toolbar page combo bound to the live page number; picking an entry calls
		/// logicMM.setPageNo at once through SetPageProc.
		/// </summary>
		public virtual genrap.ui.framework.CompHandle createPageControl(ocean.common.Proc ft)
		{
			ViewportMgr self = this;
			
			ocean.common.ArgProc pageSetter = new SetPageProc(this);
			return self.createPageControl(pageSetter, self.getPageNoModel(), ft);
		}
		
		/// <summary>
		/// Returns a new FilterModel on each call; its value is the zero-based current page, or -1
		/// while the document is hidden.
		/// </summary>
		public ocean.models.Model getPageNoModel()
		{
			ocean.models.Filter f = new PageNoFilter(this);
			return new ocean.models.FilterModel(pageCountM, f);
		}
		
		/// <summary>
		/// Returns a new FilterModel on each call; its value is the number of pages, or -1 while
		/// the document is hidden.
		/// </summary>
		public ocean.models.Model getPagesCountModel()
		{
			ocean.models.Filter f = new PagesCountFilter(this);
			return new ocean.models.FilterModel(pageCountM, f);
		}
		
		/// <summary>
		/// Used by both the toolbar and the page dialog; the items come from pagesModel, and
		/// PageListFilter shows each zero-based index as padded one-based text.
		/// </summary>
		private genrap.ui.framework.CompHandle createPageControl(ocean.common.ArgProc pageSetter, ocean.models.Model selectedM, ocean.common.Proc ft)
		{
			genrap.ui.compLib.@base.ListFilter convert = new PageListFilter(this);
			genrap.ui.compLib.@base.ListAction listAction = new genrap.ui.compLib.@base.ListAction(pageSetter, enabled, selectedM, pagesModel, convert);
			
			return cFactory.createComboBox(listAction, ft, PAGES_LIST_WIDTH);
		}
		
		/// <summary>
		/// Toolbar zoom combo; picking an entry applies the zoom through SetZoomProc, and the
		/// current zoom is read from viewportM through ZoomFilter.
		/// </summary>
		public virtual genrap.ui.framework.CompHandle createZoomControl(ocean.common.Proc ft)
		{
			ViewportMgr self = this;
			
			ocean.common.ArgProc zoomSetter = new SetZoomProc(this);
				
			ocean.models.Filter f = new ZoomFilter(this);
			return self.createZoomControl(zoomSetter, new ocean.models.CachedModel(new ocean.models.FilterModel(viewportM, f), ocean.common.Comparators.getEqualsComparator()), ft);
		}
		
		/// <summary>
		/// Gives the display text for a zoom: a normal zoom becomes a percentage, and the
		/// page-width and all-page variants take the localized labels passed in; any other variant
		/// throws.
		/// </summary>
		private string convertZoom(genrap.logic.intf.appliers.Zoom z, string pageW, string allP)
		{
			string result;
			if (z.isNormal())
			{
				// The cast truncates: 1.5 gives 150, so the text is " 150 %"; the 0.1f entry
				// widens to a double just above 0.1, gives 10.0000001… and truncates to 10.
				int zoomP = (int) (z.asNormal() * 100);
				result = " " + zoomP + " %";
			}
			else if (z.isPageWidth())
			{
				result = pageW;
			}
			else if (z.isAllPage())
			{
				result = allP;
			}
			else
			{
				throw ocean.common.Err.errM(z);
			}
			return result;
		}
		
		/// <summary>
		/// Builds two local SimpleModels: valueM holds the ten ZoomComboElements and convSelectedM
		/// holds the element for the current Zoom. A language change rebuilds both, and a change in
		/// selectedM rebuilds the selection. multiDispo gathers both listener registrations and is
		/// attached to the returned handle.
		/// </summary>
		private genrap.ui.framework.CompHandle createZoomControl(ocean.common.ArgProc zoomSetter, ocean.models.Model selectedM, ocean.common.Proc ft)
		{
			ViewportMgr self = this;
			
			ocean.common.MultiDisposer multiDispo = new ocean.common.MultiDisposer();
			ocean.models.SimpleModel valueM = new ocean.models.SimpleModel(self.createZoomValues());
			ocean.models.SimpleModel convSelectedM = new ocean.models.SimpleModel(self.createSelected(selectedM));
			
			ocean.common.Proc langChandedReaction = new LangChangedProc(this, valueM, convSelectedM, selectedM);
			ocean.common.Proc selectedChangedReaction = new SelectedZoomChangedProc(this, convSelectedM, selectedM);
			
			multiDispo.add(langM.addListener(langChandedReaction));
			multiDispo.add(selectedM.addListener(selectedChangedReaction));
			
			
			// The combo reports ZoomComboElements, so SetZoomFromComboProc unwraps the Zoom before
			// it reaches zoomSetter.
			ocean.common.ArgProc zoomSet = new SetZoomFromComboProc(this, zoomSetter);
			genrap.ui.compLib.@base.ListFilter convert = new ZoomListFilter(this);
			genrap.ui.compLib.@base.ListAction listAction = new genrap.ui.compLib.@base.ListAction(zoomSet, enabled, convSelectedM.getModel(), valueM.getModel(), convert);
			
			genrap.ui.framework.CompHandle combo = cFactory.createComboBox(listAction, ft);
			return genrap.ui.appLogic.helpers.CompHandleHelper.createHandleWithDisposer(combo, multiDispo);
		}
		
		/// <summary>
		/// Pairs the Zoom currently in selectedM with its display text; the label strings are
		/// looked up on every call, so a new language gives new text.
		/// </summary>
		private object createSelected(ocean.models.Model selectedM)
		{
			ViewportMgr self = this;
			
			genrap.logic.intf.appliers.Zoom zoom = (genrap.logic.intf.appliers.Zoom) selectedM.get();
			string pageWidthZvS = (string) dictionary.get(OtherlabelDictLabelKeys.getPageWidthZoom()).get();
			string allPageZvS = (string) dictionary.get(OtherlabelDictLabelKeys.getAllPageZoom()).get();
			
			return genrap.logic.intf.appliers.ZoomComboElement.create(zoom, self.convertZoom(zoom, pageWidthZvS, allPageZvS));
		}
		
		/// <summary>
		/// Fixed list order: 500 %, 200 %, 150 %, 100 %, 75 %, 50 %, 25 %, 10 %, then page width
		/// and all page. Each element's label is looked up in the dictionary as it is built.
		/// </summary>
		private genrap.logic.intf.appliers.ZoomComboElement[] createZoomValues()
		{
			ViewportMgr self = this;
			
			genrap.logic.intf.appliers.Zoom[] zooms = new genrap.logic.intf.appliers.Zoom[]{genrap.logic.intf.appliers.Zoom.createNormal(5), genrap.logic.intf.appliers.Zoom.createNormal(2), genrap.logic.intf.appliers.Zoom.createNormal(1.5), genrap.logic.intf.appliers.Zoom.createNormal(1), genrap.logic.intf.appliers.Zoom.createNormal(0.75), genrap.logic.intf.appliers.Zoom.createNormal(0.5), genrap.logic.intf.appliers.Zoom.createNormal(0.25), genrap.logic.intf.appliers.Zoom.createNormal(0.1f), genrap.logic.intf.appliers.Zoom.createPageWidth(), genrap.logic.intf.appliers.Zoom.createAllPage()};
			genrap.logic.intf.appliers.ZoomComboElement[] result = new genrap.logic.intf.appliers.ZoomComboElement[zooms.Length];
			for (int i = 0; i < zooms.Length; i++)
			{
				genrap.logic.intf.appliers.Zoom zoom = zooms[i];
				Err.errN(zoom);
				result[i] = genrap.logic.intf.appliers.ZoomComboElement.create(zoom, self.convertZoom(zoom, (string) dictionary.get(OtherlabelDictLabelKeys.getPageWidthZoom()).get(), (string) dictionary.get(OtherlabelDictLabelKeys.getAllPageZoom()).get()));
			}
			return result;
		}
		
		private ocean.common.Proc doPrevPageProc()
		{
			return new PrevPageProc(this);
		}
		
		private ocean.common.Proc doNextPageProc()
		{
			return new NextPageProc(this);
		}
		
		/// <summary>
		/// The zero-based page is passed to logicMM as it is.
		/// </summary>
		private void doPageChanged(int page)
		{
			logicMM.setPageNo(page);
		}
		
		/// <summary>
		/// Applies the zoom to the logic first, then stores it in the configuration.
		/// </summary>
		private void doZoomChanged(genrap.logic.intf.appliers.Zoom z)
		{
			logicMM.setZoom(z);
			configMM.configSetZoom(z);
		}
		
		/// <summary>
		/// Boxes the indexes 0..pages-1, so 3 gives [0, 1, 2] and 0 gives an empty array.
		/// </summary>
		private static object[] getPageCountArray(int pages)
		{
			object[] result;
			int i;
			result = new object[pages];
			for (i = 0; i < pages; i++)
			{
				result[i] = new java.lang.Integer(i);
			}
			return result;
			}
		
		/// <summary>
		/// Left-pads value with two spaces for each power of ten, from 10 to 10^(chars-1), that it
		/// is below. For getText(3, 5) all four checks pass, giving eight spaces and "3";
		/// getText(12, 5) fails only the first check and gives six spaces and "12". A value with
		/// chars or more digits gets no padding.
		/// </summary>
		private static string getText(int value, int chars)
		{
			java.lang.StringBuffer str = new java.lang.StringBuffer();
			
			int d = 10;
			while (chars > 1)
			{
				if (value < d)
				{
					str.append("  ");
				}
				chars -= 1;
				// d is multiplied only while another comparison follows, so for chars = 5 it ends
				// at 10000.
				if (chars > 1)
				{
					d *= 10;
				}
			}
			
			str.append(value);
			
			return str.ToString();
		}
		
		/// <summary>
		/// Returns a new proc on each call; the constructor keeps one in
		/// showSelectPageDialogActionProc.
		/// </summary>
		public virtual ocean.common.Proc doShowSelectPageDialogProc()
		{
			return new ShowSelectPageDialogProc(this);
		}
		
		private ocean.common.Proc doShowSelectZoomDialogProc()
		{
			return new ShowSelectZoomDialogProc(this);
		}
		
		/// <summary>
		/// Shows the page dialog unless there is at most one page; a hidden document counts as 0
		/// pages. The combo writes only to a model local to the dialog, and only OK passes the
		/// choice to logicMM. The other known results are ignored, and an unknown result throws.
		/// </summary>
		private void  doShowSelectPageDialog()
		{
			ViewportMgr self = this;
			
			if (self.getPagesCount() <= 1)
			{
				return ;
			}
			
			// Placeholder; every branch that does not throw replaces it.
			java.lang.Integer value = new java.lang.Integer(- 1);
			genrap.logic.intf.appliers.ViewportDoc docValue = (genrap.logic.intf.appliers.ViewportDoc) viewportM.get();
			if (docValue.isHidden())
			{
				value = new java.lang.Integer(0);
			}
			else if (docValue.isShown())
			{
				// The dialog opens on the same current page that PageCountOptionFilter reports:
				// the caret page or the first visible page.
				value = new java.lang.Integer(GetCurPage(docValue.asShown()));
			}
			else
			{
				throw ocean.common.Err.err();
			}
			
			ocean.models.SimpleModel selectedM = new ocean.models.SimpleModel(value);
			
			ocean.common.ArgProc selectedSetter = new SetDialogPageProc(this, selectedM);
			genrap.ui.framework.CompHandle control = self.createPageControl(selectedSetter, selectedM.getModel(), EMPTY_FOCUS_TRANSFER);
			
			// Must run before showMsgDialog, which reads this field when it opens the dialog.
			this.initialFocusTransfer = control.getFocusTransfer();
			
			genrap.ui.appLogic.dialogs.MsgBoxResult msg = self.showMsgDialog(dictionary.get(TitleDictLabelKeys.getSelectPageName()), dictionary.get(LabelDictLabelKeys.getSelectPage()), control);
			
			if (msg.isOK())
			{
				java.lang.Integer r = (java.lang.Integer) selectedM.getModel().get();
				self.doPageChanged(r.intValue());
			}
			else if (msg.isCANCEL())
			{
			}
			else if (msg.isYES())
			{
			}
			else if (msg.isNO())
			{
			}
			else if (msg.isAPPLY())
			{
			}
			else if (msg.isDialogCancel())
			{
			}
			else
			{
				throw ocean.common.Err.errM(msg);
			}
		}

		/// <summary>
		/// Checks that the caret's page lies in the rendered window [firstPage, firstPage +
		/// rendered count). For example, firstPage 4 with 3 rendered pages covers pages 4 to 6, and
		/// caret page 6 maps to list index 2. That rendered page must also hold a caret, and the
		/// vertical check must pass.
		/// </summary>
		private static bool IsCaretVisible(genrap.logic.intf.appliers.Viewport view)
		{
			genrap.renderschema.RenderDoc render = view.getRenderView();
			int caretPageNo = view.getCaretPage();
			
			if ((render.getFirstPage() <= caretPageNo) && (render.getFirstPage() + render.getPages().size() > caretPageNo))
			{
				genrap.renderschema.RenderDocPage page = render.getPages().get(caretPageNo - render.getFirstPage());
				
				if (page.tryGetCaret() != null)
				{
					return IsCaretVisibleOnPage(view, view.getCaret(), caretPageNo);
				}
			}
			return false;
		}
		
		/// <summary>
		/// Vertical check in log coordinates. The caret spans from caretPage * pageHeight + y + gap
		/// - height up to caretPage * pageHeight + y + gap, and both ends must lie within [logY,
		/// logY + logH]. With pageHeight 1000, caretPage 2, y 150, gap 10 and height 20, it spans
		/// 2140 to 2160: visible for logY 2000 and logH 500, but not for logY 2150.
		/// </summary>
		private static bool IsCaretVisibleOnPage(genrap.logic.intf.appliers.Viewport view, genrap.logic.intf.types.CaretOption caret, int caretPage)
		{
			if (caret.isNone())
			{
				return false;
			}
			else if (caret.isCaret())
			{
				genrap.renderschema.CaretCoord c = caret.asCaret();
				
				// Caret coordinates that are null count as not visible.
				if (c != null)
				{
					long visibleCountHeight = view.getLogH();
					
					long pageHeight = view.getRenderView().getDim().getPageHeight();
					long caretStartPageHeight = caretPage * pageHeight;
					
					long height = c.getHeight();
					long pos = c.getY() + view.getLogYGap();
					
					if (caretStartPageHeight + pos - height < view.getLogY())
					{
						return false;
					}
					else if (caretStartPageHeight + pos > view.getLogY() + visibleCountHeight)
					{
						return false;
					}
					
					return true;
				}
				
				return false;
			}
			else
			{
				throw ocean.common.Err.errM(caret);
			}
		}
		
		/// <summary>
		/// Returns the caret page when goToCaret is set or the caret is visible; otherwise returns
		/// the first visible page.
		/// </summary>
		private static int GetCurPage(genrap.logic.intf.appliers.Viewport v)
		{
			if (v.getGoToCaret() || IsCaretVisible(v))
			{
				return v.getCaretPage();
			}
			else
			{
				return v.getFirstPageNo();
			}
		}
		
		/// <summary>
		/// Reads the cached option; a hidden document gives 0.
		/// </summary>
		private int getPagesCount()
		{
			ViewportMgr self = this;
			
			genrap.ui.appLogic.mgrs.types.ViewportPageCountOption value = (genrap.ui.appLogic.mgrs.types.ViewportPageCountOption) pageCountM.get();
					
			if (value.isNone())
			{
				return 0;
			}
			else if (value.isViewportPageCount())
			{
				return value.asViewportPageCount().getPagesCount();
			}
			else
			{
				throw ocean.common.Err.err();
			}
		}
		
		/// <summary>
		/// Works like the page dialog but for zoom. A hidden document opens the dialog at normal
		/// zoom 1 (100 %), and a shown document opens at its own zoom. Only OK calls doZoomChanged,
		/// which updates both logic and config.
		/// </summary>
		private void  doShowSelectZoomDialog()
		{
			ViewportMgr self = this;
			
			genrap.logic.intf.appliers.ViewportDoc value = (genrap.logic.intf.appliers.ViewportDoc) viewportM.get();
			
			genrap.logic.intf.appliers.Zoom zoom;
			if (value.isHidden())
			{
				zoom = genrap.logic.intf.appliers.Zoom.createNormal(1);
			}
			else if (value.isShown())
			{
				zoom = self.convert(value.asShown().getZoom(), value.asShown().getZoomVariant());
			}
			else
			{
				throw ocean.common.Err.err();
			}
			
			ocean.models.SimpleModel selectedM = new ocean.models.SimpleModel(zoom);
			
			// Writes go to the local selectedM, and the SelectedZoomChangedProc listener added in
			// createZoomControl then rebuilds the element the combo shows.
			ocean.common.ArgProc selectedSetter = new SetDialogZoomProc(this, selectedM);
			genrap.ui.framework.CompHandle control = self.createZoomControl(selectedSetter, selectedM.getModel(), EMPTY_FOCUS_TRANSFER);
			
			// Same order rule as in the page dialog: the focus transfer must be set before
			// showMsgDialog reads it.
			this.initialFocusTransfer = control.getFocusTransfer();
			
			genrap.ui.appLogic.dialogs.MsgBoxResult msg = self.showMsgDialog(dictionary.get(TitleDictLabelKeys.getSelectZoomDialogName()), dictionary.get(LabelDictLabelKeys.getSelectZoom()), control);
			
			if (msg.isOK())
			{
				genrap.logic.intf.appliers.Zoom r = (genrap.logic.intf.appliers.Zoom) selectedM.getModel().get();
				self.doZoomChanged(r);
			}
			else if (msg.isCANCEL())
			{
			}
			else if (msg.isYES())
			{
			}
			else if (msg.isNO())
			{
			}
			else if (msg.isAPPLY())
			{
			}
			else if (msg.isDialogCancel())
			{
			}
			else
			{
				throw ocean.common.Err.errM(msg);
			}
		}
		
		/// <summary>
		/// Builds a Zoom from a stored value and its variant; the number is used only for the
		/// normal variant, and an unknown variant throws.
		/// </summary>
		private genrap.logic.intf.appliers.Zoom convert(double zoom, genrap.logic.intf.appliers.ZoomVariant zoomVariant)
		{
			genrap.logic.intf.appliers.Zoom result;
			if (zoomVariant.isNormal())
			{
				result = genrap.logic.intf.appliers.Zoom.createNormal(zoom);
			}
			else if (zoomVariant.isPageWidth())
			{
				result = genrap.logic.intf.appliers.Zoom.createPageWidth();
			}
			else if (zoomVariant.isAllPage())
			{
				result = genrap.logic.intf.appliers.Zoom.createAllPage();
			}
			else
			{
				throw ocean.common.Err.errM(zoomVariant);
			}
			return result;
		}
		
		/// <summary>
		/// Puts the message label and the given control on one NewGridLayout panel and shows it
		/// modally with OK and Cancel buttons, passing on the current initialFocusTransfer.
		/// </summary>
		private genrap.ui.appLogic.dialogs.MsgBoxResult showMsgDialog(ocean.models.Model titleM, ocean.models.Model msgM, genrap.ui.framework.CompHandle contents)
		{
			genrap.ui.framework.Panel layout = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
			layout.add(cFactory.createTextLabel(msgM), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
			layout.add(contents, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS));
			
			return genrap.ui.appLogic.dialogs.CustomMsgBox.show(parentComp, cFactory, titleM, layout.getHandle(), initialFocusTransfer, genrap.ui.appLogic.dialogs.ButtonsConsts.OK_CANCEL, dictionary, false);
		}
		
		/// <summary>
		/// Hidden gives the None option; shown gives the first page number, the render view's page
		/// count and the current page from GetCurPage.
		/// </summary>
		public class PageCountOptionFilter : ocean.models.Filter
		{
			private ViewportMgr enclosingInstance;
			public virtual object filter(object o)
			{
				genrap.logic.intf.appliers.ViewportDoc value = (genrap.logic.intf.appliers.ViewportDoc) o;
				
				if (value.isHidden())
				{
					return genrap.ui.appLogic.mgrs.types.ViewportPageCountOption.createNone();
				}
				else if (value.isShown())
				{
					genrap.logic.intf.appliers.Viewport view = value.asShown();
					return genrap.ui.appLogic.mgrs.types.ViewportPageCountOption.mkViewportPageCount(view.getFirstPageNo(), view.getRenderView().getPagesCount(), ViewportMgr.GetCurPage(view));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			/// <summary>
			/// Like every nested class here, it keeps the manager and throws NullReferenceException
			/// when given null.
			/// </summary>
			public PageCountOptionFilter(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		/// <summary>
		/// None still gives a single index [0], so the page combo always has at least one entry;
		/// otherwise it gives 0..count-1.
		/// </summary>
		public class PageIndexesFilter : ocean.models.Filter
		{
			private ViewportMgr enclosingInstance;
			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.ViewportPageCountOption value = (genrap.ui.appLogic.mgrs.types.ViewportPageCountOption) o;
				
				if (value.isNone())
				{
					return ViewportMgr.getPageCountArray(1);
				}
				else if (value.isViewportPageCount())
				{
					return ViewportMgr.getPageCountArray(value.asViewportPageCount().getPagesCount());
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			public PageIndexesFilter(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		/// <summary>
		/// Toolbar page combo callback: the chosen index goes to logicMM straight away.
		/// </summary>
		public class SetPageProc : ocean.common.ArgProc
		{
			private ViewportMgr enclosingInstance;
			public virtual void run(object o)
			{
				java.lang.Integer r = (java.lang.Integer) o;
				enclosingInstance.doPageChanged(r.intValue());
			}
			public SetPageProc(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		/// <summary>
		/// Current page, zero-based, or -1 when the option is None.
		/// </summary>
		public class PageNoFilter : ocean.models.Filter
		{
			private ViewportMgr enclosingInstance;
			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.ViewportPageCountOption value = (genrap.ui.appLogic.mgrs.types.ViewportPageCountOption) o;
				
				if (value.isNone())
				{
					return new java.lang.Integer(- 1);
				}
				else if (value.isViewportPageCount())
				{
					return new java.lang.Integer(value.asViewportPageCount().getCurrentPage());
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			public PageNoFilter(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		/// <summary>
		/// Number of pages, or -1 when the option is None.
		/// </summary>
		public class PagesCountFilter : ocean.models.Filter
		{
			private ViewportMgr enclosingInstance;
			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.ViewportPageCountOption value = (genrap.ui.appLogic.mgrs.types.ViewportPageCountOption) o;
				
				if (value.isNone())
				{
					return new java.lang.Integer(- 1);
				}
				else if (value.isViewportPageCount())
				{
					return new java.lang.Integer(value.asViewportPageCount().getPagesCount());
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			public PagesCountFilter(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		/// <summary>
		/// Shows index i as i + 1 padded for width 5, so index 0 becomes eight spaces followed by
		/// "1".
		/// </summary>
		public class PageListFilter : genrap.ui.compLib.@base.ListFilter
		{
			private ViewportMgr enclosingInstance;
			public virtual genrap.ui.compLib.types.ListItem convert(object o)
			{
				java.lang.Integer value = (java.lang.Integer) o;
				
				return genrap.ui.compLib.types.ListItem.create(ViewportMgr.getText(value.intValue() + 1, 5), null, null, null);
			}
			public PageListFilter(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		/// <summary>
		/// Toolbar zoom callback: the Zoom goes to doZoomChanged, which updates logic and config.
		/// </summary>
		public class SetZoomProc : ocean.common.ArgProc
		{
			private ViewportMgr enclosingInstance;
			public virtual void run(object o)
			{
				genrap.logic.intf.appliers.Zoom zoom = (genrap.logic.intf.appliers.Zoom) o;
				enclosingInstance.doZoomChanged(zoom);
			}
			public SetZoomProc(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		/// <summary>
		/// A hidden document gives a normal zoom from its stored value, and a shown one is
		/// converted by its zoom variant.
		/// </summary>
		public class ZoomFilter : ocean.models.Filter
		{
			private ViewportMgr enclosingInstance;
			public virtual object filter(object o)
			{
				genrap.logic.intf.appliers.ViewportDoc value = (genrap.logic.intf.appliers.ViewportDoc) o;
				
				if (value.isHidden())
				{
					return genrap.logic.intf.appliers.Zoom.createNormal(value.asHidden().getZoom());
				}
				else if (value.isShown())
				{
					return enclosingInstance.convert(value.asShown().getZoom(), value.asShown().getZoomVariant());
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			public ZoomFilter(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the item list first, then the selected element, so both carry labels in the new
		/// language.
		/// </summary>
		public class LangChangedProc : ocean.common.Proc
		{
			private ViewportMgr enclosingInstance;
			public readonly ocean.models.Model selectedM;
			public readonly ocean.models.SimpleModel convSelectedM;
			public readonly ocean.models.SimpleModel valueM;
			
			public virtual void run()
			{
				valueM.set(enclosingInstance.createZoomValues());
				convSelectedM.set(enclosingInstance.createSelected(selectedM));
			}
			
			public LangChangedProc(ViewportMgr enclosingInstance, ocean.models.SimpleModel valueM, ocean.models.SimpleModel convSelectedM, ocean.models.Model selectedM)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
				this.valueM = valueM;
				this.convSelectedM = convSelectedM;
				this.selectedM = selectedM;
			}
		}
		
		/// <summary>
		/// Keeps the element shown in the combo in step with the Zoom held in selectedM.
		/// </summary>
		public class SelectedZoomChangedProc : ocean.common.Proc
		{
			private ViewportMgr enclosingInstance;
			public readonly ocean.models.Model selectedM;
			public readonly ocean.models.SimpleModel convSelectedM;
			
			public virtual void run()
			{
				convSelectedM.set(enclosingInstance.createSelected(selectedM));
			}
			
			public SelectedZoomChangedProc(ViewportMgr enclosingInstance, ocean.models.SimpleModel convSelectedM, ocean.models.Model selectedM)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
				this.convSelectedM = convSelectedM;
				this.selectedM = selectedM;
			}
		}
		
		/// <summary>
		/// Unwraps the Zoom from the chosen combo element and passes it to the wrapped setter: the
		/// live setter for the toolbar, or the dialog-local setter.
		/// </summary>
		public class SetZoomFromComboProc : ocean.common.ArgProc
		{
			private ViewportMgr enclosingInstance;
			public readonly ocean.common.ArgProc zoomSetter;
			public virtual void run(object o)
			{
				genrap.logic.intf.appliers.ZoomComboElement value = (genrap.logic.intf.appliers.ZoomComboElement) o;
				zoomSetter.run(value.getValue());
			}
			public SetZoomFromComboProc(ViewportMgr enclosingInstance, ocean.common.ArgProc zoomSetter)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
				this.zoomSetter = zoomSetter;
			}
		}
		
		/// <summary>
		/// Shows the element's precomputed display text, such as " 75 %" or a localized label.
		/// </summary>
		public class ZoomListFilter : genrap.ui.compLib.@base.ListFilter
		{
			private ViewportMgr enclosingInstance;
			public virtual genrap.ui.compLib.types.ListItem convert(object o)
			{
				genrap.logic.intf.appliers.ZoomComboElement value = (genrap.logic.intf.appliers.ZoomComboElement) o;
				
				return genrap.ui.compLib.types.ListItem.create(value.getDisplay(), null, null, null);
			}
			public ZoomListFilter(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		public class PrevPageProc : ocean.common.Proc
		{
			private ViewportMgr enclosingInstance;
			public virtual void run()
			{
				enclosingInstance.logicMM.incPageNo(- 1);
			}
			public PrevPageProc(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		public class NextPageProc : ocean.common.Proc
		{
			private ViewportMgr enclosingInstance;
			public virtual void run()
			{
				enclosingInstance.logicMM.incPageNo(1);
			}
			public NextPageProc(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		public class ShowSelectPageDialogProc : ocean.common.Proc
		{
			private ViewportMgr enclosingInstance;
			public virtual void run()
			{
				enclosingInstance.doShowSelectPageDialog();
			}
			public ShowSelectPageDialogProc(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		public class ShowSelectZoomDialogProc : ocean.common.Proc
		{
			private ViewportMgr enclosingInstance;
			public virtual void run()
			{
				enclosingInstance.doShowSelectZoomDialog();
			}
			public ShowSelectZoomDialogProc(ViewportMgr enclosingInstance)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
			}
		}
		
		/// <summary>
		/// Dialog page callback: it updates only the dialog's own model, so nothing reaches logicMM
		/// unless OK is pressed.
		/// </summary>
		public class SetDialogPageProc : ocean.common.ArgProc
		{
			private ViewportMgr enclosingInstance;
			public readonly ocean.models.SimpleModel selectedM;
			public virtual void run(object o)
			{
				java.lang.Integer r = (java.lang.Integer) o;
				selectedM.set(r);
			}
			public SetDialogPageProc(ViewportMgr enclosingInstance, ocean.models.SimpleModel selectedM)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
				this.selectedM = selectedM;
			}
		}
		
		/// <summary>
		/// Dialog zoom callback: it updates only the dialog's own model; the zoom is applied only
		/// when OK is pressed.
		/// </summary>
		public class SetDialogZoomProc : ocean.common.ArgProc
		{
			private ViewportMgr enclosingInstance;
			public readonly ocean.models.SimpleModel selectedM;
			public virtual void run(object o)
			{
				genrap.logic.intf.appliers.Zoom r = (genrap.logic.intf.appliers.Zoom) o;
				selectedM.set(r);
			}
			public SetDialogZoomProc(ViewportMgr enclosingInstance, ocean.models.SimpleModel selectedM)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.enclosingInstance = enclosingInstance;
				}
				this.selectedM = selectedM;
			}
		}
	}
}
