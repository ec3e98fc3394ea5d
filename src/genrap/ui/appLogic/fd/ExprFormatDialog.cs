/*
 * Shows an OK/Cancel dialog that edits an ExprFormat: its kind (plain, datetime, number, price,
 * percent or enum), that kind's settings and a break symbol. The static tryShow creates one
 * instance, whose constructor turns the incoming format and system settings into SimpleModel
 * fields and a six-slot list of formats. createDialogContent then builds a format tab, holding one
 * card per kind, and a break-symbol tab. Nested filters turn model values into control text, and
 * nested setters write edits back into exprFormatSM and the matching text model. On OK, getResult
 * assembles the returned format; Cancel returns null.
 */
using System;
using System.Collections.Generic;
using com.ms.vjsharp.lang;
using genrap.ufn.intf.types;
using ocean.common;
using ocean.models;
using genrap.lang.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.fd;
using genrap.ui.appLogic.fd.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.resources;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.helpers.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.fd
{
	/// <summary>
	/// One instance serves one showing of the dialog. Every nested Filter and ArgProc class holds a
	/// reference back to it and reads or writes its SimpleModel fields, so the state below is
	/// shared by all controls built during createDialogContent.
	/// </summary>
	public class ExprFormatDialog
	{
		
		/// <summary>
		/// Passed as the second argument when buttons and toolbar buttons are created in
		/// createButton and createDelEnumButton.
		/// </summary>
		private static readonly Proc EMPTY_PROC = new ExprFormatDialog.EmptyProc();
		/// <summary>
		/// Width 240 and height 100 size the scroll panel that addEnumValues wraps around the enum
		/// rows.
		/// </summary>
		private const int ENUM_VALUES_PANEL_HEIGHT = 100;
		private const int ENUM_VALUES_PANEL_WIDTH = 240;
		/// <summary>
		/// Horizontal gap 8 and vertical gap 4 are used for the row layout in createEnumItemPanel,
		/// where each row holds a delete button, a key box, a label and a value box.
		/// </summary>
		private const int ENUM_ITEM_PANEL_HGAP = 8;
		private const int ENUM_ITEM_PANEL_VGAP = 4;

		private readonly CompsFactory cFactory;

		/// <summary>
		/// Holds the format currently being edited. SelectProc replaces it when another kind is
		/// picked in the list, and most setters read it, build a changed copy and write it back
		/// through setExprFormatSM.
		/// </summary>
		private readonly SimpleModel exprFormatSM;
		/// <summary>
		/// Holds an array of six formats indexed by getFormatIdx. The format list shows one entry
		/// per slot, and setExprFormatSM keeps the slot of the current kind in step with
		/// exprFormatSM.
		/// </summary>
		private readonly SimpleModel valuesSM;

		private readonly ParentComp pc;

		//text format
		private readonly SimpleModel textFormatSM;
		/// <summary>
		/// Holds one card per kind under constraints 0 to 5. It follows layoutConstrainM, so a new
		/// constraint written to layoutConstrainSM switches the visible card.
		/// </summary>
		private CardPanel cardPanel;
		/// <summary>
		/// Holds the enum rows. getComps adds cards 0 and 1 while building the enum card, and
		/// updateEnumPanel later replaces card 0 with a freshly built row list.
		/// </summary>
		private CardPanel enumValuesCardPanel;
		/// <summary>
		/// Index of the card last chosen by updateCompsPanel. It starts at 0, the plain card, until
		/// the current format's kind is applied.
		/// </summary>
		private int layoutConstrain = 0;
		/// <summary>
		/// Wraps the card constraint built from layoutConstrain. layoutConstrainM, next, reads it
		/// through LayoutConstrainFilter, and cardPanel is driven by that filtered model.
		/// </summary>
		private readonly SimpleModel layoutConstrainSM;
		private readonly Model layoutConstrainM;

		//break symbol
		private readonly SimpleModel breakTextSM;
		
		/// <summary>
		/// Text shown in the currency box of the price card. updateModels fills it from a price
		/// format, and CurrencySymbolSetter writes every entered value into it.
		/// </summary>
		private readonly SimpleModel currencySM;
		
		/// <summary>
		/// SeparatorSetter writes only non-empty text here, so an empty entry leaves both this
		/// model and the format unchanged.
		/// </summary>
		private readonly SimpleModel separatorSM; //simbol of separator	
		
		/// <summary>
		/// Holds an ExtNumber. It starts as NaN with empty text, which PlainNumberFilter shows as
		/// an empty box until updateNumberFormat stores a number.
		/// </summary>
		private readonly SimpleModel digtsSM; //no of digtis after separator	
		
		/// <summary>
		/// Holds an ExtNumber that is NaN when no group size is set. GroupSepEnabledFilter reads it
		/// to enable or disable the group separator box.
		/// </summary>
		private readonly SimpleModel groupSM; //no of digits in group of separator	

		private readonly SimpleModel groupSeparatorSM; //symbol of the seperator 

		/// <summary>
		/// Selected radio button of the datetime card: Date, Time or Custom. updateDatetimeFormat
		/// sets it by comparing the pattern with the two fixed patterns.
		/// </summary>
		private readonly SimpleModel datetimeSM;

		/// <summary>
		/// Calendar of the datetime format. getCalendarOption passes it to the Advanced dialog, and
		/// setCalendar stores the calendar that dialog returns.
		/// </summary>
		private readonly SimpleModel calendarSM;

		/// <summary>
		/// Number format edited by the Advanced dialog. It is held apart from exprFormatSM and
		/// merged into the result only by updateFormat in getResult.
		/// </summary>
		private readonly SimpleModel numberFormatSM;
		
		/// <summary>
		/// Selected radio button of the enum default: None or Value.
		/// </summary>
		private readonly SimpleModel enumDefaultSM;
		
		/// <summary>
		/// Text of the enum default box. It is kept when the radio switches to None, so picking
		/// Value again restores it.
		/// </summary>
		private readonly SimpleModel enumDefaultTextSM;
		
		/// <summary>
		/// Rows of the enum editor as an EnumValuesArray. Row edits land here first, and
		/// refreshEnumValuesExprFormat copies them into the enum format.
		/// </summary>
		private readonly SimpleModel enumValuesArraySM;
		
	
		/// <summary>
		/// Selected break-symbol radio value. In getResult, updateBreakSymbol overwrites it from
		/// breakTextSM before updateFormat reads it.
		/// </summary>
		private readonly SimpleModel breakSymbolFormatSM;
		
		/// <summary>
		/// Selected position of the currency symbol in the price card. CurrencyPosSetter writes it
		/// before it updates the format.
		/// </summary>
		private readonly SimpleModel currencyPosSM;
		
		/// <summary>
		/// Negative format edited by the Advanced dialog and, like numberFormatSM, merged into the
		/// result only in getResult.
		/// </summary>
		private readonly SimpleModel negFormatSM;

		/// <summary>
		/// Focus target for the key box of row 0. createEnumItemPanel captures it on each rebuild,
		/// and addEnumValue runs it after adding a row. It starts as an empty proc.
		/// </summary>
		private Proc firstEnumItemFocusTransfer = CompsHelper.EMPTY_PROC;
		/// <summary>
		/// Focus target chosen by deleteEnum through delIdx. DeleteEnumProc runs it right after the
		/// rows are rebuilt.
		/// </summary>
		private Proc afterDelFocusTransfer = CompsHelper.EMPTY_PROC;
		/// <summary>
		/// Row that should get focus after a delete. With -1 no row index matches, so
		/// createEnumItemPanel leaves afterDelFocusTransfer as it was.
		/// </summary>
		private int delIdx = -1;

		/// <summary>
		/// Supplies every label, title and list text as a Model looked up by key.
		/// </summary>
		private readonly Dictionary dictionary;

		/// <summary>
		/// European number format used inside every built-in default and as the fallback in
		/// getNumberFormat.
		/// </summary>
		private static readonly NumberFormat DEFAULT_NUMBER_FORMAT = NumberFormat.createEuropean();

		/// <summary>
		/// Fixed date and time patterns. updateDatetimeFormat compares a pattern against them, and
		/// DatetimeSelChangedProc writes them when Date or Time is picked.
		/// </summary>
		private const string DEFAULT_DATE_FORMAT = "yyyy-mm-dd";
		private const string DEFAULT_TIME_FORMAT = "HH:MM:SS.SSS";
		/// <summary>
		/// Default datetime entry: the date pattern, the Gregorian calendar, the default number
		/// format and no break symbol. It fills slot 1 of the format list and builds the datetime
		/// card.
		/// </summary>
		private static readonly ExprFormat DEFAULT_DATETIME =
			ExprFormat.create(
			ExprFormatKind.createDatetime(
			DateFormat.create(
			DEFAULT_DATE_FORMAT,
			CalendarKind.createGregorian(),
			DEFAULT_NUMBER_FORMAT)
			),
			BreakSymbolFormat.createNone()
			);
		/// <summary>
		/// Text that stands for the Default break symbol. addBreakSymbolFormat turns Default into
		/// it, and updateBreakSymbol turns it back into Default.
		/// </summary>
		private const string DEFAULT_BREAK_SYMBOL = "~";
		/// <summary>
		/// Fallbacks used when a format carries no negative format or currency position of its own,
		/// and inside the built-in number defaults.
		/// </summary>
		private static readonly NegFormat DEFAULT_NEG_FORMAT = NegFormat.createMinus();
		private static readonly CurrencyPos DEFAULT_CURRENCY_POS = CurrencyPos.createBefore();
		/// <summary>
		/// Default enum entry with no values and no default. It fills slot 5 of the format list and
		/// builds the enum card.
		/// </summary>
		private static readonly ExprFormat DEFAULT_ENUM =
			ExprFormat.create(
			ExprFormatKind.createEnum(
			EnumFormat.create(
			EnumValues.EMPTY,
			EnumDefault.createNone())
			),
			BreakSymbolFormat.createNone()
			);

		/// <summary>
		/// Initial values of the datetime radio, calendar and enum default models, before
		/// updateModels applies the incoming format.
		/// </summary>
		private static readonly DateTimeFormat DEFAULT_DATETIME_FORMAT = DateTimeFormat.createDate();
		private static readonly CalendarKind DEFAULT_CALENDAR = CalendarKind.createGregorian();
		private static readonly EnumDefaultFormat DEFAULT_ENUMDEFAULT = EnumDefaultFormat.createNone();
		/// <summary>
		/// Blank key/value pair that addEnumValue appends as a new row.
		/// </summary>
		private static readonly EnumValue DEFAULT_ENUM_VALUE = EnumValue.create("", "");

		/// <summary>
		/// Upper bound applied by setLimits to the digits after the separator.
		/// </summary>
		private const int MAX_DIGITS_SIZE = 100;

		/// <summary>
		/// Constant true model used wherever a control or radio button is enabled at all times.
		/// </summary>
		private static readonly Model TRUE_MODEL = new ConstModel(java.lang.Boolean.TRUE);
		
		/// <summary>
		/// Both limits are 5: the first sets the width of the break text box in characters, and the
		/// second is the cut length used by updateBreakSymbol.
		/// </summary>
		private readonly CharGraphicUnit MAX_BREAK_SYMBOL_LENGTH_IN_CHARS = CharGraphicUnit.create(5);
		private readonly int MAX_BREAK_SYMBOL_LENGTH = 5;

		/// <summary>
		/// Number, price and percent defaults built from system settings in the constructor. They
		/// fill slots 2 to 4 of the format list and build those three cards.
		/// </summary>
		private readonly ExprFormat defaultNumber;

		private readonly ExprFormat defaultPrice;

		private readonly ExprFormat defaultPercent;

		/// <summary>
		/// Ignores its argument. It is given to the tab control in createDialogContent.
		/// </summary>
		private readonly ArgProc EMPTY_ARG_PROC;

		/// <summary>
		/// ef is dereferenced here, so it must not be null. exprFormatSM is assigned before
		/// numberFormatSM and valuesSM because getValues reads it. layoutConstrainSM is created
		/// before the card panel that filters it.
		/// </summary>
		public ExprFormatDialog(
			ParentComp pc,
			CompsFactory cFactory,
			ExprFormat ef,
			Dictionary dictionary,
			SystemSettingsRetrieverIntf sysRetr
			) : base()

		{
			// The three defaults below must be assigned before getValues runs, because
			// getBareFormatList copies them into the format list.
			this.EMPTY_ARG_PROC = new EmptyArgProc(this);
			this.pc = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.defaultNumber = createDefaultNumber(sysRetr);
			this.defaultPrice = createDefaultPrice(sysRetr);
			this.defaultPercent = createDefaultPercent(sysRetr);
			this.textFormatSM = new SimpleModel("");
			this.currencySM = new SimpleModel("");
			this.separatorSM = new SimpleModel("");
			this.groupSeparatorSM = new SimpleModel("");
			// Both boxes start as NaN with empty text, so they show empty until updateNumberFormat
			// stores numbers from a number, price or percent format.
			this.digtsSM = new SimpleModel(ExtNumber.createNan(""));
			this.groupSM = new SimpleModel(ExtNumber.createNan(""));
			this.datetimeSM = new SimpleModel(DEFAULT_DATETIME_FORMAT);
			this.calendarSM = new SimpleModel(DEFAULT_CALENDAR);
			this.enumDefaultSM = new SimpleModel(DEFAULT_ENUMDEFAULT);
			this.enumValuesArraySM = new SimpleModel(EnumValuesArray.EMPTY);
			this.currencyPosSM = new SimpleModel(DEFAULT_CURRENCY_POS);
			// getNegFormat reads only its argument, so it can run here before exprFormatSM exists.
			this.negFormatSM = new SimpleModel(getNegFormat(ef));

			this.enumDefaultTextSM = new SimpleModel("");
			this.exprFormatSM = new SimpleModel(ef);
			this.numberFormatSM = new SimpleModel(getNumberFormat(ef));
			this.valuesSM = new SimpleModel(getValues());
			// The constraint starts at 0, the plain card. updateCompsPanel later moves it to the
			// incoming format's kind when the format tab is built.
			this.layoutConstrainSM = new SimpleModel(CardPanel.createConstrain(this.layoutConstrain));
			this.layoutConstrainM = new FilterModel(this.layoutConstrainSM.getModel(), new LayoutConstrainFilter(this));
			// Both card panels start empty. setCompsPanel adds the kind cards, and building the
			// enum card fills enumValuesCardPanel, so it must already exist at that point.
			this.cardPanel = getCardPanel();
			this.enumValuesCardPanel = getEnumsCardPanel();

			// Set to empty here; addBreakSymbolFormat later fills it from the current format when
			// the break tab is built.
			this.breakTextSM = new SimpleModel(""); //no break by default

			// The radio starts on the incoming break symbol. In getResult, updateBreakSymbol
			// rewrites it from the break text box.
			BreakSymbolFormat breakFormat = ef.getBreakSymbol();
			this.breakSymbolFormatSM = new SimpleModel(breakFormat);

		}

		/// <summary>
		/// Combines four number settings from sysRetr (separator, digits after the point, group
		/// size and group separator) with the default number and negative formats, and sets no
		/// break symbol.
		/// </summary>
		private static ExprFormat createDefaultNumber(SystemSettingsRetrieverIntf sysRetr)
		{
			ExprFormat r = ExprFormat.create(
				ExprFormatKind.createNumber(
				BaseNumberFormat.create(
				sysRetr.getNumberSeparatorSymbol(),
				sysRetr.getNumberDigitsAfterPoint(),
				GroupFormat.create(
				sysRetr.getNumberDigitsInGroup(),
				sysRetr.getNumberGroupSeparatorSymbol()
				),
				DEFAULT_NUMBER_FORMAT,
				DEFAULT_NEG_FORMAT
				)
				),
				BreakSymbolFormat.createNone()
				);
			return r;
		}

		/// <summary>
		/// Builds a price format from the currency symbol and the four currency number settings
		/// from sysRetr, and puts the symbol at DEFAULT_CURRENCY_POS.
		/// </summary>
		private static ExprFormat createDefaultPrice(SystemSettingsRetrieverIntf sysRetr)
		{
			ExprFormat r = ExprFormat.create(
				ExprFormatKind.createPrice(
				PriceFormat.create(
				sysRetr.getCurrencySymbol(),
				BaseNumberFormat.create(
				sysRetr.getCurrencySeparatorSymbol(),
				sysRetr.getCurrencyDigitsAfterPoint(),
				GroupFormat.create(
				sysRetr.getCurrencyDigitsInGroup(),
				sysRetr.getCurrencyGroupSeparatorSymbol()
				),
				DEFAULT_NUMBER_FORMAT,
				DEFAULT_NEG_FORMAT
				),
				DEFAULT_CURRENCY_POS
				)
				),
				BreakSymbolFormat.createNone()
				);
			return r;
		}

		/// <summary>
		/// Same shape as createDefaultNumber, but it reads the percent settings from sysRetr.
		/// </summary>
		private static ExprFormat createDefaultPercent(SystemSettingsRetrieverIntf sysRetr)
		{
			ExprFormat r = ExprFormat.create(
				ExprFormatKind.createPercent(
				BaseNumberFormat.create(
				sysRetr.getPercentSeparatorSymbol(),
				sysRetr.getPercentDigitsAfterPoint(),
				GroupFormat.create(
				sysRetr.getPercentDigitsInGroup(),
				sysRetr.getPercentGroupSeparatorSymbol()
				),
				DEFAULT_NUMBER_FORMAT,
				DEFAULT_NEG_FORMAT
				)
				),
				BreakSymbolFormat.createNone()
				);
			return r;
		}

		/// <summary>
		/// The title label depends on whether a column or an expression is being formatted; colName
		/// is passed in as the label argument.
		/// </summary>
		private Model getHeader(string colName, bool isCol)
		{
			// colName is wrapped in a constant model so that the dictionary label can take it as
			// its argument.
			Model header = new ConstModel(colName);
			Model r;
			if(isCol) {
				r = dictionary.get(
					HeaderDictLabelKeys.getColFormat(),
					header
					);
			}
			else {
				r = dictionary.get(
					HeaderDictLabelKeys.getExprFormat(),
					header
					);
			}
			return r;
		}

		private CardPanel getCardPanel()
		{
			// Driven by layoutConstrainM, so each write to layoutConstrainSM switches the visible
			// kind card.
			return FrameworkCreator.createCardPanel(this.layoutConstrainM);
		}

		private CardPanel getEnumsCardPanel()
		{
			// Pinned to card 0 by a constant model; updateEnumPanel refreshes the rows by
			// replacing that card's content.
			return FrameworkCreator.createCardPanel(new ConstModel(CardPanel.createConstrain(0)));
		}

		/// <summary>
		/// Starts from the six default formats and puts the incoming format into its kind's slot.
		/// The list then opens on the caller's settings, and the other kinds show their defaults.
		/// </summary>
		private ExprFormat[] getValues()
		{
			ExprFormat exprF = (ExprFormat) this.exprFormatSM.get();
			ExprFormat[] r = this.getBareFormatList();
			// Example: for a price format, getFormatIdx gives 3, so slot 3 holds the caller's
			// price format and the other five slots keep their defaults.
			r[this.getFormatIdx(exprF)] = exprF;
			return r;
		}

		/// <summary>
		/// Maps each kind to its slot: plain 0, datetime 1, number 2, price 3, percent 4, enum 5.
		/// The list values, the card constraints and getLayoutConstrain all rely on this same
		/// order, so a change here must be matched there or the wrong card is shown.
		/// </summary>
		private int getFormatIdx(ExprFormat exprF)
		{
			ExprFormatKind kind = exprF.getKind();
			int r;
			if(kind.isPlain()) {
				r = 0;
			}
			else if(kind.isDatetime()) {
				r = 1;
			}
			else if(kind.isNumber()) {
				r = 2;
			}
			else if(kind.isPrice()) {
				r = 3;
			}
			else if(kind.isPercent()) {
				r = 4;
			}
			else if(kind.isEnum()) {
				r = 5;
			}
			else {
				// A kind outside the six known kinds throws here, and so does every caller that
				// depends on this index.
				throw Err.errM(kind);
			}
			return r;
		}

		/// <summary>
		/// Builds one entry per kind, filled from defaults. The number, price and percent entries
		/// come from system settings, so they follow the machine's regional setup.
		/// </summary>
		private ExprFormat[] getBareFormatList()
		{			
			// Every slot index comes from getFormatIdx, so the array order follows that method
			// without repeating its numbers. A kind without an index would throw before the array
			// is filled.
			ExprFormat[] r = new ExprFormat[6];
			r[getFormatIdx(
				ExprFormat.create(
					ExprFormatKind.createPlain(),
					BreakSymbolFormat.createNone()
					)
				)] =
				ExprFormat.create(
				ExprFormatKind.createPlain(),
				BreakSymbolFormat.createNone()
				);
			r[getFormatIdx(
				DEFAULT_DATETIME
				)] =
				DEFAULT_DATETIME;
			r[getFormatIdx(
				this.defaultNumber
				)] =
				this.defaultNumber;
			r[getFormatIdx(
				this.defaultPrice
				)] =
				this.defaultPrice;
			r[getFormatIdx(
				this.defaultPercent
				)] =
				this.defaultPercent;
			r[getFormatIdx(
				DEFAULT_ENUM
				)] =
				DEFAULT_ENUM;

			return r;
		}

		private Panel getMainPanel()
		{
			// Single-column panel that createDialogContent fills with the tab control.
			Panel r = FrameworkCreator.createPanel(
				new TableLayout(1)
				);
			return r;
		}

		private ListAction getMainListAction()
		{
			// The current format is wrapped in an ObjectOption value, so the list gets the format
			// to select from exprFormatSM.
			Filter filterFormatM = new FormatOptionFilter(
				this);
			Model formatM = new FilterModel(exprFormatSM.getModel(), filterFormatM);

			// The list reads the six-slot array from valuesSM and its labels from
			// FormatListFilter. A pick goes to SelectProc, and TRUE_MODEL keeps the list enabled.
			return new ListAction(
                this.getSelectProc(),
				TRUE_MODEL,
				formatM,
                this.valuesSM.getModel(),
                this.getFilter()
			);

		}

		private CompHandle getBreakPanel()
		{
			CompHandle r = FrameworkCreator.createPanel(
				new GridLayout()
				).getHandle();
			return r;
		}

		private ArgProc getSelectProc()
		{
			return new SelectProc(this);
		}

		private ListFilter getFilter()
		{
            ListFilter r = new FormatListFilter(this);
			return r;
		}

        /// <summary>
        /// The break symbol is settled first because updateFormat reads breakSymbolFormatSM. The
        /// number and negative formats from the Advanced dialog are merged next, and digit clamping
        /// runs last on the finished format.
        /// </summary>
        public virtual ExprFormat getResult()
        {
			ExprFormat res = (ExprFormat)this.exprFormatSM.get();
			
			// updateBreakSymbol writes only breakSymbolFormatSM. updateFormat, on the next line,
			// reads that model and sets it as the format's break symbol.
			updateBreakSymbol();
			res = updateFormat((NumberFormat) this.numberFormatSM.get(), (NegFormat) this.negFormatSM.get(), res);
			// Example: a number format with 250 digits after the separator comes back with 100,
			// while its separator and grouping stay as they are.
			res = setNumberLimits(res);
			return res;
		}

		/// <summary>
		/// Returns the edited format on OK and null on Cancel. Any other dialog result throws.
		/// </summary>
		public static ExprFormat tryShow(
			ParentComp pc,
			CompsFactory cFactory,
			ExprFormat ef,
			String colName,
			bool isCol,
			Dictionary dictionary,
			SystemSettingsRetrieverIntf sysRetr
			)
		{
			// A new instance is built for every call, so models and edits never carry over from
			// one showing to the next.
			ExprFormatDialog d = new ExprFormatDialog(
				pc,
				cFactory,
				ef,
				dictionary,
				sysRetr
				);
			return d.tryShow(isCol, colName);
		}

		private ExprFormat tryShow(bool isCol, String colName) 
		{
			// Building the content runs getFormatPanel and addBreakSymbolFormat, which fill every
			// model from ef before the dialog appears.
			DialogContent content = createDialogContent(colName, isCol);
			// The title key depends on isCol, like the header built in getHeader.
			Model title =  isCol?dictionary.get(TitleDictLabelKeys.getColFormat())
				:dictionary.get(TitleDictLabelKeys.getExprFormat());

			DialogResult choose = OkCancelDialog.show(
				pc,
				cFactory,
				title,
				content,
				dictionary
				);
			ExprFormat r;
			// getResult runs only on OK, after the user's edits have reached the models.
			if(choose.isOK()) {
				r = getResult();
			}
			else if(choose.isCANCEL()) {
				r = null;
			}
			else {
				throw Err.errM(choose);
			}
			return r;
		}

		/// <summary>
		/// Turns the break text box into a format. Empty text gives None and "~" gives Default.
		/// Anything else gives Define, cut to 5 characters: "abcdefg" becomes "abcde". Typing "~"
		/// in the custom box therefore also yields Default.
		/// </summary>
		private void updateBreakSymbol()
		{
			String val = (String) this.breakTextSM.get();
			if(val.Equals("")) {
				this.breakSymbolFormatSM.set(BreakSymbolFormat.createNone());
			}
			else if(val.Equals(DEFAULT_BREAK_SYMBOL)) {
				this.breakSymbolFormatSM.set(BreakSymbolFormat.createDefault());
			}
			else {
				// Example: "abcdefg" has length 7, which is more than 5, so Substring(0, 5) keeps
				// "abcde".
				if(val.Length > MAX_BREAK_SYMBOL_LENGTH) {
					val = val.Substring(0, MAX_BREAK_SYMBOL_LENGTH);
				}
				this.breakSymbolFormatSM.set(BreakSymbolFormat.createDefine(val));
			}
		}

		/// <summary>
		/// Only number, price and percent carry a digits-after-separator count; the other kinds
		/// pass through unchanged.
		/// </summary>
		private ExprFormat setNumberLimits(ExprFormat last)
		{
			// Plain, datetime and enum keep their kind object as it is, and the final setKind then
			// leaves them unchanged.
			ExprFormatKind kind = last.getKind();
			if(kind.isPlain() ||
				kind.isDatetime() ||
				kind.isEnum()
				) {
			}
			else if(kind.isNumber()) {
				kind = ExprFormatKind.createNumber(
					setLimits(kind.asNumber())
					);
			}
			else if(kind.isPrice()) {
				PriceFormat p = kind.asPrice();
				// Only the number part of a price is capped; its currency symbol and position
				// carry over.
				p = p.setNumer(setLimits(p.getNumer()));
				kind = ExprFormatKind.createPrice(p);
			}
			else if(kind.isPercent()) {
				kind = ExprFormatKind.createPercent(
					setLimits(kind.asPercent())
					);
			}
			else {
				throw Err.errM(kind);
			}
			// setKind is applied to last, so its break symbol, already set by updateFormat, stays.
			return last.setKind(kind);
		}

		/// <summary>
		/// Caps digits after the separator at MAX_DIGITS_SIZE. For example, 250 becomes 100, while
		/// values of 100 or less are kept as they are.
		/// </summary>
		private BaseNumberFormat setLimits(BaseNumberFormat format)
		{
			// Example: 100 is not greater than 100, so a value of exactly 100 is kept.
			if(format.getDigtsAfterSep() > MAX_DIGITS_SIZE) {
				format = format.setDigtsAfterSep(MAX_DIGITS_SIZE);
			}
			return format;
		}

		/// <summary>
		/// The break-symbol tab is built here. It must exist before getResult runs, because it sets
		/// the break text that getResult reads.
		/// </summary>
		private DialogContent createDialogContent(String colName, bool isCol)
		{
			Panel headerPanel = getMainPanel();
			DialogContent r = new DialogContent(
				this.getHeader(colName, isCol),
				headerPanel.getHandle()
				);
			// The format tab is built first. getFormatPanel adds the kind cards and fills the
			// models from the current format.
			Tab tab = new Tab(dictionary.get(OtherlabelDictLabelKeys.getExprFormatName()),
				ImageOption.createNone(), getFormatPanel());

			// Building the break tab seeds breakTextSM from the current format, so getResult can
			// convert it back.
			Tab tab1 = new Tab(dictionary.get(OtherlabelDictLabelKeys.getColFormatBreakSymbolName()),
				ImageOption.createNone(), getBreakSymbol());

			Tab[] tabs = { tab, tab1 };
			CompHandle tabControl = cFactory.createTabControl(
				tabs, EMPTY_ARG_PROC,
				TabAlignment.createTop(),
				0
				);  
			// The dialog's initial focus is handed to the tab control's own focus target.
			Proc internalFocusTransfer = tabControl.getFocusTransfer();
			headerPanel.add(tabControl, ImmOption.createNone());
			r.setInitialFocusTransfer(internalFocusTransfer);
			return r;
		}		
		
		/// <summary>
		/// Cards are added before updateCompsPanel selects one and before the models are filled
		/// from the current format. The list is built last, so it opens on the current selection.
		/// </summary>
		public virtual CompHandle getFormatPanel()
		{
			this.setCompsPanel();
			this.updateCompsPanel();
			this.updateEnumPanel();

			Panel formatPanel = FrameworkCreator.createPanelWithInsets(
				LayoutConstsFunc.MAIN_PANEL_MARGINS,
				new GridLayout()
				);
			Panel formatTypePanel = FrameworkCreator.createPanel(
				new TableLayout(1)
				);
			// The list is 7 rows high and 13 characters wide, and it has no context menu items.
			CompHandle formatList = cFactory.createList(
				RowGraphicUnit.create(7),
				CharGraphicUnit.create(13),
				getMainListAction(), new Menu(Menu.ItemArray.ZERO));

			formatTypePanel.add(formatList, ImmOption.createNone());
			
			formatPanel.add(formatTypePanel.getHandle(), GridLayout.createLocation(GridLocation.createLeft()));
			// This panel, with a bottom inset of 20, holds the card panel in the centre of the
			// grid, with the list on the left.
			Panel formatDataPanel = FrameworkCreator.createPanelWithInsets(
				Insets.create(0,0,20,0),
				new UniLayout(1, 0)
				);
			formatDataPanel.add(cardPanel.getHandle(), ImmOption.createNone());
			formatPanel.add(formatDataPanel.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));

			return formatPanel.getHandle();
		}

		/// <summary>
		/// Adds the card for each of the six slots at the index getFormatIdx gives its kind. Every
		/// card is built from that kind's default format.
		/// </summary>
		private void setCompsPanel()
		{
			// Each index 0 to 5 matches exactly one default kind through getFormatIdx, so each
			// card goes under the constraint of its own kind. The enum card is tested first, but
			// the order of the tests does not change which card lands where.
			for(int i = 0; i < 6; i++) {
				if(i == this.getFormatIdx(
					DEFAULT_ENUM
					)) {
						this.cardPanel.addCard(this.getComps(DEFAULT_ENUM), 
							CardPanel.createConstrain(i));
				}
				else if(i == this.getFormatIdx(
					ExprFormat.create(
					ExprFormatKind.createPlain(),
					BreakSymbolFormat.createNone()
					)
					)) {
						this.cardPanel.addCard(this.getComps(
							ExprFormat.create(
							ExprFormatKind.createPlain(),
							BreakSymbolFormat.createNone()
							)
							), CardPanel.createConstrain(i));
				}
				else if(i == this.getFormatIdx(
					DEFAULT_DATETIME
					)) {
						this.cardPanel.addCard(this.getComps(
							DEFAULT_DATETIME
							), CardPanel.createConstrain(i));
				}
				else if(i == this.getFormatIdx(
					this.defaultNumber
					)) {
						this.cardPanel.addCard(this.getComps(
							this.defaultNumber
							), CardPanel.createConstrain(i));
				}
				else if(i == this.getFormatIdx(
					this.defaultPrice
					)) {
						this.cardPanel.addCard(this.getComps(
							this.defaultPrice
							), CardPanel.createConstrain(i));
				}
				else if(i == this.getFormatIdx(
					this.defaultPercent
					)) {
						this.cardPanel.addCard(this.getComps(
							this.defaultPercent
							), CardPanel.createConstrain(i));
				}
			}
		}

		/// <summary>
		/// Must give the same number for each kind as getFormatIdx, because the number picks the
		/// card that setCompsPanel added under that index.
		/// </summary>
		private int getLayoutConstrain(ExprFormat exprFormat) 
		{
			ExprFormatKind kind = exprFormat.getKind();
			int r;
			if(kind.isPlain()) {
				r = 0;
			}
			else if(kind.isDatetime()) {
				r = 1;
			}
			else if(kind.isNumber()) {
				r = 2;
			}
			else if(kind.isPrice()) {
				r = 3;
			}
			else if(kind.isPercent()) {
				r = 4;
			}
			else if(kind.isEnum()) {
				r = 5;
			}
			else {
				throw Err.errM(kind);
			}
			return r;
		}

		/// <summary>
		/// Fills the editing models from the selected format first, then switches the card to the
		/// matching kind.
		/// </summary>
		private void updateCompsPanel()
		{			
			// Runs once while the format tab is built and again whenever SelectProc picks another
			// kind.
			ExprFormat exprFormat = (ExprFormat) this.exprFormatSM.get();
			this.updateModels(exprFormat);
			// The int field and the constraint model are updated together, and the card panel
			// follows the model through layoutConstrainM.
			this.layoutConstrain = this.getLayoutConstrain(exprFormat);
			this.layoutConstrainSM.set(CardPanel.createConstrain(this.layoutConstrain));
		}

		/// <summary>
		/// Replaces card 0 of the enum card panel with a freshly built row list, so the rows always
		/// match enumValuesArraySM.
		/// </summary>
		private void updateEnumPanel()
		{
			// updateModels runs again so that, for an enum format, enumValuesArraySM is reloaded
			// from the format. Callers therefore write row edits into the format through
			// refreshEnumValuesExprFormat first, or the reload would bring back the old rows.
			ExprFormat exprFormat = (ExprFormat) this.exprFormatSM.get();
			this.updateModels(exprFormat);

			this.enumValuesCardPanel.changeCard(this.addEnumValues(), 
				CardPanel.createConstrain(
				0)
				);
		}

		/// <summary>
		/// Each branch fills only the models of its own kind, so models that belong to other kinds
		/// keep their earlier values. A plain format changes nothing.
		/// </summary>
		private void updateModels(ExprFormat exprF) 
		{
			ExprFormatKind kind = exprF.getKind();

			if(kind.isPlain()) {
			}
			else if(kind.isDatetime()) {
				this.updateDatetimeFormat(kind.asDatetime().getDatetime());
				this.calendarSM.set(kind.asDatetime().getCalendar());
			}
			else if(kind.isNumber()) {
				BaseNumberFormat nF = kind.asNumber();
				this.updateNumberFormat(nF);
			}
			else if(kind.isPrice()) {
				PriceFormat pF = kind.asPrice();
				BaseNumberFormat nF = pF.getNumer();
				// For a price format, the currency symbol and position are set, and then the
				// shared number models are filled from the price's number part.
				this.currencySM.set(pF.getCurency());
				this.currencyPosSM.set(pF.getCurrencyPos());
				this.updateNumberFormat(nF);
			}
			else if(kind.isPercent()) {
				BaseNumberFormat nF = kind.asPercent();
				this.updateNumberFormat(nF);
			} else if(kind.isEnum()) {
				EnumFormat enumF = kind.asEnum();
				this.updateDefault(enumF.getDefaultValue());
				this.updateEnumValues(enumF.getValues());
			}
			else {
				throw Err.errM(kind);
			}
		}

		/// <summary>
		/// Each value must be non-null; Err.errN is applied to every entry while the array is
		/// copied.
		/// </summary>
		private void updateEnumValues( EnumValues values)
		{		
			// Starting from EMPTY, values are appended in the order getAll returns them, and that
			// order becomes the row order in the editor.
			EnumValuesArray array = EnumValuesArray.EMPTY;
			foreach (EnumValue value in values.getAll()) {
				Err.errN(value);
				array = array.add(value);
			}

			this.enumValuesArraySM.set(array);
		}

		/// <summary>
		/// Only a Value default carries text, and only that case updates the default text box.
		/// </summary>
		private void updateDefault(EnumDefault defaultValue)
		{
			// For None, enumDefaultTextSM keeps its old text, so switching back to Value shows the
			// earlier entry.
			if(defaultValue.isNone()) {
				this.enumDefaultSM.set(EnumDefaultFormat.createNone());
			} else if(defaultValue.isValue()) {
				this.enumDefaultSM.set(EnumDefaultFormat.createValue());
				this.enumDefaultTextSM.set(defaultValue.asValue());
			} else {
				throw Err.errM(defaultValue);
			}
		}

		/// <summary>
		/// A pattern equal to a built-in date or time pattern sets that radio button; any other
		/// pattern selects Custom.
		/// </summary>
		private void updateDatetimeFormat(String dateFormat) 
		{
			// The text box always receives the pattern, even when it matches Date or Time; only
			// the radio choice depends on the comparison.
			this.textFormatSM.set(dateFormat);
			if(dateFormat.Equals(DEFAULT_DATE_FORMAT)) {
				this.datetimeSM.set(DateTimeFormat.createDate());
			}
			else if(dateFormat.Equals(DEFAULT_TIME_FORMAT)) {
				this.datetimeSM.set(DateTimeFormat.createTime());
			}
			else {
				this.datetimeSM.set(DateTimeFormat.createCustom());
			}
		}

		/// <summary>
		/// A group size of zero or less is shown as an empty entry (NaN). GroupSepEnabledFilter
		/// turns that NaN into a disabled group-separator box.
		/// </summary>
		private void updateNumberFormat(BaseNumberFormat numberFormat)
		{
			// The separator and the digits are copied as they are. Example: 2 digits becomes
			// ExtNumber 2, which PlainNumberFilter shows as "2".
			this.separatorSM.set(numberFormat.getDigtSep());
			this.digtsSM.set(ExtNumber.createNumber(numberFormat.getDigtsAfterSep()));
			GroupFormat group = numberFormat.getGrouping();
			// Example: a group size of 3 is stored as the number 3 and enables the separator box.
			// A group size of 0 is stored as NaN with empty text, which shows an empty box and
			// disables the separator box.
			if(group.getGroup() <= 0) {
				this.groupSM.set(ExtNumber.createNan(""));
			}
			else {
				this.groupSM.set(ExtNumber.createNumber(group.getGroup()));
			}
			this.groupSeparatorSM.set(group.getGroupSep());
		}

		private CompHandle getBreakSymbol()
		{
			// The break-symbol radio group is placed in the first grid cell, stretched across and
			// aligned to the start.
			Panel r = FrameworkCreator.createPanelWithInsets(
				LayoutConstsFunc.MAIN_PANEL_MARGINS,
				new NewGridLayout()
				);
			r.add(addBreakSymbolFormat(),
				NewGridLayout.createConstrain(
					0, 1,
					0, 1,
					NewGridLayout.STRETCH, NewGridLayout.BEGIN
					)
					);
			return r.getHandle();
		}

		/// <summary>
		/// Builds one card per format kind. The bottom-right card panel shows Add (0) for enum,
		/// Advanced (1) for datetime and the number kinds, and a blank label (2) for plain.
		/// </summary>
		private CompHandle getComps(ExprFormat exprF) 
		{
			Panel panel = FrameworkCreator.createPanel(new GridLayout());

			// The constraint starts at 2, the blank label, and is moved to the right button card
			// further down, once the kind is known.
			SimpleModel mainConstrainSM = new SimpleModel(CardPanel.createConstrain(2));

			Filter filter6 = new ButtonConstrainFilter(this);
			Model mainConstrainM = new FilterModel(mainConstrainSM.getModel(), filter6);

			CardPanel buttonPanel = FrameworkCreator.createCardPanel(mainConstrainM);
			Panel panelWithInsets = FrameworkCreator.createPanelWithInsets(
				Insets.create(0,5,0,5),
				new GridLayout()
				);
			Panel topPanel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 5));

			ExprFormatKind kind = exprF.getKind();
			// The two flags pick the button card: plain gives (false, false) and card 2, enum
			// gives (true, true) and card 0, and every other kind gives (true, false) and card 1.
			bool tabComps = true;
			bool enumComps = false;
			if(kind.isPlain()) {
				CompHandle plain = createLabel(dictionary.get(OtherlabelDictLabelKeys.getPlainFormat()));
				topPanel.add(plain, ImmOption.createNone());
				tabComps = false;
			}
			else if(kind.isDatetime()) {
				topPanel.add(addTextFormat(), ImmOption.createNone());
			}
			else if(kind.isNumber()) {
				// Number and percent build the same field panel, and price also adds currency
				// rows. All three panels are bound to the same separator, digits and group models,
				// so whichever card is visible shows the values updateNumberFormat last stored.
				topPanel.add(addBaseNumberFormat(false), ImmOption.createNone());
			}
			else if(kind.isPrice()) {
				topPanel.add(addBaseNumberFormat(true), ImmOption.createNone());
			} else if(kind.isPercent()) {
				topPanel.add(addBaseNumberFormat(false), ImmOption.createNone());
			} else if(kind.isEnum()) {
				topPanel.add(this.addEnumDefault(), ImmOption.createNone());
				Panel valuesPanel = FrameworkCreator.createPanel(
					new UniLayout(1, 0,
					15, 5)
					);
				// Divider label placed above the scrolling enum rows.
				valuesPanel.add(cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getEnumListDivider())), 
				ImmOption.createNone());
				// Enum rows are held in a nested card panel, so updateEnumPanel can swap the row
				// list without rebuilding the whole card.
				enumValuesCardPanel.addCard(
					this.addEnumValues(),
					CardPanel.createConstrain(
					0)
					);
				enumValuesCardPanel.addCard(
					this.addEnumValues(),
					CardPanel.createConstrain(
					1)
					);
				valuesPanel.add(enumValuesCardPanel.getHandle(), ImmOption.createNone());
				topPanel.add(valuesPanel.getHandle(), ImmOption.createNone());
				enumComps = true;
				tabComps = true;
			}
			else {
				throw Err.errM(kind);
			}

			panel.add(topPanel.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));

			// The button card panel sits in the bottom-right corner of panelWithInsets.
			ImmOption gridConstrain = GridLayout.createLocation(GridLocation.createBottomRight());

			// Every kind card receives all three button cards. Only mainConstrainSM decides which
			// one is visible.
			buttonPanel.addCard(this.createAddEnumValueButton(),
				CardPanel.createConstrain(
				0)
				);
			buttonPanel.addCard(this.createAdvancedButton(),
				CardPanel.createConstrain(
				1)
				);
			buttonPanel.addCard(
				cFactory.createTextLabel(new ConstModel(" ")),
				CardPanel.createConstrain(2)
				);

			if(tabComps) {
				if(enumComps) {
					mainConstrainSM.set(CardPanel.createConstrain(0));
				}
				else {
					mainConstrainSM.set(CardPanel.createConstrain(1));
				}
			}
			else {
				mainConstrainSM.set(CardPanel.createConstrain(2));
			}
			//spacer 
			panelWithInsets.add(cFactory.createTextLabel(									
				new ConstModel(" ")
				), GridLayout.createLocation(GridLocation.createCenter()));

			panelWithInsets.add(buttonPanel.getHandle(), gridConstrain);

			Panel main = FrameworkCreator.createPanel(new GridLayout());
			main.add(panel.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));
			main.add(panelWithInsets.getHandle(), GridLayout.createLocation(GridLocation.createBottom()));
			return main.getHandle();
		}

		private CompHandle addEnumDefault() 
		{
			Panel toolbar = FrameworkCreator.createPanel(
				new TableLayout(1)
				);
			// The same enabled model drives the default text box and is handed by its setter to
			// the SubComponent. Nothing else in this class writes it.
			SimpleModel enabled = new SimpleModel(java.lang.Boolean.TRUE);
			CompHandle textDefault = this.cFactory.createTextBox(
				UnitHelper.ROW_1,
				genrap.ui.framework.types.CharGraphicUnit.create(15),
				this.enumDefaultTextSM.getModel(),
				this.getEnumDefaultTextSetter(),
				enabled.getModel()
				);	    

			// The radio values are EnumDefaultFormat None and Value. Only Value carries the
			// default text box.
			NewRadioButtonGroup.RadioButton[] radioButtons = {
																 new NewRadioButtonGroup.RadioButton(
																 EnumDefaultFormat.createNone(),
																 this.dictionary.get(OtherlabelDictLabelKeys.getEnumDefaultNone()),
																 TRUE_MODEL,
																 null
																 ),
																 new NewRadioButtonGroup.RadioButton(
																 EnumDefaultFormat.createValue(),
																 this.dictionary.get(LabelDictLabelKeys.getEnumDefaultValue()),
																 TRUE_MODEL,
																 new SubComponent(
																 textDefault,
																 enabled.getSetter(),
																 genrap.ui.appLogic.comps.types.Align.createLEFT()
																 )
																 )
															 };

			// The group shows enumDefaultSM, and a change of choice goes to
			// EnumDefaultChangedProc.
			CompHandle type = NewRadioButtonGroup.create(
				this.cFactory,
				this.dictionary.get(LabelDictLabelKeys.getEnumDefault()),
				this.enumDefaultSM.getModel(),
				getEnumDefaultChangedProc(),
				radioButtons
				);
			toolbar.add(type, ImmOption.createNone());

			return toolbar.getHandle();
		}
		private ArgProc getEnumDefaultChangedProc()
		{
			return new EnumDefaultChangedProc(this);
		}

		private ArgProc getEnumDefaultTextSetter()
		{
			return new EnumDefaultTextSetter(this);
		}


		/// <summary>
		/// Ignored unless the current format is an enum. For a Value default, the text model is
		/// updated too, so the box and the format agree.
		/// </summary>
		private void setEnumDefaultValue(EnumDefault defaultValue) 
		{
			ExprFormat exprF = (ExprFormat) this.exprFormatSM.get();
			ExprFormatKind kind = exprF.getKind();
			if(kind.isPlain() ||
				kind.isNumber() ||
				kind.isPrice() ||
				kind.isPercent() ||
				kind.isDatetime()) {
			}
			else if(kind.isEnum()) {
				EnumFormat enumF = kind.asEnum();
				// setDefaultValue's result is assigned back, and that copy is what goes into the
				// new kind.
				enumF = enumF.setDefaultValue(defaultValue);
				if(defaultValue.isNone()) {
				}
				else if(defaultValue.isValue()) {
					this.enumDefaultTextSM.set(defaultValue.asValue());
				}
				else {
					throw Err.errM(defaultValue);
				}
				kind = ExprFormatKind.createEnum(enumF);
				// Routed through setExprFormatSM so that the enum slot in the format list also
				// carries the new default.
				this.setExprFormatSM(
					exprF.setKind(kind)
					);
			}
			else {
				throw Err.errM(kind);
			}
		}

		private CompHandle addEnumValues()
		{
			// Builds a new scroll panel, sized by the ENUM_VALUES_PANEL constants, around a fresh
			// row list each time it is called. The rows come from enumValuesArraySM at that
			// moment.
			Panel panelWithInsets = FrameworkCreator.createPanelWithInsets(
				Insets.create(0,0,0,5),
				new UniLayout(1, 
				0, 0, 0)
				);
			Panel itemsSubPanel = FrameworkCreator.createPanel(
				new UniLayout(1, 
				0, 0, 0)
				);
			panelWithInsets.add(itemsSubPanel.getHandle(), ImmOption.createNone());
			this.refreshEnumPanelItems(itemsSubPanel);
			CompHandle r = this.cFactory.createScrollPanel(
				panelWithInsets.getHandle(),
				ENUM_VALUES_PANEL_WIDTH, ENUM_VALUES_PANEL_HEIGHT,
				false
				);
			return r;
		}
		
		private CompHandle createAddEnumValueButton()
		{
			CompHandle r = this.createButton(
                this.dictionary.get(ButtonDictLabelKeys.getAddEnumName()),
				new AddEnumValueProc(this),
				this.getAddEnumEnabled()
				);
			return r;
		}
		private Model getAddEnumEnabled()
		{
			Filter filter = new AddEnumEnabledFilter(this);
			// Recomputed from the rows whenever enumValuesArraySM changes, so Add turns off while
			// a row has an empty key.
			return new FilterModel(enumValuesArraySM.getModel(), filter);
		}

		/// <summary>
		/// Appends a blank key/value pair, pushes it into the enum format, then rebuilds the rows.
		/// Focus goes to the first row's key box, which was captured during that rebuild.
		/// </summary>
		private void addEnumValue()
		{
			EnumValuesArray array = (EnumValuesArray) this.enumValuesArraySM.get();
			array = array.add(
				DEFAULT_ENUM_VALUE
				);
			this.enumValuesArraySM.set(array);
			this.refreshEnumValuesExprFormat();
			this.updateEnumPanel();
			this.firstEnumItemFocusTransfer.run();

		}

		private void refreshEnumPanelItems(Panel enumItemsPanel)
		{
			// Inner panel with gaps of 5 that holds either the rows or the empty-list label.
			Panel itemsSubPanel = FrameworkCreator.createPanel(
				new UniLayout(
				1,
				0,
				5,
				5
				)
				);
			this.addEnumPanelItems(itemsSubPanel);
			enumItemsPanel.add(
				itemsSubPanel.getHandle(), ImmOption.createNone()
				);
		}

		private void addEnumPanelItems(Panel itemsSubPanel)
		{
			EnumValuesArray array = (EnumValuesArray) this.enumValuesArraySM.get();
			int size =  array.size();
			// With no rows, a single "empty list" label is shown in place of any row panel.
			if(size > 0) {
				for(int i = 0; i < size; i++) {
					itemsSubPanel.add(
						this.createEnumItemPanel(i), ImmOption.createNone()
						);
				}
			}
			else {
				itemsSubPanel.add(
					this.cFactory.createTextLabel(
					this.dictionary.get(
					OtherlabelDictLabelKeys.getEmptyEnumList()
					)
					), ImmOption.createNone()
					);
			}
		}

		/// <summary>
		/// While building, row 0 and the row at delIdx record their key box's focus transfer. The
		/// add and delete actions use these after the rebuild.
		/// </summary>
		private CompHandle createEnumItemPanel(int i)
		{
			// The row reads slot i through ItemModelFilter, and its key and value boxes write slot
			// i back through ItemSetter.
			Model model = this.getItemModel(enumValuesArraySM.getModel(), i);
			ArgProc setter = this.getItemSetter(this.enumValuesArraySM, i);
			Panel panel = FrameworkCreator.createPanel(new UniLayout(0,
				1, ENUM_ITEM_PANEL_HGAP, ENUM_ITEM_PANEL_VGAP));
			
			// Row layout, left to right: delete button, key box, key-as-value label, value box.
			panel.add(this.createDelEnumButton(i), ImmOption.createNone());
			CompHandle textBoxKey = this.createEnumKeyTextBox(model, setter);
			if(i == 0) {
				firstEnumItemFocusTransfer = textBoxKey.getFocusTransfer();
			}
			if(i == this.delIdx) {
				this.afterDelFocusTransfer = textBoxKey.getFocusTransfer();
			}
			panel.add(textBoxKey, ImmOption.createNone());
			panel.add(
				createLabel(
				this.dictionary.get(LabelDictLabelKeys.getEnumKeyAsValue())
				),
				ImmOption.createNone()
				);
			panel.add(
				this.createEnumValueTextBox(model, setter),
				ImmOption.createNone()
				);
			return panel.getHandle();
		}

		private CompHandle createEnumValueTextBox(Model enumM, ArgProc enumS)
		{
			// The box text is the value part of the row's pair, taken through EnumValueGetter.
			Model getter = new FilterModel(
				enumM,
				new EnumValueGetter(this, enumM)
				);
			// An edit builds a pair with the new value and the same key, then hands it to the
			// row's ItemSetter.
			ArgProc setter = new EnumValueSetter(this, enumM, enumS);
			CompHandle r = this.cFactory.createTextBox(UnitHelper.ROW_1,
				CharGraphicUnit.create(6),
				getter,
				setter,
				TRUE_MODEL
				);
			return r;
		}

		private CompHandle createEnumKeyTextBox(
			Model enumM,
			ArgProc enumS
			)
		{
			Model getter = new FilterModel(
				enumM,
				new EnumKeyGetter(this, enumM)
				);
			// Mirror of the value box: the key getter shows the key, and the key setter replaces
			// only the key before passing the pair to the row setter.
			ArgProc setter = new EnumKeySetter(this, enumM, enumS);
			CompHandle r = this.cFactory.createTextBox(UnitHelper.ROW_1,
				CharGraphicUnit.create(6),
				getter,
				setter,
				TRUE_MODEL
				);
			return r;
		}

		private Model getItemModel(Model model, int ix) 
		{
			// ItemModelFilter picks entry ix from the array model and gives a blank pair for an
			// index past the end.
			Filter filter = new ItemModelFilter(this, ix);
			return new FilterModel(model, filter);
		}

		private ArgProc getItemSetter(SimpleModel model, int ix) 
		{
			return new ItemSetter(this, model, ix);
		}

		private void refreshEnumValuesExprFormat()
		{
			// Only an enum format takes the rows; for any other kind the edited rows stay in
			// enumValuesArraySM alone.
			ExprFormat exprF = (ExprFormat) this.exprFormatSM.get();
			ExprFormatKind kind = exprF.getKind();
			if(kind.isPlain() ||
				kind.isNumber() ||
				kind.isPrice() ||
				kind.isPercent() ||
				kind.isDatetime()) {
			}
			else if(kind.isEnum()) {
				EnumFormat e = kind.asEnum();
				e = e.setValues(getEnumValues());
				kind = ExprFormatKind.createEnum(e);
				// Written through setExprFormatSM, so the enum slot in the list also carries the
				// rows.
				this.setExprFormatSM(
					exprF.setKind(kind)
					);
			}
			else {
				throw Err.errM(kind);
			}
		}

		/// <summary>
		/// Rebuilds EnumValues from the edited rows in row order, starting from EMPTY.
		/// </summary>
		private EnumValues getEnumValues()
		{
			// Example: rows [("a","1"), ("b","2")] are put in order 0 then 1 into an EnumValues
			// that starts as EMPTY.
			EnumValuesArray arr = (EnumValuesArray) this.enumValuesArraySM.getModel().get();
			EnumValues r = EnumValues.EMPTY;
			int size = arr.size();
			for(int i = 0; i < size; i++) {
				r = r.put(arr.get(i));
			}
			return r;
		}

		private CompHandle createDelEnumButton(int idx)
		{			
			// The delete icon is shown on a toolbar button. DeleteEnumProc keeps the row index
			// from build time, and because the rows are rebuilt after each change, that index
			// still names the same position.
			genrap.ui.framework.types.ImageOption delEnumImageOption =
				ImageHelper.getImage(
				IconsFunc.DELETE);
			CompHandle r = cFactory.createToolbarButton(
				new genrap.ui.compLib.@base.Action(
				new DeleteEnumProc(this, idx),
				this.dictionary.get(ButtonDictLabelKeys.getDel()),
				delEnumImageOption
				),
				EMPTY_PROC
				);
			return r;
		}

		/// <summary>
		/// Works out which row gets focus once the rows are rebuilt. Deleting row 0 focuses the new
		/// first row, or no row (-1) when the list is now empty. Deleting any other row focuses the
		/// row above it: deleting row 3 focuses row 2. An index beyond the list does nothing.
		/// </summary>
		private void deleteEnum(int idx)
		{
			EnumValuesArray arr = (EnumValuesArray) this.enumValuesArraySM.get();
			// Nothing is removed and delIdx stays as it was when the list is empty or idx is past
			// the end.
			if(arr.size() == 0 || idx >= arr.size()) {
				return;
			}
			arr = arr.remove(idx);
			if(idx == 0) {
				if(arr.size() == 0) {
					delIdx = -1;
				}
				else {
					delIdx = 0;
				}
			}
			else {
				delIdx = idx - 1;
			}

			// The array is saved before the panel is rebuilt, because createEnumItemPanel reads
			// delIdx and the array while it builds the rows.
			this.enumValuesArraySM.set(arr);
			this.refreshEnumValuesExprFormat();
			this.updateEnumPanel();
		}

		private CompHandle createAdvancedButton()
		{
			// The Advanced button's enabled state follows the current format through
			// AdvancedEnabledFilter.
			CompHandle r =
				this.createButton(
                this.dictionary.get(ButtonDictLabelKeys.getAdvancedName()),
				this.getAdvancedButtonProc(),
				this.getAdvancedEnabledModel()
				);
			return r;
		}


		/// <summary>
		/// Plain and enum formats, like a null format, fall back to the default number format.
		/// Datetime keeps its own number format.
		/// </summary>
		private static NumberFormat getNumberFormat(ExprFormat lastOrNull)
		{
			// A null format skips extraction and falls back to the default. Example: a percent
			// format returns its own number format.
			NumberFormat nF = lastOrNull != null?
				ExprFormatDialog.tryExtractNumberFormat(lastOrNull):null;
			NumberFormat r = nF == null?
				DEFAULT_NUMBER_FORMAT:nF;
			return r;
		}

		/// <summary>
		/// Only number, price and percent carry a negative format; other kinds and null fall back
		/// to the default.
		/// </summary>
		private NegFormat getNegFormat(ExprFormat lastOrNull)
		{
			NegFormat nF, r;
			if(lastOrNull == null) {
				r = DEFAULT_NEG_FORMAT;
			} else {
				nF = this.tryExtractNegFormat(lastOrNull);
				if(nF == null) {
					r = DEFAULT_NEG_FORMAT;
				} else {
					r = nF;
				}
			}
			return r;
		}

		private NegFormat tryExtractNegFormat(
			ExprFormat exprF
			)
		{
			// A null result means the kind carries no negative format; getNegFormat then uses
			// DEFAULT_NEG_FORMAT.
			ExprFormatKind kind = exprF.getKind();
			NegFormat r;
			if(kind.isPlain() ||
				kind.isEnum() ||
				kind.isDatetime()) {
					r = null;
			}
			else if(kind.isNumber()) {
				r = kind.asNumber().getNegFormat();
			}
			else if(kind.isPrice()) {
				// A price keeps its negative format inside its number part.
				r = kind.asPrice().getNumer().getNegFormat();
			}
			else if(kind.isPercent()) {
				r = kind.asPercent().getNegFormat();
			}
			else {
				throw Err.errM(kind);
			}
			return r;
		}

		private static NumberFormat tryExtractNumberFormat(
			ExprFormat exprF
			)
		{
			// Datetime is the one kind outside the number kinds that still yields a number format;
			// plain and enum give null.
			ExprFormatKind kind = exprF.getKind();
			NumberFormat r;
			if(kind.isPlain() ||
				kind.isEnum()) {
					r = null;
			}
			else if(kind.isDatetime()) {
				r = kind.asDatetime().getNumberFormat();
			}
			else if(kind.isNumber()) {
				r = kind.asNumber().getNumberFormat();
			}
			else if(kind.isPrice()) {
				r = kind.asPrice().getNumer().getNumberFormat();
			}
			else if(kind.isPercent()) {
				r = kind.asPercent().getNumberFormat();
			}
			else {
				throw Err.errM(kind);
			}
			return r;
		}

		

		private Proc getAdvancedButtonProc()
		{
			return new AdvancedButtonProc(this);
		}

		/// <summary>
		/// A calendar is offered to the Advanced dialog only for datetime formats.
		/// </summary>
		private CalendarOption getCalendarOption() 
		{
			// For datetime, the calendar comes from calendarSM, which updateModels and setCalendar
			// keep in step with the format.
			ExprFormatKind kind = ((ExprFormat) this.exprFormatSM.get()).getKind();
			CalendarOption r;

			if(kind.isPlain() ||
				kind.isNumber() ||
				kind.isPrice() ||
				kind.isPercent() ||
				kind.isEnum()
				) {
					r = CalendarOption.createNone();
			}
			else if(kind.isDatetime()) {
				r = CalendarOption.createCalendar(
					(CalendarKind) this.calendarSM.get()
					);
			}
			else {
				throw Err.errM(kind);
			}
			return r;
		}

		/// <summary>
		/// Plain and enum formats only take the break symbol. The other kinds are rebuilt with the
		/// number format and, except datetime, the negative format. Break1 replaces whatever break
		/// symbol exprF held.
		/// </summary>
		private ExprFormat updateFormat(
			NumberFormat res,
			NegFormat negFormat,
			ExprFormat exprF
			)
		{
			ExprFormatKind kind = exprF.getKind();
			BreakSymbolFormat break1 = (BreakSymbolFormat) this.breakSymbolFormatSM.get();
			ExprFormat r;
			if(kind.isPlain() || kind.isEnum()) { 
				r = exprF.setBreakSymbol( break1 );
			}
			else if(kind.isDatetime()) {
				DateFormat d = kind.asDatetime();
				// For datetime only the number format is replaced; negFormat is not applied.
				r = ExprFormat.create(
					ExprFormatKind.createDatetime(
					d.setNumberFormat(res)),
					break1
					);
			}
			else if(kind.isNumber()) {
				BaseNumberFormat b = kind.asNumber();
				r = ExprFormat.create(
					ExprFormatKind.createNumber(
					b.setNumberFormat(res).setNegFormat(negFormat)),
					break1
					);
			}
			else if(kind.isPrice()) {
				// Example: for a price, the number part gets res and negFormat, while the currency
				// symbol and position are kept through setNumer.
				PriceFormat p = kind.asPrice();
				BaseNumberFormat b = p.getNumer();
				b = b.setNumberFormat(res).setNegFormat(negFormat);
				p = p.setNumer(b);
				r = ExprFormat.create(
					ExprFormatKind.createPrice(
					p
					),
					break1
					);
			}
			else if(kind.isPercent()) {
				BaseNumberFormat b = kind.asPercent();
				r = ExprFormat.create(
					ExprFormatKind.createPercent(
					b.setNumberFormat(res).setNegFormat(negFormat)
					),
					break1
					);
			}
			else {
				throw Err.errM(kind);
			}
			return r;
		}

		private CompHandle createLabel(Model textM)
		{
			return this.cFactory.createTextLabel(textM);
		}

		private CompHandle createButton(
			Model text,
			Proc proc ,
			Model enabled
			)
		{			
			// The button has no image and no shortcut, and the enabled model sets whether it can
			// be pressed.
			CompHandle r = this.cFactory.createButton(
				new genrap.ui.compLib.@base.Action(
				proc,
				ImageOption.createNone(),
				Shortcut.createNone(),
				text,
				enabled,
				null
				),
				EMPTY_PROC
				);
			return r;
		}

		private ArgProc getCurencySymbolSetter()
		{
			return new CurrencySymbolSetter(this);
		}

		private CompHandle addBaseNumberFormat(bool addCurrency) 
		{
			// Each field is a label followed by its text box: decimal separator, digits after the
			// separator, group size, group separator and, for price, currency symbol and position.
			Panel panel = FrameworkCreator.createPanel(
				new NewGridLayout()
				);

			//symbol separator
			panel.add(
				this.createLabel(
				dictionary.get(LabelDictLabelKeys.getSep())),
				NewGridLayout.createConstrain(
				0,
				1,
				0,
				1,
				LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS
				)
				);
			CompHandle sepText = cFactory.createTextBox(
				UnitHelper.ROW_1,
				genrap.ui.framework.types.CharGraphicUnit.create(3),
				separatorSM.getModel(),
				this.getSepSetter(),
				TRUE_MODEL
				);
			panel.add(sepText,
				NewGridLayout.createConstrain(
				1,
				2,
				0,
				1,
				LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS
				)
				);

			panel.add(
				this.createLabel(
				dictionary.get(LabelDictLabelKeys.getDigts())),
				NewGridLayout.createConstrain(
				0,
				1,
				1,
				2,
				LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS
				)
				);
			
			
			
			// The digits box shows digtsSM through PlainNumberFilter.
			CompHandle digtsSepText = cFactory.createTextBox(
				UnitHelper.ROW_1,
				genrap.ui.framework.types.CharGraphicUnit.create(3),
				this.getDigtsSepModel(),
				this.getDigtsSetter(),
				TRUE_MODEL
				);
			
			panel.add(digtsSepText,
				NewGridLayout.createConstrain(
				1,
				2,
				1,
				2,
				LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS
				)
				);

			panel.add(
				this.createLabel(
				dictionary.get(LabelDictLabelKeys.getGroup())),
				NewGridLayout.createConstrain(
				0,
				1,
				2,
				3,
				LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS
				)
				);

			// The group box shows groupSM as text, and GroupSetter parses each entry back into an
			// ExtNumber.
			CompHandle groupText = cFactory.createTextBox(
				UnitHelper.ROW_1,
				genrap.ui.framework.types.CharGraphicUnit.create(3),
				this.getGroupModel(),
				this.getGroupSetter(),
				TRUE_MODEL
				);
			
			panel.add(groupText,
				NewGridLayout.createConstrain(
				1,
				2,
				2,
				3,
				LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS
				)
				);

			panel.add(
				createLabel(
				dictionary.get(LabelDictLabelKeys.getGroupSepSymbol())
				),
				NewGridLayout.createConstrain(
				0,
				1,
				3,
				4,
				LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS
				)
				);

			// The group separator box is enabled through GroupSepEnabledFilter, so it is off while
			// groupSM holds NaN.
			CompHandle groupSepText = cFactory.createTextBox(
				UnitHelper.ROW_1,
				genrap.ui.framework.types.CharGraphicUnit.create(3),
				this.groupSeparatorSM.getModel(),
				this.getGroupSeparatorSetter(),
				this.getGroupSepEnabledM()
				);
			
			panel.add(groupSepText,
				NewGridLayout.createConstrain(
				1,
				2,
				3,
				4,
				LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS
				)
				);

			if(addCurrency) {
				panel.add(
					this.createLabel(
					dictionary.get(LabelDictLabelKeys.getPriceSymbol())),
					NewGridLayout.createConstrain(
					0,
					1,
					4,
					5,
					LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS
					)
					);
				CompHandle currencyText = cFactory.createTextBox(
					UnitHelper.ROW_1,
					genrap.ui.framework.types.CharGraphicUnit.create(3),
					currencySM.getModel(),
					getCurencySymbolSetter(),
					TRUE_MODEL
					);
				
				panel.add(currencyText,
					NewGridLayout.createConstrain(
					1,
					2,
					4,
					5,
					LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS
					)
					);
				NewRadioButtonGroup.RadioButton[] currencyPos = {
																	new NewRadioButtonGroup.RadioButton(
																	CurrencyPos.createBefore(),
                                                                    this.dictionary.get(OtherlabelDictLabelKeys.getCurrencyPosBefore()),
																	TRUE_MODEL,null),
																	new NewRadioButtonGroup.RadioButton(
																	CurrencyPos.createAfter(),                                                                  
                                                                    this.dictionary.get(OtherlabelDictLabelKeys.getCurrencyPosAfter()),
																	TRUE_MODEL,null)
																};
				// The currencyText variable is reused for the position radio group, which shows
				// currencyPosSM and sends each change to CurrencyPosSetter.
				currencyText = NewRadioButtonGroup.create(this.cFactory,
                    this.dictionary.get(LabelDictLabelKeys.getCurrencyPos()),
					this.currencyPosSM.getModel(),
					this.getCurrencyPosSetter(),
					currencyPos);
				panel.add(currencyText,
					NewGridLayout.createConstrain(
					0,
					2,
					5,
					6
					)
                    );
			}
			return panel.getHandle();
		}

		private ArgProc getGroupSeparatorSetter()
		{
			return new GroupSeparatorSetter(this);
		}

		private Model getGroupSepEnabledM()
		{
			// The filter turns groupSM's ExtNumber into the enabled flag of the group separator
			// box.
			Model r = new FilterModel(
				groupSM.getModel(),
				new GroupSepEnabledFilter(this)
				);
			return r;
		}

		private ArgProc getCurrencyPosSetter()
		{
			return new CurrencyPosSetter(this);
		}

		private ArgProc getGroupSetter()
		{
			return new GroupSetter(this);
		}

		/// <summary>
		/// Stores the edited format and mirrors it into the format list. Each list slot is replaced
		/// only when it holds the same kind as the new format, so the current kind's slot carries
		/// the edits. The other slots keep their last values, and switching back to a kind brings
		/// its settings back.
		/// </summary>
		private void setExprFormatSM(ExprFormat exprFormat)
		{
			this.exprFormatSM.set(exprFormat);
			// The array read from valuesSM is changed in place and then set back.
			ExprFormat[] oldFormats = (ExprFormat[]) this.valuesSM.get();
			int size = oldFormats.Length;
			for(int i = 0; i < size; i++) {
				ExprFormat oldF = oldFormats[i];
				Err.errN(oldF);
				oldF = this.getExprFormat(oldF, exprFormat);
				oldFormats[i] = oldF;
			}
			this.valuesSM.set(oldFormats);
		}

		/// <summary>
		/// Returns oldF with newF's kind only when both kinds match; otherwise oldF is returned
		/// unchanged. For example, when editing a price, only the price slot changes.
		/// </summary>
		private ExprFormat getExprFormat(ExprFormat oldF, ExprFormat newF)
		{
			ExprFormatKind oldKind = oldF.getKind();
			ExprFormatKind newKind = newF.getKind();
			if(oldKind.isPlain()) {
				if(newKind.isPlain()) {
					oldKind = newKind;
				}
			}
			else if(oldKind.isDatetime()) {
				if(newKind.isDatetime()) {
					oldKind = newKind;
				}
			}
			else if(oldKind.isNumber()) {
				if(newKind.isNumber()) {
					oldKind = newKind;
				}
			}
			else if(oldKind.isPrice()) {
				if(newKind.isPrice()) {
					oldKind = newKind;
				}
			}
			else if(oldKind.isPercent()) {
				if(newKind.isPercent()) {
					oldKind = newKind;
				}
			}
			else if(oldKind.isEnum()) {
				if(newKind.isEnum()) {
					oldKind = newKind;
				}
			}
			else {
				throw Err.errM(oldKind);
			}
			// Only the kind is replaced, so a slot keeps its own break symbol. Example: a slot
			// with break None, updated from a new format with break Default, still has None.
			return oldF.setKind(oldKind);
		}

		private ArgProc getDigtsSetter()
		{
			ArgProc r = new DigitsSetter(
				this
				);
			return r;
		}

		private ArgProc getSepSetter()
		{
			ArgProc r = new SeparatorSetter(
				this
				);
			return r;
		}

		private Model getDigtsSepModel()
		{
			// Both number boxes show their ExtNumber models as plain text through
			// PlainNumberFilter.
			Model r = this.getPlainNumebrModel(
				digtsSM.getModel()
				);
			return r;
		}

		private Model getGroupModel()
		{
			Model r = this.getPlainNumebrModel(
				groupSM.getModel()
				);
			return r;
		}

		private Model getAdvancedEnabledModel()
		{
			Model r = new FilterModel(
				exprFormatSM.getModel(),
				new AdvancedEnabledFilter(
                this
				)
				);
			return r;
		}

		private Model getPlainNumebrModel(Model extNumberModel)
		{
			Model r = new FilterModel(
				extNumberModel,
				new PlainNumberFilter(
				this
				)
				);
			return r;
		}

		private CompHandle addTextFormat()
		{
			// Datetime card: a 20-character pattern box under the Custom choice, beside the fixed
			// Date and Time choices.
			Panel panel = FrameworkCreator.createPanel(
				new TableLayout(1)
				);
			// The pattern box's enabled state reads isenabledM, whose setter is handed to the
			// Custom SubComponent.
			SimpleModel isenabledM = new SimpleModel(java.lang.Boolean.TRUE);
			CompHandle textSpecial = this.cFactory.createTextBox(
				UnitHelper.ROW_1,
				genrap.ui.framework.types.CharGraphicUnit.create(20),
				textFormatSM.getModel(),
				this.getTextFormatSetter(),
				isenabledM.getModel()
				);	    

			NewRadioButtonGroup.RadioButton[] radioButtons = {
																 new NewRadioButtonGroup.RadioButton(
																 DateTimeFormat.createDate(),
                                                                 this.dictionary.get(OtherlabelDictLabelKeys.getDatetimeDate()),
                                                                 TRUE_MODEL,
																 null
																 ),
																 new NewRadioButtonGroup.RadioButton(
																 DateTimeFormat.createTime(),
                                                                 this.dictionary.get(OtherlabelDictLabelKeys.getDatetimeTime()),
                                                                 TRUE_MODEL,
																 null
																 ),
																 new NewRadioButtonGroup.RadioButton(
																 DateTimeFormat.createCustom(),
                                                                 this.dictionary.get(LabelDictLabelKeys.getDatetimeOther()),
																 TRUE_MODEL,
																 new SubComponent(
																 textSpecial,
																 isenabledM.getSetter(),
																 genrap.ui.appLogic.comps.types.Align.createLEFT()
																 )
																 )
															 };

			// The group shows datetimeSM, and a change of choice goes to DatetimeSelChangedProc.
			CompHandle type = NewRadioButtonGroup.create(
				this.cFactory,
                this.dictionary.get(LabelDictLabelKeys.getDatetimeFormat()),
				this.datetimeSM.getModel(),
				this.getSelChangedProc(),
				radioButtons
				);
			panel.add(type, ImmOption.createNone());
			return panel.getHandle();
		}

		/// <summary>
		/// Seeds the text model from the current format so that updateBreakSymbol gives back the
		/// same format unless the user changes it.
		/// </summary>
		private CompHandle addBreakSymbolFormat()
		{
			Panel panel = FrameworkCreator.createPanel(
				new UniLayout(1, 0)
				);
			SimpleModel isEnabledM = new SimpleModel(java.lang.Boolean.TRUE);
			ExprFormat exprFormat = (ExprFormat) this.exprFormatSM.get();
			BreakSymbolFormat breakFormat = exprFormat.getBreakSymbol();
			String declaredText;

			// Example: None gives "", Default gives "~", and Define("ab") gives "ab".
			// updateBreakSymbol maps each of these back to the same format.
			if(breakFormat.isNone()) {
				declaredText = "";
			}
			else if(breakFormat.isDefault()) {
				declaredText = DEFAULT_BREAK_SYMBOL;
			}
			else if(breakFormat.isDefine()) {
				declaredText = breakFormat.asDefine();
			}
			else {
				throw Err.errM(breakFormat);
			}
			this.breakTextSM.set(declaredText);

			CompHandle sepText = cFactory.createTextBox(
				UnitHelper.ROW_1,
				MAX_BREAK_SYMBOL_LENGTH_IN_CHARS,
				breakTextSM.getModel(),				
				this.getBreakSymbolSetter(),
				isEnabledM.getModel()
				);

			// The Define choice's value is built from declaredText. Example: when the format has
			// no break symbol, that value is Define("").
			NewRadioButtonGroup.RadioButton[] radioButtons = {
																 new NewRadioButtonGroup.RadioButton(
																 BreakSymbolFormat.createNone(),
                                                                 this.dictionary.get(OtherlabelDictLabelKeys.getColFormatBreakSymbolNone()),
																 TRUE_MODEL,
																 null
																 ),
																 new NewRadioButtonGroup.RadioButton(
																 BreakSymbolFormat.createDefault(),
                                                                 this.dictionary.get(OtherlabelDictLabelKeys.getColFormatBreakSymbolDefault()),
																 TRUE_MODEL,
																 null
																 ),
																 new NewRadioButtonGroup.RadioButton(
																 BreakSymbolFormat.createDefine(
																 declaredText),
                                                                 this.dictionary.get(LabelDictLabelKeys.getColFormatBreakSymbolDefine()),
																 TRUE_MODEL,
																 new SubComponent(
																 sepText,
																 isEnabledM.getSetter(),
																 genrap.ui.appLogic.comps.types.Align.createLEFT()
																 )
																 )
															 };

			// The group shows breakSymbolFormatSM, and a change of choice goes to
			// BreakSymbolChangedProc.
			CompHandle type = NewRadioButtonGroup.create(
				this.cFactory,
                this.dictionary.get(LabelDictLabelKeys.getColFormatBreakSymbol()),
				this.breakSymbolFormatSM.getModel(),
				this.getBreakSymbolChangedProc(),
				radioButtons
				);
			CompsHelper.addToPanel(panel, type);
			return panel.getHandle();
		}

		private ArgProc getSelChangedProc()
		{
			return new DatetimeSelChangedProc(this);
		}

		private ArgProc getBreakSymbolChangedProc()
		{
			return new BreakSymbolChangedProc(this);
		}


		/// <summary>
		/// The pattern goes into the format only for datetime, but the text box is updated for
		/// every kind.
		/// </summary>
		private void setTextFormat(String formatString) 
		{
			ExprFormat exprF = (ExprFormat)this.exprFormatSM.get();
			ExprFormatKind kind = exprF.getKind();
			if(kind.isPlain() ||
				kind.isNumber() ||
				kind.isPrice() ||
				kind.isPercent() ||
				kind.isEnum()
				) {
			}
			else if(kind.isDatetime()) {
				DateFormat format = kind.asDatetime();
				format = format.setDatetime(formatString);
				kind = ExprFormatKind.createDatetime(format);
				// Written through setExprFormatSM so that the datetime slot in the list keeps the
				// pattern.
				this.setExprFormatSM(
					exprF.setKind(kind)
					);
			}
			else {
				throw Err.errM(kind);
			}
			// Set after the format, so the box shows the pattern even when the current kind
			// ignores it.
			this.textFormatSM.set(formatString);
		}

		private void setBreakSymbol(String formatString) 
		{
			// Only the text model changes here; updateBreakSymbol turns the text into a format
			// when getResult runs.
			this.breakTextSM.set(formatString);
		}

		private void setCalendar(CalendarKind c) 
		{
			// Same shape as setTextFormat: only a datetime format takes the calendar, but
			// calendarSM is updated for every kind.
			ExprFormat exprF = (ExprFormat)this.exprFormatSM.get();
			ExprFormatKind kind = exprF.getKind();
			if(kind.isPlain() ||
				kind.isNumber() ||
				kind.isPrice() ||
				kind.isPercent() ||
				kind.isEnum()
				) {
			}
			else if(kind.isDatetime()) {
				DateFormat format = kind.asDatetime();
				format = format.setCalendar(c);
				kind = ExprFormatKind.createDatetime(format);
				this.setExprFormatSM(
					exprF.setKind(kind)
					);
			}
			else {
				throw Err.errM(kind);
			}
			this.calendarSM.set(c);
		}

		private ArgProc getTextFormatSetter()
		{
			return new TextFormatSetter(this);
		}

		private ArgProc getBreakSymbolSetter()
		{
			return new BreakSymbolSetter(this);
		}	

		/// <summary>
		/// Proc whose run does nothing. It backs EMPTY_PROC.
		/// </summary>
		public class EmptyProc : Proc
		{
			public virtual void run()
			{}
		}

		/// <summary>
		/// ArgProc that ignores its argument. It backs EMPTY_ARG_PROC for the tab control.
		/// </summary>
		public class EmptyArgProc : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public EmptyArgProc(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(Object o)
			{
				return;
			}
		}

		/// <summary>
		/// Returns the card constraint it is given, cast to CardPanelConstrain, so a value of any
		/// other type would throw InvalidCastException.
		/// </summary>
		public class LayoutConstrainFilter : Filter
		{
			private readonly ExprFormatDialog dialog;

			public LayoutConstrainFilter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual Object filter(Object o)
			{
				return (CardPanelConstrain)o;
			}
		}

		/// <summary>
		/// Wraps any value as an ObjectOption value, so the list always receives a selection.
		/// </summary>
		public class FormatOptionFilter : Filter
		{
			private readonly ExprFormatDialog dialog;

			public FormatOptionFilter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual Object filter(Object o)
			{
				return ObjectOption.createValue(o);
			}
		}

		/// <summary>
		/// Handles picks in the format list. It writes exprFormatSM directly instead of using
		/// setExprFormatSM, because the picked value already comes from the list.
		/// </summary>
		public class SelectProc : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public SelectProc(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// A None selection is ignored and leaves the current format and card as they are.
			/// </summary>
			public virtual void run(Object param)
			{
				ObjectOption item = (ObjectOption)param;
				if(item.isValue()) {
					ExprFormat exprF = (ExprFormat)item.asValue();
					this.dialog.exprFormatSM.set(exprF);
					// Example: picking the price entry loads the price slot into the models and
					// moves the card panel to card 3.
					this.dialog.updateCompsPanel();
				}
				else if(item.isNone()) {
					return;
				}
				else {
					throw Err.errM(item);
				}
			}
		}

		/// <summary>
		/// Turns each slot into a list item labelled with its kind. The label is read from the
		/// dictionary when convert runs.
		/// </summary>
		public class FormatListFilter : ListFilter
		{
			private readonly ExprFormatDialog dialog;

			public FormatListFilter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual ListItem convert(Object o)
			{
				ExprFormat exprF = (ExprFormat)o;
				ExprFormatKind kind = exprF.getKind();
				String text = "";
				if(kind.isPlain()) {
					text = (String)this.dialog.dictionary.get( ControlconstDictLabelKeys.getPlain()).get();
				} else if(kind.isDatetime()) {
					text = (String)this.dialog.dictionary.get( ControlconstDictLabelKeys.getDatetime()).get();
				} else if(kind.isNumber()) {
					text = (String)this.dialog.dictionary.get( ControlconstDictLabelKeys.getNumber()).get();
				} else if(kind.isPrice()) {
					text = (String)this.dialog.dictionary.get( ControlconstDictLabelKeys.getPrice()).get();
				} else if(kind.isPercent()) {
					text = (String)this.dialog.dictionary.get( ControlconstDictLabelKeys.getPercent()).get();
				} else if(kind.isEnum()) {
					text = (String)this.dialog.dictionary.get( ControlconstDictLabelKeys.getEnum()).get();
				}
				else {
					throw Err.errM(kind);
				}

				ListItem result = ListItem.create( text, null, null, null );

				return result;
			}
		}

		/// <summary>
		/// Same cast as LayoutConstrainFilter, applied to the button card constraint in getComps.
		/// </summary>
		public class ButtonConstrainFilter : Filter
		{
			private readonly ExprFormatDialog dialog;

			public ButtonConstrainFilter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual Object filter(Object o)
			{
				return (CardPanelConstrain)o;
			}
		}

		public class EnumDefaultChangedProc : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public EnumDefaultChangedProc(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// Picking "value" takes whatever text is already in the default box, so switching
			/// radio buttons keeps the typed default.
			/// </summary>
			public virtual void run(Object param)
			{
				EnumDefaultFormat val = (EnumDefaultFormat)param;
				this.dialog.enumDefaultSM.set(param);
				if(val.isNone()) {
					this.dialog.setEnumDefaultValue(EnumDefault.createNone());
				} else if(val.isValue()) {
					this.dialog.setEnumDefaultValue(EnumDefault.createValue(
						(String) this.dialog.enumDefaultTextSM.get()
						));
				} else {
					throw Err.errM(val);
				}
			}
		}

		/// <summary>
		/// Each edit of the default box turns the format's default into Value with the typed text.
		/// enumDefaultSM is not changed here.
		/// </summary>
		public class EnumDefaultTextSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public EnumDefaultTextSetter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(Object param)
			{
				String s = (String) param;
				this.dialog.setEnumDefaultValue(EnumDefault.createValue(s));
			}
		}

		/// <summary>
		/// Adds a blank row when the Add button is pressed.
		/// </summary>
		public class AddEnumValueProc : Proc
		{
			private readonly ExprFormatDialog dialog;

			public AddEnumValueProc(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run()
			{
				this.dialog.addEnumValue();
			}
		}

		/// <summary>
		/// Turns Add off while any key is empty, so only one blank row can be waiting at a time. An
		/// empty list leaves Add enabled.
		/// </summary>
		public class AddEnumEnabledFilter : Filter
		{
			private readonly ExprFormatDialog dialog;

			public AddEnumEnabledFilter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// Example: keys "a" and "" give FALSE, keys "a" and "b" give TRUE, and no rows give
			/// TRUE.
			/// </summary>
			public virtual Object filter(Object o)
			{
				EnumValuesArray arr = (EnumValuesArray)o;
				int size = arr.size();
				for(int i = 0; i < size; i++) {
					if(arr.get(i).getKey().Equals("")) {
						return java.lang.Boolean.FALSE;
					}
				}
				return java.lang.Boolean.TRUE;
			}
		}

		/// <summary>
		/// Ignores the filtered input and reads the row's pair from enumModel. The FilterModel in
		/// createEnumValueTextBox wraps the same model, so both name the same pair.
		/// </summary>
		public class EnumValueGetter : Filter
		{
			private readonly ExprFormatDialog dialog;
			public readonly Model enumModel;

			public EnumValueGetter(ExprFormatDialog dialog, Model enumModel)
			{
				this.dialog = dialog;
				this.enumModel = enumModel;
			}

			public virtual Object filter(Object o)
			{
				EnumValue value = (EnumValue)this.enumModel.get();
				return value.getValue();
			}
		}

		/// <summary>
		/// Combines the typed value with the row's current key and passes the new pair to the row
		/// setter.
		/// </summary>
		public class EnumValueSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;
			public readonly Model enumModel;
			public readonly ArgProc enumSetter;

			public EnumValueSetter(ExprFormatDialog dialog, Model enumModel, ArgProc enumSetter)
			{
				this.dialog = dialog;
				this.enumModel = enumModel;
				this.enumSetter = enumSetter;
			}

			public virtual void run(Object param)
			{
				String s = (String) param;
				EnumValue value = (EnumValue)this.enumModel.get();
				this.enumSetter.run(value.setValue(s));
				return;
			}
		}

		/// <summary>
		/// Key counterpart of EnumValueGetter: it reads the row's pair and returns the key.
		/// </summary>
		public class EnumKeyGetter : Filter
		{
			private readonly ExprFormatDialog dialog;
			public readonly Model enumModel;

			public EnumKeyGetter(ExprFormatDialog dialog, Model enumModel)
			{
				this.dialog = dialog;
				this.enumModel = enumModel;
			}

			public virtual Object filter(Object o)
			{
				EnumValue value = (EnumValue)this.enumModel.get();
				return value.getKey();
			}
		}

		/// <summary>
		/// Key counterpart of EnumValueSetter: the typed key replaces the old one, the value is
		/// kept, and the pair goes to the row setter.
		/// </summary>
		public class EnumKeySetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;
			public readonly Model enumModel;
			public readonly ArgProc enumSetter;

			public EnumKeySetter(ExprFormatDialog dialog, Model enumModel, ArgProc enumSetter)
			{
				this.dialog = dialog;
				this.enumModel = enumModel;
				this.enumSetter = enumSetter;
			}

			public virtual void run(Object param)
			{
				String s = (String) param;
				EnumValue value = (EnumValue)this.enumModel.get();
				this.enumSetter.run(value.setKey(s));
				return;
			}
		}

		public class ItemModelFilter : Filter
		{
			private readonly ExprFormatDialog dialog;
			public readonly int index;

			public ItemModelFilter(ExprFormatDialog dialog, int index)
			{
				this.dialog = dialog;
				this.index = index;
			}

			/// <summary>
			/// A row can be built or read after the array has shrunk. An index past the end then
			/// yields a blank pair instead of failing.
			/// </summary>
			public virtual Object filter(Object o)
			{
				EnumValuesArray arr = (EnumValuesArray)o;
				Object o2;
				if(this.index >= arr.size()) {
					o2 = EnumValue.create("", "");
				}
				else {
					o2 = arr.get(this.index);
				}
				return o2;
			}
		}

		public class ItemSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;
			public readonly int index;
			public readonly SimpleModel arrayModel;

			public ItemSetter(ExprFormatDialog dialog, SimpleModel arrayModel, int index)
			{
				this.dialog = dialog;
				this.arrayModel = arrayModel;
				this.index = index;
			}

			/// <summary>
			/// Writes to an index past the end of the array are ignored. Otherwise the edited pair
			/// replaces its slot and the enum format is refreshed.
			/// </summary>
			public virtual void run(Object param)
			{
				EnumValue value = (EnumValue)param;
				EnumValuesArray arr = (EnumValuesArray)this.arrayModel.get();
				if(this.index >= arr.size()) {
					return;
				}
				// put returns a new array with the pair in slot index, and that array is stored
				// before the format is refreshed from it.
				arr = arr.put(this.index, value);
				this.arrayModel.set(arr);
				this.dialog.refreshEnumValuesExprFormat();
			}
		}

		public class DeleteEnumProc : Proc
		{
			private readonly ExprFormatDialog dialog;
			public readonly int index;

			public DeleteEnumProc(ExprFormatDialog dialog, int index)
			{
				this.dialog = dialog;
				this.index = index;
			}

			/// <summary>
			/// Runs after deleteEnum so that it uses the focus target captured while the rows were
			/// rebuilt.
			/// </summary>
			public virtual void run()
			{
				this.dialog.deleteEnum(this.index);
				this.dialog.afterDelFocusTransfer.run();
			}
		}

		public class AdvancedButtonProc : Proc
		{
			private readonly ExprFormatDialog dialog;

			public AdvancedButtonProc(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// A null result means the Advanced dialog was cancelled, and nothing changes. Only a
			/// datetime format returns a calendar, and that calendar is applied to the format.
			/// </summary>
			public virtual void run()
			{
				NumberFormat numberFormat = (NumberFormat) this.dialog.numberFormatSM.get();
				NegFormat negFormat = (NegFormat) this.dialog.negFormatSM.get();
				// The Advanced dialog starts from the current number format, the calendar option
				// from getCalendarOption and the current negative format.
				AdvancedDialogRes res = NumberFormatDialog.tryShow(
					this.dialog.pc,
					this.dialog.cFactory,
					numberFormat,
					this.dialog.getCalendarOption(),
					negFormat,
					this.dialog.dictionary
					);
				if(res != null) {
					// The new number and negative formats go only into their models; getResult
					// merges them into the format.
					this.dialog.numberFormatSM.set(res.getNumberFormat());
					this.dialog.negFormatSM.set(res.getNegFormat());
					CalendarOption calendarOption = res.getCalendarOption();
					if(calendarOption.isNone()) {
					} else if(calendarOption.isCalendar()) {
						this.dialog.setCalendar(
							calendarOption.asCalendar()
							);
					}
					else {
						throw Err.errM(calendarOption);
					}
				}
			}
		}

		public class CurrencySymbolSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public CurrencySymbolSetter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The symbol goes into the format only for price, but the text model always keeps the
			/// entered value.
			/// </summary>
			public virtual void run(Object param)
			{
				String s = (String) param;
				ExprFormat exprF = (ExprFormat)this.dialog.exprFormatSM.get();
				ExprFormatKind kind = exprF.getKind();
				if(kind.isPlain() ||
					kind.isDatetime() ||
					kind.isNumber() ||
					kind.isPercent() ||
					kind.isEnum()
					) {
				}
				else if(kind.isPrice()) {
					PriceFormat price = kind.asPrice();
					price = price.setCurency(s);
					// Rebuilt with the current break symbol, so editing the currency leaves the
					// break symbol unchanged.
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createPrice(price),
						exprF.getBreakSymbol()
						)
						);
				}
				else {
					throw Err.errM(kind);
				}
				this.dialog.currencySM.set(s);
			}
		}

		public class GroupSeparatorSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public GroupSeparatorSetter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// Number, price and percent each store the separator in their grouping; the other
			/// kinds only update the text model.
			/// </summary>
			public virtual void run(Object param)
			{
				String s = (String)param;
				ExprFormat exprF = (ExprFormat)this.dialog.exprFormatSM.get();
				ExprFormatKind kind = exprF.getKind();
				if(kind.isPlain() ||
					kind.isDatetime() ||
					kind.isEnum()
					) {
				}
				else if(kind.isNumber()) {
					BaseNumberFormat format = kind.asNumber();
					format = format.setGrouping(
						format.getGrouping().setGroupSep(s)
						);
					// Each branch keeps the rest of the grouping and the current break symbol, and
					// only the group separator changes.
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createNumber(format),
						exprF.getBreakSymbol()
						)
						);
				}
				else if(kind.isPrice()) {
					PriceFormat price = kind.asPrice();
					BaseNumberFormat format = price.getNumer();
					format = format.setGrouping(
						format.getGrouping().setGroupSep(s)
						);
					price = price.setNumer(format);
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createPrice(price),
						exprF.getBreakSymbol()
						)
						);
				}
				else if(kind.isPercent()) {
					BaseNumberFormat format = kind.asPercent();
					format = format.setGrouping(
						format.getGrouping().setGroupSep(s)
						);
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createPercent(format),
						exprF.getBreakSymbol()
						)
						);
				}
				else {
					throw Err.errM(kind);
				}
				this.dialog.groupSeparatorSM.set(s);
			}
		}

		public class GroupSepEnabledFilter : Filter
		{
			private readonly ExprFormatDialog dialog;

			public GroupSepEnabledFilter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// Enables the group separator box only when a group size has been entered.
			/// </summary>
			public virtual Object filter(Object o) 
			{
				// Example: ExtNumber 3 gives TRUE, and NaN gives FALSE.
				ExtNumber val = (ExtNumber) o;
				Object r;
				if(val.isNumber()) {
					r = java.lang.Boolean.TRUE;
				}
				else if(val.isNan()) {
					r = java.lang.Boolean.FALSE;
				}
				else {
					throw Err.errM(val);
				}
				return r;
			}
		}

		public class CurrencyPosSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public CurrencyPosSetter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The position model is always updated; the format changes only when the current kind
			/// is price.
			/// </summary>
			public virtual void run(Object param)
			{
				CurrencyPos pos = (CurrencyPos)param;
				this.dialog.currencyPosSM.set(param);
				ExprFormat exprF = (ExprFormat)this.dialog.exprFormatSM.get();
				ExprFormatKind kind = exprF.getKind();
				if(kind.isPlain() ||
					kind.isDatetime() ||
					kind.isEnum() ||
					kind.isNumber() ||
					kind.isPercent()
					) {
				}
				else if(kind.isPrice()) {
					PriceFormat p = kind.asPrice();
					// Only the position changes; the price's currency symbol and number part carry
					// over.
					p = p.setCurrencyPos(pos);
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createPrice(p),
						exprF.getBreakSymbol()
						)
						);
				}
				else {
					throw Err.errM(kind);
				}
			}
		}

		public class GroupSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public GroupSetter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// An empty group entry (NaN) is stored as group size 0, the same value
			/// updateNumberFormat shows as empty.
			/// </summary>
			private GroupFormat convertGrouping( ExtNumber extVal, GroupFormat format)
			{
				int n;
				if(extVal.isNumber()) {
					n = extVal.asNumber();
				} else if(extVal.isNan()) {
					n = 0;
				} else {
					throw Err.errM(extVal);
				}
				return format.setGroup(n);
			}

			public virtual void run(Object param)
			{
				String s = (String)param;
				ExtNumber val = null;

				// Text that does not parse as an ExtNumber is dropped, and the format keeps its
				// previous group size.
				if(ExtNumber.tryParseFrom(s, out val)) {
				}
				else {
					return;
				}
				// Example: "4" parses to the number 4, so the number, price or percent format gets
				// group size 4.
				ExprFormat exprF = (ExprFormat)this.dialog.exprFormatSM.get();
				ExprFormatKind kind = exprF.getKind();
				if(kind.isPlain() ||
					kind.isDatetime() ||
					kind.isEnum()
					) {
				}
				else if(kind.isNumber()) {
					BaseNumberFormat format = kind.asNumber();
					format = format.setGrouping(
						convertGrouping(
						val,
						format.getGrouping()
						)
						);
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createNumber(format),
						exprF.getBreakSymbol()
						)
						);
				}
				else if(kind.isPrice()) {
					PriceFormat price = kind.asPrice();
					BaseNumberFormat format = price.getNumer();
					format = format.setGrouping(
						convertGrouping(val, format.getGrouping())
						);
					price = price.setNumer(format);
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createPrice(price),
						exprF.getBreakSymbol()
						)
						);
				}
				else if(kind.isPercent()) {
					BaseNumberFormat format = kind.asPercent();
					format = format.setGrouping(
						convertGrouping(val, format.getGrouping())
						);
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createPercent(format),
						exprF.getBreakSymbol()
						)
						);
				}
				else {
					throw Err.errM(kind);
				}
				// groupSM is updated last for every kind, so the group separator box's enabled
				// state follows the entry.
				this.dialog.groupSM.set(val);
			}
		}

		public class DigitsSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public DigitsSetter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(Object param)
			{
				return;
			}
		}

		public class SeparatorSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public SeparatorSetter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// An empty separator is ignored, so the format always keeps a non-empty decimal
			/// separator.
			/// </summary>
			public virtual void run(Object param)
			{
				String s = (String)param;
				if(s.Length == 0) {
					return;
				}

				// The text model is updated before the kind check, so even plain, datetime and
				// enum formats keep the entered separator in the box.
				this.dialog.separatorSM.set(s);
				ExprFormat exprF = (ExprFormat)this.dialog.exprFormatSM.get();
				ExprFormatKind kind = exprF.getKind();
				if(kind.isPlain() ||
					kind.isDatetime() ||
					kind.isEnum() 
					) {
				}
				else if(kind.isNumber()) {
					BaseNumberFormat format = kind.asNumber();
					format = format.setDigtSep(s);
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createNumber(format),
						exprF.getBreakSymbol()
						)
						);
				}
				else if(kind.isPrice()) {
					PriceFormat price = kind.asPrice();
					BaseNumberFormat format = price.getNumer();
					// For price, the separator goes into the number part, and the currency symbol
					// and position are kept.
					format = format.setDigtSep(s);
					price = price.setNumer(format);
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createPrice(price),
						exprF.getBreakSymbol()
						)
						);
				}
				else if(kind.isPercent()) {
					BaseNumberFormat format = kind.asPercent();
					format = format.setDigtSep(s);
					this.dialog.setExprFormatSM(
						ExprFormat.create(
						ExprFormatKind.createPercent(format),
						exprF.getBreakSymbol()
						)
						);
				}
				else {
					throw Err.errM(kind);
				}
			}
		}

		public class AdvancedEnabledFilter : Filter
		{
			private readonly ExprFormatDialog dialog;

			public AdvancedEnabledFilter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// Advanced is enabled only for kinds that have a number format: datetime, number,
			/// price and percent.
			/// </summary>
			public virtual Object filter(Object o) 
			{
				ExprFormat val = (ExprFormat)o;
				ExprFormatKind kind = val.getKind();
				Object r;
				if(kind.isPlain() ||
					kind.isEnum()) {
						r = java.lang.Boolean.FALSE;
				}
				else if(kind.isDatetime() ||
					kind.isNumber() ||
					kind.isPrice() ||
					kind.isPercent()) {
						r = java.lang.Boolean.TRUE;
				}
				else {
					throw Err.errM(kind);
				}
				return r;
			}
		}

		public class PlainNumberFilter : Filter
		{
			private readonly ExprFormatDialog dialog;

			public PlainNumberFilter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// Shows a number as its decimal text and NaN as the text it carries. An empty NaN
			/// gives an empty box.
			/// </summary>
			public virtual Object filter(Object o)
			{
				ExtNumber val = (ExtNumber)o;
				Object o2;
				// Example: the number 2 becomes "2".
				if(val.isNumber()) {
					o2 = "" + val.asNumber();
				}
				else if(val.isNan()) {
					o2 = val.asNan();
				}
				else {
					throw Err.errM(val);
				}
				return o2;
			}
		}

		public class DatetimeSelChangedProc : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public DatetimeSelChangedProc(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// Date and Time write their fixed patterns. Custom writes back the text already in the
			/// box, so a typed pattern survives switching away and back.
			/// </summary>
			public virtual void run(Object param)
			{
				DateTimeFormat val = (DateTimeFormat)param;
				// datetimeSM is set before setTextFormat, which then also writes the pattern into
				// the box. Example: Time fills the box with "HH:MM:SS.SSS".
				this.dialog.datetimeSM.set(param);
				if(val.isDate()) {
					this.dialog.setTextFormat(DEFAULT_DATE_FORMAT);
				} else if(val.isTime()){
					this.dialog.setTextFormat(DEFAULT_TIME_FORMAT);
				}
				else if(val.isCustom()) {
					this.dialog.setTextFormat((String) 
						this.dialog.textFormatSM.get());
				}
				else {
					throw Err.errM(val);
				}
			}
		}

		public class BreakSymbolChangedProc : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public BreakSymbolChangedProc(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The radio choice also rewrites the text model that updateBreakSymbol reads later.
			/// Default writes "~", None clears the text, and Define keeps the typed text.
			/// </summary>
			public virtual void run(Object param)
			{
				BreakSymbolFormat val = (BreakSymbolFormat)param;
				// The radio model is set first; the matching text then goes through
				// setBreakSymbol. Example: Define with "ab" typed earlier keeps "ab", so getResult
				// gives Define("ab").
				dialog.breakSymbolFormatSM.set(param);
				if(val.isDefault()) {
					dialog.setBreakSymbol(DEFAULT_BREAK_SYMBOL);
				}
				else if(val.isNone()) {
					dialog.setBreakSymbol("");
				}
				else if(val.isDefine()) {
					dialog.setBreakSymbol((String) 
						dialog.breakTextSM.get());
				}
				else {
					throw Err.errM(val);
				}
			}
		}

		/// <summary>
		/// Each edit of the pattern box goes straight into a datetime format through setTextFormat.
		/// datetimeSM is not changed here.
		/// </summary>
		public class TextFormatSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public TextFormatSetter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(Object param)
			{
				String s = (String) param;				
				this.dialog.setTextFormat(s);
			}
		}

		/// <summary>
		/// Typing only updates breakTextSM. Example: typing "ab" leads getResult to a Define("ab")
		/// break symbol, whichever radio choice is selected.
		/// </summary>
		public class BreakSymbolSetter : ArgProc
		{
			private readonly ExprFormatDialog dialog;

			public BreakSymbolSetter(ExprFormatDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual void run(Object param)
			{
				String s = (String) param;
				dialog.setBreakSymbol(s);
			}
		}
	}
}
