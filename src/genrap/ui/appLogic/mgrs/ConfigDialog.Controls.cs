/*
 * Builds the controls of the application settings dialog: toolbar visibility check boxes, zoom and
 * language combo boxes, the data options panel, path fields with browse buttons and the recently
 * used data source list. The current settings live in configSM, which holds a FullConfig. Readers
 * either wrap configSM's model in a FilterModel or fetch the FullConfig with configSM.get().
 * Writers build a new Configuration, put it into a new FullConfig with setConfig and store it with
 * configSM.set. Buttons wrap nested Proc classes that get this dialog and a config setter, and
 * every control is placed on a NewGridLayout grid.
 */
using genrap.ui.appLogic.layouts;

namespace genrap.ui.appLogic.mgrs
{
	/** Zarządzanie oknem dialogowym z ustawieniami aplikacji.
	*/
	public partial class ConfigDialog
	{
		//
		// opuszcza w zakładce Inne check boxy w Widok
		//
		private void  addToolbarComp(genrap.ui.framework.Panel panel)
		{
			// One filtered model of the toolbar flags is built here and passed to every check box
			// below, so they all read from the same view of configSM.
			ocean.models.Model modelM = createToolbarFlagsM();
			//
			// Standard
			//
			genrap.ui.framework.CompHandle standardComp = createShowStandardTlbComp( modelM );
			//
			// Wyrażeniowa
			//
			genrap.ui.framework.CompHandle exprComp = createShowExprTlbComp( modelM );
			// Each pair of adds shares the last two grid numbers and differs only in the first
			// two, so the two boxes sit side by side in one row. The left box gets the divider
			// indent insets and the right one zero horizontal insets.
			panel.add( standardComp, NewGridLayout.createConstrain( 0, 1, 3, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 1.0, 0.0 ) );
			panel.add( exprComp, NewGridLayout.createConstrain( 1, 2, 3, 4, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1.0, 0.0 ) );
			//
			// Formatowanie
			//
			genrap.ui.framework.CompHandle formatComp = createShowFormatTlbComp( modelM );
			//
			// Formatowanie zaawansowane (Switch /Box/DivAs/DivSum)
			//
			genrap.ui.framework.CompHandle aFormatComp = createShowAdvancedFormatTlbComp( modelM );
			panel.add( formatComp, NewGridLayout.createConstrain( 0, 1, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 1.0, 0.0 ) );
			panel.add( aFormatComp, NewGridLayout.createConstrain( 1, 2, 4, 5, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1.0, 0.0 ) );
			//
			// Zaawansowane dane
			//
			genrap.ui.framework.CompHandle dataAComp = createShowDataAdvanceTlbComp( modelM );
			//
			// Tabele i ramki
			//
			genrap.ui.framework.CompHandle tabComp = createShowTableAndBorderTlbComp( modelM );
			panel.add( dataAComp, NewGridLayout.createConstrain( 0, 1, 5, 6, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 1.0, 0.0 ) );
			panel.add( tabComp, NewGridLayout.createConstrain( 1, 2, 5, 6, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1.0, 0.0 ) );
			//
			// Wykresy
			//
			genrap.ui.framework.CompHandle chartComp = createShowChartsTlbComp( modelM );
			//
			// Widok
			//
			genrap.ui.framework.CompHandle viewComp = createShowViewTlbComp( modelM );
			panel.add( chartComp, NewGridLayout.createConstrain( 0, 1, 7, 8, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 1.0, 0.0 ) );
			panel.add( viewComp, NewGridLayout.createConstrain( 1, 2, 7, 8, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1.0, 0.0 ) );
			//
			// Odległości od krawędzi arkusza
			//
			genrap.ui.framework.CompHandle oddlComp = createShowOddlTlbComp( modelM );
			//
			// Podziały na strony 
			//
			genrap.ui.framework.CompHandle pageComp = createShowPageTlbComp( modelM );
			panel.add( oddlComp, NewGridLayout.createConstrain( 0, 1, 8, 9, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 1.0, 0.0 ) );
			panel.add( pageComp, NewGridLayout.createConstrain( 1, 2, 8, 9, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1.0, 0.0 ) );
			//
			// Złożone dane
			//
			genrap.ui.framework.CompHandle dataComp = createShowDataTlbComp( modelM );
			//
			// Repozytorium
			//
			panel.add( dataComp, NewGridLayout.createConstrain( 0, 1, 9, MAX_HISTORY_SIZE, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS, 1.0, 0.0 ) );
			// The repository box is added only when the repository flag is set; otherwise the
			// right cell of this last row stays empty. Like the data box on its left, it spans
			// from row 9 to MAX_HISTORY_SIZE.
			if( repository )
			{
				genrap.ui.framework.CompHandle repComp = createShowRepositoryTlbComp( modelM );
				panel.add( repComp, NewGridLayout.createConstrain( 1, 2, 9, MAX_HISTORY_SIZE, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 1.0, 0.0 ) );
			}

		}
		
		/// <summary>
		/// Lays out a divider across three columns in row 0, then two label and combo rows below
		/// it, one for editing zoom and one for print preview zoom.
		/// </summary>
		private void addZoomComp(genrap.ui.framework.Panel panel, ocean.models.Model titleM) 
		{
			panel.add( cFactory.createDivider( titleM ), NewGridLayout.createConstrain( 0, 3, 0, 1, genrap.ui.framework.types.Insets.create( 0, 5, 0, 0 ), 1.0, 0.0 ) );
			// Both zoom combos get this same filtered view of the visual flags, so each reads its
			// current selection from configSM.
			ocean.models.Model modelM = createVisualFlagsM();
			panel.add( cFactory.createTextLabel( dictionary.get( genrap.lang.helpers.LabelDictLabelKeys.getConfigDialogEdit() ) ),NewGridLayout.createConstrain( 0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 1.0, 0.0 ) );
			genrap.ui.framework.CompHandle zoomC = createZoomCombo( modelM);
			// The combo spans columns 1 to 3, so together with the label in column 0 it matches
			// the width of the divider.
			panel.add( zoomC, NewGridLayout.createConstrain( 1, 3, 1, 2, genrap.ui.framework.types.Insets.create( 0, 5, 0, 5 ), 1.0, 0.0 ) );
			panel.add( cFactory.createTextLabel( dictionary.get( genrap.lang.helpers.LabelDictLabelKeys.getConfigDialogPrintPreviev() ) ),NewGridLayout.createConstrain( 0, 1, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS, 1.0, 0.0 ) );
			genrap.ui.framework.CompHandle printPrevC = createPrintPreviewZoomCombo( modelM);
			panel.add( printPrevC, NewGridLayout.createConstrain( 1, 3, 2, 3, genrap.ui.framework.types.Insets.create( 0, 0, 0, 5 ), 1.0, 0.0 ) );
		}
		
		/// <summary>
		/// Builds a divider across two columns and a label and language combo row under it. Unlike
		/// most controls here, the combo takes no model argument.
		/// </summary>
		private void addLangComp(genrap.ui.framework.Panel panel, ocean.models.Model titleM)
		{
			panel.add( cFactory.createDivider( titleM ), NewGridLayout.createConstrain( 0, 2, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS, 1.0, 0.0 ) );
			panel.add( cFactory.createTextLabel( dictionary.get( genrap.lang.helpers.LabelDictLabelKeys.getConfigDialogLanguageChoosing() ) ),NewGridLayout.createConstrain( 0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS, 1.0, 0.0 ) );
			genrap.ui.framework.CompHandle langC = createLangCombo();
			// This longer createConstrain overload takes four zero weights and BEGIN alignment in
			// both directions, instead of the STRETCH used for most other controls.
			panel.add( langC, NewGridLayout.createConstrain( 1, 2, 1, 2, genrap.ui.framework.types.Insets.create( 0, 5, 0, 5 ), 0.0, 0.0, 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.BEGIN ) );
		}

		/// <summary>
		/// Each action factory below wraps a nested Proc, built with this dialog and the given
		/// configSetter, into an Action with a dictionary label and no image. The Proc can then
		/// hand what its sub-dialog returns to configSetter.
		/// </summary>
		private genrap.ui.compLib.@base.Action createShowWizardsConfigAction(ocean.common.ArgProc configSetter) {
			ocean.common.Proc proc = new genrap.ui.appLogic.mgrs.ConfigDialog.ShowWizardsSetupProc(this, configSetter);
			genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(proc, dictionary.get( genrap.lang.helpers.ButtonDictLabelKeys.getConfigDialogSet() ), genrap.ui.framework.types.ImageOption.createNone());
			return act;
		}
		
		private genrap.ui.compLib.@base.Action createShowMoreColorsAction(ocean.common.ArgProc configSetter) {
			ocean.common.Proc proc = new genrap.ui.appLogic.mgrs.ConfigDialog.ShowMoreColorsProc(this, configSetter);
			// This action uses the Add label; the other action factories use the Set label.
			genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(proc, dictionary.get( genrap.lang.helpers.ButtonDictLabelKeys.getConfigDialogAdd() ), genrap.ui.framework.types.ImageOption.createNone());
			return act;
		}
		
		private genrap.ui.compLib.@base.Action createShowTreeOptionsAction(ocean.common.ArgProc configSetter) {
			// The action is named for tree options, but the Proc it wraps is
			// ShowUfsWorkingModeProc.
			ocean.common.Proc proc = new genrap.ui.appLogic.mgrs.ConfigDialog.ShowUfsWorkingModeProc(this, configSetter);
			genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(proc, dictionary.get( genrap.lang.helpers.ButtonDictLabelKeys.getConfigDialogSet() ), genrap.ui.framework.types.ImageOption.createNone());
			return act;
		}
		
		/// <summary>
		/// Reads the FullConfig fresh on every call and converts its UFS component config into the
		/// melvoro type before taking the LorveNors part. The result therefore reflects configSM at
		/// the moment of the call.
		/// </summary>
		private genrap.melvoro.types.UFSLorveNorions getUFSLorveNorions() {
			genrap.config.FullConfig fullConfig = (genrap.config.FullConfig)configSM.get();
			genrap.melvoro.types.UFSCompConfig ufsCompConfig = genrap.ufscomp.helpers.UFSConfigConverterFunc.convert( fullConfig.getConfig().getUfsCompConfig() );
			return ufsCompConfig.getLorveNors();
		}
		
		private genrap.config.WizardsConfig getWizardsConfig() {
			genrap.config.FullConfig fullConfig = (genrap.config.FullConfig)configSM.get();
			// Unlike the UFS getters, this returns the config-layer wizards object without any
			// conversion.
			return fullConfig.getConfig().getWizards();
		}
		
		/// <summary>
		/// Collects the names of all entries in propArray. add returns a new array that must be
		/// reassigned. Example: for properties named A and B the result is EMPTY.add(A).add(B); for
		/// an empty propArray the result is EMPTY.
		/// </summary>
		private genrap.melvoro.types.UFPropertyRefArray getAllProperties() {
			genrap.melvoro.types.UFPropertyRefArray retVal = genrap.melvoro.types.UFPropertyRefArray.EMPTY;
			for( int idx = 0 ; idx < propArray.size() ; idx++ ) {
				retVal = retVal.add( propArray.get( idx ).getName() );
			}
			return retVal;
		}
		
		/// <summary>
		/// Fills row 1 of the left data panel with a label and a button. Row 0 holds the divider
		/// that createUFSConfComp adds before calling this.
		/// </summary>
		private void addDisplayDataComp(genrap.ui.framework.Panel panel) {
			ocean.models.Model label = dictionary.get( genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogDisplayOpts() );
			// The setter comes from createUfsCompConfSetter and is handed to the action, which
			// passes it to the Proc that opens the display options.
			ocean.common.ArgProc configSetter = createUfsCompConfSetter();
			panel.add( cFactory.createTextLabel( label ), NewGridLayout.createConstrain( 0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.STRETCH ) );
			panel.add( genrap.ui.appLogic.helpers.CompsHelper.createButton( cFactory, createShowTreeOptionsAction( configSetter ) ), NewGridLayout.createConstrain( 1, 2, 1, 2, genrap.ui.framework.types.Insets.create( 0, 5, 0, 5 ), 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.BEGIN ) );
		}
		
		/// <summary>
		/// Converts the stored filter config into the melvoro filter type, using the same converter
		/// helper as getUFSLorveNorions.
		/// </summary>
		private genrap.melvoro.types.UFSFilterConfig getUFSFilterConfig() {
			genrap.melvoro.types.UFSFilterConfig retVal;
			genrap.config.FullConfig fullConfig = (genrap.config.FullConfig)configSM.get();
			genrap.config.UFSFilterConfig fCfg = fullConfig.getConfig().getUfsFilterConfig();
			retVal = genrap.ufscomp.helpers.UFSConfigConverterFunc.convert( fCfg );
			return retVal;
		}
		
		/// <summary>
		/// The data limit uses ConfigHelper.convert rather than the UFS converter, and returns the
		/// query-layer DataLimit type.
		/// </summary>
		private genrap.odl.intf.types.query.DataLimit getDataLimit() {
			genrap.odl.intf.types.query.DataLimit retVal;
			genrap.config.FullConfig fullConfig = (genrap.config.FullConfig)configSM.get();
			genrap.config.DataLimit fCfg = fullConfig.getConfig().getDataLimit();
			retVal = genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convert( fCfg );
			return retVal;
		}

		private genrap.ui.compLib.@base.Action createShowFilterOptsAction(ocean.common.ArgProc configSetter) {
			ocean.common.Proc proc = new genrap.ui.appLogic.mgrs.ConfigDialog.ShowUfsFilterConfigProc(this, configSetter);
			genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(proc, dictionary.get( genrap.lang.helpers.ButtonDictLabelKeys.getConfigDialogSet() ), genrap.ui.framework.types.ImageOption.createNone());
			return act;
		}
		
		private genrap.ui.compLib.@base.Action createShowDataLimitAction(ocean.common.ArgProc configSetter) {
			ocean.common.Proc proc = new genrap.ui.appLogic.mgrs.ConfigDialog.ShowDataLimitProc(this, configSetter);
			genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(proc, dictionary.get( genrap.lang.helpers.ButtonDictLabelKeys.getConfigDialogSet() ), genrap.ui.framework.types.ImageOption.createNone());
			return act;
		}
		
		/// <summary>
		/// Fills row 2 of the left data panel, using the setter from createUFSFilterConfigSetter
		/// for the filter options button.
		/// </summary>
		private void addFilterOptsComp(genrap.ui.framework.Panel panel) {
			ocean.models.Model label = dictionary.get( genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogFilterOpts() );
			ocean.common.ArgProc configSetter = createUFSFilterConfigSetter();
			panel.add( cFactory.createTextLabel( label ), NewGridLayout.createConstrain( 0, 1, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_ZERO_INSETS, 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.STRETCH ) );
			panel.add( genrap.ui.appLogic.helpers.CompsHelper.createButton( cFactory, createShowFilterOptsAction( configSetter ) ), NewGridLayout.createConstrain( 1, 2, 2, 3, genrap.ui.framework.types.Insets.create( 0, 5, 0, 5 ), 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.BEGIN ) );
		}

		/// <summary>
		/// Fills row 3, the last row of the left data panel. Its zero vertical insets end the
		/// group.
		/// </summary>
		private void addDataLimitComp(genrap.ui.framework.Panel panel) {
			ocean.models.Model label = dictionary.get( genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogDataLimit() );
			ocean.common.ArgProc configSetter = createDataLimitSetter();
			panel.add( cFactory.createTextLabel( label ), NewGridLayout.createConstrain( 0, 1, 3, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS, 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.STRETCH ) );
			panel.add( genrap.ui.appLogic.helpers.CompsHelper.createButton( cFactory, createShowDataLimitAction( configSetter ) ), NewGridLayout.createConstrain( 1, 2, 3, 4, genrap.ui.framework.types.Insets.create( 0, 0, 0, 5 ), 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.BEGIN ) );
		}
		
		/// <summary>
		/// Builds two sub-panels on their own grids and places them side by side in an outer panel
		/// with the main margins. On the left are the data divider and the three label and button
		/// rows; on the right are the selections divider and the conditions control.
		/// </summary>
		private genrap.ui.framework.CompHandle createUFSConfComp() {
			genrap.ui.framework.Panel retVal2 = genrap.ui.framework.FrameworkCreator.createPanelWithInsets( LayoutConstsFunc.MAIN_PANEL_MARGINS, new genrap.ui.appLogic.layouts.NewGridLayout() );
			genrap.ui.framework.Panel lPan = genrap.ui.framework.FrameworkCreator.createPanel( new genrap.ui.appLogic.layouts.NewGridLayout() );
			lPan.add( cFactory.createDivider( dictionary.get( genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogData() ) ), NewGridLayout.createConstrain( 0, 2, 0, 1, genrap.ui.framework.types.Insets.create(0, 5, 0, 0), 1.0, 0.0, NewGridLayout.STRETCH, NewGridLayout.STRETCH ) );
			addDisplayDataComp( lPan );
			addFilterOptsComp( lPan );
			addDataLimitComp( lPan );
			genrap.ui.framework.Panel rPan = genrap.ui.framework.FrameworkCreator.createPanel( new genrap.ui.appLogic.layouts.NewGridLayout() );
			rPan.add( cFactory.createDivider( dictionary.get( genrap.lang.helpers.OtherlabelDictLabelKeys.getConfigDialogSelections() ) ), NewGridLayout.createConstrain( 0, 1, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS, 1.0, 0.0, NewGridLayout.STRETCH, NewGridLayout.STRETCH ) );
			// The conditions control is driven by its own flags model from createCondSelFlagsM,
			// separate from the toolbar and visual flag models.
			genrap.ui.framework.CompHandle condSelHC = createShowConditionsComp( createCondSelFlagsM() );
			rPan.add( condSelHC, NewGridLayout.createConstrain( 0, 1, 1, 2, genrap.ui.framework.types.Insets.create( 0, 0, 5, 5 ), 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.STRETCH ) );
			// The left panel gets a right inset of 10 to keep the columns apart. Both panels have
			// a horizontal weight of 1.0, so they share the width.
			retVal2.add( lPan.getHandle(), NewGridLayout.createConstrain( 0, 1, 0, 1, genrap.ui.framework.types.Insets.create( 0, 0, 0, 10 ), 1.0, 0.0, NewGridLayout.STRETCH, NewGridLayout.STRETCH ) );
			retVal2.add( rPan.getHandle(), NewGridLayout.createConstrain( 1, 2, 0, 1, genrap.ui.framework.types.Insets.create( 0, 0, 0, 0 ), 1.0, 0.0, NewGridLayout.STRETCH, NewGridLayout.STRETCH ) );
			return retVal2.getHandle();
		}

		/// <summary>
		/// Holds the path in a local SimpleModel seeded with initialPath. A CachedModel with
		/// StringEqualsComparator sits between that model and the text box. Typing writes only to
		/// the local model through setter; outerSetter reaches only createBrowseButton, together
		/// with the local setter and model. The field goes in row 1, column 1, and its button in
		/// column 2.
		/// </summary>
		private void addFirstPathField(genrap.ui.framework.Panel panel, string initialPath, ocean.common.ArgProc outerSetter) {
			ocean.models.SimpleModel modelMO = new ocean.models.SimpleModel( initialPath );
			ocean.models.Model modelM = new ocean.models.CachedModel( modelMO.getModel(), new genrap.ui.appLogic.mgrs.ConfigDialog.StringEqualsComparator() );
			ocean.common.ArgProc setter = modelMO.getSetter();
			genrap.ui.compLib.@base.TextBoxHandle textHC = cFactory.createRichTextBox( PATH_FIELD_ROWS, PATH_FIELD_WIDTH, modelM, setter, TRUE_MODEL, null, false );
			// The rich text box handle is rewrapped so that it carries its focus transfer when
			// added to the panel.
			genrap.ui.framework.CompHandle transfHC = genrap.ui.appLogic.helpers.CompHandleHelper.createHandleWithFocusTransfer( textHC.getHandle(), textHC.getFocusTransfer() );
			genrap.ui.framework.CompHandle buttonProc = createBrowseButton( setter, modelM, outerSetter );
			panel.add( transfHC, NewGridLayout.createConstrain( 1, 2, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.STRETCH ) );
			panel.add( buttonProc, NewGridLayout.createConstrain( 2, 3, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.STRETCH ) );
		}
		
		/// <summary>
		/// Same construction as addFirstPathField, but the cache uses TextEqualsComparator and the
		/// field sits in row 2 with zero vertical insets, closing the group.
		/// </summary>
		private void addLastPathField(genrap.ui.framework.Panel panel, string initialPath, ocean.common.ArgProc outerSetter) {
			ocean.models.SimpleModel modelMO = new ocean.models.SimpleModel( initialPath );
			ocean.models.Model modelM = new ocean.models.CachedModel( modelMO.getModel(), new genrap.ui.appLogic.mgrs.ConfigDialog.TextEqualsComparator() );
			ocean.common.ArgProc setter = modelMO.getSetter();
			genrap.ui.compLib.@base.TextBoxHandle textHC = cFactory.createRichTextBox( PATH_FIELD_ROWS, PATH_FIELD_WIDTH, modelM, setter, TRUE_MODEL, null, false );
			genrap.ui.framework.CompHandle transfHC = genrap.ui.appLogic.helpers.CompHandleHelper.createHandleWithFocusTransfer( textHC.getHandle(), textHC.getFocusTransfer() );
			genrap.ui.framework.CompHandle buttonProc = createBrowseButton( setter, modelM, outerSetter );
			panel.add( transfHC, NewGridLayout.createConstrain( 1, 2, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.STRETCH ) );
			panel.add( buttonProc, NewGridLayout.createConstrain( 2, 3, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 0.0, 0.0, NewGridLayout.BEGIN, NewGridLayout.STRETCH ) );
		}

		private ocean.models.Model createVisualFlagsM() {
			// A new FilterModel over configSM's model is built on each call, so separate callers
			// get separate filter instances.
			ocean.models.Model retVal  = new ocean.models.FilterModel( configSM.getModel(), new genrap.ui.appLogic.mgrs.ConfigDialog.VisualFlagsFilter() );
			return retVal;
		}
		
		private static genrap.ui.framework.types.BoolOption asBoolOption( bool b ) {
			return !b ? genrap.ui.framework.types.BoolOption.createFalse() : genrap.ui.framework.types.BoolOption.createTrue();
		}
		
		/// <summary>
		/// Wraps the setter in an Action with no image or shortcut, always enabled through
		/// TRUE_MODEL, whose checked state comes from selectedM. EMPTY_PROC goes in the slot where
		/// createComboBox takes a focus transfer.
		/// </summary>
		private genrap.ui.framework.CompHandle createCheckBox(ocean.models.Model labelM, ocean.models.Model selectedM, ocean.common.Proc setter) {
			genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action( setter, genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), labelM, TRUE_MODEL, selectedM );
			return cFactory.createCheckBox( action, EMPTY_PROC );
		}
		
		private ocean.models.Model createToolbarFlagsM() {
			// The filter gets this dialog, so it can use the dialog's members when it extracts the
			// toolbar flags.
			return new ocean.models.FilterModel( configSM.getModel(), new genrap.ui.appLogic.mgrs.ConfigDialog.DialogToolbarFlagsFilter(this) );
		}
		
		/// <summary>
		/// Offers a fixed list of ten zoom choices in this order: eight normal factors from 5.0
		/// down to 0.1, then page width, then whole page. ZoomListFilter, built with this dialog,
		/// is passed as the list filter. The enabled model is a constant true, and selectedM
		/// supplies the current choice.
		/// </summary>
		private genrap.ui.framework.CompHandle createZoomControl(ocean.common.ArgProc zoomSetter, ocean.models.Model selectedM, ocean.common.Proc focusTransfer) {
			genrap.ui.compLib.@base.ListFilter filter = new genrap.ui.appLogic.mgrs.ConfigDialog.ZoomListFilter(this);
			object[] zoomTab = 
				new object[]{genrap.logic.intf.appliers.Zoom.createNormal( 5.0 ),genrap.logic.intf.appliers.Zoom.createNormal( 2.0 ),genrap.logic.intf.appliers.Zoom.createNormal( 1.5 ),genrap.logic.intf.appliers.Zoom.createNormal( 1.0 ),genrap.logic.intf.appliers.Zoom.createNormal( 0.75 ),genrap.logic.intf.appliers.Zoom.createNormal( 0.5 ),genrap.logic.intf.appliers.Zoom.createNormal( 0.25 ),genrap.logic.intf.appliers.Zoom.createNormal( 0.1f ),genrap.logic.intf.appliers.Zoom.createPageWidth(),genrap.logic.intf.appliers.Zoom.createAllPage()};
			ocean.models.Model comboListM = new ocean.models.ConstModel( zoomTab );
			genrap.ui.compLib.@base.ListAction setter = new genrap.ui.compLib.@base.ListAction( zoomSetter, new ocean.models.ConstModel( new java.lang.Boolean( true ) ), selectedM, comboListM, filter );
			return cFactory.createComboBox( setter, focusTransfer );
		}
		
		private genrap.ui.framework.CompHandle createLangControl(ocean.common.ArgProc langSetter, ocean.models.Model selectedM, ocean.common.Proc focusTransfer) {
			genrap.ui.compLib.@base.ListFilter filter = new genrap.ui.appLogic.mgrs.ConfigDialog.LangListFilter(this);
			// Copies the languages taken from langsDict into a plain object array, because
			// ConstModel takes an array. An empty language set gives an empty combo list.
			genrap.lang.Langs langsWrap = genrap.lang.DictionaryFunc.getLangs( langsDict );
			object[] langTab;
langTab = new object[langsWrap.size()];
			for( int idx = 0 ; idx < langsWrap.size() ; idx++ ) {
				genrap.lang.Lang lang = langsWrap.get( idx );
				langTab[idx] = lang;
			}
			ocean.models.Model comboListM = new ocean.models.ConstModel( langTab );
			genrap.ui.compLib.@base.ListAction setter = new genrap.ui.compLib.@base.ListAction( langSetter, new ocean.models.ConstModel( new java.lang.Boolean( true ) ), selectedM, comboListM, filter );
			return cFactory.createComboBox( setter, focusTransfer );
		}

		private genrap.ui.compLib.@base.Tab createTab(genrap.ui.framework.CompHandle handle, ocean.models.Model nameM) {
			genrap.ui.compLib.@base.Tab retVal = new genrap.ui.compLib.@base.Tab( nameM, genrap.ui.framework.types.ImageOption.createNone(), handle );
			return retVal;
		}
		
		/// <summary>
		/// Shortens a path longer than maxSize by keeping sizePart = maxSize / 2 - 1 characters
		/// from each end with "{..}" between them. Example: maxSize 10 and a 15-character string
		/// give sizePart 4, so the result is the first 4 characters, "{..}", and the last 4, which
		/// is 12 characters. With maxSize 1 sizePart is -1 and the string is returned unchanged;
		/// with maxSize 2 or 3 only "{..}" remains.
		/// </summary>
		private static string preparePath(string str, int maxSize ) {
			string retVal;
			if ( com.ms.vjsharp.lang.StringImpl.length(str) <= maxSize ){
				retVal = str;
			} else {
				int sizePart = maxSize / 2 - 1;
				if ( sizePart < 0 ) {
					retVal = str;
				} else {
					retVal = new System.Text.StringBuilder(""). 
						Append(com.ms.vjsharp.lang.StringImpl.substring(str, 0, sizePart)).
						Append("{..}").
						Append(com.ms.vjsharp.lang.StringImpl.substring(str, com.ms.vjsharp.lang.StringImpl.length(str) - sizePart)). ToString();
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Builds the recently used data source list. The selection model starts at the first entry
		/// of the history. One derived model depends on the selection and one on the history being
		/// non-empty. A double click deletes the selected source, and the clear action empties the
		/// history and then resets the selection.
		/// </summary>
		private genrap.ui.framework.CompHandle createDsHistComp() {
			ocean.models.Model dsHistM = getDsHistM();
			ocean.models.SimpleModel selectedMO = new ocean.models.SimpleModel( getFirstDsFromList( dsHistM ) );
			genrap.ui.compLib.@base.ListFilter lF = new genrap.ui.appLogic.mgrs.ConfigDialog.DsHistListFilter(this);
			ocean.models.Model notEmptyDsListAndSelectedM = createNotEmptyDsListAndSelectedM( selectedMO.getModel() );
			ocean.models.Model notEmptyDsListM = createNotEmptyDsListM( dsHistM );
			ocean.common.Proc clearSelectionProc = new genrap.ui.appLogic.mgrs.ConfigDialog.ClearDsSelectionProc(this, selectedMO);
			// The double-click handler is the delete Proc, which gets the selection model so it
			// can move the selection after a removal.
			ocean.common.Proc dualClickProc = createDelFromDsHistProc( selectedMO );
			ocean.common.Proc clearDsHistProc = createClearDsHistProc( clearSelectionProc );
			ocean.models.Model labelM = dictionary.get( genrap.lang.helpers.LabelDictLabelKeys.getConfigDialogRecentlyUsedDataSources() );
			return createListComp( labelM, dsHistM, selectedMO, lF, notEmptyDsListAndSelectedM, notEmptyDsListM, dualClickProc, clearDsHistProc );
		}
		
		private ocean.models.Model createNotEmptyDsListM(ocean.models.Model histM) {
			// Filters the history model through NotEmptyDsListFilter, built with this dialog. The
			// result goes to createListComp alongside the history.
			return new ocean.models.FilterModel( histM, new genrap.ui.appLogic.mgrs.ConfigDialog.NotEmptyDsListFilter(this) );
		}
		
		private ocean.models.Model createNotEmptyDsListAndSelectedM(ocean.models.Model selectedM) {
			// Unlike the filter above, this one is built over the selection model, not the
			// history.
			return new ocean.models.FilterModel( selectedM, new genrap.ui.appLogic.mgrs.ConfigDialog.DsSelectedFilter(this) );
		}

		private ocean.common.Proc createClearDsHistProc(ocean.common.Proc clearSelectionProc) {
			return new genrap.ui.appLogic.mgrs.ConfigDialog.ClearDsHistProc(this, clearSelectionProc);
		}
		
		/// <summary>
		/// Replaces the server history with EMPTY through the immutable chain and stores the new
		/// FullConfig. The selection is cleared only after configSM.set, so it is reset against the
		/// already emptied history.
		/// </summary>
		private void doClearDsHist(ocean.common.Proc clearSelectionProc) {
			genrap.config.FullConfig conf = (genrap.config.FullConfig)configSM.get();
			genrap.config.Configuration inner = conf.getConfig();
			inner = inner.setServerHistory( genrap.config.ServerHistory.EMPTY );
			conf = conf.setConfig( inner );
			configSM.set( conf );
			clearSelectionProc.run();
		}
		
		private ocean.common.Proc createDelFromDsHistProc(ocean.models.SimpleModel selectedSM) {
			return new genrap.ui.appLogic.mgrs.ConfigDialog.DelFromDsHistProc(this, selectedSM);
		}
		
		/// <summary>
		/// Does nothing when the item is NONE_SERVER. Otherwise it walks the history from the end
		/// down, removing every entry whose server equals the item. Going backwards keeps the lower
		/// indices valid after each removal. Before the first match, last follows each visited
		/// server, so it ends as the entry just after the highest-index match. Example: [A, B, C,
		/// D] minus B selects C; minus D leaves NONE_SERVER; an unmatched item selects A and leaves
		/// the history's entries unchanged.
		/// </summary>
		private void doDelFromDsHist(genrap.config.DatabaseServerOption item, ocean.models.SimpleModel selectedSM) {
			if( !isNone( item ) ) {
				genrap.config.FullConfig conf = (genrap.config.FullConfig)configSM.get();
				genrap.config.Configuration inner = conf.getConfig();
				genrap.config.ServerHistory hist = inner.getServerHistory();
				genrap.config.DatabaseServerOption last = NONE_SERVER;
				bool found = false;
				for( int idx = hist.size() - 1 ; idx >= 0 ; idx-- ) {
					genrap.config.ServerWithState serv = hist.get( idx );
					if( item.eq( serv.getServer() ) ) {
						hist = hist.remove( idx );
						found = true;
					} else if( !found ) {
						last = serv.getServer();
					}
				}
				// The config is written back even when nothing matched, and the selection then
				// moves to last wrapped in an ObjectOption.
				inner = inner.setServerHistory( hist );
				conf = conf.setConfig( inner );
				configSM.set( conf );
				genrap.ui.compLib.@base.ObjectOption objOpt = genrap.ui.compLib.@base.ObjectOption.createValue( last );
				selectedSM.set( objOpt );
			}
		}
		
		/// <summary>
		/// Compares by eq, not by reference, against NONE_SERVER.
		/// </summary>
		private static bool isNone(genrap.config.DatabaseServerOption dso) {
			return dso.eq( NONE_SERVER );
		}
		
		/// <summary>
		/// Copies the list into a new array of the same size in index order; an empty list gives a
		/// zero-length array.
		/// </summary>
		private static genrap.config.DatabaseServerOption[] convertDsToArr(genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList list) {
			int size = list.size();
genrap.config.DatabaseServerOption[] ret;
ret = new genrap.config.DatabaseServerOption[size];
			for( int idx = 0 ; idx < size ; idx++ ) {
				ret[idx] = list.get( idx );
			}
			return ret;
		}
	}
}
