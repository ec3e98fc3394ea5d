/*
 * Builds three panels of the data source dialog: Oracle connection details, an XML/XSD file pair,
 * and a multi-data-source ODBC editor with its parameter list. It also supplies trusted-connection
 * helpers for MSSQL and DB2. Every input reads its value and enabled state from the dialog's
 * shared state models (the fields ending in SM, through getModel()). Edits go back through ArgProc
 * setters or helper objects, and buttons and radio buttons send DataSourceCmd commands through
 * createInvokeNianioCmdProc. Building the Oracle, XML and data-source-list parts also stores a
 * focus transfer in oracleInitialFocusTransfer, xmlInitialFocusTransfer and
 * multiInitialFocusTransfer, so those fields are set only after the matching panel has been built.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.datasource {
    
    public partial class DataSourceDialog {
        
        /// <summary>
        /// Wraps an inner NewGridLayout panel, which holds every row, inside an outer GridLayout
        /// panel that centres it. Each label and its input share the same third and fourth
        /// createConstrain arguments, so they line up: labels take the first pair 0,1 and inputs
        /// take 1,3. The TNS name box and the detailed-server box each pair with a radio button,
        /// and each radio sends its own Oracle step command when chosen. historyComp is only
        /// forwarded to addHistoryPanel.
        /// </summary>
        private genrap.ui.framework.CompHandle getOracleDBPanel(genrap.ui.framework.CompHandle historyComp) {
            DataSourceDialog self = this;
            genrap.ui.framework.Panel pan = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout());
            genrap.ui.framework.Panel innerPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            // One 15-character width is shared by the driver combo and all text and password
            // boxes, so the Oracle inputs stay equal in width.
            genrap.ui.framework.types.CharGraphicUnit width = genrap.ui.framework.types.CharGraphicUnit.create(15);
            // Both procs wrap an OracleDBStepCmd in DataSourceCmd.createOracleStepCmd. Choosing a
            // radio only sends a command; the boxes' enabled models, not this code, decide which
            // group becomes editable.
            ocean.common.Proc useDsnDescr = self.createInvokeNianioCmdProc(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createOracleStepCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetTnsnameDescrCmd()));
            ocean.common.Proc useDetailedDescr = self.createInvokeNianioCmdProc(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createOracleStepCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetDetailedDescrCmd()));
            innerPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getDriverField())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
            innerPanel.add(
                    self.getOracleDriverComboBox(width), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            // The TNS name box is enabled by oracleTnsnameEnabledSM, while the server and database
            // boxes below use oracleDetailsEnabledSM. The two descriptor groups can therefore be
            // switched on and off independently of the user and password boxes, which follow
            // changesEnabledSM.
            genrap.ui.framework.CompHandle nativeTnsname = cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), width, oracleTnsnameInputSM.getModel(), self.getOracleTnsnameSetter(), oracleTnsnameEnabledSM.getModel());
            // The radio's enabled state comes from oracleTnsRadioButtonEnabledSM, but the detailed
            // radio uses changesEnabledSM. The selected state comes from
            // oracleTnsnameDescriptorInputSM. The radio also receives the focus transfer of the
            // box it governs, which is why nativeTnsname is created before this line.
            innerPanel.add(
                    cFactory.createRadioButton(self.createAction(useDsnDescr, oracleTnsRadioButtonEnabledSM.getModel(), dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getTnsnameField()), oracleTnsnameDescriptorInputSM.getModel()), nativeTnsname.getFocusTransfer()), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
            innerPanel.add(
                    nativeTnsname, 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            genrap.ui.framework.CompHandle detailedServer = cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), width, oracleServerInputSM.getModel(), self.getOracleServerSetter(), oracleDetailsEnabledSM.getModel());
            // The detailed radio spans the first two arguments 0,3, the full label-plus-input
            // width, because its server input sits on the next row rather than beside it.
            innerPanel.add(
                    cFactory.createRadioButton(self.createAction(useDetailedDescr, changesEnabledSM.getModel(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDetailedRb()), oracleDetailedDescriptorInputSM.getModel()), detailedServer.getFocusTransfer()), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 3, 3, 4, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
            // The initial Oracle focus goes to the detailed server box, not the TNS name box.
            oracleInitialFocusTransfer = detailedServer.getFocusTransfer();
            // Server and database labels get INDENT_VERT_GROUP_HORIZ_GROUP_INSETS with five more
            // units on the left, so they sit indented under the detailed radio. For example, a
            // base left inset of 10 becomes 15. The value returned by setLeft is assigned back and
            // reused for both labels.
            genrap.ui.framework.types.Insets insets = genrap.ui.appLogic.layouts.LayoutConstsFunc.INDENT_VERT_GROUP_HORIZ_GROUP_INSETS;
            insets = insets.setLeft(insets.getLeft() + 5);
            innerPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getServerField())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 4, 5, insets, 0.0, 0.0));
            innerPanel.add(
                    detailedServer, 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 4, 5, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            innerPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getDbField())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 5, 6, insets, 0.0, 0.0));
            innerPanel.add(
                    cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), width, oracleDbInputSM.getModel(), self.getOracleDatabaseSetter(), oracleDetailsEnabledSM.getModel()), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 5, 6, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            innerPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getUserField())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 6, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
            innerPanel.add(
                    cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), width, oracleUserInputSM.getModel(), self.getOracleUserSetter(), changesEnabledSM.getModel()), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 6, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            // The password row is the last one, so it uses the ZERO vertical inset variants,
            // unlike the rows above it.
            innerPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getPassField())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 7, 8, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS, 0.0, 0.0));
            innerPanel.add(
                    cFactory.createPasswordBox(genrap.ui.framework.types.RowGraphicUnit.create(1), width, oraclePasswordInputSM.getModel(), self.getOraclePasswordSetter(), changesEnabledSM.getModel()), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 3, 7, 8, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS, 0.0, 0.0));
            // The divider is added last, but its constraint places it at index 0, spanning 0..4
            // with a horizontal weight of 1.0. The grid indices, not the order of the add calls,
            // decide where each component appears.
            innerPanel.add(
                    cFactory.createDivider(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getImportWizardDataSource())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 4, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.TOP_DIVIDER_INSETS, 1.0, 0.0));
            // History and metadata-retrieval components go into the same inner grid; their
            // positions are decided inside those helpers.
            self.addHistoryPanel(innerPanel, historyComp);
            self.addMetaDataRetrieveComp(innerPanel);
            pan.add(innerPanel.getHandle(), genrap.ui.appLogic.layouts.GridLayout.createLocation(genrap.ui.appLogic.layouts.GridLocation.createCenter()));
            return pan.getHandle();
        }
        
        /// <summary>
        /// The driver list is a constant model with exactly two entries, native then client.
        /// OracleDriverListFilter converts entries for display, and the selection is read from
        /// oracleDriverInputSM. A pick is written back through the SetOracleDriverProc returned by
        /// getDriverSetter, and only while changesEnabledSM allows changes.
        /// </summary>
        private genrap.ui.framework.CompHandle getOracleDriverComboBox(genrap.ui.framework.types.CharGraphicUnit length) {
            DataSourceDialog self = this;
            ocean.models.Model values = new ocean.models.ConstModel(new object[] {
                        genrap.ui.appLogic.mgrs.types.OracleDBDriver.createNative(), 
                        genrap.ui.appLogic.mgrs.types.OracleDBDriver.createClient()});
            genrap.ui.compLib.@base.ListFilter conv = new DataSourceDialog.OracleDriverListFilter(this);
            genrap.ui.compLib.@base.ListAction action = new genrap.ui.compLib.@base.ListAction(self.getDriverSetter(), changesEnabledSM.getModel(), oracleDriverInputSM.getModel(), values, conv);
            return cFactory.createComboBox(action, EMPTY_PROC, length);
        }
        
        /// <summary>
        /// A new setter instance is created on every call; nothing is cached.
        /// </summary>
        private ocean.common.ArgProc getDriverSetter() {
            return new DataSourceDialog.SetOracleDriverProc(this);
        }
        
        /// <summary>
        /// Builds the trusted-connection checkbox action: no image, no shortcut, a dictionary
        /// label, enabled by changesEnabledSM. The setter and getter are chosen by type.
        /// getTrustedGetter throws for any type other than MSSQL or DB2, so only those two types
        /// may be passed.
        /// </summary>
        private genrap.ui.compLib.@base.Action getTrustedChkBoxAction(genrap.ui.appLogic.mgrs.types.DataSourceDBType type) {
            DataSourceDialog self = this;
            genrap.ui.compLib.@base.Action result = new genrap.ui.compLib.@base.Action(self.getTrustedSetter(type), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getImportWizardTrustedConnectionChkbox()), changesEnabledSM.getModel(), self.getTrustedGetter(type));
            return result;
        }
        
        /// <summary>
        /// MSSQL binds the checkbox to mssqlTrustedInputSM. DB2 gets a constant false model, so its
        /// checkbox always reads unchecked whatever its setter does. Any other type raises
        /// Err.errM(type) rather than returning a default.
        /// </summary>
        private ocean.models.Model getTrustedGetter(genrap.ui.appLogic.mgrs.types.DataSourceDBType type) {
            ocean.models.Model result;
            if (type.isMssql()) {
                result = mssqlTrustedInputSM.getModel();
            }
            else if (type.isDb2()) {
                result = new ocean.models.ConstModel(genrap.ui.framework.types.BoolOption.createFalse());
            }
            else {
                throw ocean.common.Err.errM(type);
            }
            return result;
        }
        
        /// <summary>
        /// Chooses the model that enables user and password input. MSSQL uses
        /// mssqlUserPwdEnabledSM, which can differ from the general change flag. DB2 simply follows
        /// changesEnabledSM, and every other type throws Err.errM(type).
        /// </summary>
        private ocean.models.Model getUserPwdEnabledModel(genrap.ui.appLogic.mgrs.types.DataSourceDBType type) {
            ocean.models.Model result;
            if (type.isMssql()) {
                result = mssqlUserPwdEnabledSM.getModel();
            }
            else if (type.isDb2()) {
                result = changesEnabledSM.getModel();
            }
            else {
                throw ocean.common.Err.errM(type);
            }
            return result;
        }
        
        /// <summary>
        /// Takes its value models and setters as parameters, so the caller decides which state the
        /// XML and XSD boxes edit. The layout otherwise matches the Oracle panel: an inner grid
        /// centred in an outer GridLayout panel. histCompOrNull is only forwarded to
        /// addHistoryPanel.
        /// </summary>
        private genrap.ui.framework.CompHandle getXmlPanel(ocean.models.Model xmlGetter, ocean.models.Model xsdGetter, ocean.common.ArgProc xmlSetter, ocean.common.ArgProc xsdSetter, genrap.ui.framework.CompHandle histCompOrNull) {
            DataSourceDialog self = this;
            genrap.ui.framework.Panel pan = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout());
            genrap.ui.framework.Panel innerPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            // A 20-character width is shared by the XML and XSD boxes, five more than the Oracle
            // inputs.
            genrap.ui.framework.types.CharGraphicUnit width = genrap.ui.framework.types.CharGraphicUnit.create(20);
            genrap.ui.framework.CompHandle xmlNameInput = cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), width, xmlGetter, xmlSetter, changesEnabledSM.getModel());
            // The XML box is the panel's initial focus target, so its handle is created before the
            // rows are added.
            xmlInitialFocusTransfer = xmlNameInput.getFocusTransfer();
            innerPanel.add(
                    cFactory.createDivider(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getImportWizardDataSource())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 4, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.TOP_DIVIDER_INSETS, 1.0, 0.0));
            // Each file row is label, text box and browse button, taking first-pair indices 0..1,
            // 1..2 and 2..3. The XML row uses 1..3 for its other two arguments and the XSD row
            // uses 3..7.
            innerPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getXmlField())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
            innerPanel.add(
                    xmlNameInput, 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 1, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
            innerPanel.add(
                    self.createFirstBrowseButton(), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 3, 1, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
            // The XSD row is the last, so it uses the ZERO vertical inset variants.
            innerPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getXsdField())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 3, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS, 0.0, 0.0));
            innerPanel.add(
                    cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), width, xsdGetter, xsdSetter, changesEnabledSM.getModel()), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 3, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 0.0, 0.0));
            innerPanel.add(
                    self.createSecondBrowseButton(), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 3, 3, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS, 0.0, 0.0));
            self.addHistoryPanel(innerPanel, histCompOrNull);
            pan.add(innerPanel.getHandle(), genrap.ui.appLogic.layouts.GridLayout.createLocation(genrap.ui.appLogic.layouts.GridLocation.createCenter()));
            return pan.getHandle();
        }
        
        /// <summary>
        /// Unlike the other panels, this one has no outer GridLayout wrapper. The data source list
        /// fills first-pair indices 0..2 and the ODBC detail fields fill 2..5 of the same grid, so
        /// the two helpers must keep to those ranges.
        /// </summary>
        private genrap.ui.framework.CompHandle getMultiDSPanel() {
            DataSourceDialog self = this;
            genrap.ui.framework.Panel innerPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            self.addDSListPanel(innerPanel);
            self.addODBCDSPanel(innerPanel);
            return innerPanel.getHandle();
        }
        
        /// <summary>
        /// Adds the editor for the selected data source: name, ODBC type, ODBC name and parameters.
        /// Most inputs are enabled by selectedDSEnabledSM, so they are editable only when that
        /// model allows it.
        /// </summary>
        private void addODBCDSPanel(genrap.ui.framework.Panel odbcPanel) {
            DataSourceDialog self = this;
            odbcPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getImportWizardDatasourceName())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 3, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
            // The data source name box is 24 characters wide, the same as the type combo and the
            // ODBC name cards below.
            odbcPanel.add(
                    cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(24), dsNameSM.getModel(), self.getDSNameSetter(), selectedDSEnabledSM.getModel()), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(3, 5, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 0.0, 0.0));
            odbcPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getImportWizardOdbcType())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 3, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
            // The type combo's values and selection come from getDatasourceTypeAction.
            genrap.ui.framework.CompHandle dstypechoice = cFactory.createComboBox(self.getDatasourceTypeAction(), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, genrap.ui.framework.types.CharGraphicUnit.create(24));
            odbcPanel.add(
                    dstypechoice, 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(3, 5, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 0.0, 0.0));
            odbcPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getImportWizardName())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 3, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_NORMAL_HORIZ_CONN_INSETS, 0.0, 0.0));
            // The ODBC name has three interchangeable editors in a card panel, and
            // odbcNameConstrain's model chooses the visible card through the keys
            // CONSTAIN_SIMPLE_NAME, CONSTAIN_DROP_DOWN_NAME and CONSTAIN_NAME_WITH_BUTTON. All
            // three edit the same odbcNameSM value, so switching cards keeps the name.
            genrap.ui.framework.CardPanel cardPanel = genrap.ui.framework.FrameworkCreator.createCardPanel(odbcNameConstrain.getModel());
            cardPanel.addCard(
                    cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(24), odbcNameSM.getModel(), self.getODBCNameSetter(), selectedDSEnabledSM.getModel()), CONSTAIN_SIMPLE_NAME);
            // The drop-down card writes through SetODBCNameFromComboProc via getNameAction and
            // parses typed text with ODBCNameParser. The plain text cards write through
            // SetODBCNameProc instead.
            cardPanel.addCard(
                    cFactory.createComboBox(self.getNameAction(), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, self.getNameParser(), false, false), CONSTAIN_DROP_DOWN_NAME);
            genrap.ui.framework.Panel card2Panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 1, 5, 5));
            // This text box is 20 characters wide, narrower than the 24 of the simple card, and it
            // shares its row in card2Panel with the DSN file browse button.
            card2Panel.add(
                    cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(20), odbcNameSM.getModel(), self.getODBCNameSetter(), selectedDSEnabledSM.getModel()), genrap.ui.framework.types.ImmOption.createNone());
            card2Panel.add(
                    self.createDsnFileBrowseButton(), genrap.ui.framework.types.ImmOption.createNone());
            cardPanel.addCard(card2Panel.getHandle(), CONSTAIN_NAME_WITH_BUTTON);
            odbcPanel.add(
                    cardPanel.getHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(3, 5, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS, 0.0, 0.0));
            self.addODBCAdditinalParamsPanel(odbcPanel);
        }
        
        /// <summary>
        /// The browse button sends DsnFileButtonPressedCmd as a multi-DS step command; the file
        /// choice is handled wherever that command is processed. It is a toolbar-style button with
        /// the OPEN_FILE icon, enabled by selectedDSEnabledSM.
        /// </summary>
        private genrap.ui.framework.CompHandle createDsnFileBrowseButton() {
            DataSourceDialog self = this;
            genrap.ui.compLib.@base.Action action = self.createToolbarAction(self.createInvokeNianioCmdProc(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createDsnFileButtonPressedCmd())), selectedDSEnabledSM.getModel(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getImportWizardView()), genrap.ui.appLogic.helpers.ImageHelper.getImage(genrap.ui.appLogic.resources.IconsFunc.OPEN_FILE));
            return cFactory.createToolbarButton(action, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
        }
        
        /// <summary>
        /// Returns a new ODBCNameParser bound to this dialog on every call.
        /// </summary>
        private genrap.ui.compLib.@base.TextInputParser getNameParser() {
            genrap.ui.compLib.@base.TextInputParser result = new DataSourceDialog.ODBCNameParser(this);
            return result;
        }
        
        /// <summary>
        /// The drop-down's entries come from namesSM, its current value from odbcNameSM, and it is
        /// enabled by selectedDSEnabledSM. ODBCNameListFilter converts entries for display.
        /// </summary>
        private genrap.ui.compLib.@base.ListAction getNameAction() {
            ocean.common.ArgProc setter = new DataSourceDialog.SetODBCNameFromComboProc(this);
            genrap.ui.compLib.@base.ListFilter conv = new DataSourceDialog.ODBCNameListFilter(this);
            genrap.ui.compLib.@base.ListAction result = new genrap.ui.compLib.@base.ListAction(setter, selectedDSEnabledSM.getModel(), odbcNameSM.getModel(), namesSM.getModel(), conv);
            return result;
        }
        
        /// <summary>
        /// The parameter list is 6 rows by 25 characters and spans first-pair indices 2..4. The
        /// add, edit and remove buttons stack in 4..5, one per step 4..5, 5..6 and 6..7 of the
        /// other pair. The last button passes STRETCH and BEGIN for its cell.
        /// </summary>
        private void addODBCAdditinalParamsPanel(genrap.ui.framework.Panel odbcPanel) {
            DataSourceDialog self = this;
            odbcPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getImportWizardParams())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 3, 3, 4, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, 0.0, 0.0));
            genrap.ui.framework.CompHandle @params = cFactory.createNewList(genrap.ui.framework.types.RowGraphicUnit.create(6), genrap.ui.framework.types.CharGraphicUnit.create(25), self.getParamsListAction(), null);
            odbcPanel.add(
                    @params, 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 4, 4, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS, 0.0, 0.0));
            odbcPanel.add(
                    self.createAddParamButton(), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(4, 5, 4, 5, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, 0.0, 0.0));
            odbcPanel.add(
                    self.createEditParamButton(), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(4, 5, 5, 6, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, 0.0, 0.0));
            odbcPanel.add(
                    self.createRemoveParamButton(), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(4, 5, 6, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, 0.0, 0.0, genrap.ui.appLogic.layouts.NewGridLayout.STRETCH, genrap.ui.appLogic.layouts.NewGridLayout.BEGIN));
        }
        
        private genrap.ui.framework.CompHandle createAddParamButton() {
            DataSourceDialog self = this;
            // The default parameter name is read from the dictionary and cast to string once, when
            // the button is built, and is embedded in the command. A later dictionary change does
            // not reach it until the panel is rebuilt. The button is enabled by
            // selectedDSEnabledSM.
            genrap.ui.compLib.@base.Action action = self.createAction(self.createInvokeNianioCmdProc(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createAddODBCParamButtonPressedCmd(((string)(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getImportWizardNewParameterName()).get()))))), selectedDSEnabledSM.getModel(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getImportWizardAdd()), null);
            return genrap.ui.appLogic.helpers.CompsHelper.createButton(cFactory, action);
        }
        
        private genrap.ui.framework.CompHandle createEditParamButton() {
            DataSourceDialog self = this;
            // Edit and remove are enabled by selectedParamEnabledSM, unlike add, so they depend on
            // the parameter selection rather than only on the data source.
            genrap.ui.compLib.@base.Action action = self.createAction(self.createInvokeNianioCmdProc(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createEditODBCParamButtonPressedCmd())), selectedParamEnabledSM.getModel(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getImportWizardEdit()), null);
            return genrap.ui.appLogic.helpers.CompsHelper.createButton(cFactory, action);
        }
        
        private genrap.ui.framework.CompHandle createRemoveParamButton() {
            DataSourceDialog self = this;
            genrap.ui.compLib.@base.Action action = self.createAction(self.createInvokeNianioCmdProc(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createRemoveODBCParamButtonPressedCmd())), selectedParamEnabledSM.getModel(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getImportWizardRemove()), null);
            return genrap.ui.appLogic.helpers.CompsHelper.createButton(cFactory, action);
        }
        
        /// <summary>
        /// The parameter list draws its items from parametersSM and its selection from
        /// selectedParamSM. ODBCParamSelectProc receives selection changes, and the list is enabled
        /// by selectedDSEnabledSM.
        /// </summary>
        private genrap.ui.compLib.@base.ListAction getParamsListAction() {
            ocean.common.ArgProc setter = new DataSourceDialog.ODBCParamSelectProc(this);
            genrap.ui.compLib.@base.ListFilter conv = new DataSourceDialog.ODBCParamListFilter(this);
            genrap.ui.compLib.@base.ListAction result = new genrap.ui.compLib.@base.ListAction(setter, selectedDSEnabledSM.getModel(), selectedParamSM.getModel(), parametersSM.getModel(), conv);
            return result;
        }
        
        private ocean.common.ArgProc getDSNameSetter() {
            return new DataSourceDialog.SetDSNameProc(this);
        }
        
        /// <summary>
        /// The left column is its own nested NewGridLayout panel: a label, an 11-row by
        /// 15-character list, and a button strip. The whole strip is placed in the outer grid at
        /// 0..2 and 0..8, alongside the detail fields that sit at 2..5.
        /// </summary>
        private void addDSListPanel(genrap.ui.framework.Panel contPanel) {
            DataSourceDialog self = this;
            genrap.ui.framework.Panel dataSourcesPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            dataSourcesPanel.add(
                    cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getImportWizardDatasources())), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
            genrap.ui.framework.CompHandle dataSources = cFactory.createNewList(genrap.ui.framework.types.RowGraphicUnit.create(11), genrap.ui.framework.types.CharGraphicUnit.create(15), self.getDSListAction(), null);
            // The data source list is the multi-DS panel's initial focus target.
            multiInitialFocusTransfer = dataSources.getFocusTransfer();
            dataSourcesPanel.add(
                    dataSources, 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, 1, 7, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            genrap.ui.framework.Panel usersButtonsPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.ButtonsLayout(true));
            // Add is enabled by changesEnabledSM and needs no selection. Remove is enabled by
            // selectedDSEnabledSM, so removing depends on that model.
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(usersButtonsPanel, self.createAddDSButton());
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(usersButtonsPanel, self.createRemoveDSButton());
            dataSourcesPanel.add(
                    usersButtonsPanel.getHandle(), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, 7, 8));
            contPanel.add(
                    dataSourcesPanel.getHandle(), 
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, 0, 8, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS, 0.0, 0.0));
        }
        
        /// <summary>
        /// The list uses CompsHelper.MODEL_TRUE for its enabled state, so browsing and selecting
        /// data sources stays possible even when changes are disabled. Selection goes through
        /// DSSelectProc into selectedDSSM, over the items in datasourcesSM.
        /// </summary>
        private genrap.ui.compLib.@base.ListAction getDSListAction() {
            ocean.common.ArgProc setter = new DataSourceDialog.DSSelectProc(this);
            genrap.ui.compLib.@base.ListFilter conv = new DataSourceDialog.DSListFilter(this);
            genrap.ui.compLib.@base.ListAction action = new genrap.ui.compLib.@base.ListAction(setter, genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, selectedDSSM.getModel(), datasourcesSM.getModel(), conv);
            return action;
        }
        
        private genrap.ui.framework.CompHandle createAddDSButton() {
            DataSourceDialog self = this;
            // As with parameters, the new data source's default name is taken from the dictionary
            // at build time and carried inside the AddDSButtonPressed command.
            genrap.ui.compLib.@base.Action action = self.createAction(self.createInvokeNianioCmdProc(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createAddDSButtonPressedCmd(((string)(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getImportWizardNewDatasourceName()).get()))))), changesEnabledSM.getModel(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getImportWizardAdd()), null);
            return genrap.ui.appLogic.helpers.CompsHelper.createButton(cFactory, action);
        }
        
        private genrap.ui.framework.CompHandle createRemoveDSButton() {
            DataSourceDialog self = this;
            genrap.ui.compLib.@base.Action action = self.createAction(self.createInvokeNianioCmdProc(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createRemoveDSButtonPressedCmd())), selectedDSEnabledSM.getModel(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getImportWizardRemove()), null);
            return genrap.ui.appLogic.helpers.CompsHelper.createButton(cFactory, action);
        }
        
        /// <summary>
        /// Returns a new SetODBCNameProc each call; both plain text ODBC name cards get separate
        /// instances writing to the same state.
        /// </summary>
        private ocean.common.ArgProc getODBCNameSetter() {
            return new DataSourceDialog.SetODBCNameProc(this);
        }
        
        /// <summary>
        /// The type combo offers the fixed kinds from getDatasourceTypeValues. Its selection is
        /// bound to selectedTypeSM, changes go to OdbcDriverKindSelectHandler, and it is enabled by
        /// selectedDSEnabledSM.
        /// </summary>
        private genrap.ui.compLib.@base.ListAction getDatasourceTypeAction() {
            DataSourceDialog self = this;
            ocean.common.ArgProc setter = new DataSourceDialog.OdbcDriverKindSelectHandler(this);
            genrap.ui.compLib.@base.ListFilter conv = new DataSourceDialog.OdbcDriverKindListFilter(this);
            genrap.ui.compLib.@base.ListAction result = new genrap.ui.compLib.@base.ListAction(setter, selectedDSEnabledSM.getModel(), selectedTypeSM.getModel(), self.getDatasourceTypeValues(), conv);
            return result;
        }
        
        private ocean.models.Model getDatasourceTypeValues() {
            // Exactly three kinds, in display order DSN, driver, then file DSN. A new constant
            // model is built on every call.
            ocean.models.Model result = new ocean.models.ConstModel(new genrap.odl.intf.types.server.ODBCDriverKind[3] {
                        genrap.odl.intf.types.server.ODBCDriverKind.createDsn(), 
                        genrap.odl.intf.types.server.ODBCDriverKind.createDriver(), 
                        genrap.odl.intf.types.server.ODBCDriverKind.createFileDsn()});
            return result;
        }
    }
}
