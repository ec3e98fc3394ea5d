/*
 * Maps each button label to a fixed key text by handing a string literal to DictLabelKey.create,
 * one static method per label. Every literal is the method name without its get prefix, split at
 * capitals into upper-case words joined by underscores, with _BUTTON appended, so getAddFilter
 * yields ADD_FILTER_BUTTON. No method reads or writes shared state and none calls another, so they
 * can be called in any order. Each call simply runs create with its own literal and returns what
 * create gives back.
 */
namespace genrap.lang.helpers
{
	/// <summary>
	/// Holds no fields, so callers reach the keys through the type name rather than through an
	/// instance.
	/// </summary>
	public class ButtonDictLabelKeys
	{
		/// <summary>
		/// Generic add key. The dialog-specific adds further down, such as getConfigDialogAdd or
		/// getGroupByDialogAdd, pass different literals and so give distinct keys, even where the
		/// button does the same thing.
		/// </summary>
		public static DictLabelKey getAdd()
		{
			return DictLabelKey.create("ADD_BUTTON");
		}

		public static DictLabelKey getAddEnumName()
		{
			return DictLabelKey.create("ADD_ENUM_NAME_BUTTON");
		}

		public static DictLabelKey getAddFilter()
		{
			return DictLabelKey.create("ADD_FILTER_BUTTON");
		}

		public static DictLabelKey getAdvancedName()
		{
			return DictLabelKey.create("ADVANCED_NAME_BUTTON");
		}

		public static DictLabelKey getApply()
		{
			return DictLabelKey.create("APPLY_BUTTON");
		}

		public static DictLabelKey getBackgroundDialogWallpaperBrowse()
		{
			return DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_BROWSE_BUTTON");
		}

		/// <summary>
		/// Distinct from getWizardCancel, whose literal carries a WIZARD_ prefix. Picking the wrong
		/// getter yields a different key text, not an error.
		/// </summary>
		public static DictLabelKey getCancel()
		{
			return DictLabelKey.create("CANCEL_BUTTON");
		}

		public static DictLabelKey getChartAddSerie()
		{
			return DictLabelKey.create("CHART_ADD_SERIE_BUTTON");
		}

		public static DictLabelKey getChartBackground()
		{
			return DictLabelKey.create("CHART_BACKGROUND_BUTTON");
		}

		public static DictLabelKey getChartLegendEntry()
		{
			return DictLabelKey.create("CHART_LEGEND_ENTRY_BUTTON");
		}

		public static DictLabelKey getChartRemoveSerie()
		{
			return DictLabelKey.create("CHART_REMOVE_SERIE_BUTTON");
		}

		public static DictLabelKey getChartSort()
		{
			return DictLabelKey.create("CHART_SORT_BUTTON");
		}

		/// <summary>
		/// The CONFIG_DIALOG_ group carries its prefix in both the method name and the literal.
		/// When adding a button here, keep the two in step, because nothing checks that the name
		/// and the text agree.
		/// </summary>
		public static DictLabelKey getConfigDialogAdd()
		{
			return DictLabelKey.create("CONFIG_DIALOG_ADD_BUTTON");
		}

		public static DictLabelKey getConfigDialogBrowse()
		{
			return DictLabelKey.create("CONFIG_DIALOG_BROWSE_BUTTON");
		}

		public static DictLabelKey getConfigDialogClear()
		{
			return DictLabelKey.create("CONFIG_DIALOG_CLEAR_BUTTON");
		}

		public static DictLabelKey getConfigDialogDelete()
		{
			return DictLabelKey.create("CONFIG_DIALOG_DELETE_BUTTON");
		}

		public static DictLabelKey getConfigDialogSet()
		{
			return DictLabelKey.create("CONFIG_DIALOG_SET_BUTTON");
		}

		public static DictLabelKey getDataSourceHist()
		{
			return DictLabelKey.create("DATA_SOURCE_HIST_BUTTON");
		}

		/// <summary>
		/// The abbreviation is kept verbatim in the literal as DEL_BUTTON, so anything that matches
		/// on the key text must use DEL exactly.
		/// </summary>
		public static DictLabelKey getDel()
		{
			return DictLabelKey.create("DEL_BUTTON");
		}

		public static DictLabelKey getDialogSelect()
		{
			return DictLabelKey.create("DIALOG_SELECT_BUTTON");
		}

		/// <summary>
		/// The plain up and down keys differ from those of getSelectedFieldUp and
		/// getSelectedFieldDown, whose literals add SELECTED_FIELD_ in front.
		/// </summary>
		public static DictLabelKey getDown()
		{
			return DictLabelKey.create("DOWN_BUTTON");
		}

		public static DictLabelKey getEdit()
		{
			return DictLabelKey.create("EDIT_BUTTON");
		}

		public static DictLabelKey getEmailSendDialogSend()
		{
			return DictLabelKey.create("EMAIL_SEND_DIALOG_SEND_BUTTON");
		}

		public static DictLabelKey getExpressionCreator()
		{
			return DictLabelKey.create("EXPRESSION_CREATOR_BUTTON");
		}

		public static DictLabelKey getGroupByDialogAdd()
		{
			return DictLabelKey.create("GROUP_BY_DIALOG_ADD_BUTTON");
		}

		public static DictLabelKey getHelp()
		{
			return DictLabelKey.create("HELP_BUTTON");
		}

		public static DictLabelKey getImportWizardAdd()
		{
			return DictLabelKey.create("IMPORT_WIZARD_ADD_BUTTON");
		}

		public static DictLabelKey getImportWizardEdit()
		{
			return DictLabelKey.create("IMPORT_WIZARD_EDIT_BUTTON");
		}

		public static DictLabelKey getImportWizardRemove()
		{
			return DictLabelKey.create("IMPORT_WIZARD_REMOVE_BUTTON");
		}

		public static DictLabelKey getImportWizardSecondView()
		{
			return DictLabelKey.create("IMPORT_WIZARD_SECOND_VIEW_BUTTON");
		}

		public static DictLabelKey getImportWizardView()
		{
			return DictLabelKey.create("IMPORT_WIZARD_VIEW_BUTTON");
		}

		public static DictLabelKey getMetadataAutoRetrieve()
		{
			return DictLabelKey.create("METADATA_AUTO_RETRIEVE_BUTTON");
		}

		public static DictLabelKey getMetadataEditEntity()
		{
			return DictLabelKey.create("METADATA_EDIT_ENTITY_BUTTON");
		}

		/// <summary>
		/// Uses the short forms FUN here and REL in getMetadataEditRel. Meanwhile,
		/// getMetadataRemoveFunction and getMetadataRemoveRelation spell the words out, so the edit
		/// and remove keys share no common stem.
		/// </summary>
		public static DictLabelKey getMetadataEditFun()
		{
			return DictLabelKey.create("METADATA_EDIT_FUN_BUTTON");
		}

		public static DictLabelKey getMetadataEditRel()
		{
			return DictLabelKey.create("METADATA_EDIT_REL_BUTTON");
		}

		public static DictLabelKey getMetadataNewFun()
		{
			return DictLabelKey.create("METADATA_NEW_FUN_BUTTON");
		}

		public static DictLabelKey getMetadataNewRel()
		{
			return DictLabelKey.create("METADATA_NEW_REL_BUTTON");
		}

		/// <summary>
		/// Sits beside three longer remove keys for entity, function and relation. Each of the four
		/// passes its own complete literal to create.
		/// </summary>
		public static DictLabelKey getMetadataRemove()
		{
			return DictLabelKey.create("METADATA_REMOVE_BUTTON");
		}

		public static DictLabelKey getMetadataRemoveEntity()
		{
			return DictLabelKey.create("METADATA_REMOVE_ENTITY_BUTTON");
		}

		public static DictLabelKey getMetadataRemoveFunction()
		{
			return DictLabelKey.create("METADATA_REMOVE_FUNCTION_BUTTON");
		}

		public static DictLabelKey getMetadataRemoveRelation()
		{
			return DictLabelKey.create("METADATA_REMOVE_RELATION_BUTTON");
		}

		public static DictLabelKey getMoreColours()
		{
			return DictLabelKey.create("MORE_COLOURS_BUTTON");
		}

		public static DictLabelKey getMoveAllLeft()
		{
			return DictLabelKey.create("MOVE_ALL_LEFT_BUTTON");
		}

		public static DictLabelKey getMoveAllRight()
		{
			return DictLabelKey.create("MOVE_ALL_RIGHT_BUTTON");
		}

		public static DictLabelKey getMoveSelLeft()
		{
			return DictLabelKey.create("MOVE_SEL_LEFT_BUTTON");
		}

		public static DictLabelKey getMoveSelRight()
		{
			return DictLabelKey.create("MOVE_SEL_RIGHT_BUTTON");
		}

		public static DictLabelKey getNo()
		{
			return DictLabelKey.create("NO_BUTTON");
		}

		public static DictLabelKey getOk()
		{
			return DictLabelKey.create("OK_BUTTON");
		}

		public static DictLabelKey getOpen()
		{
			return DictLabelKey.create("OPEN_BUTTON");
		}

		public static DictLabelKey getPasswdDialogConnect()
		{
			return DictLabelKey.create("PASSWD_DIALOG_CONNECT_BUTTON");
		}

		public static DictLabelKey getPasswdDialogOffline()
		{
			return DictLabelKey.create("PASSWD_DIALOG_OFFLINE_BUTTON");
		}

		public static DictLabelKey getPromptListAdd()
		{
			return DictLabelKey.create("PROMPT_LIST_ADD_BUTTON");
		}

		public static DictLabelKey getPromptListRemove()
		{
			return DictLabelKey.create("PROMPT_LIST_REMOVE_BUTTON");
		}

		public static DictLabelKey getPromptProperties()
		{
			return DictLabelKey.create("PROMPT_PROPERTIES_BUTTON");
		}

		public static DictLabelKey getSave()
		{
			return DictLabelKey.create("SAVE_BUTTON");
		}

		public static DictLabelKey getSearch()
		{
			return DictLabelKey.create("SEARCH_BUTTON");
		}

		public static DictLabelKey getSelectedFieldDown()
		{
			return DictLabelKey.create("SELECTED_FIELD_DOWN_BUTTON");
		}

		public static DictLabelKey getSelectedFieldUp()
		{
			return DictLabelKey.create("SELECTED_FIELD_UP_BUTTON");
		}

		public static DictLabelKey getSet()
		{
			return DictLabelKey.create("SET_BUTTON");
		}

		public static DictLabelKey getSetValue()
		{
			return DictLabelKey.create("SET_VALUE_BUTTON");
		}

		/// <summary>
		/// The method name writes the run as Ufscomp, and the literal keeps it as the single word
		/// UFSCOMP. The capital-splitting rule therefore treats Ufscomp as one word, giving
		/// UFSCOMP_FILTER_SETTINGS_DEFAULT_SETTINGS_BUTTON.
		/// </summary>
		public static DictLabelKey getUfscompFilterSettingsDefaultSettings()
		{
			return DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_DEFAULT_SETTINGS_BUTTON");
		}

		public static DictLabelKey getUfEditPropertyName()
		{
			return DictLabelKey.create("UF_EDIT_PROPERTY_NAME_BUTTON");
		}

		public static DictLabelKey getUfNewProperty()
		{
			return DictLabelKey.create("UF_NEW_PROPERTY_BUTTON");
		}

		public static DictLabelKey getUfPropertyEditExcludes()
		{
			return DictLabelKey.create("UF_PROPERTY_EDIT_EXCLUDES_BUTTON");
		}

		public static DictLabelKey getUnionAddColumn()
		{
			return DictLabelKey.create("UNION_ADD_COLUMN_BUTTON");
		}

		public static DictLabelKey getUnionModifyColumn()
		{
			return DictLabelKey.create("UNION_MODIFY_COLUMN_BUTTON");
		}

		public static DictLabelKey getUnionRemoveColumn()
		{
			return DictLabelKey.create("UNION_REMOVE_COLUMN_BUTTON");
		}

		public static DictLabelKey getUpdate()
		{
			return DictLabelKey.create("UPDATE_BUTTON");
		}

		/// <summary>
		/// Declared after getUpdate. Placement in the class has no effect, since each method stands
		/// alone.
		/// </summary>
		public static DictLabelKey getUp()
		{
			return DictLabelKey.create("UP_BUTTON");
		}

		public static DictLabelKey getUserQueryAdd()
		{
			return DictLabelKey.create("USER_QUERY_ADD_BUTTON");
		}

		public static DictLabelKey getUserQueryRemove()
		{
			return DictLabelKey.create("USER_QUERY_REMOVE_BUTTON");
		}

		public static DictLabelKey getUserQueryTest()
		{
			return DictLabelKey.create("USER_QUERY_TEST_BUTTON");
		}

		public static DictLabelKey getUserQueryTestSql()
		{
			return DictLabelKey.create("USER_QUERY_TEST_SQL_BUTTON");
		}

		/// <summary>
		/// The WIZARD_ keys cover cancel, finish, next, ok and prev, and each is independent of the
		/// others. A wizard needing another button would get a new getter with its own literal.
		/// </summary>
		public static DictLabelKey getWizardCancel()
		{
			return DictLabelKey.create("WIZARD_CANCEL_BUTTON");
		}

		public static DictLabelKey getWizardFinish()
		{
			return DictLabelKey.create("WIZARD_FINISH_BUTTON");
		}

		public static DictLabelKey getWizardNext()
		{
			return DictLabelKey.create("WIZARD_NEXT_BUTTON");
		}

		public static DictLabelKey getWizardOk()
		{
			return DictLabelKey.create("WIZARD_OK_BUTTON");
		}

		public static DictLabelKey getWizardPrev()
		{
			return DictLabelKey.create("WIZARD_PREV_BUTTON");
		}

		/// <summary>
		/// Pairs with getNo, but the two keys share nothing beyond the _BUTTON suffix.
		/// </summary>
		public static DictLabelKey getYes()
		{
			return DictLabelKey.create("YES_BUTTON");
		}

		/// <summary>
		/// Takes no arguments and does nothing. Since every other member is static, an instance
		/// adds nothing, and the keys behave the same whether or not one is ever built.
		/// </summary>
		public ButtonDictLabelKeys()
		{
		}
	}
}
