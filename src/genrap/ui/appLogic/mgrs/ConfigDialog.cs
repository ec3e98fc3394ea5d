/*
 * Builds and runs a modal configuration dialog that edits a FullConfig and reports whether it
 * should also be saved to a file. tryShow creates a one-use instance; tryShowDialog builds the
 * title, the header and seven tabs, shows them in an OK/Cancel dialog, and on OK reads the edited
 * config and the save flag back out of their models. configSM and saveToFileSM are the state that
 * the tab components and the final result share. The helpers lay out labelled lists, path fields,
 * dividers and buttons on grid panels, trim path histories, and open a folder chooser.
 */
using System;
using genrap.config;
using genrap.config.helpers;
using genrap.lang;
using genrap.lang.helpers;
using genrap.logic.intf;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using Action = genrap.ui.compLib.@base.Action;
using Boolean = java.lang.Boolean;
using Dictionary = genrap.ui.lang.Dictionary;
using FSPath = genrap.config.FSPath;
using DatabaseServerOption = genrap.config.DatabaseServerOption;
using RGBColor = genrap.ui.compLib.types.RGBColor;

namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// Dialog konfiguracyjny.
	/// </summary>

	public partial class ConfigDialog
	{
		private const int USER_COLORS = 8;

		private static readonly RGBColor COLORS_COMP_BG = RGBColor.create(166, 202, 240);

		private static readonly RowGraphicUnit HIST_LIST_ROWS = RowGraphicUnit.create(5);

		private static readonly CharGraphicUnit HIST_LIST_WIDTH = CharGraphicUnit.create(50);

		private static readonly CharGraphicUnit PATH_FIELD_WIDTH = CharGraphicUnit.create(30);

		private static readonly RowGraphicUnit PATH_FIELD_ROWS = RowGraphicUnit.create(1);

		private const int MAX_HISTORY_SIZE = 10;

		/// <summary>
		/// Limit passed to preparePath when the config file path is put into the header.
		/// </summary>
		private const int MAX_FILE_PATH_LENGTH = 60;

		private static readonly Lang EMPTY_LANG = Lang.create(0, "", "", "");

		private static readonly Model TRUE_MODEL = CompsHelper.MODEL_TRUE;

		private static readonly Proc EMPTY_PROC = CompsHelper.EMPTY_PROC;

		private static readonly ArgProc EMPTY_ARG_PROC = CompsHelper.EMPTY_ARG_PROC;

		private static readonly DatabaseServerOption NONE_SERVER = DatabaseServerOption.createNone();

		private static readonly GrsWithLimit NONE_GRS = GrsWithLimit.create(FSPathFactory.createNone(), genrap.config.DataLimit.createFetchAll());

		private static readonly FSPath NONE_UFS = FSPathFactory.createNone();

		/// <summary>
		/// Text used wherever there is no path: getFileName uses it for a none option and
		/// getFirstFromHist for an empty history.
		/// </summary>
		private const string NONE_PATH = "";

		/// <summary>
		/// Holds the FullConfig being edited; it is read again on OK, so whatever value it holds at
		/// that moment is what the dialog returns.
		/// </summary>
		private readonly SimpleModel configSM;

		private readonly ParentComp pc;

		private readonly CompsFactory cFactory;

		private readonly BrireRelmpsFactory gFactory;

		private readonly Dictionary dictionary;

		private readonly genrap.lang.Dictionary langsDict;

		private readonly bool userMode;

		private readonly bool repository;

		private readonly UFPropertyArray propArray;

		private readonly ProcDispatcher uiThread;

		private readonly SystemSettingsRetrieverIntf sysRetr;

		private readonly FontMS fms;

		/// <summary>
		/// Boxed Boolean flag that starts as TRUE; on OK it is unboxed into the SaveConfigStruct
		/// result.
		/// </summary>
		private readonly SimpleModel saveToFileSM;

		/// <summary>
		/// Only stores its collaborators and wraps the starting config and save flag in models; no
		/// UI is built until tryShowDialog runs.
		/// </summary>
		private ConfigDialog(FullConfig fConf, ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, Dictionary dictionary,
			bool userMode, genrap.lang.Dictionary langsDict, UFPropertyArray propArray, bool repository, ProcDispatcher uiThread, SystemSettingsRetrieverIntf sysRetr,
			FontMS fms)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.dictionary = dictionary;
			this.userMode = userMode;
			this.langsDict = langsDict;
			this.propArray = propArray;
			this.repository = repository;
			this.uiThread = uiThread;
			this.sysRetr = sysRetr;
			this.fms = fms;

			this.configSM = new SimpleModel(fConf);
			this.saveToFileSM = new SimpleModel(Boolean.TRUE);
		}

		/// <summary>
		/// Entry point that builds a new instance for each call, so no edit state carries over
		/// between dialogs; returns null when the user cancels.
		/// </summary>
		public static SaveConfigStruct tryShow(FullConfig fConf, ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, Dictionary dictionary,
			bool userMode, genrap.lang.Dictionary langDict, UFPropertyArray propArray, bool repository, ProcDispatcher uiThread, SystemSettingsRetrieverIntf sysRetr,
			FontMS fms)
		{
			ConfigDialog cd = new ConfigDialog(fConf, pc, cFactory, gFactory, dictionary, userMode, langDict, propArray, repository, uiThread, sysRetr,
				fms);
			return cd.tryShowDialog();
		}

		/// <summary>
		/// The title and header are built before the content, and createDialogContent takes headerM
		/// as an argument. Any dialog result that is neither OK nor CANCEL is turned into an error
		/// by Err.errM instead of being ignored.
		/// </summary>
		private SaveConfigStruct tryShowDialog()
		{
			Model titleM = this.createTitleM();
			Model headerM = this.createHeaderM();
			DialogContent cont = this.createDialogContent(headerM);

			DialogResult dialogResult = OkCancelDialog.show(this.pc, this.cFactory, titleM, cont, this.dictionary);
			if (dialogResult.isOK())
			{
				// The casts rely on configSM holding a FullConfig and saveToFileSM holding a
				// java.lang.Boolean, as the constructor set them up.
				FullConfig fc = (FullConfig) this.configSM.get();
				Boolean saveToFile = (Boolean) this.saveToFileSM.get();

				SaveConfigStruct sc = SaveConfigStruct.create(fc, saveToFile.booleanValue());

				return sc;
			}
			if (dialogResult.isCANCEL())
			{
				return null;
			}
			throw Err.errM(dialogResult);
		}

		/// <summary>
		/// The option is expected to be one of two variants: none gives NONE_PATH and a path gives
		/// its string; any other state raises an error.
		/// </summary>
		private string getFileName(FSPathOption fsOpt)
		{
			if (fsOpt.isNone())
			{
				return ConfigDialog.NONE_PATH;
			}
			if (fsOpt.isPath())
			{
				return fsOpt.asPath().getPath();
			}
			throw Err.errM(fsOpt);
		}

		/// <summary>
		/// The config file name is read once, when the dialog opens, and inserted into the
		/// dictionary's title text as a constant model.
		/// </summary>
		private Model createTitleM()
		{
			FullConfig fc = (FullConfig) this.configSM.get();
			string fileName = this.getFileName(fc.getConfigFile());

			return this.dictionary.get(TitleDictLabelKeys.getConfigDialog(), new ConstModel(fileName));
		}

		private Model createHeaderM()
		{
			FullConfig fc = (FullConfig) this.configSM.get();
			string fileName = this.getFileName(fc.getConfigFile());

			// The header shows the same file name, first passed through preparePath with
			// MAX_FILE_PATH_LENGTH (60) as the limit.
			return this.dictionary.get(HeaderDictLabelKeys.getConfigDialog(), new ConstModel(preparePath(fileName, ConfigDialog.MAX_FILE_PATH_LENGTH)));
		}

		/// <summary>
		/// Wraps proc in an Action with no image and no shortcut; enabledM is passed as the
		/// Action's enabled model.
		/// </summary>
		private CompHandle createButton(Model textM, Model enabledM, Proc proc)
		{
			Action action = new Action(proc, ImageOption.createNone(), Shortcut.createNone(), textM, enabledM, null);
			return CompsHelper.createButton(this.cFactory, action);
		}

		/// <summary>
		/// Selection is not handled through an event (the handler is a no-op); it is tracked only
		/// through selectSM's model. The list is sized at HIST_LIST_ROWS by HIST_LIST_WIDTH.
		/// </summary>
		private CompHandle createList(SimpleModel selectSM, Model listM, ListFilter printFilter)
		{
			ArgProc handleSelection = CompsHelper.EMPTY_ARG_PROC;
			ListAction listAction = new ListAction(handleSelection, CompsHelper.MODEL_TRUE, selectSM.getModel(), listM, printFilter);
			return this.cFactory.createList(ConfigDialog.HIST_LIST_ROWS, ConfigDialog.HIST_LIST_WIDTH, listAction, null);
		}

		/// <summary>
		/// Moves cPath to the front of the history and caps its length. Every entry equal to cPath
		/// is removed first; the loop runs backwards so a removal does not shift the indices still
		/// to be checked. Trimming then drops entries from the end. Example: [A,B,C] with cPath B
		/// and maxSize 3 becomes [A,C], then [B,A,C]; [A,B,C] with cPath D becomes [D,A,B,C], then
		/// is trimmed to [D,A,B].
		/// </summary>
		private static FSPathHistory updateHist(FSPathHistory hist, FSPath cPath, int maxSize)
		{
			for (int i = hist.size() - 1; i >= 0; i--)
			{
				FSPath p = hist.get(i);
				if (p.eq(cPath))
				{
					// The result of each remove and insert is assigned back to hist, so the method
					// works with whatever instance those calls return.
					hist = hist.remove(i);
				}
			}
			hist = hist.insert(0, cPath);
			while (hist.size() > maxSize)
			{
				hist = hist.remove(hist.size() - 1);
			}
			return hist;
		}

		/// <summary>
		/// The button is always enabled through TRUE_MODEL; its action is a ShowFileDialogProc
		/// built from this dialog and the three path arguments.
		/// </summary>
		private CompHandle createBrowseButton(ArgProc setter, Model getter, ArgProc outerSetter)
		{
			Model textM = this.dictionary.get(ButtonDictLabelKeys.getConfigDialogBrowse());
			Action browseAct = new Action(new ShowFileDialogProc(this, setter, getter, outerSetter), ImageOption.createNone(), Shortcut.createNone(), textM, ConfigDialog.TRUE_MODEL, null);
			return CompsHelper.createButton(this.cFactory, browseAct);
		}

		/// <summary>
		/// Seeds a folder chooser with the current value as text. On OK, the chosen path goes to
		/// outerSetter first and then to setter. Cancel changes nothing, a security exception shows
		/// a warning box, and any other result raises an error.
		/// </summary>
		private void doShowFileDialog(ArgProc setter, Model getter, ArgProc outerSetter)
		{
			// Convert.ToString turns a null model value into an empty string, so the chooser still
			// gets a path to start from.
			string curPath = Convert.ToString(getter.get());
			genrap.ui.compLib.types.FSPath curFSPath = genrap.ui.compLib.types.FSPath.create(curPath);
			FileDialogResult dialogResult = this.cFactory.showChooseFolderDialog(this.pc, curFSPath, this.dictionary);
			if (dialogResult.isOK())
			{
				curFSPath = dialogResult.asOK();
				outerSetter.run(curFSPath.getPath());
				setter.run(curFSPath.getPath());
			}
			else if (dialogResult.isCANCEL())
			{
			}
			else if (dialogResult.isSecurityException())
			{
				MsgBox.show(this.pc, this.cFactory, MsgBoxIcon.createWARNING(), this.dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()),
					this.dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), this.dictionary);
			}
			else
			{
				throw Err.errM(dialogResult);
			}
		}

		/// <summary>
		/// Returns the directory of entry 0, the most recent path (updateHist inserts at the
		/// front), or NONE_PATH if the history is empty.
		/// </summary>
		private string getFirstFromHist(FSPathHistory hist)
		{
			if (hist.size() == 0)
			{
				return ConfigDialog.NONE_PATH;
			}
			else
			{
				return FileHelper.getDirName(hist.get(0).getPath());
			}
		}

		/// <summary>
		/// Each tab builder pairs one component with its dictionary title through createTab.
		/// </summary>
		private Tab createReportsFilesTab()
		{
			CompHandle comp = this.createGrsHistComp();
			return this.createTab(comp, this.dictionary.get(ControlconstDictLabelKeys.getConfigDialogReports()));
		}

		private Tab createUfnFilesTab()
		{
			CompHandle comp = this.createUfsHistComp();
			return this.createTab(comp, this.dictionary.get(ControlconstDictLabelKeys.getConfigDialogUfs()));
		}

		private Tab createDataSourcesTab()
		{
			CompHandle comp = this.createDsHistComp();
			return this.createTab(comp, this.dictionary.get(ControlconstDictLabelKeys.getConfigDialogDataSources()));
		}

		/// <summary>
		/// The export/import tab reuses createPathsComp with its own divider title.
		/// </summary>
		private Tab createExportImportTab()
		{
			CompHandle comp = this.createPathsComp(this.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogExportImportPaths()));
			return this.createTab(comp, this.dictionary.get(ControlconstDictLabelKeys.getConfigDialogExportImport()));
		}

		/// <summary>
		/// Stacks a toolbox section and a toolbars section, each under a divider. The row values in
		/// the constraints put the first divider at 0–1, the toolbox at 1–2 (see addToolboxComp)
		/// and the second divider at 2–3, so the rows are fixed by these numbers and not by the
		/// order of the add calls.
		/// </summary>
		private Tab createToolsTab()
		{
			Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new NewGridLayout());

			panel.add(this.cFactory.createDivider(this.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogToolbox())), NewGridLayout.createConstrain(0, 2, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS, 1, 0));

			this.addToolboxComp(panel);

			panel.add(this.cFactory.createDivider(this.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogToolbars())), NewGridLayout.createConstrain(0, 2, 2, 3, LayoutConstsFunc.DIVIDER_INSETS, 1, 0));

			this.addToolbarComp(panel);

			return this.createTab(panel.getHandle(), this.dictionary.get(ControlconstDictLabelKeys.getConfigDialogTools()));
		}

		private Tab createUFSTab()
		{
			CompHandle comp = this.createUFSConfComp();
			return this.createTab(comp, this.dictionary.get(ControlconstDictLabelKeys.getConfigDialogUfsDisplay()));
		}

		/// <summary>
		/// Lays out two side-by-side sub-panels: zoom, colors and wizard settings on the left, and
		/// language and visibility flags on the right. The helpers place items by fixed row values
		/// (colors at 3–5, wizards at 5–7, visibility at 3–6), so their rows within each sub-panel
		/// come from those values and not from call order.
		/// </summary>
		private Tab createOthersTab()
		{
			Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new NewGridLayout());

			Panel panel1 = FrameworkCreator.createPanel(new NewGridLayout());
			this.addZoomComp(panel1, this.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogZoom()));
			this.addColorComp(panel1);
			this.addWizardsConfigComp(panel1);

			Panel panel2 = FrameworkCreator.createPanel(new NewGridLayout());
			this.addLangComp(panel2, this.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogLanguage()));
			this.addVisualFlagsComp(panel2, this.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogElemsVisibility()));

			// The left sub-panel gets a 10-unit inset on the right as spacing before the second
			// column.
			panel.add(panel1.getHandle(), NewGridLayout.createConstrain(0, 1, 0, 1, Insets.create(0, 0, 0, 10), 1, 0, NewGridLayout.STRETCH, NewGridLayout.STRETCH));
			panel.add(panel2.getHandle(), NewGridLayout.createConstrain(1, 2, 0, 1, Insets.create(0, 0, 0, 0), 1, 0, NewGridLayout.STRETCH, NewGridLayout.STRETCH));

			return this.createTab(panel.getHandle(), this.dictionary.get(ControlconstDictLabelKeys.getConfigDialogOther()));
		}

		/// <summary>
		/// Puts the seven tabs in a fixed order in a top-aligned tab control whose tab-change
		/// handler is a no-op. The save-on-OK component goes below it, and the tab control receives
		/// the initial focus.
		/// </summary>
		private DialogContent createDialogContent(Model headerM)
		{
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			Tab[] tabs = new Tab[]
			{
				this.createDataSourcesTab(),
				this.createReportsFilesTab(),
				this.createUfnFilesTab(),
				this.createExportImportTab(),
				this.createToolsTab(),
				this.createUFSTab(),
				this.createOthersTab()
			};
			CompHandle tabCompHandle = this.cFactory.createTabControl(tabs, ConfigDialog.EMPTY_ARG_PROC, TabAlignment.createTop());
			panel.add(tabCompHandle, NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS, 1, 1, GridCellAlignment.createStretch(), GridCellAlignment.createStretch()));

			CompHandle saveOnOKComp = this.createSaveOnOKComp();
			panel.add(saveOnOKComp, NewGridLayout.createConstrain(0, 1, 2, 3, Insets.create(0, 0, 0, 0), 1, 1, NewGridLayout.BEGIN, NewGridLayout.STRETCH));

			DialogContent dc = new DialogContent(headerM, panel.getHandle());
			dc.setInitialFocusTransfer(tabCompHandle.getFocusTransfer());
			return dc;
		}


		/// <summary>
		/// Builds a titled list with two buttons below it. The first button uses the Delete label
		/// with delEnabledM and delProc, and the second uses the Clear label with clearEnabledM and
		/// clearProc. The local variable names do not match these labels.
		/// </summary>
		private CompHandle createListComp(Model titleM, Model listM, SimpleModel selectedSM, ListFilter printFilter, Model delEnabledM, Model clearEnabledM,
			Proc delProc, Proc clearProc)
		{
			Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new NewGridLayout());
			panel.add(this.cFactory.createTextLabel(titleM), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, 1, 0, NewGridLayout.BEGIN, NewGridLayout.STRETCH));

			CompHandle list = this.createList(selectedSM, listM, printFilter);
			panel.add(list, NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1, 1, NewGridLayout.BEGIN, NewGridLayout.STRETCH));

			Panel buttonPanel = FrameworkCreator.createPanel(new ButtonsLayout());

			CompHandle clearButton = this.createButton(this.dictionary.get(ButtonDictLabelKeys.getConfigDialogDelete()), 
				delEnabledM, delProc);
			CompsHelper.addToPanel(buttonPanel, clearButton);

			CompHandle clearAllButton = this.createButton(this.dictionary.get(ButtonDictLabelKeys.getConfigDialogClear()),
				clearEnabledM, clearProc);
			CompsHelper.addToPanel(buttonPanel, clearAllButton);

			panel.add(buttonPanel.getHandle(), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1, 0, NewGridLayout.CENTER, NewGridLayout.STRETCH));
			return panel.getHandle();
		}

		/// <summary>
		/// Under one divider, the export label is paired with the export path and its setter, and
		/// the import label is paired with the images path and its setter. The first and last
		/// fields are added through separate helpers.
		/// </summary>
		private CompHandle createPathsComp(Model titleM)
		{
			Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new NewGridLayout());
			panel.add(this.cFactory.createDivider(titleM), NewGridLayout.createConstrain(0, 3, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS, 1, 0));

			panel.add(this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getConfigDialogExport())),
				NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 0, 0));

			ArgProc exportPathSetter = this.doSetExportPathProc();
			this.addFirstPathField(panel, this.getExportPath(), exportPathSetter);

			panel.add(this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getConfigDialogImport())),
				NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS, 0, 0));

			ArgProc imagesPathSetter = this.doSetImagesPathProc();
			this.addLastPathField(panel, this.getImagesPath(), imagesPathSetter);

			return panel.getHandle();
		}

		/// <summary>
		/// All four checkboxes are built from the single model returned by createVisualFlagsM and
		/// are laid out two per row beneath the divider.
		/// </summary>
		private void addVisualFlagsComp(Panel panel, Model titleM)
		{
			panel.add(this.cFactory.createDivider(titleM), NewGridLayout.createConstrain(0, 2, 3, 4, LayoutConstsFunc.DIVIDER_INSETS, 1, 0));

			Model showAllVariablesM = this.createVisualFlagsM();
			CompHandle showAllVariables = this.createShowAllVariablesComp(showAllVariablesM);
			CompHandle showSpecialSigns = this.createShowSpecialSignsComp(showAllVariablesM);

			panel.add(showAllVariables, NewGridLayout.createConstrain(0, 1, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 1, 0));
			panel.add(showSpecialSigns, NewGridLayout.createConstrain(1, 2, 4, 5, Insets.create(0, 5, 0, 5), 1, 0));

			CompHandle showFormulas = this.createShowFormulasComp(showAllVariablesM);
			CompHandle showTableLines = this.createShowTableLinesComp(showAllVariablesM);

			panel.add(showFormulas, NewGridLayout.createConstrain(0, 1, 5, 6, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS, 1, 0));
			panel.add(showTableLines, NewGridLayout.createConstrain(1, 2, 5, 6, Insets.create(0, 0, 0, 5), 1, 0));
		}

		/// <summary>
		/// The setter is created before the button so that the action it opens has somewhere to
		/// write the edited wizard sizes.
		/// </summary>
		private void addWizardsConfigComp(Panel panel)
		{
			Model titleM = this.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogWizardsConfig());
			ArgProc wizardsConfigSetter = this.createWizardsConfigSetter();

			panel.add(this.cFactory.createDivider(titleM), NewGridLayout.createConstrain(0, 3, 5, 6, Insets.create(5, 5, 0, 0), 1, 0));

			panel.add(this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getConfigDialogWizardsSizes())),
				NewGridLayout.createConstrain(0, 1, 6, 7, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS, 0, 0, NewGridLayout.BEGIN,
					NewGridLayout.STRETCH));

			panel.add(CompsHelper.createButton(this.cFactory, this.createShowWizardsConfigAction(wizardsConfigSetter)),
				NewGridLayout.createConstrain(1, 2, 6, 7, Insets.create(0, 5, 0, 5), 1, 0, NewGridLayout.STRETCH, NewGridLayout.BEGIN));
		}

		/// <summary>
		/// The setter is created here and handed to the "more colors" action, which sits next to
		/// the color component in the same row.
		/// </summary>
		private void addColorComp(Panel panel)
		{
			Model titleM = this.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogColors());
			ArgProc addUserColorSetterProc = this.createAddUserColorSetterProc();

			panel.add(this.cFactory.createDivider(titleM), NewGridLayout.createConstrain(0, 3, 3, 4, Insets.create(5, 5, 0, 0), 1, 0));

			CompHandle colorComp = this.createColorComp();
			panel.add(colorComp, NewGridLayout.createConstrain(0, 1, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS, 0, 0));

			panel.add(CompsHelper.createButton(this.cFactory, this.createShowMoreColorsAction(addUserColorSetterProc)),
				NewGridLayout.createConstrain(1, 2, 4, 5, Insets.create(0, 0, 0, 5), 1, 0, NewGridLayout.STRETCH, NewGridLayout.BEGIN));
		}

		/// <summary>
		/// Calls createVisualFlagsM again instead of reusing the model built in addVisualFlagsComp.
		/// </summary>
		private void addToolboxComp(Panel panel)
		{
			Model showAllVariablesM = this.createVisualFlagsM();
			CompHandle showToolbox = this.createShowToolboxComp(showAllVariablesM);

			panel.add(showToolbox, NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS, 1, 0));
		}
	}
}
