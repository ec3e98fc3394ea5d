/*
 * Runs a modal page-setup dialog for page size, orientation, margins, header and footer space, and
 * first/last-page header flags. The constructor turns the incoming PageSetup into a
 * PageSetupDialogState, creates one observable model per control, builds the controls bound to
 * those models, and then runs an init command. Each user action (the nested setter and proc
 * classes) calls invokeNianioCmd. That method runs a PageSetupCmd against the stored state under a
 * lock, saves the new state, and turns the old/new difference, plus the invoker's own external
 * commands, into model updates through doPost. The static show builds the dialog, blocks in
 * showModal, and returns resultOption, which stays CANCEL unless a SetResultOption external
 * command replaces it.
 */
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;
using Dim = genrap.ui.appLogic.mgrs.types.Dim;

namespace genrap.ui.appLogic.mgrs.dialogs.pagesetup
{
	
	/// <summary>
	/// Holds the dialog's state model, its per-control models and the built components; every
	/// instance is created and used by the static show.
	/// </summary>
	public class PageSetupDialog
	{
		
		/// <summary>
		/// Every length text box is one row high.
		/// </summary>
		private static RowGraphicUnit TEXT_BOX_ROWS;
		
		/// <summary>
		/// Width of the size and margin text boxes, in characters, sized for a length written with
		/// decimals.
		/// </summary>
		private static CharGraphicUnit TEXT_BOX_WIDTH;
		
		/// <summary>
		/// Narrower width used only by the header and footer boxes, sized for a length without
		/// decimals.
		/// </summary>
		private static CharGraphicUnit SMALL_TEXT_BOX_WIDTH;
		
		/// <summary>
		/// No-op procedure passed to the combo box, radio buttons and check boxes as their second
		/// procedure argument.
		/// </summary>
		private static Proc EMPTY_PROC;
		
		/// <summary>
		/// Serialises invokeNianioCmd so that reading the old state, storing the new one and
		/// pushing model updates happen as one step.
		/// </summary>
		private Monitor @lock;
		
		/// <summary>
		/// Holds the current PageSetupDialogState; invokeNianioCmd is the only code that replaces
		/// it, and it is the authoritative copy that the other models are derived from.
		/// </summary>
		private SimpleModel dialogStateSM;
		/// <summary>
		/// Text colour of the dialog header: black for the normal header, red when an error is
		/// shown.
		/// </summary>
		private SimpleModel colorSM;
		private SimpleModel dialogHeaderSM;
		private SimpleModel formatSM;
		private SimpleModel formatsSM;
		private SimpleModel widthSM;
		private SimpleModel heightSM;
		private SimpleModel portraitSM;
		private SimpleModel landscapeSM;
		private SimpleModel leftSM;
		private SimpleModel rightSM;
		private SimpleModel topSM;
		private SimpleModel bottomSM;
		private SimpleModel headerSM;
		private SimpleModel footerSM;
		private SimpleModel firstSM;
		private SimpleModel lastSM;
		/// <summary>
		/// Drives the OK button's enabled state; the Cancel button and all other controls use the
		/// constant enabled model instead.
		/// </summary>
		private SimpleModel okEnabledSM;
		private ParentComp pc;
		private genrap.ui.compLib.@base.CompsFactory cFactory;
		private genrap.ui.lang.Dictionary dictionary;
		/// <summary>
		/// Constant true model shared by all controls except OK, so none of them is ever disabled.
		/// </summary>
		private Model enabled;
		/// <summary>
		/// Focus procedure of the format combo box, captured while the body is built and handed to
		/// the dialog as its initial focus target.
		/// </summary>
		private Proc initialFocusTransfer;
		/// <summary>
		/// Locale decimal separator, used both to print lengths and by the command invoker to
		/// interpret typed lengths.
		/// </summary>
		private char decimalPoint;
		private DialogHandle dialog;
		/// <summary>
		/// Value returned by show; it starts as CANCEL and only a SetResultOption external command
		/// changes it.
		/// </summary>
		private PageSetupOption resultOption;
		private Panel mainPanel;
		private CompHandle okButton;
		
		
		
		/// <summary>
		/// Builds the shared size constants once per type.
		/// </summary>
		static PageSetupDialog()
		{
			TEXT_BOX_ROWS = RowGraphicUnit.create(1);
			TEXT_BOX_WIDTH = CharGraphicUnit.create(PageSetupDialogHelper.PAGE_LENGTH_WITH_DECIMALS_CHAR_COUNT);
			SMALL_TEXT_BOX_WIDTH = CharGraphicUnit.create(PageSetupDialogHelper.PAGE_LENGTH_WITHOUT_DECIMALS_CHAR_COUNT);
			EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
		}
		
		/// <summary>
		/// Order matters here: the models must exist before the widgets that bind to them are
		/// built. initialFocusTransfer is assigned inside getMainPanel, so it must run before
		/// setFocusTransfer. The init command runs last, so the dialog and every model it may
		/// update already exist.
		/// </summary>
		private PageSetupDialog(ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.logic.intf.types.PageSetup pageSetup, genrap.ui.lang.Dictionary dictionary)
		{
			@lock = new Monitor();
			colorSM = new SimpleModel(ColorHelper.BLACK);
			dialogHeaderSM = new SimpleModel("");
			// The text models start empty; they are filled only when external commands set them,
			// not from the initial state directly.
			widthSM = new SimpleModel("");
			heightSM = new SimpleModel("");
			portraitSM = new SimpleModel(BoolOption.createTrue());
			landscapeSM = new SimpleModel(BoolOption.createFalse());
			leftSM = new SimpleModel("");
			rightSM = new SimpleModel("");
			topSM = new SimpleModel("");
			bottomSM = new SimpleModel("");
			headerSM = new SimpleModel("");
			footerSM = new SimpleModel("");
			firstSM = new SimpleModel(BoolOption.createFalse());
			lastSM = new SimpleModel(BoolOption.createFalse());
			// Matches the initial state's okEnabled of true, so OK starts enabled.
			okEnabledSM = new SimpleModel(java.lang.Boolean.TRUE);
			initialFocusTransfer = CompsHelper.EMPTY_PROC;
			// Default result, kept if the dialog closes without a SetResultOption command.
			resultOption = PageSetupOption.createCANCEL();
			this.cFactory = cFactory;
			this.pc = pc;
			// Only the first character of the localized decimal-point label is used.
			decimalPoint = ((string) dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getDecimalPoint()).get())[0];
			this.dictionary = dictionary;
			// Placeholder custom format with an empty label; the format and format-list models
			// hold it until external commands replace them.
			genrap.ui.appLogic.mgrs.types.PageFormat newFormat = PageFormat.create(PageFormatKind.createCustom(), "");
			formatSM = new SimpleModel(newFormat);
			formatsSM = new SimpleModel(new object[]{ newFormat });
			// Reads dictionary and decimalPoint, so it must come after both are assigned.
			dialogStateSM = new SimpleModel(getInitialDialogState(pageSetup));
			enabled = new ConstModel(java.lang.Boolean.TRUE);
			mainPanel = genrap.ui.framework.FrameworkCreator.createPanel(new NewGridLayout());
			this.dialog = cFactory.createDialog(dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getPageSetupDialogName()));
			mainPanel.add(getHeader(), NewGridLayout.createConstrain(0, 1, 0, 1, Insets.create(0, 0, 0, 0), 1, 1, GridCellAlignment.createStretch(), GridCellAlignment.createStretch()));
			// The third and fourth constraint arguments place the header, body and buttons in rows
			// 0, 1 and 2 of the outer grid.
			mainPanel.add(getMainPanel(), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.MAIN_PANEL_MARGINS));
			// The OK button is kept in a field because it is also registered as the dialog's
			// default button below.
			okButton = createOkButton();
			mainPanel.add(createButtonsPanel(okButton), NewGridLayout.createConstrain(0, 1, 2, 3, Insets.create(0, 0, 0, 0), 1, 1, NewGridLayout.END, NewGridLayout.STRETCH));
			// initialFocusTransfer now holds the format combo box's focus procedure, which
			// addSizePanel set during getMainPanel.
			this.dialog.setFocusTransfer(initialFocusTransfer);
			// Registers OK as the default button of the main panel's component, so default
			// activation runs OkProc just as a click does.
			this.dialog.setCompWithDefaultButton(mainPanel.getHandle().getComp(), okButton.getComp(), null);
			// The diff posts only fields that differ between the old and new state. Initial state
			// values that the init command leaves unchanged therefore reach the blank models only
			// if the invoker's own external commands send them.
			invokeNianioCmd(PageSetupCmd.createInitCmd());
		}
		
		/// <summary>
		/// Converts the stored page setup into dialog state: every length becomes text using the
		/// locale decimal point, the format is matched against the known formats, errors start
		/// empty and OK starts enabled.
		/// </summary>
		private PageSetupDialogState getInitialDialogState(genrap.logic.intf.types.PageSetup pageSetup)
		{
			// The localized custom-format label is passed on so the format list includes an entry
			// under that name.
			string customFormat = (string) dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getCustomPageFormat()).get();
			genrap.ui.appLogic.mgrs.types.PageFormatArray pageFormats = PageSetupDialogHelper.createPageFormats(customFormat);
			genrap.reportschema.document.PageDim pageSize = pageSetup.getPageSize();
			genrap.reportschema.document.RSMargin margin = pageSetup.getMargin();
			// Lengths are kept as editable strings in the state, so the same text form is compared
			// and shown later.
			string widthS = LengthInterpreter.print(pageSize.getWidth(), decimalPoint);
			string heightS = LengthInterpreter.print(pageSize.getHeight(), decimalPoint);
			genrap.reportschema.document.RSPageOrient orient = pageSize.getOrient();
			string leftS = LengthInterpreter.print(margin.getLeft(), decimalPoint);
			string rightS = LengthInterpreter.print(margin.getRight(), decimalPoint);
			string topS = LengthInterpreter.print(margin.getTop(), decimalPoint);
			string bottomS = LengthInterpreter.print(margin.getBottom(), decimalPoint);
			// Picks the format whose dimensions match the page size for the given orientation,
			// from the same list that is stored in the state.
			genrap.ui.appLogic.mgrs.types.PageFormat format = PageSetupDialogHelper.figurePageFormat(DimOption.createDim(Dim.create(pageSize.getWidth(), pageSize.getHeight())), pageFormats, orient);
			string headerS = LengthInterpreter.print(pageSetup.getHfStyle().getTopSpace(), decimalPoint);
			string footerS = LengthInterpreter.print(pageSetup.getHfStyle().getBottomSpace(), decimalPoint);
			bool first = pageSetup.getSpecialHFPresence().getFirstPageHFPresent();
			bool last = pageSetup.getSpecialHFPresence().getLastPageHFPresent();
			// The argument order must match PageSetupDialogState.create: format, the size,
			// orientation and margin fields, header and footer, flags, errors, okEnabled, then the
			// format list.
			return PageSetupDialogState.create(format, widthS, heightS, orient, leftS, rightS, topS, bottomS, headerS, footerS, first, last, PageSetupErrors.EMPTY, true, pageFormats);
		}
		
		/// <summary>
		/// Single entry point for every change: runs the command against the current state, stores
		/// the result, then posts the state difference followed by the invoker's own external
		/// commands.
		/// </summary>
		private void invokeNianioCmd(PageSetupCmd cmd)
		{
			// The lock covers the whole read-invoke-store-post sequence, so two commands cannot
			// both start from the same old state.
			lock (@lock)
			{
				PageSetupDialogState oldState = (PageSetupDialogState) dialogStateSM.get();
				// A fresh invoker is built for each command, seeded with the current state and a
				// command invoker that knows the decimal point.
				PageSetupCmd.InvokerST invokerST = PageSetupCmd.InvokerST.create(oldState, new PageSetupCommandInvoker(decimalPoint));
				invokerST.getIntf().invoke(cmd);
				genrap.ui.appLogic.mgrs.types.PageSetupDialogState newState = invokerST.getResult();
				// The new state is stored before any model is updated, so any command issued while
				// the models are being updated starts from the new state.
				dialogStateSM.set(newState);
				// Difference-based commands go first; because the invoker's own commands are
				// posted after them, they win when both set the same model.
				sendExternal(getChanges(oldState, newState));
				// Carries commands that do not come from a state difference, such as the format
				// list, the result option and closing the dialog.
				sendExternal(invokerST.getExternalCmds());
			}
		}
		
		/// <summary>
		/// Collects the field-by-field difference between two states into one PageSetupExtCmds
		/// list.
		/// </summary>
		private PageSetupExtCmds getChanges(PageSetupDialogState oldState, PageSetupDialogState newState)
		{
			PageSetupExtCmds.AccST deliverer = new PageSetupExtCmds.AccST();
			doGetChanges(oldState, newState, deliverer);
			return deliverer.getResult();
		}
		
		/// <summary>
		/// Posts one external command per changed field, in a fixed order: format, width, height,
		/// orientation, margins, header and footer, first/last flags, error header, then OK
		/// enabled.
		/// </summary>
		private void doGetChanges(PageSetupDialogState oldState, PageSetupDialogState newState, PageSetupExtCmds.AccST deliverer)
		{
			// XOR with true negates a flag, so the boolean checks below post exactly when the old
			// and new flags differ. For example, old false gives true, and that matches a new
			// value of true.
			bool replaceExistingWith = true;
			// Formats are compared with eq; the text fields below use string Equals.
			if (!(oldState.getFormat()).eq(newState.getFormat()))
			{
				deliverer.post(PageSetupExtCmd.createSetFormatExtCmd(newState.getFormat()));
			}
			// Text comparison: an edit that yields the same text posts nothing.
			if (!oldState.getWidth().Equals(newState.getWidth()))
			{
				deliverer.post(PageSetupExtCmd.createSetWidthExtCmd(newState.getWidth()));
			}
			if (!oldState.getHeight().Equals(newState.getHeight()))
			{
				deliverer.post(PageSetupExtCmd.createSetHeightExtCmd(newState.getHeight()));
			}
			// Orientation becomes one of two argument-free commands, because doPost sets the
			// portrait and landscape radio models together.
			if (!(oldState.getOrient()).eq(newState.getOrient()))
			{
				genrap.reportschema.document.RSPageOrient orient = newState.getOrient();
				if (orient.isPortrait())
				{
					deliverer.post(PageSetupExtCmd.createSetOrientPortraitExtCmd());
				}
				else if (orient.isLandscape())
				{
					deliverer.post(PageSetupExtCmd.createSetOrientLandscapeExtCmd());
				}
				else
				{
					// An orientation that is neither portrait nor landscape throws.
					throw Err.errM(orient);
				}
			}
			if (!oldState.getLeft().Equals(newState.getLeft()))
			{
				deliverer.post(PageSetupExtCmd.createSetLeftExtCmd(newState.getLeft()));
			}
			if (!oldState.getRight().Equals(newState.getRight()))
			{
				deliverer.post(PageSetupExtCmd.createSetRightExtCmd(newState.getRight()));
			}
			if (!oldState.getTop().Equals(newState.getTop()))
			{
				deliverer.post(PageSetupExtCmd.createSetTopExtCmd(newState.getTop()));
			}
			if (!oldState.getBottom().Equals(newState.getBottom()))
			{
				deliverer.post(PageSetupExtCmd.createSetBottomExtCmd(newState.getBottom()));
			}
			if (!oldState.getHeader().Equals(newState.getHeader()))
			{
				deliverer.post(PageSetupExtCmd.createSetHeaderExtCmd(newState.getHeader()));
			}
			if (!oldState.getFooter().Equals(newState.getFooter()))
			{
				deliverer.post(PageSetupExtCmd.createSetFooterExtCmd(newState.getFooter()));
			}
			// Posts the new first-page flag only when it differs from the old one.
			if ((oldState.getFirstPage() ^ replaceExistingWith) == newState.getFirstPage())
			{
				deliverer.post(PageSetupExtCmd.createSetFirstPageExtCmd(newState.getFirstPage()));
			}
			if ((oldState.getLastPage() ^ replaceExistingWith) == newState.getLastPage())
			{
				deliverer.post(PageSetupExtCmd.createSetLastPageExtCmd(newState.getLastPage()));
			}
			// Any change in the error list rewrites the dialog header, either back to normal or to
			// an error message.
			if (!(oldState.getErrors()).eq(newState.getErrors()))
			{
				genrap.ui.appLogic.mgrs.types.PageSetupErrors errors = newState.getErrors();
				// An empty list restores the normal header text.
				if (errors.size() 
					== 0)
				{
					deliverer.post(PageSetupExtCmd.createSetDialogHeaderExtCmd(PageSetupHeader.createNormal()));
				}
				else
				{
					// Only the first error of a non-empty list is shown; the others do not reach
					// the header.
					genrap.ui.appLogic.mgrs.types.PageSetupError firstError = errors.get(0);
					deliverer.post(PageSetupExtCmd.createSetDialogHeaderExtCmd(PageSetupHeader.createError(firstError)));
				}
			}
			// The same XOR check as for the page flags, applied to the OK button state.
			if ((oldState.getOkEnabled() ^ replaceExistingWith) == newState.getOkEnabled())
			{
				deliverer.post(PageSetupExtCmd.createSetOkEnabledExtCmd(newState.getOkEnabled()));
			}
		}
		
		/// <summary>
		/// Applies the commands in list order; an empty list does nothing.
		/// </summary>
		private void sendExternal(genrap.ui.appLogic.mgrs.types.PageSetupExtCmds externalCmds)
		{
			for (int i = 0; i < externalCmds.size(); ++i)
			{
				doPost(externalCmds.get(i));
			}
		}
		
		/// <summary>
		/// Routes each external command to the model or field it controls; a command kind not
		/// handled here throws.
		/// </summary>
		private void doPost(PageSetupExtCmd cmd)
		{
			if (cmd.isSetFormatExtCmd())
			{
				// Changing formatSM updates the combo box's selection.
				formatSM.set(cmd.asSetFormatExtCmd());
			}
			else if (cmd.isSetWidthExtCmd())
			{
				widthSM.set(cmd.asSetWidthExtCmd());
			}
			else if (cmd.isSetHeightExtCmd())
			{
				heightSM.set(cmd.asSetHeightExtCmd());
			}
			else if (cmd.isSetOrientPortraitExtCmd())
			{
				// Both radio models are set each time so exactly one of them is selected.
				portraitSM.set(BoolOption.createTrue());
				landscapeSM.set(BoolOption.createFalse());
			}
			else if (cmd.isSetOrientLandscapeExtCmd())
			{
				portraitSM.set(BoolOption.createFalse());
				landscapeSM.set(BoolOption.createTrue());
			}
			else if (cmd.isSetLeftExtCmd())
			{
				leftSM.set(cmd.asSetLeftExtCmd());
			}
			else if (cmd.isSetRightExtCmd())
			{
				rightSM.set(cmd.asSetRightExtCmd());
			}
			else if (cmd.isSetTopExtCmd())
			{
				topSM.set(cmd.asSetTopExtCmd());
			}
			else if (cmd.isSetBottomExtCmd())
			{
				bottomSM.set(cmd.asSetBottomExtCmd());
			}
			else if (cmd.isSetHeaderExtCmd())
			{
				headerSM.set(cmd.asSetHeaderExtCmd());
			}
			else if (cmd.isSetFooterExtCmd())
			{
				footerSM.set(cmd.asSetFooterExtCmd());
			}
			else if (cmd.isSetFirstPageExtCmd())
			{
				// The boolean flag is wrapped into the option type that the check box model holds.
				firstSM.set(BoolOptionHelper.getOption(cmd.asSetFirstPageExtCmd()));
			}
			else if (cmd.isSetLastPageExtCmd())
			{
				lastSM.set(BoolOptionHelper.getOption(cmd.asSetLastPageExtCmd()));
			}
			else if (cmd.isSetDialogHeaderExtCmd())
			{
				genrap.ui.appLogic.mgrs.types.PageSetupHeader header = cmd.asSetDialogHeaderExtCmd();
				setHeader(header);
			}
			else if (cmd.isSetOkEnabledExtCmd())
			{
				// OK's enabled model holds a boxed Java Boolean, matching its initial value.
				okEnabledSM.set(new java.lang.Boolean(cmd.asSetOkEnabledExtCmd()));
			}
			else if (cmd.isSetResultOption())
			{
				// Recorded here and returned by show after the modal loop ends.
				resultOption = cmd.asSetResultOption();
			}
			else if (cmd.isSetFormatsExtCmd())
			{
				// Copies the format array into a plain object array, which is the form the combo
				// box list model holds.
				genrap.ui.appLogic.mgrs.types.PageFormatArray formats = cmd.asSetFormatsExtCmd();
				object[] os;
				int i;
				os = new object[formats.size()];
				for (i = 0; i < formats.size(); ++i)
				{
					os[i] = formats.get(i);
				}
				formatsSM.set(os);
			}
			else if (cmd.isCloseDialogExtCmd())
			{
				// Closing the dialog ends showModal, which lets the private show method continue.
				this.dialog.close();
			}
			else
			{
				// An unrecognised command kind throws.
				throw Err.errM(cmd);
			}
		}
		
		/// <summary>
		/// Sets the header colour and text: the normal header in black, or a localized message for
		/// the given error in red. Each error kind picks a message template and fills it with the
		/// field's label.
		/// </summary>
		private void setHeader(genrap.ui.appLogic.mgrs.types.PageSetupHeader header)
		{
			// The normal header uses the fixed page-setup header label.
			if (header.isNormal())
			{
				colorSM.set(ColorHelper.BLACK);
				dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageSetupHeader()).get());
			}
			else if (header.isError())
			{
				colorSM.set(ColorHelper.RED);
				genrap.ui.appLogic.mgrs.types.PageSetupError error = header.asError();
				// Range errors fill a four-argument template: field name, minimum, maximum and
				// unit. The bounds are printed without a unit because the unit is passed
				// separately.
				if (error.isWidthOutOfRange())
				{
					ocean.models.Model[] os;
					os = new ocean.models.Model[4];
					os[0] = dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageWidthSubject());
					// Minimum and maximum come from the helper's constants and are printed in
					// PAGE_SIZE_UNIT with the locale decimal point.
					os[1] = new ocean.models.ConstModel(LengthInterpreter.printWithoutUnit(PageSetupDialogHelper.MIN_PAGE_LENGTH, PageSetupDialogHelper.PAGE_SIZE_UNIT, decimalPoint));
					os[2] = new ocean.models.ConstModel(LengthInterpreter.printWithoutUnit(PageSetupDialogHelper.MAX_PAGE_LENGTH, PageSetupDialogHelper.PAGE_SIZE_UNIT, decimalPoint));
					os[3] = new ocean.models.ConstModel(LengthInterpreter.printUnit(PageSetupDialogHelper.PAGE_SIZE_UNIT));
					ocean.models.Model[] os2 = os;
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOutOfRangeUnitErrFemininum(), os2).get());
				}
				else if (error.isWidthNotGiven())
				{
					// Missing-value messages use the field's Object label; invalid-value messages
					// use its Subject label.
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageWidthObject())).get());
				}
				else if (error.isWidthInvalid())
				{
					// Width and height use the Femininum variants of the invalid and out-of-range
					// templates.
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrFemininum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageWidthSubject())).get());
				}
				else if (error.isHeightOutOfRange())
				{
					ocean.models.Model[] os;
					os = new ocean.models.Model[4];
					os[0] = dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageHeightSubject());
					os[1] = new ocean.models.ConstModel(LengthInterpreter.printWithoutUnit(PageSetupDialogHelper.MIN_PAGE_LENGTH, PageSetupDialogHelper.PAGE_SIZE_UNIT, decimalPoint));
					os[2] = new ocean.models.ConstModel(LengthInterpreter.printWithoutUnit(PageSetupDialogHelper.MAX_PAGE_LENGTH, PageSetupDialogHelper.PAGE_SIZE_UNIT, decimalPoint));
					os[3] = new ocean.models.ConstModel(LengthInterpreter.printUnit(PageSetupDialogHelper.PAGE_SIZE_UNIT));
					ocean.models.Model[] os2 = os;
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOutOfRangeUnitErrFemininum(), os2).get());
				}
				else if (error.isHeightNotGiven())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageHeightObject())).get());
				}
				else if (error.isHeightInvalid())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrFemininum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageHeightSubject())).get());
				}
				else if (error.isLeftNotGiven())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getLeftPageMarginObject())).get());
				}
				else if (error.isLeftInvalid())
				{
					// The four margins use the Masculinum variants of the invalid and not-positive
					// templates.
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrMasculinum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getLeftPageMarginSubject())).get());
				}
				else if (error.isLeftNotPositive())
				{
					// A margin that is not positive uses its own template, filled with the
					// margin's Subject label.
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getIncoherentPositiveMarginMasculinum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getLeftPageMarginSubject())).get());
				}
				else if (error.isRightNotGiven())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getRightPageMarginObject())).get());
				}
				else if (error.isRightInvalid())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrMasculinum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getRightPageMarginSubject())).get());
				}
				else if (error.isRightNotPositive())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getIncoherentPositiveMarginMasculinum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getRightPageMarginSubject())).get());
				}
				else if (error.isTopNotGiven())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getTopPageMarginObject())).get());
				}
				else if (error.isTopInvalid())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrMasculinum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getTopPageMarginSubject())).get());
				}
				else if (error.isTopNotPositive())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getIncoherentPositiveMarginMasculinum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getTopPageMarginSubject())).get());
				}
				else if (error.isBottomNotGiven())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getBottomPageMarginObject())).get());
				}
				else if (error.isBottomInvalid())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrMasculinum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getBottomPageMarginSubject())).get());
				}
				else if (error.isBottomNotPositive())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getIncoherentPositiveMarginMasculinum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getBottomPageMarginSubject())).get());
				}
				else if (error.isHorizMarginsGTWidth())
				{
					// Checks across fields (horizontal margins against width, vertical margins
					// against height, header and footer against height) use fixed messages with no
					// arguments.
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getIncoherentHorizontalMargins()).get());
				}
				else if (error.isVertMarginsGTHeight())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getIncoherentVerticalMargins()).get());
				}
				else if (error.isHeaderFooterGTHeight())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getIncoherentPageHF()).get());
				}
				else if (error.isHeaderNotGiven())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageHeaderObject())).get());
				}
				else if (error.isHeaderInvalid())
				{
					// Header and footer use the Neutrum variants of the invalid and not-positive
					// templates.
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrNeutrum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageHeaderSubject())).get());
				}
				else if (error.isHeaderNotPositive())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getIncoherentPositiveHeaderNeutrum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageHeaderSubject())).get());
				}
				else if (error.isFooterNotGiven())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageFooterObject())).get());
				}
				else if (error.isFooterInvalid())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrNeutrum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageFooterSubject())).get());
				}
				else if (error.isFooterNotPositive())
				{
					dialogHeaderSM.set((string) dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getIncoherentPositiveHeaderNeutrum(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageFooterSubject())).get());
				}
				else
				{
					// An error kind with no message branch throws rather than leaving the header
					// text unchanged.
					throw Err.errM(error);
				}
			}
			else
			{
				// A header that is neither normal nor an error throws.
				throw Err.errM(header);
			}
		}
		
		
		/// <summary>
		/// Builds the top header strip: a rich-text label whose colour and text follow colorSM and
		/// dialogHeaderSM, on a transparent background.
		/// </summary>
		private CompHandle getHeader()
		{
			Panel panel = FrameworkCreator.createHeader(new UniLayout(0, 0));
			CompsHelper.addToPanel(panel, cFactory.createRichTextLabel(- 1, colorSM.getModel(), new ConstModel(Color.createTransparent()), false, dialogHeaderSM.getModel(), null, false));
			return panel.getHandle();
		}
		
		
		/// <summary>
		/// Public entry point: builds a dialog for the given setup and returns the chosen option
		/// once it closes.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.PageSetupOption show(ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.logic.intf.types.PageSetup pageSetup, genrap.ui.lang.Dictionary dictionary)
		{
			genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog pageSetupDialog = new genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog(pc, cFactory, pageSetup, dictionary);
			return pageSetupDialog.show();
		}
		
		/// <summary>
		/// Runs the modal loop, then disposes the components and returns the recorded result.
		/// </summary>
		private PageSetupOption show()
		{
			this.dialog.showModal(pc, true);
			// Disposal happens after the modal loop returns; the models remain, but the controls
			// are no longer usable.
			mainPanel.getHandle().dispose();
			// Still CANCEL if no SetResultOption command was posted, whichever way the dialog
			// closed.
			return this.resultOption;
		}
		
		/// <summary>
		/// Fills a single grid with three sections: paper at rows 0–3, margins at rows 4–6, and
		/// header/footer at rows 7–9.
		/// </summary>
		private CompHandle getMainPanel()
		{
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			addPaperPanel(panel);
			addMarginsPanel(panel);
			addHeaderFooterPanel(panel);
			return panel.getHandle();
		}
		
		private void addPaperPanel(Panel contentPanel)
		{
			// The divider spans all six columns of row 0.
			contentPanel.add(cFactory.createDivider(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPaperDivider())), NewGridLayout.createConstrain(0, 6, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS));
			addSizePanel(contentPanel);
			addOrientPanel(contentPanel);
		}
		
		private void addMarginsPanel(Panel contentPanel)
		{
			// The margins divider sits on row 4, right after the paper rows 1–3.
			contentPanel.add(cFactory.createDivider(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMarginsDivider())), NewGridLayout.createConstrain(0, 6, 4, 5, LayoutConstsFunc.DIVIDER_INSETS));
			addLeftTopPanel(contentPanel);
			addRightBottomPanel(contentPanel);
		}
		
		private void addHeaderFooterPanel(Panel contentPanel)
		{
			// The header/footer divider sits on row 7, after the margin rows 5–6.
			contentPanel.add(cFactory.createDivider(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getHeaderFooterDivider())), NewGridLayout.createConstrain(0, 6, 7, 8, LayoutConstsFunc.DIVIDER_INSETS));
			addHFPositionPanel(contentPanel);
			addFirstLastPanel(contentPanel);
		}
		
		private CompHandle createButtonsPanel(CompHandle okButton)
		{
			// Three of the four button-panel insets are 12 and one is 0.
			int insetsValue = 12;
			Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(0, insetsValue, insetsValue, insetsValue), new ButtonsLayout());
			CompsHelper.addToPanel(panel, okButton);
			CompsHelper.addToPanel(panel, createCancelButton());
			return panel.getHandle();
		}
		
		/// <summary>
		/// Places the format, width and height labels in column 0 and their inputs in columns 1–3,
		/// on rows 1–3.
		/// </summary>
		private void addSizePanel(Panel contentPanel)
		{
			contentPanel.add(getLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getPaperFormat())), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
			CompHandle formatCH = createFormatComboBox();
			// Must run before the constructor calls setFocusTransfer, so the dialog opens with
			// focus on the format combo box.
			initialFocusTransfer = formatCH.getFocusTransfer();
			contentPanel.add(formatCH, NewGridLayout.createConstrain(1, 3, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_NORMAL_INSETS, NewGridLayout.END, NewGridLayout.STRETCH));
			contentPanel.add(getLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getPageWidth())), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
			contentPanel.add(createWidthEditBox(), NewGridLayout.createConstrain(1, 3, 2, 3, LayoutConstsFunc.VERT_GROUP_HORIZ_NORMAL_INSETS, NewGridLayout.END, NewGridLayout.STRETCH));
			contentPanel.add(getLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getPageHeight())), NewGridLayout.createConstrain(0, 1, 3, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS));
			contentPanel.add(createHeightEditBox(), NewGridLayout.createConstrain(1, 3, 3, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS, NewGridLayout.END, NewGridLayout.STRETCH));
		}
		
		private void addOrientPanel(Panel contentPanel)
		{
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			panel.add(cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getPageOrient())), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, 0, 0));
			panel.add(createPortraitRadioButton(), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 0, 0));
			panel.add(createLandscapeRadioButton(), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 0, 0));
			// The orientation group has its own three-row grid and takes columns 3–6 across rows
			// 1–3, beside the size inputs.
			contentPanel.add(panel.getHandle(), NewGridLayout.createConstrain(3, 6, 1, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
		}
		
		private void addLeftTopPanel(Panel contentPanel)
		{
			contentPanel.add(getLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getLeftMargin())), NewGridLayout.createConstrain(0, 1, 5, 6, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
			contentPanel.add(createLeftEditBox(), NewGridLayout.createConstrain(1, 3, 5, 6, LayoutConstsFunc.VERT_GROUP_HORIZ_NORMAL_INSETS, NewGridLayout.END, NewGridLayout.STRETCH));
			contentPanel.add(getLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getTopMargin())), NewGridLayout.createConstrain(0, 1, 6, 7, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS));
			contentPanel.add(createTopEditBox(), NewGridLayout.createConstrain(1, 3, 6, 7, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS, NewGridLayout.END, NewGridLayout.STRETCH));
		}
		
		private void addRightBottomPanel(Panel contentPanel)
		{
			// Right and bottom take columns 3–6 on the same rows as left and top.
			contentPanel.add(getLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getRightMargin())), NewGridLayout.createConstrain(3, 4, 5, 6, LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
			contentPanel.add(createRightEditBox(), NewGridLayout.createConstrain(4, 6, 5, 6, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS));
			contentPanel.add(getLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getBottomMargin())), NewGridLayout.createConstrain(3, 4, 6, 7, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
			contentPanel.add(createBottomEditBox(), NewGridLayout.createConstrain(4, 6, 6, 7, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
		}
		
		private void addHFPositionPanel(Panel contentPanel)
		{
			// Row 8 holds header and footer side by side, each label with its narrow text box.
			contentPanel.add(getLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getHeader())), NewGridLayout.createConstrain(0, 2, 8, 9, LayoutConstsFunc.DIVIDER_INDENT_VERT_NORMAL_HORIZ_CONN_INSETS));
			contentPanel.add(createHeaderEditBox(), NewGridLayout.createConstrain(2, 3, 8, 9, LayoutConstsFunc.VERT_NORMAL_HORIZ_NORMAL_INSETS));
			contentPanel.add(getLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getFooter())), NewGridLayout.createConstrain(3, 5, 8, 9, LayoutConstsFunc.VERT_NORMAL_HORIZ_CONN_INSETS));
			contentPanel.add(createFooterEditBox(), NewGridLayout.createConstrain(5, 6, 8, 9, LayoutConstsFunc.VERT_NORMAL_HORIZ_GROUP_INSETS));
		}
		
		private void addFirstLastPanel(Panel contentPanel)
		{
			contentPanel.add(createFirstCheckBox(), NewGridLayout.createConstrain(0, 3, 9, 10, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS));
			contentPanel.add(createLastCheckBox(), NewGridLayout.createConstrain(3, 6, 9, 10, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS));
		}
		
		/// <summary>
		/// The combo box shows the items of formatsSM with formatSM selected, and passes the picked
		/// format to FormatSetter.
		/// </summary>
		private CompHandle createFormatComboBox()
		{
			ListFilter filter = new PageFormatListFilter(this);
			ListAction action = new ListAction(getFormatSetter(), enabled, formatSM.getModel(), formatsSM.getModel(), filter);
			// Uses the wide text-box width so the combo box lines up with the size boxes below it.
			return cFactory.createComboBox(action, EMPTY_PROC, TEXT_BOX_WIDTH);
		}
		
		private CompHandle createWidthEditBox()
		{
			// The box shows widthSM and hands the entered text to WidthSetter; the other length
			// boxes follow the same pattern with their own model and setter.
			return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, widthSM.getModel(), getWidthSetter(), enabled);
		}
		
		private CompHandle createHeightEditBox()
		{
			return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, heightSM.getModel(), getHeightSetter(), enabled);
		}
		
		private CompHandle createPortraitRadioButton()
		{
			// The radio's selected state comes from portraitSM, which the state difference sets,
			// not from the click itself.
			return cFactory.createRadioButton(new Action(new PortraitOrientProc(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPagePortraitOrient()), enabled, portraitSM.getModel()), EMPTY_PROC);
		}
		
		private CompHandle createLandscapeRadioButton()
		{
			return cFactory.createRadioButton(new Action(new LandscapeOrientProc(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageLandscapeOrient()), enabled, landscapeSM.getModel()), EMPTY_PROC);
		}
		
		private CompHandle createLeftEditBox()
		{
			return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, leftSM.getModel(), getLeftSetter(), enabled);
		}
		
		private CompHandle createRightEditBox()
		{
			return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, rightSM.getModel(), getRightSetter(), enabled);
		}
		
		private CompHandle createTopEditBox()
		{
			return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, topSM.getModel(), getTopSetter(), enabled);
		}
		
		private CompHandle createBottomEditBox()
		{
			return cFactory.createTextBox(TEXT_BOX_ROWS, TEXT_BOX_WIDTH, bottomSM.getModel(), getBottomSetter(), enabled);
		}
		
		private CompHandle createHeaderEditBox()
		{
			// Header and footer boxes use the narrower width.
			return cFactory.createTextBox(RowGraphicUnit.create(1), SMALL_TEXT_BOX_WIDTH, headerSM.getModel(), getHeaderSetter(), enabled);
		}
		
		private CompHandle createFooterEditBox()
		{
			return cFactory.createTextBox(RowGraphicUnit.create(1), SMALL_TEXT_BOX_WIDTH, footerSM.getModel(), getFooterSetter(), enabled);
		}
		
		private CompHandle createFirstCheckBox()
		{
			// The check box's checked state comes from firstSM; clicking runs FirstPageSetter,
			// which sends a command carrying no value.
			return cFactory.createCheckBox(new Action(getFirstSetter(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getFirstPageHeaders()), enabled, firstSM.getModel()), EMPTY_PROC);
		}
		
		private CompHandle createLastCheckBox()
		{
			return cFactory.createCheckBox(new Action(getLastSetter(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getLastPageHeaders()), enabled, lastSM.getModel()), EMPTY_PROC);
		}
		
		private CompHandle getLabel(ocean.models.Model text)
		{
			return cFactory.createTextLabel(text);
		}
		
		private CompHandle createOkButton()
		{
			Proc fire = new OkProc(this);
			// OK's enabled state follows okEnabledSM, which the invoker controls through the
			// OK-enabled field of the state.
			return createButton(fire, okEnabledSM.getModel(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getOk()));
		}
		
		private CompHandle createCancelButton()
		{
			Proc fire = new CancelProc(this);
			// Cancel uses the constant enabled model, so it can always be pressed.
			return createButton(fire, enabled, dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getCancel()));
		}
		
		/// <summary>
		/// Buttons are actions with no image, no shortcut and no selected model.
		/// </summary>
		private CompHandle createButton(Proc fire, ocean.models.Model enabled, ocean.models.Model label)
		{
			genrap.ui.compLib.@base.Action action = createAction(fire, enabled, label, null);
			return genrap.ui.appLogic.helpers.CompsHelper.createButton(cFactory, action);
		}
		
		/// <summary>
		/// selectedOrNull is passed on as the action's selected model; buttons pass null.
		/// </summary>
		private genrap.ui.compLib.@base.Action createAction(Proc fire, ocean.models.Model enabled, ocean.models.Model label, ocean.models.Model selectedOrNull)
		{
			genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(fire, ImageOption.createNone(), Shortcut.createNone(), label, enabled, selectedOrNull);
			return action;
		}
		
		/// <summary>
		/// Each setter factory returns a new object bound to this dialog; each call creates a
		/// separate instance.
		/// </summary>
		private ArgProc getFormatSetter()
		{
			return new FormatSetter(this);
		}
		
		private ArgProc getWidthSetter()
		{
			return new WidthSetter(this);
		}
		
		private ArgProc getHeightSetter()
		{
			return new HeightSetter(this);
		}
		
		private ArgProc getLeftSetter()
		{
			return new LeftSetter(this);
		}
		
		private ArgProc getRightSetter()
		{
			return new RightSetter(this);
		}
		
		private ArgProc getTopSetter()
		{
			return new TopSetter(this);
		}
		
		private ArgProc getBottomSetter()
		{
			return new BottomSetter(this);
		}
		
		private ArgProc getHeaderSetter()
		{
			return new HeaderSetter(this);
		}
		
		private ArgProc getFooterSetter()
		{
			return new FooterSetter(this);
		}
		
		private Proc getFirstSetter()
		{
			return new FirstPageSetter(this);
		}
		
		private Proc getLastSetter()
		{
			return new LastPageSetter(this);
		}
		
		/// <summary>
		/// run does nothing.
		/// </summary>
		public class EmptyProc
			: Proc
		{
			
			public virtual void run()
			{
			}
			
			public EmptyProc()
			{
			}
		}
		
		/// <summary>
		/// Supplies the combo box's display items: each entry is shown by its format label.
		/// </summary>
		public class PageFormatListFilter
			: ListFilter
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			/// <summary>
			/// The list model holds PageFormat objects, so the cast matches what formatsSM stores.
			/// </summary>
			public virtual genrap.ui.compLib.types.ListItem convert(object o)
			{
				genrap.ui.appLogic.mgrs.types.PageFormat pageFormat = (genrap.ui.appLogic.mgrs.types.PageFormat) o;
				return genrap.ui.compLib.types.ListItem.create(pageFormat.getLabel(), null, null, null);
			}
			
			public PageFormatListFilter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// Radio procedures send orientation commands without reading any control; the state
		/// difference then updates both radio models.
		/// </summary>
		public class PortraitOrientProc
			: Proc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run()
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetOrientPortraitCmd());
			}
			
			public PortraitOrientProc(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		public class LandscapeOrientProc
			: Proc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run()
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetOrientLandscapeCmd());
			}
			
			public LandscapeOrientProc(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// Asks the invoker to close with OK; whether the dialog closes and which result is
		/// recorded depend on the external commands that come back.
		/// </summary>
		public class OkProc
			: Proc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run()
			{
				owner.invokeNianioCmd(PageSetupCmd.createCloseCmd(DialogResult.createOK()));
			}
			
			public OkProc(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// Sends a close command with CANCEL through the same path as OK.
		/// </summary>
		public class CancelProc
			: Proc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run()
			{
				owner.invokeNianioCmd(PageSetupCmd.createCloseCmd(DialogResult.createCANCEL()));
			}
			
			public CancelProc(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// The text setters each send the new text as a command for their field; the invoker
		/// decides the resulting state and errors.
		/// </summary>
		public class FormatSetter
			: ArgProc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run(object o)
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetFormatCmd((genrap.ui.appLogic.mgrs.types.PageFormat) o));
			}
			
			public FormatSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// The text arrives as an object and is cast to string before the width command is built.
		/// </summary>
		public class WidthSetter
			: ArgProc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run(object o)
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetWidthCmd((string) o));
			}
			
			public WidthSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		public class HeightSetter
			: ArgProc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run(object o)
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetHeightCmd((string) o));
			}
			
			public HeightSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		public class LeftSetter
			: ArgProc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run(object o)
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetLeftCmd((string) o));
			}
			
			public LeftSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		public class RightSetter
			: ArgProc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run(object o)
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetRightCmd((string) o));
			}
			
			public RightSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		public class TopSetter
			: ArgProc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run(object o)
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetTopCmd((string) o));
			}
			
			public TopSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		public class BottomSetter
			: ArgProc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run(object o)
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetBottomCmd((string) o));
			}
			
			public BottomSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		public class HeaderSetter
			: ArgProc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run(object o)
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetHeaderCmd((string) o));
			}
			
			public HeaderSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		public class FooterSetter
			: ArgProc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run(object o)
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetFooterCmd((string) o));
			}
			
			public FooterSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// Sends a first-page command with no value; the new flag is decided by the invoker and
		/// reaches firstSM through the state difference.
		/// </summary>
		public class FirstPageSetter
			: Proc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run()
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetFirstPageCmd());
			}
			
			public FirstPageSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// Same pattern as FirstPageSetter for the last-page flag and lastSM.
		/// </summary>
		public class LastPageSetter
			: Proc
		{
			private genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner;
			
			public virtual void run()
			{
				owner.invokeNianioCmd(PageSetupCmd.createSetLastPageCmd());
			}
			
			public LastPageSetter(genrap.ui.appLogic.mgrs.dialogs.pagesetup.PageSetupDialog owner)
			{
				this.owner = owner;
			}
		}
	}
}
