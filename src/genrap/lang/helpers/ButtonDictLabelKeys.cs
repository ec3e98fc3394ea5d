namespace genrap.lang.helpers
{
	/// <summary>
	/// Static catalogue of the string keys for localized button captions; each getter wraps one
	/// fixed key string, so a caption is changed in the dictionaries, not here.
	/// </summary>
	public class ButtonDictLabelKeys
	{
		/// <summary>
		/// Each getter calls DictLabelKey.create on every call rather than caching, so callers
		/// cannot rely on getting the same instance twice; compare keys by value, not by reference.
		/// </summary>
		public static DictLabelKey getAdd()
		{
			// Every key ends in "_BUTTON", which keeps button keys apart from other label keys
			// that share a stem, such as "ADD" or "CANCEL".
			DictLabelKey dictLabelKey = DictLabelKey.create("ADD_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getAddEnumName()
		{
			// The key string must match the entry in the language dictionaries exactly, including
			// case; renaming the method is harmless, but changing the literal breaks the lookup
			// unless every dictionary changes with it.
			DictLabelKey dictLabelKey = DictLabelKey.create("ADD_ENUM_NAME_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getAddFilter()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("ADD_FILTER_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getAdvancedName()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("ADVANCED_NAME_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getApply()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("APPLY_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getBackgroundDialogWallpaperBrowse()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("BACKGROUND_DIALOG_WALLPAPER_BROWSE_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// CANCEL_BUTTON and WIZARD_CANCEL_BUTTON are separate keys, so wizards can caption Cancel
		/// differently from ordinary dialogs; translating one leaves the other unchanged.
		/// </summary>
		public static DictLabelKey getCancel()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CANCEL_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getChartAddSerie()
		{
			// "SERIE" is the spelling stored in the key, so it must stay as written to match the
			// dictionary entries.
			DictLabelKey dictLabelKey = DictLabelKey.create("CHART_ADD_SERIE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getChartBackground()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CHART_BACKGROUND_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getChartLegendEntry()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CHART_LEGEND_ENTRY_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getChartRemoveSerie()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CHART_REMOVE_SERIE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getChartSort()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CHART_SORT_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// Keys that carry a dialog prefix, such as CONFIG_DIALOG_, are separate entries from the
		/// generic ADD, DEL and SET keys, even when the caption text is the same.
		/// </summary>
		public static DictLabelKey getConfigDialogAdd()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CONFIG_DIALOG_ADD_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getConfigDialogBrowse()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CONFIG_DIALOG_BROWSE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getConfigDialogClear()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CONFIG_DIALOG_CLEAR_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getConfigDialogDelete()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CONFIG_DIALOG_DELETE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getConfigDialogSet()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("CONFIG_DIALOG_SET_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getDataSourceHist()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("DATA_SOURCE_HIST_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// The key is DEL_BUTTON, not DELETE_BUTTON; CONFIG_DIALOG_DELETE_BUTTON is a different
		/// key.
		/// </summary>
		public static DictLabelKey getDel()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("DEL_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getDialogSelect()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("DIALOG_SELECT_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getDown()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("DOWN_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getEdit()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("EDIT_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getEmailSendDialogSend()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("EMAIL_SEND_DIALOG_SEND_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getExpressionCreator()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("EXPRESSION_CREATOR_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getGroupByDialogAdd()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("GROUP_BY_DIALOG_ADD_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getHelp()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("HELP_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getImportWizardAdd()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("IMPORT_WIZARD_ADD_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getImportWizardEdit()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("IMPORT_WIZARD_EDIT_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getImportWizardRemove()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("IMPORT_WIZARD_REMOVE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getImportWizardSecondView()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("IMPORT_WIZARD_SECOND_VIEW_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getImportWizardView()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("IMPORT_WIZARD_VIEW_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMetadataAutoRetrieve()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_AUTO_RETRIEVE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMetadataEditEntity()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_EDIT_ENTITY_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// FUN and FUNCTION both appear in metadata keys, METADATA_EDIT_FUN_BUTTON beside
		/// METADATA_REMOVE_FUNCTION_BUTTON, so neither can be renamed to match the other without
		/// changing the dictionaries.
		/// </summary>
		public static DictLabelKey getMetadataEditFun()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_EDIT_FUN_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// REL here and RELATION in METADATA_REMOVE_RELATION_BUTTON are different spellings in
		/// different keys and must each stay as they are.
		/// </summary>
		public static DictLabelKey getMetadataEditRel()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_EDIT_REL_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMetadataNewFun()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_NEW_FUN_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMetadataNewRel()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_NEW_REL_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMetadataRemove()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_REMOVE_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// METADATA_REMOVE_BUTTON and METADATA_REMOVE_ENTITY_BUTTON are both present as separate
		/// keys, so each needs its own dictionary entry.
		/// </summary>
		public static DictLabelKey getMetadataRemoveEntity()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_REMOVE_ENTITY_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMetadataRemoveFunction()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_REMOVE_FUNCTION_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMetadataRemoveRelation()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("METADATA_REMOVE_RELATION_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// The key uses the spelling COLOURS, and lookups depend on that exact spelling.
		/// </summary>
		public static DictLabelKey getMoreColours()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("MORE_COLOURS_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMoveAllLeft()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("MOVE_ALL_LEFT_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMoveAllRight()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("MOVE_ALL_RIGHT_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// SEL is part of the key text; the Sel name and the SEL_ key must stay in step with the
		/// dictionary entries.
		/// </summary>
		public static DictLabelKey getMoveSelLeft()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("MOVE_SEL_LEFT_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getMoveSelRight()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("MOVE_SEL_RIGHT_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getNo()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("NO_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getOk()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("OK_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getOpen()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("OPEN_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// PASSWD is the abbreviation stored in the key and must not be written out in full.
		/// </summary>
		public static DictLabelKey getPasswdDialogConnect()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("PASSWD_DIALOG_CONNECT_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getPasswdDialogOffline()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("PASSWD_DIALOG_OFFLINE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getPromptListAdd()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("PROMPT_LIST_ADD_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getPromptListRemove()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("PROMPT_LIST_REMOVE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getPromptProperties()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("PROMPT_PROPERTIES_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getSave()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("SAVE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getSearch()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("SEARCH_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getSelectedFieldDown()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("SELECTED_FIELD_DOWN_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getSelectedFieldUp()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("SELECTED_FIELD_UP_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getSet()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("SET_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getSetValue()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("SET_VALUE_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// This key joins UFSCOMP and DEFAULT_SETTINGS; it is the longest key here and must be kept
		/// exactly as written.
		/// </summary>
		public static DictLabelKey getUfscompFilterSettingsDefaultSettings()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("UFSCOMP_FILTER_SETTINGS_DEFAULT_SETTINGS_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// The method name uses Uf, and the key keeps the UF_ prefix as written.
		/// </summary>
		public static DictLabelKey getUfEditPropertyName()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("UF_EDIT_PROPERTY_NAME_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getUfNewProperty()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("UF_NEW_PROPERTY_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// The key text is EDIT_EXCLUDES, while the method name reads PropertyEditExcludes; the key
		/// is what the lookup uses.
		/// </summary>
		public static DictLabelKey getUfPropertyEditExcludes()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("UF_PROPERTY_EDIT_EXCLUDES_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getUnionAddColumn()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("UNION_ADD_COLUMN_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getUnionModifyColumn()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("UNION_MODIFY_COLUMN_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getUnionRemoveColumn()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("UNION_REMOVE_COLUMN_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// The methods are mostly in alphabetical order by name, so getUpdate coming before getUp
		/// is a break in that order and not a rule to follow.
		/// </summary>
		public static DictLabelKey getUpdate()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("UPDATE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getUp()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("UP_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getUserQueryAdd()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("USER_QUERY_ADD_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getUserQueryRemove()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("USER_QUERY_REMOVE_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getUserQueryTest()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("USER_QUERY_TEST_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// USER_QUERY_TEST_BUTTON and USER_QUERY_TEST_SQL_BUTTON are separate keys, so the two test
		/// buttons can be captioned differently.
		/// </summary>
		public static DictLabelKey getUserQueryTestSql()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("USER_QUERY_TEST_SQL_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getWizardCancel()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("WIZARD_CANCEL_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getWizardFinish()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("WIZARD_FINISH_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getWizardNext()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("WIZARD_NEXT_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// WIZARD_OK_BUTTON is separate from OK_BUTTON, just as the wizard Cancel key is separate
		/// from the general one.
		/// </summary>
		public static DictLabelKey getWizardOk()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("WIZARD_OK_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getWizardPrev()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("WIZARD_PREV_BUTTON");
			return dictLabelKey;
		}

		public static DictLabelKey getYes()
		{
			DictLabelKey dictLabelKey = DictLabelKey.create("YES_BUTTON");
			return dictLabelKey;
		}

		/// <summary>
		/// Every member is static, so this public constructor is never needed to obtain a key; the
		/// instance it creates holds no state.
		/// </summary>
		public ButtonDictLabelKeys()
		{
		}
	}
}
