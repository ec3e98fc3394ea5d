/*
 * Picks the label models that menu, toolbar and context-menu items show for an action type, as an
 * array of ocean.models.Model. The public entry points dispatch on the action's category. For a
 * doc action, the menu path returns the caller's current undo or redo label model. For a chart
 * action, the toolbar path looks up a tooltip entry in the supplied dictionary. Every other listed
 * category, and each doc or chart sub-action without dynamic text, gets a one-element array
 * holding an empty-string ConstModel; any type missing from these lists throws, so a new category
 * or sub-action must be added to each matching list here.
 */
namespace genrap.ui.appLogic.main
{
	/// <summary>
	/// Helper class abstracting up the logic of setting dynamic labels names (for chart, doc etc) from ActionsFactory.
	/// </summary>
	public class ActionsFactoryDynamicLabelHelper
	{
			
		#region functions getting dynamic labels
		
		/// <summary>
		/// Get dynamic label model for menu items.
		/// </summary>
public static ocean.models.Model[] getDynamicMenuLabelModel(genrap.config.ui.types.ActionType type, ocean.models.Model currUndoLabelModel , ocean.models.Model currRedoLabelModel)
		{
			// ret starts as null, but every branch below either assigns a one-element array or
			// throws, so the method never returns null.
			ocean.models.Model[] ret = null;
			// Doc actions are split out first because undo and redo are the only menu items whose
			// label comes from a caller-supplied model rather than a constant.
			if (type.isDoc())
			{
				// Passes the doc-specific view of the type, with both undo and redo models
				// unchanged, to the DocAction overload, which picks at most one of them.
				ret = ActionsFactoryDynamicLabelHelper.getDynamicMenuLabelModel(type.asDoc(), currUndoLabelModel, 
					currRedoLabelModel);				
			}
			else if (type.isAdvanced() || type.isAdvancedFormat() ||type.isAnalysis() || type.isAnchor() || type.isBackgroundStyle() || type.isBarcode() ||type.isBorders()||type.isCellAlignment()|| type.isChart() || type.isColumn() || type.isCondSel() || type.isConfig() || type.isDataLimit() || type.isExternalLink() || type.isExpression() || type.isFormat() || type.isGroupBy() || type.isImage() || type.isIterManip() || type.isKeys() || type.isLogic() || type.isMargin() || type.isMetadataEditor() || type.isOddlParams() || type.isPrivileges() || type.isRegister() || type.isRepository() || type.isRow() || type.isShowAbout() || type.isShowHelp() || type.isShowSearchDialog() || type.isShowToolbox()|| type.isSort() || type.isStyle() ||  type.isTable() || type.isUFS() || type.isUserQueries() || type.isViewport())
			{
				// dynamic labels not present
				ret = new ocean.models.Model[]
					{ 
					new ocean.models.ConstModel("")
					};
			}
			else
			{
				// A category that matches none of the checks above throws the error built by
				// Err.errM instead of falling back to an empty label, so a forgotten category
				// fails on its first label lookup.
				throw ocean.common.Err.errM(type);
			}
			return ret;
		}
		
		/// <summary>
		/// Get dynamic label model for menu items - for ActionType.DOC
		/// </summary>
		private static ocean.models.Model[] getDynamicMenuLabelModel(genrap.config.ui.types.DocAction type, 
			ocean.models.Model currUndoLabelModel, ocean.models.Model currRedoLabelModel)
		{
			// Same contract as the public menu method: ret is assigned in every branch or the
			// method throws.
			ocean.models.Model[] ret = null;
			if (type.isUndo())
			{
				// The array holds the very model instance the caller passed in; nothing new is
				// created here, so the menu item shows whatever that model holds.
				ret = new ocean.models.Model[] { currUndoLabelModel };
			}
			else if (type.isRedo())
			{
				ret = new ocean.models.Model[] { currRedoLabelModel };
			}
			else if (type.isAssociateWithUfn() || type.isCloseGrs() || type.isExit() || 
				type.isGenerateGrsVer2006() || type.isGenerateHtml() || type.isGeneratePdf() || 
				type.isGeneratePdfAdvanced() || type.isGeneratePs() || type.isGenerateRtf() || 
				type.isGenerateRtfAdvanced() || type.isGenerateUfnVer2006() || type.isGenerateXls () || 
				type.isGoOffline() || type.isImportHtml() || type.isImportRtf() || type.isMetaDataRetrieve() || type.isNewGrs() || 
				type.isNewUfn() || type.isOpenGrs() || type.isOpenUfn() || type.isReloadGrs() || 
				type.isSaveGrs() || type.isSaveGrsAs() || type.isSaveODDLInUfn() || 
				type.isSavePasswdInGrs() || type.isSavePasswdInUnf() || type.isSaveUfn() || type.isSaveUfnAs() || 
				type.isSelectDataSource() || type.isShowPrintDialog() || type.isShowPrintPreviewDialog() || type.isXlsPreview()
				)
			{
				// The remaining listed doc actions have fixed labels, so they get a single
				// empty-string constant model.
				ret = new ocean.models.Model[] 
				{ 
					new ocean.models.ConstModel("")
				};
			}
			else
			{
				// A doc sub-action missing from every list above throws rather than getting a
				// default label.
				throw ocean.common.Err.errM(type);
			}
			return ret;
		}
		
		/// <summary>
		/// Get dynamic label model for toolbar items.
		/// </summary>
		public static ocean.models.Model[] getDynamicToolbarLabelModel(genrap.config.ui.types.ActionType type, genrap.ui.lang.Dictionary dictionary)
		{
			// The toolbar differs from the menu: doc actions, including undo and redo, are in the
			// constant list here, and only chart actions get dynamic text.
			ocean.models.Model[] ret = null;
			if (type.isChart())
			{
				// Hands the chart-specific view of the type and the dictionary to the ChartAction
				// overload, which maps each edit or delete sub-action to a tooltip key.
				ret = ActionsFactoryDynamicLabelHelper.getDynamicToolbarLabelModel(type.asChart(), dictionary);
			}
			else if (type.isAdvanced() || type.isAdvancedFormat() || type.isAnalysis() || type.isAnchor() || type.isBackgroundStyle() || type.isBarcode() || type.isBorders() || type.isCellAlignment()|| type.isColumn() || type.isCondSel() || type.isConfig() || type.isDataLimit() || type.isDoc() || type.isExpression() || type.isExternalLink() || type.isFormat() || type.isGroupBy() || type.isImage() || type.isIterManip() || type.isKeys() || type.isLogic() || type.isMargin() || type.isMetadataEditor() || type.isOddlParams() || type.isPrivileges() || type.isRegister() || type.isRepository() || type.isRow() || type.isShowAbout() || type.isShowHelp() || type.isShowSearchDialog() || type.isShowToolbox()|| type.isSort() || type.isStyle() || type.isTable() || type.isUFS() || type.isUserQueries() || type.isViewport())
			{
				// The listed non-chart categories get one empty-string constant model, the same
				// shape the chart overload returns.
				ret = new ocean.models.Model[]{ new ocean.models.ConstModel("")};
			}
			else
			{
				// An unlisted category throws here exactly as in the menu method, so the two
				// category lists must be kept in step by hand.
				throw ocean.common.Err.errM(type);
			}
			return ret;
		}
		
		/// <summary>
		/// Get dynamic label model for toolbar items - for ActionType.CHART
		/// </summary>
		private static ocean.models.Model[] getDynamicToolbarLabelModel(genrap.config.ui.types.ChartAction type, genrap.ui.lang.Dictionary dictionary)
		{
			// Each branch fills ret with one model taken from the dictionary, or with an empty
			// constant; no branch leaves it null.
			ocean.models.Model[] ret = null;
			if (type.isEditTitle())
			{
				// dictionary.get returns the Model stored under the key from TooltipDictLabelKeys,
				// so the label is whatever the dictionary holds for that key, not a literal
				// string.
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartTitle()) };
			}
			else if (type.isEditBackground())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartBackgroud()) };
			}
			else if (type.isEditDataArea())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartDataArea()) };
			}
			else if (type.isEditHGrid())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartHGrid()) };
			}
			else if (type.isEditHGridWall())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartHGridWall()) };
			}
			else if (type.isEditLegend())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartLegend()) };
			}
			else if (type.isEditSeries())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartSerie()) };
			}
			else if (type.isEditVGrid())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartVGrid()) };
			}
			else if (type.isEditVGridWall())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartVGridWall()) };
			}
			else if (type.isEditXAxis())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartAxeX()) };
			}
			else if (type.isEditXAxisContext())
			{
				// The axis-context variants have no dictionary entry and get an empty constant
				// label, unlike EditXAxis just above.
				ret = new ocean.models.Model[] { new ocean.models.ConstModel("")};
			}
			else if (type.isEditXLabel())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartXLabel()) };
			}
			else if (type.isEditXLabelValues())
			{
				// Label-values variants likewise get an empty constant rather than the XLabel key
				// used by EditXLabel.
				ret = new ocean.models.Model[] { new ocean.models.ConstModel("")};
			}
			else if (type.isEditYAxis())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartAxeY()) };
			}
			else if (type.isEditYAxisContext())
			{
				ret = new ocean.models.Model[] { new ocean.models.ConstModel("")};
			}
			else if (type.isEditYLabel())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartYLabel()) };
			}
			else if (type.isEditYLabelValues())
			{
				ret = new ocean.models.Model[] { new ocean.models.ConstModel("")};
			}
			else if (type.isDeleteTitle())
			{
				// Each delete action reuses the key of its matching edit action, so for example
				// DeleteTitle and EditTitle both show the ChartTitle entry.
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartTitle()) };
			}
			else if (type.isDeleteBackground())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartBackgroud()) };
			}
			else if (type.isDeleteDataArea())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartDataArea()) };
			}
			else if (type.isDeleteHGrid())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartHGrid()) };
			}
			else if (type.isDeleteHGridWall())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartHGridWall()) };
			}
			else if (type.isDeleteLegend())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartLegend()) };
			}
			else if (type.isDeleteVGrid())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartVGrid()) };
			}
			else if (type.isDeleteVGridWall())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartVGridWall()) };
			}
			else if (type.isDeleteXAxis())
			{
				// There are no delete counterparts for the series or for the context and
				// label-values variants, so only these axis and label keys repeat.
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartAxeX()) };
			}
			else if (type.isDeleteXLabel())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartXLabel()) };
			}
			else if (type.isDeleteYAxis())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartAxeY()) };
			}
			else if (type.isDeleteYLabel())
			{
				ret = new ocean.models.Model[] { dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getChartYLabel()) };
			}
			else if (type.isBarType() || type.isChartIntoGrid() || type.isCreate() || type.isDeleteChartElem() || type.isEditCondSel() || type.isEditData() || type.isEditFormatting() || type.isEditType() || type.isGridIntoChart() ||  type.isInsert() || type.isLineType() || type.isPieType() || type.isStackedBarType() || type.isToogle3d())
			{
				// The remaining chart actions (type switches, create, insert, toggles and similar)
				// have no dynamic toolbar text and get one empty constant.
				ret = new ocean.models.Model[]
				{
					new ocean.models.ConstModel("")
				};
			}
			else
			{
				// A chart sub-action missing from every branch throws, so each new chart action
				// must be added either to a key branch or to the list above.
				throw ocean.common.Err.errM(type);
			}
			return ret;
		}
		
		/// <summary>
		/// Get dynamic label model for context menu items.
		/// </summary>
public static ocean.models.Model[] getDynamicContextMenuLabelModel(genrap.config.ui.types.ActionType type)
		{
			// Ignores type entirely and never throws, unlike the menu and toolbar methods; every
			// context-menu item gets one empty-string constant model.
			return new ocean.models.Model[] { new ocean.models.ConstModel("") };
		}
			
		#endregion
	}
}
