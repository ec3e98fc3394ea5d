/*
 * Runs the wizard's command-and-state loop and keeps the dialog's widgets in step with it. Buttons
 * and file choosers turn user actions into DataSourceCmd values and pass them to invokeNianioCmd.
 * That method applies each command to the state in wizardNianioStateSM under a lock, stores the
 * new state, and posts both the old-to-new changes and any extra commands through doPost. The
 * setter factories return a handler object per database type or file field. The display methods
 * turn state variants into header text, colour, card, radio, default-button and focus updates, and
 * each one throws through Err.errM on a variant it does not handle.
 */
using genrap.ui.framework;
using ocean.common;
using ocean.models;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.dialogs.datasource;
using genrap.ui.appLogic.mgrs.dialogs.datasource.odbc_parameter;
using genrap.ui.appLogic.mgrs.dialogs.datasource.nianio;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.odl.intf.types.server;
using genrap.lang.helpers;
using genrap.config;
using FSPath = genrap.ui.compLib.types.FSPath;
using ODBCParameter = genrap.odl.intf.types.server.ODBCParameter;


namespace genrap.ui.appLogic.mgrs.dialogs.datasource
{
	public partial class DataSourceDialog
	{
		/// <summary>
		/// Adds the divider, the history label and the given history component as a group, and only
		/// when a component is supplied. With null, the panel is left exactly as it was.
		/// </summary>
		private void addHistoryPanel(Panel panel, CompHandle histCompOrNull)
		{
			if (histCompOrNull != null)
			{
				panel.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getImportWizardRecentlyUsed())),
						  NewGridLayout.createConstrain(0, 4, 8, 9, LayoutConstsFunc.DIVIDER_INSETS, 1, 0));

				panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getImportWizardHistory())),
						  NewGridLayout.createConstrain(0, 1, 9, 10,
							 LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS, 0, 0));

				panel.add(histCompOrNull,
						  NewGridLayout.createConstrain(1, 3, 9, 10, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS, 0, 0));
			}
		}

		/// <summary>
		/// Pressing this button does not open a file dialog itself. It sends a browse-pressed
		/// command for the XML step through invokeNianioCmd, and its enabled state follows the
		/// model of changesEnabledSM.
		/// </summary>
		private CompHandle createFirstBrowseButton()
		{
			Action action = createAction(createInvokeNianioCmdProc(DataSourceCmd.createXmlStepCmd(DataSourceXmlStepCmd.createXmlBrowseButtonPressedCmd())), changesEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getImportWizardView()), null);
			return CompsHelper.createButton(cFactory, action);
		}

		/// <summary>
		/// Enabled by lotusFileChooserEnabledSM rather than changesEnabledSM, so the Lotus chooser
		/// can be switched on or off separately from the XML and XSD buttons.
		/// </summary>
		private CompHandle createLotusBrowseButton()
		{
			Action action = createAction(createInvokeNianioCmdProc(DataSourceCmd.createLotusStepCmd(DataSourceLotusStepCmd.createBrowseButtonPressedCmd())), lotusFileChooserEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getImportWizardView()), null);
			return CompsHelper.createButton(cFactory, action);
		}

		/// <summary>
		/// Shares its enabled model with the XML browse button. It differs only in the command it
		/// sends (XSD browse pressed) and in its label key.
		/// </summary>
		private CompHandle createSecondBrowseButton()
		{
			Action action = createAction(createInvokeNianioCmdProc(DataSourceCmd.createXmlStepCmd(DataSourceXmlStepCmd.createXsdBrowseButtonPressedCmd())), changesEnabledSM.getModel(), dictionary.get(ButtonDictLabelKeys.getImportWizardSecondView()), null);
			return CompsHelper.createButton(cFactory, action);
		}

		/// <summary>
		/// Shows an open-file dialog filtered to .xml and feeds the chosen path back as a
		/// set-XML-file command. Cancel does nothing, a security exception shows a warning box, and
		/// any other failure is raised as an error.
		/// </summary>
		private void doShowXmlFileDialog(DataSourceXmlFileChooserParams @params)
		{
			DataSourceDialog outerInstance = this;

			ExtensionFilter filter = FileHelper.createSingleExtFilter(dictionary.get(OtherlabelDictLabelKeys.getXmlDataFileFilterDescr()).get().ToString(), "xml");
			FSPath initialPath = FSPath.create(@params.getXmlPath());
			// When no XML path is set yet (an empty string), the chooser starts from the history
			// file's URI instead.
			if (initialPath.getPath().Equals(""))
			{
				initialPath = FSPath.create(@params.getXmlHistFile().getUri());
			}
			// The outcome comes back as a result object that is OK, cancel, security exception or
			// something else; the branches below test for each of these.
			FileDialogResult result = cFactory.showOpenFileDialog(pc, initialPath, filter, dictionary);
			if (result.isOK())
			{
				// The state is not changed here; the path goes back through the command loop, and
				// the new state decides what the dialog shows.
				outerInstance.invokeNianioCmd(DataSourceCmd.createXmlStepCmd(DataSourceXmlStepCmd.createSetXmlFileCmd(result.asOK().getPath())));
			}
			else if (!result.isCANCEL())
			{
				// A security exception counts as an expected refusal: the user gets a warning and
				// the command loop is not touched.
				if (result.isSecurityException())
				{
					MsgBox.show(pc, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				}
				else
				{
					// Any result that is not OK, not cancel and not a security exception is
					// treated as unexpected and turned into an error built from the result.
					throw Err.errM(result);
				}
			}
		}

		/// <summary>
		/// Same flow as the XML chooser, but filtered to .nsf. The chosen file goes to the Lotus
		/// step as a set-file-name command.
		/// </summary>
		private void doShowLotusFileDialog(DataSourceLotusFileChooserParams @params)
		{
			DataSourceDialog outerInstance = this;

			ExtensionFilter filter = FileHelper.createSingleExtFilter(dictionary.get(OtherlabelDictLabelKeys.getXmlDataFileFilterDescr()).get().ToString(), "nsf");
			FSPath initialPath = FSPath.create(@params.getLotusFilePath());
			if (initialPath.getPath().Equals(""))
			{
				// When no Lotus file path is set, the chooser opens at the Lotus history path.
				initialPath = FSPath.create(@params.getLotusHistoryPath());
			}
			FileDialogResult result = cFactory.showOpenFileDialog(pc, initialPath, filter, dictionary);
			if (result.isOK())
			{
				outerInstance.invokeNianioCmd(DataSourceCmd.createLotusStepCmd(DataSourceLotusStepCmd.createSetFileNameFileCmd(result.asOK().getPath())));
			}
			else if (!result.isCANCEL())
			{
				if (result.isSecurityException())
				{
					MsgBox.show(pc, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				}
				else
				{
					throw Err.errM(result);
				}
			}
		}

		/// <summary>
		/// The start path comes from the same XML path and history file as the XML chooser. Only
		/// the .xsd filter, its description and the resulting set-XSD-file command differ.
		/// </summary>
		private void doShowXsdFileDialog(DataSourceXmlFileChooserParams @params)
		{
			DataSourceDialog outerInstance = this;

			ExtensionFilter filter = FileHelper.createSingleExtFilter(dictionary.get(OtherlabelDictLabelKeys.getXsdSchemaFileFilterDescr()).get().ToString(), "xsd");
			FSPath initialPath = FSPath.create(@params.getXmlPath());
			if (initialPath.getPath().Equals(""))
			{
				initialPath = FSPath.create(@params.getXmlHistFile().getUri());
			}
			FileDialogResult result = cFactory.showOpenFileDialog(pc, initialPath, filter, dictionary);
			if (result.isOK())
			{
				outerInstance.invokeNianioCmd(DataSourceCmd.createXmlStepCmd(DataSourceXmlStepCmd.createSetXsdFileCmd(result.asOK().getPath())));
			}
			else if (!result.isCANCEL())
			{
				if (result.isSecurityException())
				{
					MsgBox.show(pc, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				}
				else
				{
					throw Err.errM(result);
				}
			}
		}

		/// <summary>
		/// Chooser for .dsn files. The result goes to the multi-data-source step as an ODBC name
		/// rather than as a file field.
		/// </summary>
		private void doShowOpenDsnFileChooser(DsnFileChooserParams @params)
		{
			DataSourceDialog outerInstance = this;

			ExtensionFilter filter = FileHelper.createSingleExtFilter(dictionary.get(OtherlabelDictLabelKeys.getDsnFileFilterDescr()).get().ToString(), "dsn");
			FSPath initialPath = FSPath.create(@params.getFile());
			if (initialPath.getPath().Equals(""))
			{
				// With no DSN file set, the chooser starts at the relative path "./".
				initialPath = FSPath.create("./");
			}
			FileDialogResult result = cFactory.showOpenFileDialog(pc, initialPath, filter, dictionary);
			if (result.isOK())
			{
				// The chosen path is wrapped in SetODBCNameCmd with true as its second argument,
				// and then placed inside the multi-data-source step command.
				outerInstance.invokeNianioCmd(DataSourceCmd.createMultiDSStepCmd(DataSourceMultiDSStepCmd.createSetODBCNameCmd(SetODBCNameCmd.create(result.asOK().getPath(), true))));
			}
			else if (!result.isCANCEL())
			{
				if (result.isSecurityException())
				{
					MsgBox.show(pc, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				}
				else
				{
					throw Err.errM(result);
				}
			}
		}

		/// <summary>
		/// Opens the ODBC parameter editor with the parameter being edited and the list of existing
		/// parameters. A null result sends no command. Otherwise add picks between an add command
		/// and a set (replace) command for the same changed parameter.
		/// </summary>
		private void doShowODBCParamsDialog(ODBCParameterEditParams @params, bool add)
		{
			DataSourceDialog outerInstance = this;

			ODBCParameter changedParam = ODBCParameterDialog.tryShow(pc, cFactory, dictionary, @params.getParameter(), @params.getExistingParameters());
			if (changedParam != null)
			{
				if (add)
				{
					outerInstance.invokeNianioCmd(DataSourceCmd.createMultiDSStepCmd(DataSourceMultiDSStepCmd.createAddODBCParam(changedParam)));
				}
				else
				{
					outerInstance.invokeNianioCmd(DataSourceCmd.createMultiDSStepCmd(DataSourceMultiDSStepCmd.createSetODBCParam(changedParam)));
				}
			}
		}

		/// <summary>
		/// The Oracle setters have no type switch. Each call builds a new handler bound to this
		/// dialog, so nothing is cached between calls.
		/// </summary>
		private ArgProc getOracleTnsnameSetter()
		{
			return new OracleTnsnameHandler(this);
		}

		private ArgProc getOracleServerSetter()
		{
			return new OracleServerHandler(this);
		}

		private ArgProc getOracleDatabaseSetter()
		{
			return new OracleDatabaseHandler(this);
		}

		private ArgProc getOracleUserSetter()
		{
			return new OracleUserHandler(this);
		}

		private ArgProc getOraclePasswordSetter()
		{
			return new OraclePasswordHandler(this);
		}

		/// <summary>
		/// Only MSSQL and DB2 are handled. Any other DataSourceDBType throws through Err.errM, so a
		/// caller must not ask for a server setter for another type.
		/// </summary>
		private ArgProc getServerSetter(DataSourceDBType type)
		{
			ArgProc result;
			if (type.isMssql())
			{
				result = new MssqlServerHandler(this);
			}
			else if (type.isDb2())
			{
				result = new Db2ServerHandler(this);
			}
			else
			{
				throw Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// Same MSSQL/DB2 split as getServerSetter, returning the handler for the database field;
		/// any other type throws.
		/// </summary>
		private ArgProc getDbSetter(DataSourceDBType type)
		{
			ArgProc result;
			if (type.isMssql())
			{
				result = new MssqlDatabaseHandler(this);
			}
			else if (type.isDb2())
			{
				result = new Db2DatabaseHandler(this);
			}
			else
			{
				throw Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// For DB2 the trusted switch gets the shared EMPTY_PROC instead of a dedicated handler.
		/// Unlike the other setters this returns Proc, which takes no argument.
		/// </summary>
		private Proc getTrustedSetter(DataSourceDBType type)
		{
			Proc result;
			if (type.isMssql())
			{
				result = new MssqlSwitchTrustedHandler(this);
			}
			else if (type.isDb2())
			{
				result = EMPTY_PROC;
			}
			else
			{
				throw Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// Picks the user-field handler per type: MSSQL or DB2, with any other type throwing.
		/// </summary>
		private ArgProc getUserSetter(DataSourceDBType type)
		{
			ArgProc result;
			if (type.isMssql())
			{
				result = new MssqlUserHandler(this);
			}
			else if (type.isDb2())
			{
				result = new Db2UserHandler(this);
			}
			else
			{
				throw Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// Picks the password-field handler per type: MSSQL or DB2, with any other type throwing.
		/// </summary>
		private ArgProc getPasswordSetter(DataSourceDBType type)
		{
			ArgProc result;
			if (type.isMssql())
			{
				result = new MssqlPasswordHandler(this);
			}
			else if (type.isDb2())
			{
				result = new Db2PasswordHandler(this);
			}
			else
			{
				throw Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// One flag chooses between the two file fields of the XML step: true gives the XML file
		/// handler and false gives the XSD file handler.
		/// </summary>
		private ArgProc getXmlSetter(bool isXml)
		{
			ArgProc result;
			if (isXml)
			{
				result = new XmlFileHandler(this);
			}
			else
			{
				result = new XsdFileHandler(this);
			}
			return result;
		}

		/// <summary>
		/// True gives the handler for the Lotus file name and false the handler for the Lotus
		/// database name.
		/// </summary>
		private ArgProc getLotusSetter(bool isLotus)
		{
			ArgProc result;
			if (isLotus)
			{
				result = new LotusFileNameHandler(this);
			}
			else
			{
				result = new LotusDBNameHandler(this);
			}
			return result;
		}

		/// <summary>
		/// Moves the dialog's default button to OK or to Next. Any other button type throws.
		/// </summary>
		private void setDefaultButton(DataSourceDefaultButtonType type)
		{
			if (type.isOk())
			{
				dialog.changeDefaultButton(okButton);
			}
			else if (type.isNext())
			{
				dialog.changeDefaultButton(nextButton);
			}
			else
			{
				throw Err.errM(type);
			}
		}

		/// <summary>
		/// Each call updates exactly one radio button's checked model, chosen by kind, and leaves
		/// the others untouched. Clearing a previously selected button therefore needs its own call
		/// with selected set to false.
		/// </summary>
		private void setSelected(DataSourceRBSelection selection)
		{
			DataSourceDialog outerInstance = this;

			DataSourceKind kind = selection.getKind();
			if (kind.isMsSql())
			{
				mssqlRadioButtonCheckedSM.set(outerInstance.getBoolOption(selection.getSelected()));
			}
			else if (kind.isOracle())
			{
				oracleRadioButtonCheckedSM.set(outerInstance.getBoolOption(selection.getSelected()));
			}
			else if (kind.isDb2())
			{
				db2RadioButtonCheckedSM.set(outerInstance.getBoolOption(selection.getSelected()));
			}
			else if (kind.isXml())
			{
				xmlRadioButtonCheckedSM.set(outerInstance.getBoolOption(selection.getSelected()));
			}
			else if (kind.isMulti())
			{
				multiRadioButtonCheckedSM.set(outerInstance.getBoolOption(selection.getSelected()));
			}
			else if (kind.isNone())
			{
				noneRadioButtonCheckedSM.set(outerInstance.getBoolOption(selection.getSelected()));
			}
			else if (kind.isHistory())
			{
				historyRadioButtonCheckedSM.set(outerInstance.getBoolOption(selection.getSelected()));
			}
			else if (kind.isLotus())
			{
				lotusRadioButtonCheckedSM.set(outerInstance.getBoolOption(selection.getSelected()));
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		/// <summary>
		/// The radio-button models are set with BoolOption values, not a plain bool. For example,
		/// true becomes BoolOption.createTrue().
		/// </summary>
		private object getBoolOption(bool selected)
		{
			object result;
			if (selected)
			{
				result = BoolOption.createTrue();
			}
			else
			{
				result = BoolOption.createFalse();
			}
			return result;
		}

		/// <summary>
		/// Copies the list into an array of the same size in index order. An empty list gives an
		/// empty array.
		/// </summary>
		private static DatabaseServerOption[] convertToArr(DatabaseServerOptionList list)
		{
			int size = list.size();
			DatabaseServerOption[] result = new DatabaseServerOption[size];
			for (int i = 0; i < size; i++)
			{
				result[i] = list.get(i);
			}
			return result;
		}

		/// <summary>
		/// Builds the history combo box. Its items come from histArrSM, its selection is tied to
		/// historyChosenSM, and it is enabled by enabledM. The filter gets printDSName to shape how
		/// each option is shown, and a choice is handed to ChooseFromHistoryProc.
		/// </summary>
		private CompHandle createDataSetsList(bool printDSName, Model enabledM)
		{
			ListFilter filter = new ServerOptionListFilter(this, printDSName);
			ArgProc invokeNianioProc = new ChooseFromHistoryProc(this);
			ListAction listAction = new ListAction(invokeNianioProc, enabledM, historyChosenSM.getModel(), histArrSM.getModel(), filter);
			return cFactory.createComboBox(listAction, EMPTY_PROC, HISTORY_COMBO_WIDTH);
		}

		/// <summary>
		/// Normal headers are drawn in black and error headers in red. The colour is set before the
		/// text, and each variant maps to one dictionary label. An unknown outer or inner variant
		/// throws.
		/// </summary>
		private void setHeader(DataSourceHeader header)
		{
			if (header.isNormal())
			{
				colorSM.set(ColorHelper.BLACK);
				DataSourceNormalHeader normalHeader = header.asNormal();
				if (normalHeader.isImportWizardChooseSource())
				{
					headerSM.set(dictionary.get(OtherlabelDictLabelKeys.getImportWizardChooseSource()).get().ToString());
				}
				else if (normalHeader.isImportWizardMssqlMsg())
				{
					headerSM.set(dictionary.get(HeaderDictLabelKeys.getImportWizardMssqlMsg()).get().ToString());
				}
				else if (normalHeader.isImportWizardOracleMsg())
				{
					headerSM.set(dictionary.get(HeaderDictLabelKeys.getImportWizardOracleMsg()).get().ToString());
				}
				else if (normalHeader.isImportWizardDb2Msg())
				{
					headerSM.set(dictionary.get(HeaderDictLabelKeys.getImportWizardDb2Msg()).get().ToString());
				}
				else if (normalHeader.isImportWizardXmlMsg())
				{
					headerSM.set(dictionary.get(HeaderDictLabelKeys.getImportWizardXmlMsg()).get().ToString());
				}
				else if (normalHeader.isImportWizardMultiDSMsg())
				{
					headerSM.set(dictionary.get(HeaderDictLabelKeys.getImportWizardMultidsMsg()).get().ToString());
				}
				else if (normalHeader.isImportWizardLotusMsg())
				{
					headerSM.set(dictionary.get(HeaderDictLabelKeys.getSelectLotusDs()).get().ToString());
				}
				else if (normalHeader.isImportWizardSqlCommandsMsg())
				{
					headerSM.set(dictionary.get(MessageDictLabelKeys.getImportWizardSqlCommand()).get().ToString());
				}
				else
				{
					throw Err.errM(normalHeader);
				}
			}
			else if (header.isError())
			{
				colorSM.set(ColorHelper.RED);
				DataSourceErrorHeader errorHeader = header.asError();
				if (errorHeader.isEmptyDb())
				{
					// The empty-field errors share one template filled with the label of the
					// missing item. An empty database, for example, fills the template with the
					// database-object label.
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getEmpty(), dictionary.get(OtherlabelDictLabelKeys.getDbObject())).get().ToString());
				}
				else if (errorHeader.isEmptyServer())
				{
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getEmpty(), dictionary.get(OtherlabelDictLabelKeys.getServerObject())).get().ToString());
				}
				else if (errorHeader.isEmptyTnsName())
				{
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getEmpty(), dictionary.get(OtherlabelDictLabelKeys.getTnsnameObject())).get().ToString());
				}
				else if (errorHeader.isEmptyUser())
				{
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getEmpty(), dictionary.get(OtherlabelDictLabelKeys.getUserObject())).get().ToString());
				}
				else if (errorHeader.isEmptyPassword())
				{
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getEmpty(), dictionary.get(OtherlabelDictLabelKeys.getPassObject())).get().ToString());
				}
				else if (errorHeader.isEmptyXmlFile())
				{
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getEmpty(), dictionary.get(OtherlabelDictLabelKeys.getXmlObject())).get().ToString());
				}
				else if (errorHeader.isEmptyXsdFile())
				{
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getEmpty(), dictionary.get(OtherlabelDictLabelKeys.getXsdObject())).get().ToString());
				}
				else if (errorHeader.isEmptyDSName())
				{
					// The data-source-name and ODBC-name errors have their own whole messages
					// rather than using the shared empty template.
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getImportWizardDsname()).get().ToString());
				}
				else if (errorHeader.isEmptyODBCName())
				{
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getImportWizardOdbcName()).get().ToString());
				}
				else if (errorHeader.isExistingDSName())
				{
					// The clashing name from the header is passed into the message template as a
					// ConstModel argument.
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getImportWizardExistingDsname(), new ConstModel(errorHeader.asExistingDSName())).get().ToString());
				}
				else if (errorHeader.isDataSourceNotSupported())
				{
					// The name of the unsupported data source is inserted into the not-supported
					// template the same way.
					string dsName = errorHeader.asDataSourceNotSupported();
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getNotSupported(), new ConstModel(dsName)).get().ToString());
				}
				else if (errorHeader.isDriverNotSupported())
				{
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getImportWizardDriverNotSupported()).get().ToString());
				}
				else if (errorHeader.isAuthenticationNotSupported())
				{
					headerSM.set(dictionary.get(ErrorDictLabelKeys.getImportWizardAuthNotSupported()).get().ToString());
				}
				else
				{
					throw Err.errM(errorHeader);
				}
			}
			else
			{
				throw Err.errM(header);
			}
		}

		/// <summary>
		/// Each step maps to a fixed card number, from 0 for the first step to 7 for SQL commands.
		/// These numbers and the card panel's cards have to be changed together, and an unknown
		/// step throws.
		/// </summary>
		private void changeStep(DataSourceStep step)
		{
			if (step.isFirst())
			{
				layoutConstrainSM.set(CardPanel.createConstrain(0));
			}
			else if (step.isMssql())
			{
				layoutConstrainSM.set(CardPanel.createConstrain(1));
			}
			else if (step.isOracle())
			{
				layoutConstrainSM.set(CardPanel.createConstrain(2));
			}
			else if (step.isDb2())
			{
				layoutConstrainSM.set(CardPanel.createConstrain(3));
			}
			else if (step.isXml())
			{
				layoutConstrainSM.set(CardPanel.createConstrain(4));
			}
			else if (step.isLotus())
			{
				layoutConstrainSM.set(CardPanel.createConstrain(5));
			}
			else if (step.isMulti())
			{
				layoutConstrainSM.set(CardPanel.createConstrain(6));
			}
			else if (step.isSqlCommands())
			{
				layoutConstrainSM.set(CardPanel.createConstrain(7));
			}
			else
			{
				throw Err.errM(step);
			}
		}

		/// <summary>
		/// Picks which focus transfer the dialog uses at start, per selected kind. MSSQL uses
		/// sqlJavaRBInitialFocusTransfer, and an unknown kind throws.
		/// </summary>
		private void setInitialDialogFocus(DataSourceKind kind)
		{
			if (kind.isDb2())
			{
				dialog.setFocusTransfer(db2RBInitialFocusTransfer);
			}
			else if (kind.isHistory())
			{
				dialog.setFocusTransfer(histRBInitialFocusTransfer);
			}
			else if (kind.isMsSql())
			{
				dialog.setFocusTransfer(sqlJavaRBInitialFocusTransfer);
			}
			else if (kind.isNone())
			{
				dialog.setFocusTransfer(noneRBInitialFocusTransfer);
			}
			else if (kind.isOracle())
			{
				dialog.setFocusTransfer(oracleRBInitialFocusTransfer);
			}
			else if (kind.isLotus())
			{
				dialog.setFocusTransfer(lotusRBInitialFocusTransfer);
			}
			else if (kind.isXml())
			{
				dialog.setFocusTransfer(xmlRBInitialFocusTransfer);
			}
			else if (kind.isMulti())
			{
				dialog.setFocusTransfer(multiRBInitialFocusTransfer);
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		/// <summary>
		/// The single path through which every command changes the dialog. A C# lock is reentrant,
		/// so a command posted and run on the same thread inside this block re-enters it rather
		/// than blocking.
		/// </summary>
		private void invokeNianioCmd(DataSourceCmd cmd)
		{
			DataSourceDialog outerInstance = this;
            lock (@lock)
			{
				// Reads the current state, which is expected to be a DataSourceDialogState; the
				// cast throws if the model holds anything else.
				DataSourceDialogState initialState = (DataSourceDialogState)wizardNianioStateSM.get();
				// A fresh invoker is built for each command from the current state. After invoke,
				// both the new state and the queued external commands are read back from it.
				DataSourceCmd.InvokerST invokerState = DataSourceCmd.InvokerST.create(initialState, new DataSourceCommandInvoker());
				invokerState.getIntf().invoke(cmd);
				// The new state is stored before anything is sent out, so any code that reads
				// wizardNianioStateSM while the change and external commands are posted already
				// sees it.
				DataSourceDialogState newState = invokerState.getResult();

				// ustawiamy nowy stan
				wizardNianioStateSM.set(newState);


				// obsluga zdarzen modeli
				outerInstance.sendExternal(DataSourceNianioHelperFunc.getChanges(initialState, newState));

				// obsluga innych komend
				outerInstance.sendExternal(invokerState.getExternalCmds());
			}
		}

		/// <summary>
		/// Posts each command through doPost, one at a time in list order. An empty list posts
		/// nothing.
		/// </summary>
		private void sendExternal(DataSourceExtCmds result)
		{
			DataSourceDialog outerInstance = this;
			for (int i = 0; i < result.size(); i++)
			{
				// przetwarzamy komende
				outerInstance.doPost(result.get(i));
			}
		}
	}
}
