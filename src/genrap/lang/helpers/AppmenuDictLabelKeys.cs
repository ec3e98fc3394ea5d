/*
 * Builds `DictLabelKey` values for a fixed catalogue of label keys whose strings all end in
 * `_APPMENU`. Each public static getter passes one hard-coded string to `DictLabelKey.create` and
 * returns the result. Nothing is stored on the class, so the getters can be called in any order
 * and from anywhere without an instance. The getters are arranged by the ordinal order of their
 * key strings, not of their method names, and no two getters pass the same string.
 */
using genrap;

namespace genrap.lang.helpers
{
	/// <summary>
	/// Holds only a constructor and parameterless static getters with no fields. The result of each
	/// getter therefore depends on its literal and on `DictLabelKey.create` alone, and whether
	/// repeated calls yield shared or separate objects is up to `create`.
	/// </summary>
	public   class AppmenuDictLabelKeys 
	{
		/// <summary>
		/// The constructor does nothing and no member reads instance state. Creating an object of
		/// this class gives no access beyond what the static getters already provide.
		/// </summary>
		public  AppmenuDictLabelKeys()
		{
		} //AppmenuDictLabelKeys


		/// <summary>
		/// The key string follows from the method name. Drop the `get` prefix, split the rest at
		/// each capital, join the parts in upper case with underscores, and append `_APPMENU`. For
		/// example, AboutGenrap becomes ABOUT_GENRAP and then ABOUT_GENRAP_APPMENU.
		/// </summary>
		public static DictLabelKey getAboutGenrap()
		{
			DictLabelKey label10 = DictLabelKey.create("ABOUT_GENRAP_APPMENU");

			return label10;
		}
		/// <summary>
		/// This key sorts before `ADV_ACTIONS_TOOLBAR_APPMENU` because, in ordinal comparison, the
		/// letter A (65) comes before the underscore (95). A new getter should go where its key
		/// string falls in that order.
		/// </summary>
		public static DictLabelKey getAdvancedFormatToolbar()
		{
			DictLabelKey label17 = DictLabelKey.create("ADVANCED_FORMAT_TOOLBAR_APPMENU");

			return label17;
		}
		/// <summary>
		/// The short form Adv in the name carries through into the key as `ADV`, so this key
		/// differs from the `ADVANCED_` one above. Renaming the method does not change the key
		/// unless the literal is edited as well.
		/// </summary>
		public static DictLabelKey getAdvActionsToolbar()
		{
			DictLabelKey label14 = DictLabelKey.create("ADV_ACTIONS_TOOLBAR_APPMENU");

			return label14;
		}
		/// <summary>
		/// The keys that begin with `ANALYSIS_` follow directly after this one. `ANALYSIS_APPMENU`
		/// sorts first among them because A comes before B, D and G.
		/// </summary>
		public static DictLabelKey getAnalysis()
		{
			DictLabelKey label3 = DictLabelKey.create("ANALYSIS_APPMENU");

			return label3;
		}
		public static DictLabelKey getAnalysisBenford()
		{
			DictLabelKey label8 = DictLabelKey.create("ANALYSIS_BENFORD_APPMENU");

			return label8;
		}
		/// <summary>
		/// The method name already contains Appmenu, so the key holds `APPMENU` twice: once from
		/// the name and once as the suffix every key carries.
		/// </summary>
		public static DictLabelKey getAnalysisBenfordAppmenuSubmenuOne()
		{
			DictLabelKey label23 = DictLabelKey.create("ANALYSIS_BENFORD_APPMENU_SUBMENU_ONE_APPMENU");

			return label23;
		}
		/// <summary>
		/// THREE sits before TWO because, at the second letter, H (72) is less than W (87). The
		/// three submenu getters therefore run One, Three, Two rather than in counting order.
		/// </summary>
		public static DictLabelKey getAnalysisBenfordAppmenuSubmenuThree()
		{
			DictLabelKey label25 = DictLabelKey.create("ANALYSIS_BENFORD_APPMENU_SUBMENU_THREE_APPMENU");

			return label25;
		}
		public static DictLabelKey getAnalysisBenfordAppmenuSubmenuTwo()
		{
			DictLabelKey label24 = DictLabelKey.create("ANALYSIS_BENFORD_APPMENU_SUBMENU_TWO_APPMENU");

			return label24;
		}
		/// <summary>
		/// `ANALYSIS_DUPLICATE_` comes after all the `ANALYSIS_BENFORD_` keys and before
		/// `ANALYSIS_GAP_`, keeping the ordinal order of the strings.
		/// </summary>
		public static DictLabelKey getAnalysisDuplicateDetection()
		{
			DictLabelKey label7 = DictLabelKey.create("ANALYSIS_DUPLICATE_DETECTION_APPMENU");

			return label7;
		}
		public static DictLabelKey getAnalysisGapDetection()
		{
			DictLabelKey label5 = DictLabelKey.create("ANALYSIS_GAP_DETECTION_APPMENU");

			return label5;
		}
		public static DictLabelKey getAnchor()
		{
			DictLabelKey label29 = DictLabelKey.create("ANCHOR_APPMENU");

			return label29;
		}
		public static DictLabelKey getAssociate()
		{
			DictLabelKey label28 = DictLabelKey.create("ASSOCIATE_APPMENU");

			return label28;
		}
		/// <summary>
		/// The local name repeats the one used in the getter above. Each local is scoped to its own
		/// method, so sharing names has no effect on either result.
		/// </summary>
		public static DictLabelKey getAvg()
		{
			DictLabelKey label28 = DictLabelKey.create("AVG_APPMENU");

			return label28;
		}
		public static DictLabelKey getAvoidBreaking()
		{
			DictLabelKey label12 = DictLabelKey.create("AVOID_BREAKING_APPMENU");

			return label12;
		}
		public static DictLabelKey getBackgrounds()
		{
			DictLabelKey label13 = DictLabelKey.create("BACKGROUNDS_APPMENU");

			return label13;
		}
		/// <summary>
		/// `BARCODE_` follows `BACKGROUNDS_` because, at the third letter, R comes after C.
		/// </summary>
		public static DictLabelKey getBarcode()
		{
			DictLabelKey label13 = DictLabelKey.create("BARCODE_APPMENU");

			return label13;
		}
		public static DictLabelKey getBorders()
		{
			DictLabelKey label11 = DictLabelKey.create("BORDERS_APPMENU");

			return label11;
		}
		public static DictLabelKey getCellMargins()
		{
			DictLabelKey label15 = DictLabelKey.create("CELL_MARGINS_APPMENU");

			return label15;
		}
		/// <summary>
		/// This getter and the next pass mirror-image strings with CHART and GRID swapped.
		/// Exchanging their literals would swap which label each caller gets.
		/// </summary>
		public static DictLabelKey getChangeChartIntoGrid()
		{
			DictLabelKey label25 = DictLabelKey.create("CHANGE_CHART_INTO_GRID_APPMENU");

			return label25;
		}
		public static DictLabelKey getChangeGridIntoChart()
		{
			DictLabelKey label25 = DictLabelKey.create("CHANGE_GRID_INTO_CHART_APPMENU");

			return label25;
		}
		/// <summary>
		/// This key has no CHART or GRID qualifier before INTO. It is a separate string from both
		/// keys above and is reached only through this getter.
		/// </summary>
		public static DictLabelKey getChangeIntoGrid()
		{
			DictLabelKey label18 = DictLabelKey.create("CHANGE_INTO_GRID_APPMENU");

			return label18;
		}
		public static DictLabelKey getChart()
		{
			DictLabelKey label13 = DictLabelKey.create("CHART_APPMENU");

			return label13;
		}
		public static DictLabelKey getChartToolbar()
		{
			DictLabelKey label17 = DictLabelKey.create("CHART_TOOLBAR_APPMENU");

			return label17;
		}
		public static DictLabelKey getClose()
		{
			DictLabelKey label11 = DictLabelKey.create("CLOSE_APPMENU");

			return label11;
		}
		/// <summary>
		/// Here key order and name order disagree. `COLUMN_AFTER` &lt; `COLUMN_APPMENU` &lt;
		/// `COLUMN_BEFORE` since AF &lt; AP &lt; BE. Sorting by method name would put `getColumn`
		/// first.
		/// </summary>
		public static DictLabelKey getColumnAfter()
		{
			DictLabelKey label18 = DictLabelKey.create("COLUMN_AFTER_APPMENU");

			return label18;
		}
		public static DictLabelKey getColumn()
		{
			DictLabelKey label15 = DictLabelKey.create("COLUMN_APPMENU");

			return label15;
		}
		public static DictLabelKey getColumnBefore()
		{
			DictLabelKey label19 = DictLabelKey.create("COLUMN_BEFORE_APPMENU");

			return label19;
		}
		/// <summary>
		/// `COL_WIDTH_APPMENU` follows every `COLUMN_` key because the fourth character U (85)
		/// sorts before the underscore (95).
		/// </summary>
		public static DictLabelKey getColWidth()
		{
			DictLabelKey label16 = DictLabelKey.create("COL_WIDTH_APPMENU");

			return label16;
		}
		/// <summary>
		/// Keys containing `COND_SEL` are spread through the class: this one, `COND_SEL_TOOLBOX`,
		/// `DELETE_COND_SEL`, `EDIT_COND_SEL`, `MOVE_DOWN_COND_SEL`, `MOVE_UP_COND_SEL` and
		/// `NEW_COND_SEL`. The leading word decides where each sorts.
		/// </summary>
		public static DictLabelKey getCondSel()
		{
			DictLabelKey label14 = DictLabelKey.create("COND_SEL_APPMENU");

			return label14;
		}
		public static DictLabelKey getCondSelToolbox()
		{
			DictLabelKey label19 = DictLabelKey.create("COND_SEL_TOOLBOX_APPMENU");

			return label19;
		}
		/// <summary>
		/// Like the Benford submenu keys, this one repeats `APPMENU` inside the string. The four
		/// `CONFIG_APPMENU_` keys (MAIN_ITEM, OPEN, RESET, SAVE) sort ahead of `CONFIG_DIALOG_`
		/// since A &lt; D.
		/// </summary>
		public static DictLabelKey getConfigAppmenuMainItem()
		{
			DictLabelKey label24 = DictLabelKey.create("CONFIG_APPMENU_MAIN_ITEM_APPMENU");

			return label24;
		}
		public static DictLabelKey getConfigAppmenuOpenFileActionName()
		{
			DictLabelKey label26 = DictLabelKey.create("CONFIG_APPMENU_OPEN_FILE_ACTION_NAME_APPMENU");

			return label26;
		}
		public static DictLabelKey getConfigAppmenuResetFileActionName()
		{
			DictLabelKey label26 = DictLabelKey.create("CONFIG_APPMENU_RESET_FILE_ACTION_NAME_APPMENU");

			return label26;
		}
		public static DictLabelKey getConfigAppmenuSaveFileActionName()
		{
			DictLabelKey label26 = DictLabelKey.create("CONFIG_APPMENU_SAVE_FILE_ACTION_NAME_APPMENU");

			return label26;
		}
		public static DictLabelKey getConfigDialogActionName()
		{
			DictLabelKey label23 = DictLabelKey.create("CONFIG_DIALOG_ACTION_NAME_APPMENU");

			return label23;
		}
		/// <summary>
		/// This key and `CONFIG_APPMENU_SAVE_FILE_ACTION_NAME_APPMENU` both contain SAVE but are
		/// distinct strings. Callers must pick the getter whose literal they need.
		/// </summary>
		public static DictLabelKey getConfigSaveOnExitActionName()
		{
			DictLabelKey label27 = DictLabelKey.create("CONFIG_SAVE_ON_EXIT_ACTION_NAME_APPMENU");

			return label27;
		}
		public static DictLabelKey getCopy()
		{
			DictLabelKey label9 = DictLabelKey.create("COPY_APPMENU");

			return label9;
		}
		/// <summary>
		/// `COPY_AS_RTF` is a separate key from `RTF_APPMENU` further down. It sorts right after
		/// `COPY_APPMENU` because AS follows AP.
		/// </summary>
		public static DictLabelKey getCopyAsRtf()
		{
			DictLabelKey label13 = DictLabelKey.create("COPY_AS_RTF_APPMENU");

			return label13;
		}
		public static DictLabelKey getCount()
		{
			DictLabelKey label12 = DictLabelKey.create("COUNT_APPMENU");

			return label12;
		}
		public static DictLabelKey getCut()
		{
			DictLabelKey label8 = DictLabelKey.create("CUT_APPMENU");

			return label8;
		}
		/// <summary>
		/// The three `DATA_` keys run LIMIT, SET, SOURCE. The strings compare equal up to `DATA_`,
		/// then L &lt; S, and SE &lt; SO at the next letters.
		/// </summary>
		public static DictLabelKey getDataLimit()
		{
			DictLabelKey label14 = DictLabelKey.create("DATA_LIMIT_APPMENU");

			return label14;
		}
		public static DictLabelKey getDataSetCreator()
		{
			DictLabelKey label17 = DictLabelKey.create("DATA_SET_CREATOR_APPMENU");

			return label17;
		}
		public static DictLabelKey getDataSource()
		{
			DictLabelKey label14 = DictLabelKey.create("DATA_SOURCE_APPMENU");

			return label14;
		}
		/// <summary>
		/// `DELETE_` keys sort before all `DEL_` keys because the fourth character E comes before
		/// the underscore. The chart-element delete getters therefore start only after
		/// `getDeleteCondSel`.
		/// </summary>
		public static DictLabelKey getDeleteChartElem()
		{
			DictLabelKey label19 = DictLabelKey.create("DELETE_CHART_ELEM_APPMENU");

			return label19;
		}
		public static DictLabelKey getDeleteCondSel()
		{
			DictLabelKey label16 = DictLabelKey.create("DELETE_COND_SEL_APPMENU");

			return label16;
		}
		/// <summary>
		/// Starts the `DEL_CHART_` family of twelve keys. It mirrors the thirteen `EDIT_CHART_`
		/// keys element for element, except that only the edit family has SERIE.
		/// </summary>
		public static DictLabelKey getDelChartAxeX()
		{
			DictLabelKey label17 = DictLabelKey.create("DEL_CHART_AXE_X_APPMENU");

			return label17;
		}
		public static DictLabelKey getDelChartAxeY()
		{
			DictLabelKey label17 = DictLabelKey.create("DEL_CHART_AXE_Y_APPMENU");

			return label17;
		}
		/// <summary>
		/// The literal reads BACKGROUD, and the same spelling appears in
		/// `EDIT_CHART_BACKGROUD_APPMENU`. The getter passes exactly this string to `create`.
		/// </summary>
		public static DictLabelKey getDelChartBackgroud()
		{
			DictLabelKey label20 = DictLabelKey.create("DEL_CHART_BACKGROUD_APPMENU");

			return label20;
		}
		public static DictLabelKey getDelChartDataArea()
		{
			DictLabelKey label20 = DictLabelKey.create("DEL_CHART_DATA_AREA_APPMENU");

			return label20;
		}
		public static DictLabelKey getDelChartHGrid()
		{
			DictLabelKey label18 = DictLabelKey.create("DEL_CHART_H_GRID_APPMENU");

			return label18;
		}
		/// <summary>
		/// `H_GRID_WALL` comes after `H_GRID_APPMENU` since, after the shared `H_GRID_`, A sorts
		/// before W. The same holds for the V grid pair below.
		/// </summary>
		public static DictLabelKey getDelChartHGridWall()
		{
			DictLabelKey label22 = DictLabelKey.create("DEL_CHART_H_GRID_WALL_APPMENU");

			return label22;
		}
		public static DictLabelKey getDelChartLegend()
		{
			DictLabelKey label20 = DictLabelKey.create("DEL_CHART_LEGEND_APPMENU");

			return label20;
		}
		public static DictLabelKey getDelChartTitle()
		{
			DictLabelKey label20 = DictLabelKey.create("DEL_CHART_TITLE_APPMENU");

			return label20;
		}
		public static DictLabelKey getDelChartVGrid()
		{
			DictLabelKey label18 = DictLabelKey.create("DEL_CHART_V_GRID_APPMENU");

			return label18;
		}
		public static DictLabelKey getDelChartVGridWall()
		{
			DictLabelKey label22 = DictLabelKey.create("DEL_CHART_V_GRID_WALL_APPMENU");

			return label22;
		}
		/// <summary>
		/// The X and Y label keys end the delete family. X_LABEL and Y_LABEL sort after V_GRID
		/// because V &lt; X &lt; Y.
		/// </summary>
		public static DictLabelKey getDelChartXLabel()
		{
			DictLabelKey label18 = DictLabelKey.create("DEL_CHART_X_LABEL_APPMENU");

			return label18;
		}
		public static DictLabelKey getDelChartYLabel()
		{
			DictLabelKey label18 = DictLabelKey.create("DEL_CHART_Y_LABEL_APPMENU");

			return label18;
		}
		/// <summary>
		/// This two-letter key sorts after every `DEL_` key because the underscore at the third
		/// position outranks the L of DEL. It ends up between the delete and edit families.
		/// </summary>
		public static DictLabelKey getDe()
		{
			DictLabelKey label6 = DictLabelKey.create("DE_APPMENU");

			return label6;
		}
		/// <summary>
		/// `EDIT_APPMENU` precedes all `EDIT_CHART_` and `EDIT_COND_SEL_` keys since A sorts before
		/// C after the shared `EDIT_` prefix.
		/// </summary>
		public static DictLabelKey getEdit()
		{
			DictLabelKey label5 = DictLabelKey.create("EDIT_APPMENU");

			return label5;
		}
		public static DictLabelKey getEditChartAxeX()
		{
			DictLabelKey label15 = DictLabelKey.create("EDIT_CHART_AXE_X_APPMENU");

			return label15;
		}
		public static DictLabelKey getEditChartAxeY()
		{
			DictLabelKey label15 = DictLabelKey.create("EDIT_CHART_AXE_Y_APPMENU");

			return label15;
		}
		public static DictLabelKey getEditChartBackgroud()
		{
			DictLabelKey label18 = DictLabelKey.create("EDIT_CHART_BACKGROUD_APPMENU");

			return label18;
		}
		public static DictLabelKey getEditChartDataArea()
		{
			DictLabelKey label18 = DictLabelKey.create("EDIT_CHART_DATA_AREA_APPMENU");

			return label18;
		}
		public static DictLabelKey getEditChartHGrid()
		{
			DictLabelKey label16 = DictLabelKey.create("EDIT_CHART_H_GRID_APPMENU");

			return label16;
		}
		public static DictLabelKey getEditChartHGridWall()
		{
			DictLabelKey label20 = DictLabelKey.create("EDIT_CHART_H_GRID_WALL_APPMENU");

			return label20;
		}
		public static DictLabelKey getEditChartLegend()
		{
			DictLabelKey label18 = DictLabelKey.create("EDIT_CHART_LEGEND_APPMENU");

			return label18;
		}
		/// <summary>
		/// The only chart-edit key with no `DEL_CHART_` counterpart. It sits between LEGEND and
		/// TITLE in ordinal order.
		/// </summary>
		public static DictLabelKey getEditChartSerie()
		{
			DictLabelKey label16 = DictLabelKey.create("EDIT_CHART_SERIE_APPMENU");

			return label16;
		}
		public static DictLabelKey getEditChartTitle()
		{
			DictLabelKey label18 = DictLabelKey.create("EDIT_CHART_TITLE_APPMENU");

			return label18;
		}
		public static DictLabelKey getEditChartVGrid()
		{
			DictLabelKey label16 = DictLabelKey.create("EDIT_CHART_V_GRID_APPMENU");

			return label16;
		}
		public static DictLabelKey getEditChartVGridWall()
		{
			DictLabelKey label20 = DictLabelKey.create("EDIT_CHART_V_GRID_WALL_APPMENU");

			return label20;
		}
		public static DictLabelKey getEditChartXLabel()
		{
			DictLabelKey label16 = DictLabelKey.create("EDIT_CHART_X_LABEL_APPMENU");

			return label16;
		}
		public static DictLabelKey getEditChartYLabel()
		{
			DictLabelKey label16 = DictLabelKey.create("EDIT_CHART_Y_LABEL_APPMENU");

			return label16;
		}
		public static DictLabelKey getEditCondSel()
		{
			DictLabelKey label15 = DictLabelKey.create("EDIT_COND_SEL_APPMENU");

			return label15;
		}
		/// <summary>
		/// Another two-letter key, like `DE_`, `PL_` and `PS_`. Each is its own getter, and its
		/// place follows its first letters.
		/// </summary>
		public static DictLabelKey getEn()
		{
			DictLabelKey label5 = DictLabelKey.create("EN_APPMENU");

			return label5;
		}
		public static DictLabelKey getExcel()
		{
			DictLabelKey label17 = DictLabelKey.create("EXCEL_APPMENU");

			return label17;
		}
		/// <summary>
		/// `EXCEL_PREVIEW` follows `EXCEL_APPMENU` (P after A). `EXISTS_` comes next because, at
		/// the fourth letter, S sorts after C.
		/// </summary>
		public static DictLabelKey getExcelPreview()
		{
			DictLabelKey label20 = DictLabelKey.create("EXCEL_PREVIEW_APPMENU");

			return label20;
		}
		public static DictLabelKey getExists()
		{
			DictLabelKey label11 = DictLabelKey.create("EXISTS_APPMENU");

			return label11;
		}
		/// <summary>
		/// `EXIT_` comes after `EXISTS_` because T follows S at the fourth letter. The two keys
		/// otherwise share EXI.
		/// </summary>
		public static DictLabelKey getExit()
		{
			DictLabelKey label8 = DictLabelKey.create("EXIT_APPMENU");

			return label8;
		}
		public static DictLabelKey getExpandExpr()
		{
			DictLabelKey label16 = DictLabelKey.create("EXPAND_EXPR_APPMENU");

			return label16;
		}
		public static DictLabelKey getExpandInner()
		{
			DictLabelKey label15 = DictLabelKey.create("EXPAND_INNER_APPMENU");

			return label15;
		}
		public static DictLabelKey getExport()
		{
			DictLabelKey label10 = DictLabelKey.create("EXPORT_APPMENU");

			return label10;
		}
		/// <summary>
		/// Digits in the method name become their own segment. Version2006 turns into VERSION_2006,
		/// so the key is `EXPORT_GENRAP_GRS_VERSION_2006_APPMENU`. The UFN getter below differs
		/// only in GRS versus UFN.
		/// </summary>
		public static DictLabelKey getExportGenrapGrsVersion2006()
		{
			DictLabelKey label25 = DictLabelKey.create("EXPORT_GENRAP_GRS_VERSION_2006_APPMENU");

			return label25;
		}
		public static DictLabelKey getExportGenrapUfnVersion2006()
		{
			DictLabelKey label25 = DictLabelKey.create("EXPORT_GENRAP_UFN_VERSION_2006_APPMENU");

			return label25;
		}
		/// <summary>
		/// The `EXPR_` keys follow the `EXPORT_` keys because, at the fourth letter, O comes before
		/// R. BODY, FILTER, FORMAT and TOOLBAR then sort among themselves.
		/// </summary>
		public static DictLabelKey getExprBody()
		{
			DictLabelKey label13 = DictLabelKey.create("EXPR_BODY_APPMENU");

			return label13;
		}
		public static DictLabelKey getExprFilter()
		{
			DictLabelKey label16 = DictLabelKey.create("EXPR_FILTER_APPMENU");

			return label16;
		}
		public static DictLabelKey getExprFormat()
		{
			DictLabelKey label16 = DictLabelKey.create("EXPR_FORMAT_APPMENU");

			return label16;
		}
		public static DictLabelKey getExprToolbar()
		{
			DictLabelKey label18 = DictLabelKey.create("EXPR_TOOLBAR_APPMENU");

			return label18;
		}
		public static DictLabelKey getFile()
		{
			DictLabelKey label6 = DictLabelKey.create("FILE_APPMENU");

			return label6;
		}
		public static DictLabelKey getFilter()
		{
			DictLabelKey label10 = DictLabelKey.create("FILTER_APPMENU");

			return label10;
		}
		public static DictLabelKey getFind()
		{
			DictLabelKey label7 = DictLabelKey.create("FIND_APPMENU");

			return label7;
		}
		/// <summary>
		/// `FOLIO_SUM_` sits between `FIND_` and `FONT_`. FO follows FI, and L comes before N at
		/// the third letter.
		/// </summary>
		public static DictLabelKey getFolioSum()
		{
			DictLabelKey label15 = DictLabelKey.create("FOLIO_SUM_APPMENU");

			return label15;
		}
		public static DictLabelKey getFont()
		{
			DictLabelKey label9 = DictLabelKey.create("FONT_APPMENU");

			return label9;
		}
		public static DictLabelKey getFormat()
		{
			DictLabelKey label11 = DictLabelKey.create("FORMAT_APPMENU");

			return label11;
		}
		/// <summary>
		/// Both `FORMAT_CHART_ELEM` and `FORMAT_TOOLBAR` follow `FORMAT_APPMENU` in A, C, T order.
		/// The chart element key here stands apart from the delete and edit chart families.
		/// </summary>
		public static DictLabelKey getFormatChartElem()
		{
			DictLabelKey label20 = DictLabelKey.create("FORMAT_CHART_ELEM_APPMENU");

			return label20;
		}
		public static DictLabelKey getFormatToolbar()
		{
			DictLabelKey label16 = DictLabelKey.create("FORMAT_TOOLBAR_APPMENU");

			return label16;
		}
		public static DictLabelKey getGoto()
		{
			DictLabelKey label9 = DictLabelKey.create("GOTO_APPMENU");

			return label9;
		}
		/// <summary>
		/// Three similar keys exist: `GRID_HEADER_FOOTER`, `HEADERS_FOOTERS` and `HEADER_FOOTER`.
		/// `HEADERS_` sorts before `HEADER_` because S precedes the underscore.
		/// </summary>
		public static DictLabelKey getGridHeaderFooter()
		{
			DictLabelKey label18 = DictLabelKey.create("GRID_HEADER_FOOTER_APPMENU");

			return label18;
		}
		public static DictLabelKey getGridLines()
		{
			DictLabelKey label14 = DictLabelKey.create("GRID_LINES_APPMENU");

			return label14;
		}
		public static DictLabelKey getHeadersFooters()
		{
			DictLabelKey label15 = DictLabelKey.create("HEADERS_FOOTERS_APPMENU");

			return label15;
		}
		public static DictLabelKey getHeaderFooter()
		{
			DictLabelKey label16 = DictLabelKey.create("HEADER_FOOTER_APPMENU");

			return label16;
		}
		public static DictLabelKey getHelp()
		{
			DictLabelKey label6 = DictLabelKey.create("HELP_APPMENU");

			return label6;
		}
		/// <summary>
		/// `HELP_CONTENTS` follows `HELP_APPMENU` because C comes after A at the first differing
		/// letter.
		/// </summary>
		public static DictLabelKey getHelpContents()
		{
			DictLabelKey label16 = DictLabelKey.create("HELP_CONTENTS_APPMENU");

			return label16;
		}
		public static DictLabelKey getHighlightExpr()
		{
			DictLabelKey label18 = DictLabelKey.create("HIGHLIGHT_EXPR_APPMENU");

			return label18;
		}
		public static DictLabelKey getImage()
		{
			DictLabelKey label8 = DictLabelKey.create("IMAGE_APPMENU");

			return label8;
		}
		public static DictLabelKey getImageScale()
		{
			DictLabelKey label15 = DictLabelKey.create("IMAGE_SCALE_APPMENU");

			return label15;
		}
		public static DictLabelKey getImport()
		{
			DictLabelKey label10 = DictLabelKey.create("IMPORT_APPMENU");

			return label10;
		}
		/// <summary>
		/// The `INSERT_` family runs APPMENU, CHART, DATA, DATA_AS, DATE, PAGE_NUMBER, ROW_NUMBER.
		/// `INSERT_DATA_APPMENU` precedes `INSERT_DATA_AS` because AP &lt; AS.
		/// </summary>
		public static DictLabelKey getInsert()
		{
			DictLabelKey label8 = DictLabelKey.create("INSERT_APPMENU");

			return label8;
		}
		public static DictLabelKey getInsertChart()
		{
			DictLabelKey label17 = DictLabelKey.create("INSERT_CHART_APPMENU");

			return label17;
		}
		public static DictLabelKey getInsertData()
		{
			DictLabelKey label16 = DictLabelKey.create("INSERT_DATA_APPMENU");

			return label16;
		}
		public static DictLabelKey getInsertDataAs()
		{
			DictLabelKey label18 = DictLabelKey.create("INSERT_DATA_AS_APPMENU");

			return label18;
		}
		/// <summary>
		/// DATE sorts after both DATA keys since A is less than E at the fourth letter of that
		/// word.
		/// </summary>
		public static DictLabelKey getInsertDate()
		{
			DictLabelKey label17 = DictLabelKey.create("INSERT_DATE_APPMENU");

			return label17;
		}
		public static DictLabelKey getInsertPageNumber()
		{
			DictLabelKey label22 = DictLabelKey.create("INSERT_PAGE_NUMBER_APPMENU");

			return label22;
		}
		public static DictLabelKey getInsertRowNumber()
		{
			DictLabelKey label22 = DictLabelKey.create("INSERT_ROW_NUMBER_APPMENU");

			return label22;
		}
		public static DictLabelKey getLang()
		{
			DictLabelKey label7 = DictLabelKey.create("LANG_APPMENU");

			return label7;
		}
		public static DictLabelKey getLinkToolbox()
		{
			DictLabelKey label14 = DictLabelKey.create("LINK_TOOLBOX_APPMENU");

			return label14;
		}
		public static DictLabelKey getListing()
		{
			DictLabelKey label12 = DictLabelKey.create("LISTING_APPMENU");

			return label12;
		}
		/// <summary>
		/// `LISTING_TOOLBAR` belongs to the group of keys ending in `_TOOLBAR_APPMENU`, which is
		/// scattered by its leading words from ADVANCED_FORMAT through VIEW.
		/// </summary>
		public static DictLabelKey getListingToolbar()
		{
			DictLabelKey label18 = DictLabelKey.create("LISTING_TOOLBAR_APPMENU");

			return label18;
		}
		public static DictLabelKey getMax()
		{
			DictLabelKey label8 = DictLabelKey.create("MAX_APPMENU");

			return label8;
		}
		public static DictLabelKey getMetadataRetrieve()
		{
			DictLabelKey label18 = DictLabelKey.create("METADATA_RETRIEVE_APPMENU");

			return label18;
		}
		/// <summary>
		/// `METADATA_STORE_IN_UFN` follows `METADATA_RETRIEVE` because S comes after R. The UFN
		/// segment also appears in the passwd and export keys.
		/// </summary>
		public static DictLabelKey getMetadataStoreInUfn()
		{
			DictLabelKey label18 = DictLabelKey.create("METADATA_STORE_IN_UFN_APPMENU");

			return label18;
		}
		public static DictLabelKey getMin()
		{
			DictLabelKey label8 = DictLabelKey.create("MIN_APPMENU");

			return label8;
		}
		/// <summary>
		/// DOWN comes before UP in the move keys because D precedes U, even though the method names
		/// read the same way.
		/// </summary>
		public static DictLabelKey getMoveDownCondSel()
		{
			DictLabelKey label18 = DictLabelKey.create("MOVE_DOWN_COND_SEL_APPMENU");

			return label18;
		}
		public static DictLabelKey getMoveUpCondSel()
		{
			DictLabelKey label16 = DictLabelKey.create("MOVE_UP_COND_SEL_APPMENU");

			return label16;
		}
		public static DictLabelKey getMyData()
		{
			DictLabelKey label10 = DictLabelKey.create("MY_DATA_APPMENU");

			return label10;
		}
		public static DictLabelKey getNavigationToolbar()
		{
			DictLabelKey label20 = DictLabelKey.create("NAVIGATION_TOOLBAR_APPMENU");

			return label20;
		}
		public static DictLabelKey getNew()
		{
			DictLabelKey label7 = DictLabelKey.create("NEW_APPMENU");

			return label7;
		}
		public static DictLabelKey getNewChart()
		{
			DictLabelKey label11 = DictLabelKey.create("NEW_CHART_APPMENU");

			return label11;
		}
		public static DictLabelKey getNewCondSel()
		{
			DictLabelKey label15 = DictLabelKey.create("NEW_COND_SEL_APPMENU");

			return label15;
		}
		/// <summary>
		/// NEW_MY_DATA follows `NEW_COND_SEL` and precedes `NEXT_PAGE`. The underscore at the
		/// fourth position of NEW_ still sorts before the T of NEXT.
		/// </summary>
		public static DictLabelKey getNewMyData()
		{
			DictLabelKey label13 = DictLabelKey.create("NEW_MY_DATA_APPMENU");

			return label13;
		}
		public static DictLabelKey getNextPage()
		{
			DictLabelKey label12 = DictLabelKey.create("NEXT_PAGE_APPMENU");

			return label12;
		}
		/// <summary>
		/// The name and key keep ODDL as written. The key follows `NEXT_PAGE_` and precedes
		/// `OFFLINE_` since D comes before F.
		/// </summary>
		public static DictLabelKey getOddlPromptAllParams()
		{
			DictLabelKey label21 = DictLabelKey.create("ODDL_PROMPT_ALL_PARAMS_APPMENU");

			return label21;
		}
		public static DictLabelKey getOffline()
		{
			DictLabelKey label9 = DictLabelKey.create("OFFLINE_APPMENU");

			return label9;
		}
		public static DictLabelKey getOpen()
		{
			DictLabelKey label8 = DictLabelKey.create("OPEN_APPMENU");

			return label8;
		}
		public static DictLabelKey getPage()
		{
			DictLabelKey label8 = DictLabelKey.create("PAGE_APPMENU");

			return label8;
		}
		public static DictLabelKey getPageSetup()
		{
			DictLabelKey label12 = DictLabelKey.create("PAGE_SETUP_APPMENU");

			return label12;
		}
		public static DictLabelKey getParagraph()
		{
			DictLabelKey label13 = DictLabelKey.create("PARAGRAPH_APPMENU");

			return label13;
		}
		public static DictLabelKey getParamsToolbar()
		{
			DictLabelKey label17 = DictLabelKey.create("PARAMS_TOOLBAR_APPMENU");

			return label17;
		}
		/// <summary>
		/// `MENU_ITEM` appears inside the key in addition to the `_APPMENU` suffix. The GRS and UFN
		/// variants differ only in that one segment.
		/// </summary>
		public static DictLabelKey getPasswdStoreInGrsMenuItem()
		{
			DictLabelKey label27 = DictLabelKey.create("PASSWD_STORE_IN_GRS_MENU_ITEM_APPMENU");

			return label27;
		}
		public static DictLabelKey getPasswdStoreInUfnMenuItem()
		{
			DictLabelKey label27 = DictLabelKey.create("PASSWD_STORE_IN_UFN_MENU_ITEM_APPMENU");

			return label27;
		}
		public static DictLabelKey getPaste()
		{
			DictLabelKey label8 = DictLabelKey.create("PASTE_APPMENU");

			return label8;
		}
		/// <summary>
		/// `PASTE_AS` and `PASTE_FROM_CLIP` follow `PASTE_APPMENU` in order AP, AS, FR. `PASTE_AS`
		/// is distinct from `COPY_AS_RTF`.
		/// </summary>
		public static DictLabelKey getPasteAs()
		{
			DictLabelKey label10 = DictLabelKey.create("PASTE_AS_APPMENU");

			return label10;
		}
		public static DictLabelKey getPasteFromClip()
		{
			DictLabelKey label18 = DictLabelKey.create("PASTE_FROM_CLIP_APPMENU");

			return label18;
		}
		public static DictLabelKey getPdf()
		{
			DictLabelKey label7 = DictLabelKey.create("PDF_APPMENU");

			return label7;
		}
		public static DictLabelKey getPl()
		{
			DictLabelKey label5 = DictLabelKey.create("PL_APPMENU");

			return label5;
		}
		/// <summary>
		/// `PREV_PAGE` and `NEXT_PAGE` are separate keys placed far apart by their first letters.
		/// `PAGE_APPMENU` is a third, separate key.
		/// </summary>
		public static DictLabelKey getPrevPage()
		{
			DictLabelKey label12 = DictLabelKey.create("PREV_PAGE_APPMENU");

			return label12;
		}
		public static DictLabelKey getPrint()
		{
			DictLabelKey label9 = DictLabelKey.create("PRINT_APPMENU");

			return label9;
		}
		public static DictLabelKey getPrintPreview()
		{
			DictLabelKey label16 = DictLabelKey.create("PRINT_PREVIEW_APPMENU");

			return label16;
		}
		/// <summary>
		/// `PRIVILEGES_` follows both `PRINT_` keys because V sorts after N at the fourth letter.
		/// </summary>
		public static DictLabelKey getPrivileges()
		{
			DictLabelKey label15 = DictLabelKey.create("PRIVILEGES_APPMENU");

			return label15;
		}
		public static DictLabelKey getProperties()
		{
			DictLabelKey label14 = DictLabelKey.create("PROPERTIES_APPMENU");

			return label14;
		}
		public static DictLabelKey getPs()
		{
			DictLabelKey label5 = DictLabelKey.create("PS_APPMENU");

			return label5;
		}
		public static DictLabelKey getRecentlyUsed()
		{
			DictLabelKey label16 = DictLabelKey.create("RECENTLY_USED_APPMENU");

			return label16;
		}
		public static DictLabelKey getRedo()
		{
			DictLabelKey label8 = DictLabelKey.create("REDO_APPMENU");

			return label8;
		}
		public static DictLabelKey getRefresh()
		{
			DictLabelKey label11 = DictLabelKey.create("REFRESH_APPMENU");

			return label11;
		}
		public static DictLabelKey getRegisterApplication()
		{
			DictLabelKey label20 = DictLabelKey.create("REGISTER_APPLICATION_APPMENU");

			return label20;
		}
		public static DictLabelKey getReload()
		{
			DictLabelKey label11 = DictLabelKey.create("RELOAD_APPMENU");

			return label11;
		}
		/// <summary>
		/// `REPOSITORY_TOOLBAR` precedes `REP_TOOLBOX` because O comes before the underscore. `REP`
		/// is kept as written.
		/// </summary>
		public static DictLabelKey getRepositoryToolbar()
		{
			DictLabelKey label20 = DictLabelKey.create("REPOSITORY_TOOLBAR_APPMENU");

			return label20;
		}
		public static DictLabelKey getRepToolbox()
		{
			DictLabelKey label15 = DictLabelKey.create("REP_TOOLBOX_APPMENU");

			return label15;
		}
		/// <summary>
		/// The row keys run ABOVE, APPMENU, HEIGHT, UNDER, so `getRowAbove` precedes `getRow`. This
		/// is the same key-driven order as the column getters.
		/// </summary>
		public static DictLabelKey getRowAbove()
		{
			DictLabelKey label14 = DictLabelKey.create("ROW_ABOVE_APPMENU");

			return label14;
		}
		public static DictLabelKey getRow()
		{
			DictLabelKey label12 = DictLabelKey.create("ROW_APPMENU");

			return label12;
		}
		public static DictLabelKey getRowHeight()
		{
			DictLabelKey label13 = DictLabelKey.create("ROW_HEIGHT_APPMENU");

			return label13;
		}
		public static DictLabelKey getRowUnder()
		{
			DictLabelKey label15 = DictLabelKey.create("ROW_UNDER_APPMENU");

			return label15;
		}
		public static DictLabelKey getRtf()
		{
			DictLabelKey label6 = DictLabelKey.create("RTF_APPMENU");

			return label6;
		}
		public static DictLabelKey getSave()
		{
			DictLabelKey label8 = DictLabelKey.create("SAVE_APPMENU");

			return label8;
		}
		public static DictLabelKey getSaveAs()
		{
			DictLabelKey label10 = DictLabelKey.create("SAVE_AS_APPMENU");

			return label10;
		}
		public static DictLabelKey getSelectAll()
		{
			DictLabelKey label14 = DictLabelKey.create("SELECT_ALL_APPMENU");

			return label14;
		}
		public static DictLabelKey getShowDetailRow()
		{
			DictLabelKey label16 = DictLabelKey.create("SHOW_DETAIL_ROW_APPMENU");

			return label16;
		}
		/// <summary>
		/// The longest literal in the class. It still follows the name-to-key rule word for word:
		/// SHOW, METADATA, EDITOR, ACTION, MENU, NAME, then `_APPMENU`.
		/// </summary>
		public static DictLabelKey getShowMetadataEditorActionMenuName()
		{
			DictLabelKey label26 = DictLabelKey.create("SHOW_METADATA_EDITOR_ACTION_MENU_NAME_APPMENU");

			return label26;
		}
		public static DictLabelKey getSort()
		{
			DictLabelKey label8 = DictLabelKey.create("SORT_APPMENU");

			return label8;
		}
		public static DictLabelKey getSpecialSigns()
		{
			DictLabelKey label15 = DictLabelKey.create("SPECIAL_SIGNS_APPMENU");

			return label15;
		}
		public static DictLabelKey getStandardToolbar()
		{
			DictLabelKey label18 = DictLabelKey.create("STANDARD_TOOLBAR_APPMENU");

			return label18;
		}
		/// <summary>
		/// STRAT is taken from the name unchanged. `STRAT_DATE` follows `STRAT_APPMENU` since D
		/// comes after A.
		/// </summary>
		public static DictLabelKey getStrat()
		{
			DictLabelKey label8 = DictLabelKey.create("STRAT_APPMENU");

			return label8;
		}
		public static DictLabelKey getStratDate()
		{
			DictLabelKey label12 = DictLabelKey.create("STRAT_DATE_APPMENU");

			return label12;
		}
		/// <summary>
		/// The literal reads SUMMERY and sorts before `SUM_APPMENU` because M precedes the
		/// underscore at the fourth character.
		/// </summary>
		public static DictLabelKey getSummery()
		{
			DictLabelKey label10 = DictLabelKey.create("SUMMERY_APPMENU");

			return label10;
		}
		public static DictLabelKey getSum()
		{
			DictLabelKey label8 = DictLabelKey.create("SUM_APPMENU");

			return label8;
		}
		/// <summary>
		/// `TABLES_AND_BORDERS_TOOLBAR` comes before `TABLE_APPMENU` since S sorts ahead of the
		/// underscore. `TABULATION` follows all the `TABLE` keys because U comes after L.
		/// </summary>
		public static DictLabelKey getTablesAndBordersToolbar()
		{
			DictLabelKey label24 = DictLabelKey.create("TABLES_AND_BORDERS_TOOLBAR_APPMENU");

			return label24;
		}
		public static DictLabelKey getTable()
		{
			DictLabelKey label7 = DictLabelKey.create("TABLE_APPMENU");

			return label7;
		}
		public static DictLabelKey getTableMergeCells()
		{
			DictLabelKey label17 = DictLabelKey.create("TABLE_MERGE_CELLS_APPMENU");

			return label17;
		}
		public static DictLabelKey getTableSplitCell()
		{
			DictLabelKey label16 = DictLabelKey.create("TABLE_SPLIT_CELL_APPMENU");

			return label16;
		}
		public static DictLabelKey getTabulation()
		{
			DictLabelKey label13 = DictLabelKey.create("TABULATION_APPMENU");

			return label13;
		}
		/// <summary>
		/// `TOOLBARS`, `TOOLBOX` and `TOOL_` appear in that order. BA &lt; BO, and both B strings
		/// precede the underscore in `TOOL_`.
		/// </summary>
		public static DictLabelKey getToolbars()
		{
			DictLabelKey label11 = DictLabelKey.create("TOOLBARS_APPMENU");

			return label11;
		}
		public static DictLabelKey getToolbox()
		{
			DictLabelKey label11 = DictLabelKey.create("TOOLBOX_APPMENU");

			return label11;
		}
		public static DictLabelKey getTool()
		{
			DictLabelKey label7 = DictLabelKey.create("TOOL_APPMENU");

			return label7;
		}
		/// <summary>
		/// The `UF` keys order as UFEXPR, UFS, UF_. E and S both sort before the underscore, so
		/// `getUfPropertiesActionName` comes last of the three.
		/// </summary>
		public static DictLabelKey getUfexprWizardSimple()
		{
			DictLabelKey label19 = DictLabelKey.create("UFEXPR_WIZARD_SIMPLE_APPMENU");

			return label19;
		}
		public static DictLabelKey getUfsToolbox()
		{
			DictLabelKey label14 = DictLabelKey.create("UFS_TOOLBOX_APPMENU");

			return label14;
		}
		public static DictLabelKey getUfPropertiesActionName()
		{
			DictLabelKey label22 = DictLabelKey.create("UF_PROPERTIES_ACTION_NAME_APPMENU");

			return label22;
		}
		public static DictLabelKey getUndo()
		{
			DictLabelKey label8 = DictLabelKey.create("UNDO_APPMENU");

			return label8;
		}
		public static DictLabelKey getUnion()
		{
			DictLabelKey label10 = DictLabelKey.create("UNION_APPMENU");

			return label10;
		}
		public static DictLabelKey getView()
		{
			DictLabelKey label6 = DictLabelKey.create("VIEW_APPMENU");

			return label6;
		}
		public static DictLabelKey getViewToolbar()
		{
			DictLabelKey label16 = DictLabelKey.create("VIEW_TOOLBAR_APPMENU");

			return label16;
		}
		/// <summary>
		/// `WWW_` and `ZOOM_` close the ordinal sequence. A new key starting with a letter before W
		/// belongs earlier in the class.
		/// </summary>
		public static DictLabelKey getWww()
		{
			DictLabelKey label7 = DictLabelKey.create("WWW_APPMENU");

			return label7;
		}
		public static DictLabelKey getZoom()
		{
			DictLabelKey label8 = DictLabelKey.create("ZOOM_APPMENU");

			return label8;
		}
	}

} // end of namespace genrap.lang.helpers
