/*
 * Builds the component trees of a data source dialog. The first-step panel holds one radio button
 * per source kind, and the dialog also has connection forms for MSSQL and DB2, panels for Oracle,
 * XML, multi and Lotus sources, and an editor for a list of SQL commands. Radio buttons send a
 * set-kind first-step command. Form inputs read from state-holder models and write back through
 * setter procs. Several builders store the focus transfer of their first input in a field, and
 * runFirstStepFocusTransfer calls the ones createContent stored, so createContent must have run
 * before it.
 */
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.lang.helpers;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
namespace genrap.ui.appLogic.mgrs.dialogs.datasource
{
	public partial class DataSourceDialog
	{
		/// <summary>
		/// Creates the eight kind procs first and then one radio button per kind. Each button
		/// shares changesEnabledSM as its enabled model and has its own checked model. The third
		/// and fourth constraint arguments go up by one per button, so the buttons stack from row 0
		/// to row 7 in the order they are added. Ends by storing every button's focus transfer.
		/// </summary>
		private CompHandle createContent()
		{
			Panel result = FrameworkCreator.createPanel(new NewGridLayout());
			// Made before the buttons so it can be placed beside the history button in the last
			// row.
			CompHandle histList = createDataSetsList(true, histEnabledSM.getModel());
			// Each proc wraps the command from getSetKindCmd, so choosing a button sends the
			// first-step set-kind command for that kind.
			Proc mssqlProc = createInvokeNianioCmdProc(getSetKindCmd(DataSourceKind.createMsSql()));
			Proc oracleProc = createInvokeNianioCmdProc(getSetKindCmd(DataSourceKind.createOracle()));
			Proc db2Proc = createInvokeNianioCmdProc(getSetKindCmd(DataSourceKind.createDb2()));
			Proc xmlProc = createInvokeNianioCmdProc(getSetKindCmd(DataSourceKind.createXml()));
			Proc multiProc = createInvokeNianioCmdProc(getSetKindCmd(DataSourceKind.createMulti()));
			Proc noneProc = createInvokeNianioCmdProc(getSetKindCmd(DataSourceKind.createNone()));
			Proc histProc = createInvokeNianioCmdProc(getSetKindCmd(DataSourceKind.createHistory()));
			Proc lotusProc = createInvokeNianioCmdProc(getSetKindCmd(DataSourceKind.createLotus()));
			CompHandle mssqlRB = cFactory.createRadioButton(createAction(mssqlProc, changesEnabledSM.getModel(
				), dictionary.get(OtherlabelDictLabelKeys.getImportWizardSourceMssql()), mssqlRadioButtonCheckedSM
				.getModel()), EMPTY_PROC);
			result.add(mssqlRB, NewGridLayout.createConstrain(0, 2, 0, 1, 0.0, 0.0));
			CompHandle oracleRB = cFactory.createRadioButton(createAction(oracleProc, changesEnabledSM.getModel(
				), dictionary.get(OtherlabelDictLabelKeys.getImportWizardSourceOracle()), oracleRadioButtonCheckedSM
				.getModel()), EMPTY_PROC);
			result.add(oracleRB, NewGridLayout.createConstrain(0, 2, 1, 2, 0.0, 0.0));
			CompHandle db2RB = cFactory.createRadioButton(createAction(db2Proc, changesEnabledSM.getModel(
				), dictionary.get(OtherlabelDictLabelKeys.getImportWizardSourceDb2()), db2RadioButtonCheckedSM
				.getModel()), EMPTY_PROC);
			result.add(db2RB, NewGridLayout.createConstrain(0, 2, 2, 3, 0.0, 0.0));
			CompHandle xmlRB = cFactory.createRadioButton(createAction(xmlProc, changesEnabledSM.getModel(
				), dictionary.get(OtherlabelDictLabelKeys.getImportWizardSourceXml()), xmlRadioButtonCheckedSM
				.getModel()), EMPTY_PROC);
			result.add(xmlRB, NewGridLayout.createConstrain(0, 2, 3, 4, 0.0, 0.0));
			CompHandle multiRB = cFactory.createRadioButton(createAction(multiProc, changesEnabledSM.getModel(
				), dictionary.get(OtherlabelDictLabelKeys.getImportWizardSourceOdbc()), multiRadioButtonCheckedSM
				.getModel()), EMPTY_PROC);
			result.add(multiRB, NewGridLayout.createConstrain(0, 2, 4, 5, 0.0, 0.0));
			CompHandle lotusRB = cFactory.createRadioButton(createAction(lotusProc, changesEnabledSM.getModel(
				), dictionary.get(OtherlabelDictLabelKeys.getImportWizardSourceLotus()), lotusRadioButtonCheckedSM
				.getModel()), EMPTY_PROC);
			result.add(lotusRB, NewGridLayout.createConstrain(0, 2, 5, 6, 0.0, 0.0));
			CompHandle noneRB = cFactory.createRadioButton(createAction(noneProc, changesEnabledSM.getModel(
				), dictionary.get(OtherlabelDictLabelKeys.getImportWizardWorkOffline()), noneRadioButtonCheckedSM
				.getModel()), EMPTY_PROC);
			result.add(noneRB, NewGridLayout.createConstrain(0, 2, 6, 7, 0.0, 0.0));
			CompHandle histRB = cFactory.createRadioButton(createAction(histProc, changesEnabledSM.getModel(
				), dictionary.get(OtherlabelDictLabelKeys.getImportWizardHistoryRadioButton()), historyRadioButtonCheckedSM
				.getModel()), EMPTY_PROC);
			// The history button spans only column 0–1, so the data-sets list can take columns 1–3
			// of the same row.
			result.add(histRB, NewGridLayout.createConstrain(0, 1, 7, 8, 0.0, 0.0));
			result.add(histList, NewGridLayout.createConstrain(1, 3, 7, 8, 0.0, 0.0));
			// These fields are what runFirstStepFocusTransfer runs; the MSSQL button's transfer
			// goes into sqlJavaRBInitialFocusTransfer.
			histRBInitialFocusTransfer = histRB.getFocusTransfer();
			sqlJavaRBInitialFocusTransfer = mssqlRB.getFocusTransfer();
			oracleRBInitialFocusTransfer = oracleRB.getFocusTransfer();
			db2RBInitialFocusTransfer = db2RB.getFocusTransfer();
			xmlRBInitialFocusTransfer = xmlRB.getFocusTransfer();
			lotusRBInitialFocusTransfer = lotusRB.getFocusTransfer();
			noneRBInitialFocusTransfer = noneRB.getFocusTransfer();
			multiRBInitialFocusTransfer = multiRB.getFocusTransfer();
			return result.getHandle();
		}

		/// <summary>
		/// Nests the kind in a set-kind first-step command and wraps that in a DataSourceCmd.
		/// </summary>
		private DataSourceCmd getSetKindCmd(DataSourceKind kind)
		{
			DataSourceCmd result = DataSourceCmd.createFirstStepCmd(DataSourceFirstStepCmd.createSetKindCmd(
				kind));
			return result;
		}

		/// <summary>
		/// Tests the kind predicates in a fixed order and runs the stored focus transfer of the
		/// matching radio button. For example, an Oracle kind fails isNone and isMsSql, passes
		/// isOracle and runs oracleRBInitialFocusTransfer.
		/// </summary>
		private void runFirstStepFocusTransfer(DataSourceKind kind)
		{
			if (kind.isNone())
			{
				noneRBInitialFocusTransfer.run();
			}
			else
			{
				if (kind.isMsSql())
				{
					sqlJavaRBInitialFocusTransfer.run();
				}
				else
				{
					if (kind.isOracle())
					{
						oracleRBInitialFocusTransfer.run();
					}
					else
					{
						if (kind.isLotus())
						{
							lotusRBInitialFocusTransfer.run();
						}
						else
						{
							if (kind.isDb2())
							{
								db2RBInitialFocusTransfer.run();
							}
							else
							{
								if (kind.isXml())
								{
									xmlRBInitialFocusTransfer.run();
								}
								else
								{
									if (kind.isHistory())
									{
										histRBInitialFocusTransfer.run();
									}
									else
									{
										if (kind.isMulti())
										{
											multiRBInitialFocusTransfer.run();
										}
										else
										{
											// A kind that matches none of the eight tests ends
											// here with an error instead of moving focus.
											throw Err.errM(kind);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Passes the MSSQL server, database, user and password models, kind-specific setters, a
		/// description label and a fresh data-sets list to getDBPanel. Because the kind is MSSQL,
		/// getDBPanel also sets mssqlInitialFocusTransfer.
		/// </summary>
		private CompHandle createMssqlContent()
		{
			DataSourceDBType kind = DataSourceDBType.createMssql();
			CompHandle result = getDBPanel(mssqlServerInputSM.getModel(), mssqlDbInputSM.getModel()
				, mssqlUserInputSM.getModel(), mssqlPasswordInputSM.getModel(), getServerSetter(
				kind), getDbSetter(kind), getUserSetter(kind), getPasswordSetter(kind), cFactory
				.createTextLabel(dictionary.get(MessageDictLabelKeys.getServerMssqlDescr())), createDataSetsList
				(false, histEnabledSM.getModel()), kind);
			return result;
		}

		/// <summary>
		/// Hands the whole layout to getOracleDBPanel and adds only a data-sets list.
		/// </summary>
		private CompHandle createOraContent()
		{
			CompHandle result = getOracleDBPanel(createDataSetsList(false, histEnabledSM.getModel
				()));
			return result;
		}

		/// <summary>
		/// Places the command list (5 rows by SQL_COMMAND_SIZE characters) in column 0 over rows
		/// 0–4. The up, down, add and remove buttons go in column 1, one per row. A divider goes in
		/// row 4 and the full-command text box in row 5.
		/// </summary>
		private CompHandle createSqlCommandsPanel()
		{
			Panel result = FrameworkCreator.createPanel(new NewGridLayout());
			CompHandle nl = cFactory.createNewList(RowGraphicUnit.create(5), CharGraphicUnit.create
				(SQL_COMMAND_SIZE), getSqlCommandsAction(), null);
			result.add(nl, NewGridLayout.createConstrain(0, 1, 0, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS
				));
			// Stored so focus can be moved to the command list later.
			sqlCommandsInitialFocusTransfer = nl.getFocusTransfer();
			result.add(cFactory.createButton(getUpSqlCommandButton(), CompsHelper.EMPTY_PROC)
				, NewGridLayout.createConstrain(1, 2, 0, 1, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS
				));
			result.add(cFactory.createButton(getDownSqlCommandButton(), CompsHelper.EMPTY_PROC)
				, NewGridLayout.createConstrain(1, 2, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS
				));
			result.add(cFactory.createButton(getAddSqlCommandButton(), CompsHelper.EMPTY_PROC)
				, NewGridLayout.createConstrain(1, 2, 2, 3, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS
				));
			// The last button uses zero vertical insets, unlike the three above it.
			result.add(cFactory.createButton(getRemoveSqlCommandButton(), CompsHelper.EMPTY_PROC)
				, NewGridLayout.createConstrain(1, 2, 3, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS
				));
			result.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getImportWizardSqlCommand
				())), NewGridLayout.createConstrain(0, 2, 4, 5, LayoutConstsFunc.DIVIDER_INSETS));
			// The editor is 9 rows by 55 characters and edits sqlCommandText through
			// SetSqlCommandProc. Its enabled model is a fixed TRUE instead of changesEnabledSM.
			result.add(cFactory.createTextBox(RowGraphicUnit.create(9), CharGraphicUnit.create
				(55), sqlCommandText.getModel(), getSqlCommandSetter(), new ConstModel(java.lang.Boolean.TRUE)), NewGridLayout
				.createConstrain(0, 2, 5, 6, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS
				));
			return result.getHandle();
		}

		/// <summary>
		/// The up, down and remove buttons each take a separate enabled model from a state holder.
		/// </summary>
		private Action getUpSqlCommandButton()
		{
			Proc p = (new SqlCommandUpProc(this));
			Action rc = new Action(p, ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(
				), dictionary.get(ButtonDictLabelKeys.getUp()), upSqlCommandEnabledSM.getModel(), null);
			return rc;
		}

		private Action getDownSqlCommandButton()
		{
			Proc p = (new SqlCommandDownProc(this));
			Action rc = new Action(p, ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(
				), dictionary.get(ButtonDictLabelKeys.getDown()), downSqlCommandEnabledSM.getModel(), null);
			return rc;
		}

		/// <summary>
		/// Uses the short Action constructor with no enabled model, unlike the other three command
		/// buttons.
		/// </summary>
		private Action getAddSqlCommandButton()
		{
			Proc p = (new AddSqlCommandProc(this));
			Action rc = new Action(p, dictionary.get(ButtonDictLabelKeys.getImportWizardAdd()
				), ImageOption.createNone());
			return rc;
		}

		private Action getRemoveSqlCommandButton()
		{
			Proc p = (new RemoveSqlCommandProc(this));
			Action rc = new Action(p, ImageOption.createNone(), genrap.ui.compLib.types.Shortcut
				.createNone(), dictionary.get(ButtonDictLabelKeys.getImportWizardRemove()), removeSqlCommandEnabledSM
				.getModel(), null);
			return rc;
		}

		/// <summary>
		/// The list shows sqlCommands through SqlCommandListFilter, keeps its selection in
		/// selectedSqlCommnadSM and reports selections to SqlCommandSelectProc;
		/// CompsHelper.MODEL_TRUE is passed where the button actions pass their enabled models.
		/// </summary>
		private ListAction getSqlCommandsAction()
		{
			ListFilter llf = (new SqlCommandListFilter(this));
			ArgProc p = (new SqlCommandSelectProc(this));
			ListAction rc = new ListAction(p, CompsHelper.MODEL_TRUE, selectedSqlCommnadSM.getModel(), sqlCommands.getModel
				(), llf);
			return rc;
		}

		/// <summary>
		/// Makes a one-line preview of a command. The command must not be null, because its Length
		/// is read at once. For a command within SQL_COMMAND_SIZE, "SELECT *\nFROM t" is cut at the
		/// newline to "SELECT *". That is shorter than the input, so the result is "SELECT *...".
		/// </summary>
		private static string getShortCommand(string command)
		{
			string rc = command;
			if (rc.Length > SQL_COMMAND_SIZE)
			{
				// The cut length is the literal 47, not SQL_COMMAND_SIZE.
				rc = rc.Substring(0, 47);
			}
			// Runs after the length cut, so only the first line of the kept prefix remains.
			int idxNewLine = rc.IndexOf('\n');
			if (idxNewLine != -1)
			{
				rc = rc.Substring(0, idxNewLine);
			}
			// Compares with the original length, so the ellipsis marks a cut by either rule. A
			// short single-line command comes back unchanged.
			if (rc.Length < command.Length)
			{
				rc = rc + "...";
			}
			return rc;
		}

		/// <summary>
		/// Each call returns a new proc bound to this dialog.
		/// </summary>
		private ArgProc getSqlCommandSetter()
		{
			return (new SetSqlCommandProc(this));
		}

		/// <summary>
		/// Same form as MSSQL, but built from the DB2 state models and setters; getDBPanel sets
		/// db2InitialFocusTransfer for this kind.
		/// </summary>
		private CompHandle createDB2Content()
		{
			DataSourceDBType kind = DataSourceDBType.createDb2();
			CompHandle result = getDBPanel(db2ServerInputSM.getModel(), db2DbInputSM.getModel()
				, db2UserInputSM.getModel(), db2PasswordInputSM.getModel(), getServerSetter(kind
				), getDbSetter(kind), getUserSetter(kind), getPasswordSetter(kind), cFactory.createTextLabel
				(dictionary.get(MessageDictLabelKeys.getServerDb2Descr())), createDataSetsList(
				false, histEnabledSM.getModel()), kind);
			return result;
		}

		/// <summary>
		/// The two setters differ only in their flag and are passed in the same order as the XML
		/// and XSD file models.
		/// </summary>
		private CompHandle createXmlContent()
		{
			CompHandle result = getXmlPanel(xmlFileInputSM.getModel(), xsdFileInputSM.getModel
				(), getXmlSetter(true), getXmlSetter(false), createDataSetsList(false, histEnabledSM
				.getModel()));
			return result;
		}

		private CompHandle createMulitDSContent()
		{
			return getMultiDSPanel();
		}

		/// <summary>
		/// As with XML, the flag given to getLotusSetter is the only difference between the file
		/// setter and the server setter.
		/// </summary>
		private CompHandle createLotusContent()
		{
			CompHandle result = getLotusPanel(lotusFileInputSM.getModel(), lotusServerInputSM
				.getModel(), getLotusSetter(true), getLotusSetter(false), createDataSetsList(false
				, histEnabledSM.getModel()));
			return result;
		}

		/// <summary>
		/// Puts a NewGridLayout form in the center of a GridLayout panel. From top to bottom it
		/// holds: a divider, the server row, an optional description, the database row, an
		/// MSSQL-only check box, the user row, the password row, then the history and metadata
		/// parts. Only MSSQL and DB2 kinds are accepted.
		/// </summary>
		private CompHandle getDBPanel(Model serverGetter, Model dbGetter, Model userGetter
			, Model passGetter, ArgProc serverSetter, ArgProc dbSetter, ArgProc userSetter, 
			ArgProc passSetter, CompHandle servDescrOrNull, CompHandle histCompOrNull, DataSourceDBType
			 kind)
		{
			Panel result = FrameworkCreator.createPanel(new GridLayout());
			Panel cont = FrameworkCreator.createPanel(new NewGridLayout());
			CharGraphicUnit charWidth = CharGraphicUnit.create(15);
			// Kept in a variable so its focus transfer can be stored for this kind.
			CompHandle servInput = cFactory.createTextBox(RowGraphicUnit.create(1), charWidth, serverGetter, serverSetter, changesEnabledSM.getModel());
			if (kind.isMssql())
			{
				mssqlInitialFocusTransfer = servInput.getFocusTransfer();
			}
			else
			{
				if (kind.isDb2())
				{
					db2InitialFocusTransfer = servInput.getFocusTransfer();
				}
				else
				{
					// Any other DB type fails here, before anything is added to the form.
					throw Err.errM(kind);
				}
			}
			ImmOption nameConstr = NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS
				);
			ImmOption servConstr = NewGridLayout.createConstrain(1, 3, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS
				);
			// With a description under the server input, the server row switches to connected
			// vertical insets so the description stays close beneath it. Without one, the group
			// insets set above are kept.
			if (servDescrOrNull != null)
			{
				cont.add(servDescrOrNull, NewGridLayout.createConstrain(1, 2, 2, 3, LayoutConstsFunc
					.VERT_GROUP_HORIZ_GROUP_INSETS));
				nameConstr = NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS
					);
				servConstr = NewGridLayout.createConstrain(1, 3, 1, 2, LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS
					);
			}
			cont.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getServerField
				())), nameConstr);
			cont.add(servInput, servConstr);
			cont.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getDbField()))
				, NewGridLayout.createConstrain(0, 1, 3, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS
				));
			cont.add(cFactory.createTextBox(RowGraphicUnit.create(1), charWidth, dbGetter, dbSetter
				, changesEnabledSM.getModel()), NewGridLayout.createConstrain(1, 3, 3, 4, LayoutConstsFunc
				.VERT_GROUP_HORIZ_GROUP_INSETS));
			Insets userPwdIndent = LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS;
			// Only MSSQL gets the trusted check box in row 4. The user and password labels then
			// move 12 units further right: a left inset of L becomes L + 12.
			if (kind.eq(DataSourceDBType.createMssql()))
			{
				cont.add(cFactory.createCheckBox(getTrustedChkBoxAction(kind), EMPTY_PROC), NewGridLayout
					.createConstrain(0, 3, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS
					));
				// setLeft's result is assigned back to userPwdIndent, and both labels below use
				// that new value.
				userPwdIndent = userPwdIndent.setLeft(userPwdIndent.getLeft() + 12);
			}
			cont.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getUserField(
				))), NewGridLayout.createConstrain(0, 1, 5, 6, userPwdIndent));
			// User and password boxes take getUserPwdEnabledModel(kind) instead of
			// changesEnabledSM directly.
			cont.add(cFactory.createTextBox(RowGraphicUnit.create(1), charWidth, userGetter, 
				userSetter, getUserPwdEnabledModel(kind)), NewGridLayout.createConstrain(1, 3, 
				5, 6, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS));
			cont.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getPassField(
				))), NewGridLayout.createConstrain(0, 1, 6, 7, userPwdIndent));
			cont.add(cFactory.createPasswordBox(RowGraphicUnit.create(1), charWidth, passGetter
				, passSetter, getUserPwdEnabledModel(kind)), NewGridLayout.createConstrain(1, 3, 
				6, 7, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS));
			// Added after the fields, but its constraint puts it in row 0 across columns 0–4, so
			// where it appears does not depend on the order of add calls.
			cont.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getImportWizardDataSource
				())), NewGridLayout.createConstrain(0, 4, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS
				, 1.0, 0.0));
			// History and metadata components are added after every fixed row.
			addHistoryPanel(cont, histCompOrNull);
			addMetaDataRetrieveComp(cont);
			result.add(cont.getHandle(), GridLayout.createLocation(GridLocation.createCenter
				()));
			return result.getHandle();
		}

		/// <summary>
		/// Lays out a divider, then the database-name row with its input and a browse button in
		/// column 2, then the server row. It uses a 20-character width where the database form uses
		/// 15. The file input's focus transfer goes into lotusInitialFocusTransfer.
		/// </summary>
		private CompHandle getLotusPanel(Model fileGetter, Model dBGetter, ArgProc fileSetter
			, ArgProc dBSetter, CompHandle histCompOrNull)
		{
			Panel result = FrameworkCreator.createPanel(new GridLayout());
			Panel cont = FrameworkCreator.createPanel(new NewGridLayout());
			CharGraphicUnit width = CharGraphicUnit.create(20);
			CompHandle fileInput = cFactory.createTextBox(RowGraphicUnit.create(1), width, fileGetter
				, fileSetter, changesEnabledSM.getModel());
			lotusInitialFocusTransfer = fileInput.getFocusTransfer();
			cont.add(cFactory.createDivider(dictionary.get(HeaderDictLabelKeys.getSelectLotusDs
				())), NewGridLayout.createConstrain(0, 4, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS
				, 1.0, 0.0));
			cont.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getLotusDbName
				())), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS
				));
			cont.add(fileInput, NewGridLayout.createConstrain(1, 2, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS
				));
			cont.add(createLotusBrowseButton(), NewGridLayout.createConstrain(2, 3, 1, 2, LayoutConstsFunc
				.VERT_CONN_HORIZ_GROUP_INSETS));
			cont.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getLotusServerName
				())), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS
				));
			CompHandle servInput = cFactory.createTextBox(RowGraphicUnit.create(1), width, dBGetter
				, dBSetter, changesEnabledSM.getModel());
			// The server row uses zero vertical insets, as the last fixed row before
			// addHistoryPanel.
			cont.add(servInput, NewGridLayout.createConstrain(1, 2, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS
				));
			addHistoryPanel(cont, histCompOrNull);
			result.add(cont.getHandle(), GridLayout.createLocation(GridLocation.createCenter
				()));
			return result.getHandle();
		}
	}
}
