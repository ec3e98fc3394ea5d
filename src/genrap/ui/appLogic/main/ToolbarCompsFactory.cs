/*
 * Builds toolbar controls by handing each toolbar element to the manager that owns its feature.
 * The managers, the components factory, the dictionary and a focus-transfer procedure are all
 * supplied once through create and held for reuse. Each create method tests the element's kind
 * flags in a fixed order, and the first match decides which manager builds the control. An element
 * that matches no flag raises Err.errM instead of returning a value.
 */
using ocean.common;
using genrap.config.ui.types;
using genrap.lang;
using genrap.ui.appLogic.mgrs;
using genrap.ui.appLogic.ufscomp;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using Dictionary = genrap.ui.lang.Dictionary;

namespace genrap.ui.appLogic.main {

	public class ToolbarCompsFactory {

		private readonly BorderMgr borderMgr;

		private readonly ChartMgr chartMgr;

		private readonly ExpressionMgr exprMgr;

		private readonly OddlToolbarMgr oddlMgr;

		private readonly StyleMgr styleMgr;

		private readonly ViewportMgr viewMgr;

		/// <summary>
		/// Passed only to the chart-style, font, page and zoom controls. The border, entity,
		/// expression and search controls are built without it.
		/// </summary>
		private readonly Proc toolbarCompsFocusTransfer;

		private readonly CompsFactory cf;

		private readonly Dictionary dictionary;

		private readonly UFSMgr ufsMgr;

		/// <summary>
		/// Static entry point, since the constructor is private. It copies every collaborator into
		/// the new instance as given.
		/// </summary>
		public static ToolbarCompsFactory create(CompsFactory cf, Dictionary dictionary, BorderMgr borderMgr, ChartMgr chartMgr, ExpressionMgr exprMgr, OddlToolbarMgr oddlMgr, StyleMgr styleMgr, ViewportMgr viewMgr, UFSMgr ufsMgr, Proc toolbarCompsFocusTransfer) {
			return new ToolbarCompsFactory(cf, dictionary, borderMgr, chartMgr, exprMgr, oddlMgr, styleMgr, viewMgr, ufsMgr, toolbarCompsFocusTransfer);
		}

		private ToolbarCompsFactory(CompsFactory cf, Dictionary dictionary, BorderMgr borderMgr, ChartMgr chartMgr, ExpressionMgr exprMgr, OddlToolbarMgr oddlMgr, StyleMgr styleMgr, ViewportMgr viewMgr, UFSMgr ufsMgr, Proc toolbarCompsFocusTransfer) {
			this.cf = cf;
			this.dictionary = dictionary;
			this.borderMgr = borderMgr;
			this.chartMgr = chartMgr;
			this.exprMgr = exprMgr;
			this.oddlMgr = oddlMgr;
			this.styleMgr = styleMgr;
			this.viewMgr = viewMgr;
			this.ufsMgr = ufsMgr;
			this.toolbarCompsFocusTransfer = toolbarCompsFocusTransfer;
		}

		/// <summary>
		/// The flags are checked in the order shown, so if an element reported two kinds, the
		/// earlier branch would win. For example, chart style is tested before entity name.
		/// </summary>
		public virtual CompHandle createComboBox(ToolbarComboBoxElem elem) {
			CompHandle result;
			if (elem.isChartStyle()) {
				result = chartMgr.createStyleCombo(toolbarCompsFocusTransfer);
			} else if (elem.isEntityName()) {
				result = oddlMgr.createEntityNameControl();
			} else if (elem.isFontName()) {
				result = styleMgr.createFontNameControl(toolbarCompsFocusTransfer);
			} else if (elem.isFontSize()) {
				result = styleMgr.createFontSizeControl(toolbarCompsFocusTransfer);
			} else if (elem.isLineThickness()) {
				result = borderMgr.createThicknessControl();
			} else if (elem.isLineType()) {
				result = borderMgr.createLineStyleComboControl();
			} else if (elem.isPageNumber()) {
				result = viewMgr.createPageControl(toolbarCompsFocusTransfer);
			} else if (elem.isZoom()) {
				result = viewMgr.createZoomControl(toolbarCompsFocusTransfer);
			} else {
				// Reached when the element matches none of the flags above, so an unhandled combo
				// kind fails at once instead of returning null.
				throw Err.errM(elem);
			}
			return result;
		}

		public virtual CompHandle createColorChooser(ToolbarColorChooserElem elem) {
			CompHandle result;
			if (elem.isFontBackgroundColor()) {
				result = styleMgr.createFontBackgroundCombo(toolbarCompsFocusTransfer);
			} else if (elem.isFontColor()) {
				result = styleMgr.createFontColorCombo(toolbarCompsFocusTransfer);
			} else if (elem.isBorderLineColor()) {
				result = borderMgr.createToolbarColorControl();
			} else {
				throw Err.errM(elem);
			}
			return result;
		}

		public virtual CompHandle createTextBox(ToolbarTextBoxElem elem) {
			CompHandle result;
			if (elem.isEntityKey()) {
				result = oddlMgr.createEntityKeyControl();
			} else if (elem.isExpressionField()) {
				result = exprMgr.createExpressionFieldControl();
			} else if (elem.isExpressionId()) {
				result = exprMgr.createExpressionIdText();
			} else if (elem.isUfsFilter()) {
				result = ufsMgr.createSearchBox();
			} else {
				throw Err.errM(elem);
			}
			return result;
		}

		/// <summary>
		/// Resolves the key through the dictionary and wraps the resulting text in a plain label
		/// from the components factory, without involving any manager.
		/// </summary>
		public virtual CompHandle createLabel(DictLabelKey key) {
			return cf.createTextLabel(dictionary.get(key));
		}

	}

}
