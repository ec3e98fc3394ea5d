/*
 * Shows a modal OK/Cancel dialog where the user picks a working mode and an optional set of
 * properties, and returns the chosen options or null. The static tryShow builds a one-shot
 * instance. Its constructor crops the incoming property list to known properties, sorts all
 * properties and seeds one SimpleModel, modeSM, with a UFSOptionsInput. Every control reads modeSM
 * through a FilterModel, and every handler writes a new UFSOptionsInput back with set, which keeps
 * the radio buttons, the checkbox and the tree in step. Custom tree options are edited in a
 * separate dialog and kept in a field outside modeSM, and on OK createResult converts modeSM's
 * final value into the result.
 */
using ocean.common;
using ocean.models;
using schema.runtime.datatypes;
using genrap.ufscomp.types;
using genrap.melvoro.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.lang.helpers;
using EditableOption = genrap.ui.compLib.types.EditableOption;
using MultiSelTreeView = genrap.ui.compLib.types.MultiSelTreeView;
using TreeChildren = genrap.ui.compLib.types.TreeChildren;
using TreeNodePtr = genrap.ui.compLib.types.TreeNodePtr;
using TreeNodesPtr = genrap.ui.compLib.types.TreeNodesPtr;
using TreeViewNode = genrap.ui.compLib.types.TreeViewNode;
using TreeViewNodes = genrap.ui.compLib.types.TreeViewNodes;
namespace genrap.ui.appLogic.ufscomp
{
public class UFSWorkingModeDialog
{
	private readonly Dictionary dictionary;
	private readonly CompsFactory cf;
	private readonly CompHandle contentHandle;
	/// <summary>
	/// Constant TRUE shared as the enabled model of all five radio buttons, so no mode can be
	/// disabled.
	/// </summary>
	private readonly Model enabled;
	/// <summary>
	/// Incoming options after cropPropertiesToExisting; getOldTVOptions reads them again to learn
	/// the mode the dialog was opened with.
	/// </summary>
	private readonly UFSLorveNorions inputOptions;
	private readonly ParentComp pc;
	/// <summary>
	/// Sorted case-insensitively in the constructor; tree node ids, the first-property preselection
	/// and getPropertyPos all index into this sorted order.
	/// </summary>
	private readonly UFPropertyRefArray allProperties;
	/// <summary>
	/// Starts as a no-op and is replaced by the radio group's focus transfer while createContent
	/// runs, before tryShow hands it to the message box.
	/// </summary>
	private Proc initialFocusTransfer;
	/// <summary>
	/// Shared state of the dialog: a UFSOptionsInput holding both the selected mode and the
	/// property selection, which handlers replace with set.
	/// </summary>
	private SimpleModel modeSM;
	/// <summary>
	/// Assigned only by ShowTreeOptionsProc after the custom-options dialog closes.
	/// </summary>
	private CustomOptions newCustomOptionsOrNull;
	/// <summary>
	/// No-op passed as the enable setter of the custom-mode button's SubComponent.
	/// </summary>
	private readonly ArgProc EMPTY_ARG_PROC;
	/// <summary>
	/// Order matters here: inputOptions is cropped against the unsorted list before sorting, modeSM
	/// must exist before createContent because every control filters it, and createContent also
	/// fills initialFocusTransfer.
	/// </summary>
	private UFSWorkingModeDialog(ParentComp pc, CompsFactory cf, UFSLorveNorions inputOptions, UFPropertyRefArray allProperties, Dictionary dictionary)
	{
		this.enabled = new ConstModel(java.lang.Boolean.TRUE);
		this.initialFocusTransfer = CompsHelper.EMPTY_PROC;
		this.EMPTY_ARG_PROC = new EmptyArgProc();
		this.pc = pc;
		this.cf = cf;
		this.dictionary = dictionary;
		this.inputOptions = cropPropertiesToExisting(inputOptions, allProperties);
		this.allProperties = sort(allProperties);
		this.modeSM = new SimpleModel(getModeFromOptions(this.inputOptions));
		this.contentHandle = createContent();
	}
	/// <summary>
	/// Drops selected properties that are not in all, keeping input order: a selection of [A, B]
	/// checked against all [B, C] becomes [B]. None passes through unchanged and any other variant
	/// throws.
	/// </summary>
	private UFSLorveNorions cropPropertiesToExisting(UFSLorveNorions input, UFPropertyRefArray all)
	{
		PropertiesOptions po = input.getPropertiesOptions();
		UFSLorveNorions result;
		if (po.isNone())
		{
			result = input;
		}
		else
		{
			if (po.isPropertiesToShow())
			{
				UFPropertyRefArray ptsArr = po.asPropertiesToShow();
				UFPropertyRefArray newPts = UFPropertyRefArray.EMPTY;
				for (int i = 0; i < ptsArr.size(); i++)
				{
					if ((all.find(ptsArr.get(i)) >= 0))
					{
						newPts = newPts.add(ptsArr.get(i));
					}
				}
				return input.setPropertiesOptions(PropertiesOptions.createPropertiesToShow(newPts));
			}
			else
			{
				throw Err.errM(po);
			}
		}
		return result;
	}
	/// <summary>
	/// Copies the names into an array, sorts it with PropertyNameComparator and rebuilds a new
	/// UFPropertyRefArray in that order; an empty input gives EMPTY.
	/// </summary>
	private UFPropertyRefArray sort(UFPropertyRefArray props)
	{
		string[] propArr = new string[props.size()];
		for (int i = 0; i < props.size(); i++)
		{
			propArr[i] = props.get(i);
		}
		Sorter.sort(propArr, new PropertyNameComparator());
		UFPropertyRefArray sorted = UFPropertyRefArray.EMPTY;
		for (int i = 0; i < props.size(); i++)
		{
			string s = propArr[i];
			Err.errN(s);
			sorted = sorted.add(s);
		}
		return sorted;
	}
	private CompHandle createContent()
	{
		Panel p = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 2, 5, 5));
		CompHandle workingModeContent = createWorkingModeTabContent();
		CompsHelper.addToPanel(p, workingModeContent);
		Panel p2 = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 2, 5, 5));
		CompsHelper.addToPanel(p2, createPropertiesControl());
		// Tab captions come from the dictionary; tab switches go to SelectedTabProc, which does
		// nothing.
		Tab tab1 = createTab((p).getHandle(), dictionary.get(OtherlabelDictLabelKeys.getUfsWorkingModeChoice()));
		Tab tab2 = createTab((p2).getHandle(), dictionary.get(OtherlabelDictLabelKeys.getUfsPropertiesChoice()));
		Tab[] tabs = new Tab[]{tab1, tab2};
		return cf.createTabControl(tabs, getSelectedTabProc(), TabAlignment.createTop());
	}
	/// <summary>
	/// The checkbox's checked state comes from modeSM through ShowPropertiesFilter, and a click
	/// flips the properties part through PropertiesCheckBoxProc. The tree below it is added
	/// whatever the checkbox shows.
	/// </summary>
	private CompHandle createPropertiesControl()
	{
		Model showPropertiesModel = new FilterModel(modeSM.getModel(), new ShowPropertiesFilter());
		ArgProc onCheckBoxClicked = new PropertiesCheckBoxProc(this);
		CompHandle checkBoxGroupHandle = CheckBoxGroup.create(cf, null, new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(showPropertiesModel, onCheckBoxClicked, dictionary.get(LabelDictLabelKeys.getUfPropertiesOption()), getPropertiesCheckBoxEnabledModel()), null));
		Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 0));
		panel.add(checkBoxGroupHandle, ImmOption.createNone());
		panel.add(createPropertiesSubcomponent().getHandle(), ImmOption.createNone());
		return panel.getHandle();
	}
	/// <summary>
	/// The checkbox can be used only when at least one property exists; the model is a constant
	/// built from allProperties' size when this method runs.
	/// </summary>
	private Model getPropertiesCheckBoxEnabledModel()
	{
		return new ConstModel(((allProperties.size() > 0) ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE));
	}
	/// <summary>
	/// Selection used when properties are switched on: the first property in sorted order, or
	/// nothing if there are no properties.
	/// </summary>
	private UFSPropertySelDict createInitialSelDict()
	{
		if (allProperties.size() == 0)
			return UFSPropertySelDict.EMPTY;
		else
			return UFSPropertySelDict.EMPTY.put(UFSPropertySelDictElem.create(allProperties.get(0)));
	}
	private SubComponent createPropertiesSubcomponent()
	{
		SimpleModel subEnabledModel = new SimpleModel(java.lang.Boolean.FALSE);
		return new SubComponent(createPropertiesTree(), subEnabledModel.getSetter(), genrap.ui.appLogic.comps.types.Align.createLEFT());
	}
	/// <summary>
	/// Builds the tree state for one UFSPropertiesOptions value: the full node list in every case,
	/// plus selection pointers only for PropertiesToShow. Pointers reuse the id scheme of
	/// getTreeViewNodes, name followed by index; with sorted properties [Color, Size], a selected
	/// Size becomes Size1.
	/// </summary>
	private MultiSelTreeView createPropertiesView(UFSPropertiesOptions properties)
	{
		TreeNodesPtr selectedPPtrs = TreeNodesPtr.EMPTY;
		TreeViewNodes treeNodes = getTreeViewNodes();
		if (properties.isNone())
		{
		}
		else
		{
			if (properties.isPropertiesToShow())
			{
				UFSPropertySelDict dict = properties.asPropertiesToShow();
				if (dict.getAll()!=null)
					foreach(UFSPropertySelDictElem elem in dict.getAll())
					{
						Err.errN(elem);
						{
							// A key missing from allProperties gets index -1, giving a pointer
							// such as Size-1 that matches no node.
							selectedPPtrs = selectedPPtrs.add(TreeNodePtr.EMPTY.add(elem.getKey() + getPropertyPos(elem.getKey())));
						}
					}
			}
			else
			{
				throw Err.errM(properties);
			}
		}
		return MultiSelTreeView.create(selectedPPtrs, treeNodes, false, TreeNodePtrSet.EMPTY);
	}
	/// <summary>
	/// Linear search for the first index of key in the sorted list; returns -1 when the key is
	/// absent.
	/// </summary>
	private int getPropertyPos(string key)
	{
		for (int i = 0; i < this.allProperties.size(); i++)
		{
			if (this.allProperties.get(i).Equals(key))
			{
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Rebuilt on every call: one flat, non-editable, childless node per property, with the bullet
	/// icon for both images and a UFPropertyRef as data. Ids append the index, so equal names still
	/// get distinct ids.
	/// </summary>
	private TreeViewNodes getTreeViewNodes()
	{
		TreeViewNodes nodes = TreeViewNodes.EMPTY;
		Image bullet = IconsFunc.BULLET;
		for (int i = 0; i < this.allProperties.size(); i++)
		{
			string property = allProperties.get(i);
			nodes = nodes.add(TreeViewNode.create(property + i, property, EditableOption.createNo(), bullet, bullet, null, createNodeData(property), TreeChildren.createNone()));
		}
		return nodes;
	}
	private ImmObject createNodeData(string property)
	{
		return UFPropertyRef.create(property);
	}
	/// <summary>
	/// The tree's content is recomputed through PropertiesViewFilter whenever modeSM changes, and
	/// user selection changes come back through PropertiesTreeMM, which writes modeSM.
	/// </summary>
	private CompHandle createPropertiesTree()
	{
		Model treeNodesModel = new FilterModel(modeSM.getModel(), new PropertiesViewFilter(this));
		MultiTreeMM multiTreeMM = new PropertiesTreeMM(this);
		return cf.createMultiTree(Dim.create(220, 92), treeNodesModel, multiTreeMM, null);
	}
	/// <summary>
	/// Five modes, one radio button each. Only the Custom button carries a button that opens the
	/// custom-options dialog, and that button's enabled state comes from CustomEnabledFilter.
	/// </summary>
	private CompHandle createWorkingModeTabContent()
	{
		NewRadioButtonGroup.RadioButton[] buttons = new NewRadioButtonGroup.RadioButton[]{new NewRadioButtonGroup.RadioButton(UFSModeInput.createFullEdit(), dictionary.get(OtherlabelDictLabelKeys.getUfscompFullEditMode()), enabled, null), new NewRadioButtonGroup.RadioButton(UFSModeInput.createWorkWithReady(), dictionary.get(OtherlabelDictLabelKeys.getUfscompWorkWithReadyMode()), enabled, null), new NewRadioButtonGroup.RadioButton(UFSModeInput.createReadOnly(), dictionary.get(OtherlabelDictLabelKeys.getUfscompReadOnlyMode()), enabled, null), new NewRadioButtonGroup.RadioButton(UFSModeInput.createOnlyUFN(), dictionary.get(OtherlabelDictLabelKeys.getUfscompOnlyUfnMode()), enabled, null), new NewRadioButtonGroup.RadioButton(UFSModeInput.createCustom(), dictionary.get(OtherlabelDictLabelKeys.getUfscompCustomMode()), enabled, new SubComponent(createButton(createShowTreeOptionsAction()), this.EMPTY_ARG_PROC, genrap.ui.appLogic.comps.types.Align.createLEFT()))};
		NewRadioButtonGroup.RadioButton[] radios = buttons;
		// The group shows modeSM projected to its working mode and writes back through ModeSetter,
		// which leaves the property selection untouched.
		CompHandle workingModeHandle = NewRadioButtonGroup.create(cf, dictionary.get(LabelDictLabelKeys.getUfscompWorkingMode()), getModeModel(modeSM.getModel()), getModeSetter(modeSM), radios);
		this.initialFocusTransfer = workingModeHandle.getFocusTransfer();
		return workingModeHandle;
	}
	private ArgProc getModeSetter(SimpleModel modeSM)
	{
		return new ModeSetter(modeSM);
	}
	private Model getModeModel(Model model)
	{
		return new FilterModel(model, new ModeFilter());
	}
	private ArgProc getSelectedTabProc()
	{
		return new SelectedTabProc();
	}
	private Tab createTab(CompHandle handle, Model nameM)
	{
		return new Tab(nameM, ImageOption.createNone(), handle);
	}
	/// <summary>
	/// Entry point: each call builds a new dialog instance, shows it modally and returns the chosen
	/// options, or null if the user cancelled.
	/// </summary>
	public static UFSLorveNorions tryShow(ParentComp pc, CompsFactory cf, UFSLorveNorions inputOptions, UFPropertyRefArray allProperties, Dictionary dictionary)
	{
		UFSWorkingModeDialog broDialog = new UFSWorkingModeDialog(pc, cf, inputOptions, allProperties, dictionary);
		return broDialog.tryShow();
	}
	private UFSLorveNorions tryShow()
	{
		MsgBoxResult dialogResult = CustomMsgBox.showAlignedButtons(pc, cf, dictionary.get(TitleDictLabelKeys.getUfscompWorkingModeDialog()), contentHandle, this.initialFocusTransfer, MsgBoxButtons.EMPTY.add(MsgBoxButton.createOK()).add(MsgBoxButton.createCANCEL()), dictionary);
		UFSLorveNorions result;
		if (dialogResult.isOK())
		{
			result = createResult();
		}
		else
		{
			// Both the Cancel button and closing the dialog count as cancel.
			if (dialogResult.isCANCEL()||dialogResult.isDialogCancel())
			{
				result = null;
			}
			else
			{
				// Only OK and Cancel are offered, so YES, NO and APPLY are treated as errors, and
				// any other result throws as well.
				if (dialogResult.isYES() || dialogResult.isNO() || dialogResult.isAPPLY())
				{
					throw Err.err();
				}
				else
				{
					throw Err.errM(dialogResult);
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Custom mode uses options edited during this showing. If none were edited, it falls back to
	/// the custom options the dialog was opened with, or to the defaults.
	/// </summary>
	private UFSLorveNorions createResult()
	{
		// Reads the final state left by the handlers and converts the mode and property parts
		// separately. The two mode types name one case differently: isWorkWithReady maps to
		// createWithReady.
		UFSOptionsInput broInput = (UFSOptionsInput)this.modeSM.getModel().get();
		UFSModeInput mode = broInput.getWorkingMode();
		UFSWorkingMode broMode;
		UFSPropertiesOptions resultProperties = broInput.getPropertiesOptions();
		if (mode.isFullEdit())
		{
			broMode = UFSWorkingMode.createFullEdit();
		}
		else
		{
			if (mode.isWorkWithReady())
			{
				broMode = UFSWorkingMode.createWithReady();
			}
			else
			{
				if (mode.isReadOnly())
				{
					broMode = UFSWorkingMode.createReadOnly();
				}
				else
				{
					if (mode.isOnlyUFN())
					{
						broMode = UFSWorkingMode.createOnlyUFN();
					}
					else
					{
						if (mode.isCustom())
						{
							CustomOptions options = this.getNewCustomOptions();
							broMode = UFSWorkingMode.createCustom(options);
						}
						else
						{
							throw Err.errM(mode);
						}
					}
				}
			}
		}
		return UFSLorveNorions.create(broMode, convertToResultProperties(resultProperties));
	}
	/// <summary>
	/// None maps to None and a selection dict maps to a plain name list; other variants throw.
	/// </summary>
	private PropertiesOptions convertToResultProperties(UFSPropertiesOptions resultProperties)
	{
		PropertiesOptions result;
		if (resultProperties.isNone())
		{
			result = PropertiesOptions.createNone();
		}
		else
		{
			if (resultProperties.isPropertiesToShow())
			{
				result = PropertiesOptions.createPropertiesToShow(convert(resultProperties.asPropertiesToShow()));
			}
			else
			{
				throw Err.errM(resultProperties);
			}
		}
		return result;
	}
	/// <summary>
	/// Collects the keys in the order getAll yields them; a null getAll gives an empty array.
	/// </summary>
	private UFPropertyRefArray convert(UFSPropertySelDict dict)
	{
		UFPropertyRefArray all = UFPropertyRefArray.EMPTY;
		if(dict.getAll()!=null)
			foreach(UFSPropertySelDictElem elem in dict.getAll())
			{
				Err.errN(elem);
				{
					all = all.add(elem.getKey());
				}
			}
		return all;
	}
	private CustomOptions getNewCustomOptions()
	{
		CustomOptions options = newCustomOptionsOrNull;
		CustomOptions result;
		if ((options != null))
		{
			result = options;
		}
		else
		{
			// getOldTVOptions also reads newCustomOptionsOrNull, which is null on this path, so it
			// yields either the defaults or the custom options the dialog was opened with.
			result = getOldTVOptions();
		}
		return result;
	}
	/// <summary>
	/// Inverse of the mapping in createResult: turns the stored working mode into the radio value
	/// and the stored property list into a selection dict, forming the first value of modeSM.
	/// </summary>
	private UFSOptionsInput getModeFromOptions(UFSLorveNorions inputOptions)
	{
		UFSModeInput modeInput;
		UFSWorkingMode mode = inputOptions.getUfsWorkingMode();
		if (mode.isFullEdit())
		{
			modeInput = UFSModeInput.createFullEdit();
		}
		else
		{
			if (mode.isWithReady())
			{
				modeInput = UFSModeInput.createWorkWithReady();
			}
			else
			{
				if (mode.isReadOnly())
				{
					modeInput = UFSModeInput.createReadOnly();
				}
				else
				{
					if (mode.isOnlyUFN())
					{
						modeInput = UFSModeInput.createOnlyUFN();
					}
					else
					{
						if (mode.isCustom())
						{
							modeInput = UFSModeInput.createCustom();
						}
						else
						{
							throw Err.errM(mode);
						}
					}
				}
			}
		}
		return UFSOptionsInput.create(modeInput, getInitialOptions(inputOptions.getPropertiesOptions()));
	}
	private UFSPropertiesOptions getInitialOptions(PropertiesOptions propertiesOptions)
	{
		UFSPropertiesOptions result;
		if (propertiesOptions.isNone())
		{
			result = UFSPropertiesOptions.createNone();
		}
		else
		{
			if (propertiesOptions.isPropertiesToShow())
			{
				result = UFSPropertiesOptions.createPropertiesToShow(getInitialOptions(propertiesOptions.asPropertiesToShow(), allProperties));
			}
			else
			{
				throw Err.errM(propertiesOptions);
			}
		}
		return result;
	}
	/// <summary>
	/// Puts one element per selected name into an empty dict, in list order.
	/// </summary>
	private UFSPropertySelDict getInitialOptions(UFPropertyRefArray selectedProperties, UFPropertyRefArray allProperties)
	{
		UFSPropertySelDict propertiesElemDict = UFSPropertySelDict.EMPTY;
		for (int i = 0; i < selectedProperties.size(); i++)
		{
			propertiesElemDict = propertiesElemDict.put(UFSPropertySelDictElem.create(selectedProperties.get(i)));
		}
		return propertiesElemDict;
	}
	/// <summary>
	/// Action behind the Custom button: it runs ShowTreeOptionsProc and is enabled only while
	/// Custom is the selected radio.
	/// </summary>
	private Action createShowTreeOptionsAction()
	{
		Proc proc = new ShowTreeOptionsProc(this);
		return new Action(proc, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(TooltipDictLabelKeys.getUfstCustomOptions()), getCustomEnabledModel(), null);
	}
	private Model getCustomEnabledModel()
	{
		return new FilterModel(modeSM.getModel(), new CustomEnabledFilter());
	}
	/// <summary>
	/// Gives the starting options for the custom-options dialog. If the dialog was opened in a
	/// built-in mode, the latest edit or else the defaults are used. If it was opened in Custom
	/// mode, the opened-with options are returned even after edits, so reopening the custom dialog
	/// starts from them again.
	/// </summary>
	private CustomOptions getOldTVOptions()
	{
		UFSWorkingMode mode = this.inputOptions.getUfsWorkingMode();
		if (mode.isFullEdit() || mode.isWithReady() || mode.isReadOnly() || mode.isOnlyUFN())
		{
			CustomOptions newCustomOptions = newCustomOptionsOrNull;
			return (newCustomOptions == null ? UFSOptionsHelper.getDefaultTreeViewOptions() : newCustomOptions);
		}
		else
		{
			if (mode.isCustom())
			{
				return mode.asCustom();
			}
			else
			{
				throw Err.errM(mode);
			}
		}
	}
	/// <summary>
	/// Wraps the button in a single-column panel of its own for use as the Custom radio's
	/// SubComponent.
	/// </summary>
	private CompHandle createButton(Action action)
	{
		Panel panel = FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 0, 0, 0));
		CompsHelper.addToPanel(panel, CompsHelper.createButton(cf, action));
		return panel.getHandle();
	}
	private class EmptyArgProc : ArgProc
	{
		public virtual void run(object o)
		{
		}
	}
	/// <summary>
	/// Orders names case-insensitively by comparing their upper-case forms ordinally: apple sorts
	/// before Banana because APPLE &lt; BANANA, whereas plain ordinal order puts Banana first since
	/// B precedes a.
	/// </summary>
	private class PropertyNameComparator : FullComparator
	{
		public virtual int compare(object o1, object o2)
		{
			string s1 = (string)o1;
			string s2 = (string)o2;
			return string.CompareOrdinal(s1.ToUpper(), s2.ToUpper());
		}
	}
	/// <summary>
	/// Drives the checkbox's checked state: true only for PropertiesToShow with at least one
	/// selected entry, so an empty selection shows as unchecked.
	/// </summary>
	private class ShowPropertiesFilter : Filter
	{
		public virtual object filter(object o)
		{
			UFSOptionsInput input = (UFSOptionsInput)o;
			return new java.lang.Boolean(getShowPropertiesOwners(input));
		}
		private bool getShowPropertiesOwners(UFSOptionsInput input)
		{
			UFSPropertiesOptions properties = input.getPropertiesOptions();
			bool show;
			if (properties.isNone())
			{
				show = false;
			}
			else
			{
				if (properties.isPropertiesToShow())
				{
					show = properties.asPropertiesToShow().size() > 0;
				}
				else
				{
					throw Err.errM(properties);
				}
			}
			return show;
		}
	}
	/// <summary>
	/// Click handler: it ignores its argument and toggles the properties part of the current modeSM
	/// value, from None to a first-property selection and from any selection back to None.
	/// </summary>
	private class PropertiesCheckBoxProc : ArgProc
	{
		private readonly UFSWorkingModeDialog dialog;
		public PropertiesCheckBoxProc(UFSWorkingModeDialog dialog)
		{
			this.dialog = dialog;
		}
		public virtual void run(object o)
		{
			UFSOptionsInput input = (UFSOptionsInput)dialog.modeSM.get();
			UFSPropertiesOptions newOptions = flipPropertiesOptions(input.getPropertiesOptions());
			dialog.modeSM.set(input.setPropertiesOptions(newOptions));
		}
		private UFSPropertiesOptions flipPropertiesOptions(UFSPropertiesOptions propertiesOptions)
		{
			UFSPropertiesOptions result;
			if (propertiesOptions.isNone())
			{
				result = UFSPropertiesOptions.createPropertiesToShow(dialog.createInitialSelDict());
			}
			else
			{
				if (propertiesOptions.isPropertiesToShow())
				{
					result = UFSPropertiesOptions.createNone();
				}
				else
				{
					throw Err.errM(propertiesOptions);
				}
			}
			return result;
		}
	}
	private class PropertiesViewFilter : Filter
	{
		private readonly UFSWorkingModeDialog dialog;
		public PropertiesViewFilter(UFSWorkingModeDialog dialog)
		{
			this.dialog = dialog;
		}
		/// <summary>
		/// Called with the new UFSOptionsInput each time modeSM changes, and rebuilds the whole
		/// tree state from its properties part.
		/// </summary>
		public virtual object filter(object o)
		{
			UFSOptionsInput input = (UFSOptionsInput)o;
			UFSPropertiesOptions properties = input.getPropertiesOptions();
			return dialog.createPropertiesView(properties);
		}
	}
	/// <summary>
	/// Tree callbacks that turn user selection into modeSM updates. While the properties part is
	/// None, every selection callback is ignored; drag is refused, and rename, expand, collapse,
	/// key presses and double-click do nothing.
	/// </summary>
	private class PropertiesTreeMM : MultiTreeMM
	{
		private readonly UFSWorkingModeDialog dialog;
		public PropertiesTreeMM(UFSWorkingModeDialog dialog)
		{
			this.dialog = dialog;
		}
		/// <summary>
		/// Replaces the whole selection with the names of the given pointers. Each pointer is
		/// resolved against a freshly built node list, and the node's UFPropertyRef data gives the
		/// name.
		/// </summary>
		public virtual void setSelectedNodes(TreeNodesPtr ptrs)
		{
			UFSOptionsInput input = (UFSOptionsInput)dialog.modeSM.get();
			UFSPropertiesOptions newOptions = input.getPropertiesOptions();
			if (newOptions.isNone())
			{
			}
			else
			{
				if (newOptions.isPropertiesToShow())
				{
					UFSPropertySelDict elemArr = UFSPropertySelDict.EMPTY;
					TreeViewNodes tree = dialog.getTreeViewNodes();
					for (int i = 0; i < ptrs.size(); i++)
					{
						TreeNodePtr ptr = ptrs.get(i);
						TreeViewNode node = TreeViewHelper.tryFindTreeNode(tree, ptr);
						Err.errN(node);
						UFPropertyRef data = (UFPropertyRef)node.tryGetData();
						Err.errN(data);
						string name = data.getPropertyName();
						elemArr = elemArr.put(UFSPropertySelDictElem.create(name));
					}
					input = input.setPropertiesOptions(UFSPropertiesOptions.createPropertiesToShow(elemArr));
					dialog.modeSM.set(input);
				}
				else
				{
					throw Err.errM(newOptions);
				}
			}
		}
		/// <summary>
		/// Adds the pointer's property name to the existing selection dict.
		/// </summary>
		public virtual void addToSelection(TreeNodePtr ptr)
		{
			UFSOptionsInput input = (UFSOptionsInput)dialog.modeSM.get();
			UFSPropertiesOptions properties = input.getPropertiesOptions();
			if (properties.isNone())
			{
			}
			else
			{
				if (properties.isPropertiesToShow())
				{
					UFSPropertySelDict elemArr = properties.asPropertiesToShow();
					input = input.setPropertiesOptions(UFSPropertiesOptions.createPropertiesToShow(elemArr.put(UFSPropertySelDictElem.create(getKey(ptr)))));
					dialog.modeSM.set(input);
				}
				else
				{
					throw Err.errM(properties);
				}
			}
		}
		/// <summary>
		/// Removes the pointer's property name from the selection dict.
		/// </summary>
		public virtual void removeFromSelection(TreeNodePtr ptr)
		{
			UFSOptionsInput input = (UFSOptionsInput)dialog.modeSM.get();
			UFSPropertiesOptions properties = input.getPropertiesOptions();
			if (properties.isNone())
			{
			}
			else
			{
				if (properties.isPropertiesToShow())
				{
					UFSPropertySelDict elemDict = properties.asPropertiesToShow();
					input = input.setPropertiesOptions(UFSPropertiesOptions.createPropertiesToShow(elemDict.remove(getKey(ptr))));
					dialog.modeSM.set(input);
				}
				else
				{
					throw Err.errM(properties);
				}
			}
		}
		public virtual void handleDoubleClick(TreeNodePtr ptr)
		{
		}
		public virtual bool startDrag(bool special)
		{
			return false;
		}
		public virtual void expand(TreeNodePtr ptr)
		{
		}
		/// <summary>
		/// Resolves the name through the node's data rather than its id, because the id carries an
		/// index suffix.
		/// </summary>
		private string getKey(TreeNodePtr ptr)
		{
			TreeViewNode node = TreeViewHelper.tryFindTreeNode(dialog.getTreeViewNodes(), ptr);
			Err.errN(node);
			UFPropertyRef data = (UFPropertyRef)node.tryGetData();
			Err.errN(data);
			return data.getPropertyName();
		}
		public virtual void keyPressed(TreeKey key)
		{
		}
		public virtual void setName(TreeNodePtr ptr, string nameToSet)
		{
		}
		public virtual void collapse(TreeNodePtr ptr)
		{
		}
	}
	/// <summary>
	/// Radio callback: swaps in the chosen UFSModeInput and keeps the current property selection.
	/// </summary>
	private class ModeSetter : ArgProc
	{
		private readonly SimpleModel modeSM;
		public ModeSetter(SimpleModel modeSM)
		{
			this.modeSM = modeSM;
		}
		public virtual void run(object o)
		{
			UFSOptionsInput input = (UFSOptionsInput)modeSM.get();
			UFSModeInput modeInput = (UFSModeInput)o;
			modeSM.set(input.setWorkingMode(modeInput));
		}
	}
	/// <summary>
	/// Projects modeSM onto its working mode so the radio group can show which button is selected.
	/// </summary>
	private class ModeFilter : Filter
	{
		public virtual object filter(object o)
		{
			UFSOptionsInput input = (UFSOptionsInput)o;
			return input.getWorkingMode();
		}
	}
	private class SelectedTabProc : ArgProc
	{
		public virtual void run(object o)
		{
		}
	}
	private class ShowTreeOptionsProc : Proc
	{
		private readonly UFSWorkingModeDialog dialog;
		public ShowTreeOptionsProc(UFSWorkingModeDialog dialog)
		{
			this.dialog = dialog;
		}
		/// <summary>
		/// Opens the custom-options dialog, starting from the value getOldTVOptions returns.
		/// </summary>
		public virtual void run()
		{
			CustomOptions oldOptions = dialog.getOldTVOptions();
			CustomOptions newOptions = UFCustomOptionsDialog.show(dialog.cf, oldOptions, dialog.pc, dialog.dictionary, false);
			// Stored even when it is null, which makes later reads fall back to getOldTVOptions.
			dialog.newCustomOptionsOrNull = newOptions;
		}
	}
	/// <summary>
	/// Enables the custom-options button only while Custom is selected: the four built-in modes
	/// give FALSE and any other mode throws.
	/// </summary>
	private class CustomEnabledFilter : Filter
	{
		public virtual object filter(object o)
		{
			UFSOptionsInput input = (UFSOptionsInput)o;
			UFSModeInput mode = input.getWorkingMode();
			if (mode.isFullEdit() || mode.isWorkWithReady() || mode.isReadOnly() || mode.isOnlyUFN())
			{
				return java.lang.Boolean.FALSE;
			}
			else
			{
				if (mode.isCustom())
				{
					return java.lang.Boolean.TRUE;
				}
				else
				{
					throw Err.errM(mode);
				}
			}
		}
	}
}
}
