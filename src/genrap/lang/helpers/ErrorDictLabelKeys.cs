namespace genrap.lang.helpers
{
	/// <summary>
	/// klucze słownikowe dla błędów
	/// </summary>
	public class ErrorDictLabelKeys
	{
		/// <returns>
		/// błędy w oknie analizy wykorzystania grupowania
		/// </returns>
		public static DictLabelKey getAnalysisDuplicateDetectionDialog()
		{
			// Every key here is the literal identifier passed to DictLabelKey.create, and the
			// localized dictionary is looked up by that exact text. Renaming a method is harmless,
			// but changing a string, even its spelling or case, disconnects the message from its
			// translations. The identifiers follow one pattern: the method name in upper snake
			// case plus an _ERROR suffix. For example, getConfigRead maps to CONFIG_READ_ERROR. A
			// new entry should keep that pattern so it can be found next to its neighbours in the
			// dictionary.
			DictLabelKey key = DictLabelKey.create("ANALYSIS_DUPLICATE_DETECTION_DIALOG_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błędy w oknie analizy wykorzystania grupowania
		/// </returns>
		public static DictLabelKey getAnalysisDuplicateDetectionDialogItem()
		{
			// The three duplicate-detection keys share one documented purpose. They stay separate
			// so the dialog can tell a general failure, a failure on one item, and an empty item
			// list apart.
			DictLabelKey key = DictLabelKey.create("ANALYSIS_DUPLICATE_DETECTION_DIALOG_ITEM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błędy w oknie analizy wykorzystania grupowania
		/// </returns>
		public static DictLabelKey getAnalysisDuplicateDetectionDialogNoItems()
		{
			// This key is for the case where the dialog has no items to analyse at all. It differs
			// from the per-item key above.
			DictLabelKey key = DictLabelKey.create("ANALYSIS_DUPLICATE_DETECTION_DIALOG_NO_ITEMS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w oknie odnajdowania luk w wyrażeniu
		/// </returns>
		public static DictLabelKey getAnalysisGapDetectionDialogExpr()
		{
			// The gap-detection dialog has one key for a problem in the expression and another for
			// a problem in the gap itself.
			DictLabelKey key = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w oknie odnajdowania luk w wyrażeniu
		/// </returns>
		public static DictLabelKey getAnalysisGapDetectionDialogGap()
		{
			DictLabelKey key = DictLabelKey.create("ANALYSIS_GAP_DETECTION_DIALOG_GAP_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wykrywanie obszaru krytycznego
		/// </returns>
		public static DictLabelKey getAreaTooSmall()
		{
			DictLabelKey key = DictLabelKey.create("AREA_TOO_SMALL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// odczyt ustawień
		/// </returns>
		public static DictLabelKey getConfigRead()
		{
			DictLabelKey key = DictLabelKey.create("CONFIG_READ_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// zapis ustawień
		/// </returns>
		public static DictLabelKey getConfigWrite()
		{
			DictLabelKey key = DictLabelKey.create("CONFIG_WRITE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// odczyt źródła danych
		/// </returns>
		public static DictLabelKey getDatasourceRead()
		{
			DictLabelKey key = DictLabelKey.create("DATASOURCE_READ_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// dane
		/// </returns>
		public static DictLabelKey getData()
		{
			DictLabelKey key = DictLabelKey.create("DATA_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nie mogę wyliczyć podziału
		/// </returns>
		public static DictLabelKey getDivisorOrMultiplicityErrFemininum()
		{
			// Key variants ending in FEMININUM, MASCULINUM and NEUTRUM carry the same message in
			// three grammatical genders. The caller picks the one that agrees with the noun being
			// described. All three must exist in every dictionary that translates any of them.
			DictLabelKey key = DictLabelKey.create("DIVISOR_OR_MULTIPLICITY_ERR_FEMININUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nie mogę wyliczyć podziału
		/// </returns>
		public static DictLabelKey getDivisorOrMultiplicityErrMasculinum()
		{
			// This is the masculine form of the divisor-or-multiplicity message. Its two siblings
			// must stay in step with it.
			DictLabelKey key = DictLabelKey.create("DIVISOR_OR_MULTIPLICITY_ERR_MASCULINUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nie mogę wyliczyć podziału
		/// </returns>
		public static DictLabelKey getDivisorOrMultiplicityErrNeutrum()
		{
			// This is the neuter form. Adding a message in this family means adding all three
			// gender keys.
			DictLabelKey key = DictLabelKey.create("DIVISOR_OR_MULTIPLICITY_ERR_NEUTRUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// puste wyrażenie
		/// </returns>
		public static DictLabelKey getEmpty()
		{
			DictLabelKey key = DictLabelKey.create("EMPTY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenie docelowe nie może być puste
		/// </returns>
		public static DictLabelKey getEmptyExprRef()
		{
			// This key covers an empty target expression. An error inside a non-empty target
			// expression uses ERROR_IN_EXPR_REF_ERROR below.
			DictLabelKey key = DictLabelKey.create("EMPTY_EXPR_REF_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błędna nazwa źródła danych
		/// </returns>
		public static DictLabelKey getErrorInvalidDsName()
		{
			DictLabelKey key = DictLabelKey.create("ERROR_INVALID_DS_NAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w wyrażeniu docelowym
		/// </returns>
		public static DictLabelKey getErrorInExprRef()
		{
			DictLabelKey key = DictLabelKey.create("ERROR_IN_EXPR_REF_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// próba użycia nieobsługiwanego źródła danych
		/// </returns>
		public static DictLabelKey getErrorUnsupportedDatasource()
		{
			// This identifier differs from NOT_SUPPORTED_DATASOURCE_ERROR further down. The two
			// are separate dictionary entries, even though their documented text matches.
			DictLabelKey key = DictLabelKey.create("ERROR_UNSUPPORTED_DATASOURCE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błędy wewnętrzne w Quorze
		/// </returns>
		public static DictLabelKey getExpressionInternal()
		{
			DictLabelKey key = DictLabelKey.create("EXPRESSION_INTERNAL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd interpretacji wyrażenia
		/// </returns>
		public static DictLabelKey getExpressionParse()
		{
			DictLabelKey key = DictLabelKey.create("EXPRESSION_PARSE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd wyrażenia "{0}" oznaczonego jako "{1}":\n\n{2}
		/// </returns>
		public static DictLabelKey getExpressionPoint()
		{
			// The documented text takes three positional arguments: {0} is the expression, {1} is
			// the label it is marked with, and {2} is the detail. Any call that formats it must
			// supply all three in that order.
			DictLabelKey key = DictLabelKey.create("EXPRESSION_POINT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błędy w składni wyrażeń
		/// </returns>
		public static DictLabelKey getExpressionSyntatic()
		{
			// The identifier is spelled EXPRESSION_SYNTATIC_ERROR. It must be kept exactly as
			// written to match the dictionary entry.
			DictLabelKey key = DictLabelKey.create("EXPRESSION_SYNTATIC_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd: w wyrażeniu filtrującym wystąpiły jednostki przyrostkowe - agregaty, 
		/// oddlref lub oddlvref
		/// </returns>
		public static DictLabelKey getExprErrorErrorEnity()
		{
			// The identifier is spelled EXPR_ERROR_ERROR_ENITY_ERROR, with the doubled ERROR. It
			// must be kept exactly as written.
			DictLabelKey key = DictLabelKey.create("EXPR_ERROR_ERROR_ENITY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd: wyrażenie filtrujące nie jest typu "boolean"
		/// </returns>
		public static DictLabelKey getExprErrorFilter()
		{
			// This key is for a filter expression that does not evaluate to a boolean. Sort
			// expressions use EXPR_ERROR_SORT_ERROR instead.
			DictLabelKey key = DictLabelKey.create("EXPR_ERROR_FILTER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd: wyrażenie sortujące jest innego typu niż liczbowy lub tekstowy
		/// </returns>
		public static DictLabelKey getExprErrorSort()
		{
			DictLabelKey key = DictLabelKey.create("EXPR_ERROR_SORT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd: nieznany błąd wyrażenia
		/// </returns>
		public static DictLabelKey getExprErrorUnknown()
		{
			DictLabelKey key = DictLabelKey.create("EXPR_ERROR_UNKNOWN_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenie docelowe niezgodne lub nie w pełni zgodne ze wzorcem
		/// </returns>
		public static DictLabelKey getExprRefCycle()
		{
			// The identifier and the documented text describe different conditions. The identifier
			// string alone decides which dictionary entry is shown.
			DictLabelKey key = DictLabelKey.create("EXPR_REF_CYCLE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd - plik nie istnieje
		/// </returns>
		public static DictLabelKey getFileNotExists()
		{
			DictLabelKey key = DictLabelKey.create("FILE_NOT_EXISTS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// uwaga - musi zawierać porównanie z wyrażeniem właściwym dla tego filtru
		/// </returns>
		public static DictLabelKey getFilterContains()
		{
			DictLabelKey key = DictLabelKey.create("FILTER_CONTAINS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nie wstawiono żadnego argumentu do filtra
		/// </returns>
		public static DictLabelKey getFilterEmptyArg()
		{
			DictLabelKey key = DictLabelKey.create("FILTER_EMPTY_ARG_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wrażenie nie jest typu logicznego
		/// </returns>
		public static DictLabelKey getFilterNotBooleanExpr()
		{
			DictLabelKey key = DictLabelKey.create("FILTER_NOT_BOOLEAN_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// niewłaściwy format wyrażenia
		/// </returns>
		public static DictLabelKey getFilterNotValidExpr()
		{
			DictLabelKey key = DictLabelKey.create("FILTER_NOT_VALID_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wartość niewłaściwa dla wybranej kategorii porównania
		/// </returns>
		public static DictLabelKey getFilterNotValidValue()
		{
			DictLabelKey key = DictLabelKey.create("FILTER_NOT_VALID_VALUE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wybranej czcionki nie ma na liście czcionek wbudowanych w moduł PDF
		/// </returns>
		public static DictLabelKey getFontNotSupported()
		{
			// This key applies when the chosen font is not among those built into the PDF output.
			DictLabelKey key = DictLabelKey.create("FONT_NOT_SUPPORTED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// zapisanie wykresu
		/// </returns>
		public static DictLabelKey getGenerateHtmlChartSave()
		{
			DictLabelKey key = DictLabelKey.create("GENERATE_HTML_CHART_SAVE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// tworzenie katalogu na wykres
		/// </returns>
		public static DictLabelKey getGenerateHtmlDirCreate()
		{
			DictLabelKey key = DictLabelKey.create("GENERATE_HTML_DIR_CREATE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku HTML
		/// </returns>
		public static DictLabelKey getGenerateHtmlFileSave()
		{
			DictLabelKey key = DictLabelKey.create("GENERATE_HTML_FILE_SAVE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// zapisanie obrazka
		/// </returns>
		public static DictLabelKey getGenerateHtmlImageSave()
		{
			DictLabelKey key = DictLabelKey.create("GENERATE_HTML_IMAGE_SAVE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku RTF
		/// </returns>
		public static DictLabelKey getGenerateRtfFileSave()
		{
			DictLabelKey key = DictLabelKey.create("GENERATE_RTF_FILE_SAVE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getGreaterExcErrFemininum()
		{
			// Keys in the GREATER and LESSER families combine three parts: the direction, whether
			// the bound is exclusive (EXC) or inclusive (INC), and a grammatical gender. That
			// makes twelve keys, and all of them must exist in each dictionary.
			DictLabelKey key = DictLabelKey.create("GREATER_EXC_ERR_FEMININUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getGreaterExcErrMasculinum()
		{
			DictLabelKey key = DictLabelKey.create("GREATER_EXC_ERR_MASCULINUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getGreaterExcErrNeutrum()
		{
			DictLabelKey key = DictLabelKey.create("GREATER_EXC_ERR_NEUTRUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getGreaterIncErrFemininum()
		{
			// This starts the inclusive-bound variants of the greater-than message.
			DictLabelKey key = DictLabelKey.create("GREATER_INC_ERR_FEMININUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getGreaterIncErrMasculinum()
		{
			DictLabelKey key = DictLabelKey.create("GREATER_INC_ERR_MASCULINUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getGreaterIncErrNeutrum()
		{
			DictLabelKey key = DictLabelKey.create("GREATER_INC_ERR_NEUTRUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenia grupujące
		/// </returns>
		public static DictLabelKey getGroupByDialogForexpr()
		{
			DictLabelKey key = DictLabelKey.create("GROUP_BY_DIALOG_FOREXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenia grupujące
		/// </returns>
		public static DictLabelKey getGroupByDialogItem()
		{
			DictLabelKey key = DictLabelKey.create("GROUP_BY_DIALOG_ITEM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenia grupujące
		/// </returns>
		public static DictLabelKey getGroupByDialogNoItems()
		{
			DictLabelKey key = DictLabelKey.create("GROUP_BY_DIALOG_NO_ITEMS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenia grupujące
		/// </returns>
		public static DictLabelKey getGroupByDialogValidation()
		{
			DictLabelKey key = DictLabelKey.create("GROUP_BY_DIALOG_VALIDATION_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// próba odczytu pliku grs
		/// </returns>
		public static DictLabelKey getGrsRead()
		{
			DictLabelKey key = DictLabelKey.create("GRS_READ_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// próba zapisu pliku grs
		/// </returns>
		public static DictLabelKey getGrsWrite()
		{
			DictLabelKey key = DictLabelKey.create("GRS_WRITE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// pliku z pomocą nie znaleziono
		/// </returns>
		public static DictLabelKey getHelpFileNotFound()
		{
			DictLabelKey key = DictLabelKey.create("HELP_FILE_NOT_FOUND_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd "kwerenda z autentykacją nie jest obsługiwana"
		/// </returns>
		public static DictLabelKey getImportWizardAuthNotSupported()
		{
			DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_AUTH_NOT_SUPPORTED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd "wybrany driver nie jest obsługiwany"
		/// </returns>
		public static DictLabelKey getImportWizardDriverNotSupported()
		{
			DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_DRIVER_NOT_SUPPORTED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd "nie podano nazwy źródła danych"
		/// </returns>
		public static DictLabelKey getImportWizardDsname()
		{
			DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_DSNAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd "w raporcie istnieje już źródło danych o podanej nazwie"
		/// </returns>
		public static DictLabelKey getImportWizardExistingDsname()
		{
			DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_EXISTING_DSNAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd "w raporcie istnieje już źródło danych o wskazanym kluczu"
		/// </returns>
		public static DictLabelKey getImportWizardExistingKey()
		{
			DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_EXISTING_KEY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd "nie podano wartości klucza dla wybranego typu źródła danych"
		/// </returns>
		public static DictLabelKey getImportWizardKey()
		{
			DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_KEY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd "nie podano nazwy ODBC źródła danych"
		/// </returns>
		public static DictLabelKey getImportWizardOdbcName()
		{
			DictLabelKey key = DictLabelKey.create("IMPORT_WIZARD_ODBC_NAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// marginesy horyzontalne nie są spójne
		/// </returns>
		public static DictLabelKey getIncoherentHorizontalMargins()
		{
			DictLabelKey key = DictLabelKey.create("INCOHERENT_HORIZONTAL_MARGINS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nagłówek musi mieć wartość dodatnią
		/// </returns>
		public static DictLabelKey getIncoherentPositiveHeaderNeutrum()
		{
			// Only a neuter form exists for the positive-header message. Only a masculine form
			// exists for the positive-margin message below.
			DictLabelKey key = DictLabelKey.create("INCOHERENT_POSITIVE_HEADER_NEUTRUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nagłówek musi mieć wartość dodatnią
		/// </returns>
		public static DictLabelKey getIncoherentPositiveMarginMasculinum()
		{
			DictLabelKey key = DictLabelKey.create("INCOHERENT_POSITIVE_MARGIN_MASCULINUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// marginesy wertykalne nie są spójne
		/// </returns>
		public static DictLabelKey getIncoherentVerticalMargins()
		{
			DictLabelKey key = DictLabelKey.create("INCOHERENT_VERTICAL_MARGINS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd wewnętrzny
		/// </returns>
		public static DictLabelKey getInternal()
		{
			DictLabelKey key = DictLabelKey.create("INTERNAL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element "axe" nie znajduje się w elemencie wykresu - nie jest poprzedzony 
		/// elementem "chart" lub jest poprzedzony elementem "column" lub "line"
		/// </returns>
		public static DictLabelKey getInvalidElemAxe()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_AXE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element "borders" może występować tylko po elemencie "grid"
		/// </returns>
		public static DictLabelKey getInvalidElemBorders()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_BORDERS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element "chart" nie znajduje się w elemencie bloku, tabeli, komórki, zapytania, 
		/// wyrażenia lub strony - nie jest poprzedzony elementem "block", "table", "cell", 
		/// query, "var" albo "page" lub nie jest następny po elemencie "page"
		/// </returns>
		public static DictLabelKey getInvalidElemChart()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_CHART_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element tabeli warunkowej nie zawiera bloku, tabeli, komórki lub grida
		/// </returns>
		public static DictLabelKey getInvalidElemConditionalSelection()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_CONDITIONAL_SELECTION_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element warunkowa podsekcja nie jest dzieckiem sekcji warunkowej
		/// </returns>
		public static DictLabelKey getInvalidElemCondsel()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_CONDSEL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wartość wielkości czcionki nie może być mniejsza niż 1 ani większa niż 200
		/// </returns>
		public static DictLabelKey getInvalidElemFontSize()
		{
			// The documented allowed font size range is 1 to 200 inclusive. The check itself is
			// not here, so the message text must follow whatever limits the validating code uses.
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_FONT_SIZE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element grid nie znajduje się w elemencie wykresu, komórki, zapytania, bloku 
		/// lub strony - nie jest poprzedzony elementem "column", "line", "cell", "query", 
		/// "block" albo "page" podczas gdy powinien być poprzedzony jednym z tych lub nie 
		/// jest następny po elemencie "page"
		/// </returns>
		public static DictLabelKey getInvalidElemGrid()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_GRID_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element serie zawiera co najmniej dziecko msg
		/// </returns>
		public static DictLabelKey getInvalidElemMsg()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_MSG_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element paragraph nie znajduje się w elemencie bloku, tabeli, komórki, zapytania, 
		/// wyrażenia lub strony - nie jest poprzedzony elementem "block", "table", "cell", 
		/// query, "var" albo "page" lub nie jest następny po elemencie "page"
		/// </returns>
		public static DictLabelKey getInvalidElemParagraph()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_PARAGRAPH_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element position nie znajduje się w elemencie zapytania, wyrażenia, 
		/// group-footer lub group-header - nie jest pierwszym dzieckiem elementu query, 
		/// nie jest poprzedzony elementem "var" lub "loop", "group_footer" ani "group_header"
		/// </returns>
		public static DictLabelKey getInvalidElemPosition()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_POSITION_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element position nie znajduje się w gridzie - nie jest poprzedzony elementem "grid"
		/// </returns>
		public static DictLabelKey getInvalidElemPositionInContent()
		{
			// This key and the IN_GRID key below carry the same documented text. They are still
			// separate identifiers, so each needs its own dictionary entry.
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_POSITION_IN_CONTENT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element position nie znajduje się w gridzie - nie jest poprzedzony elementem "grid"
		/// </returns>
		public static DictLabelKey getInvalidElemPositionInGrid()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_POSITION_IN_GRID_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element position nie znajduje się w elemencie akapitu, wielkości, obszaru, 
		/// rysunku, wyrażenia, pola "page number" lub grida - nie poprzedza elementów
		/// "paragraph", "size", "area", "image", "var" lub "folios"
		/// </returns>
		public static DictLabelKey getInvalidElemPositionInParagraph()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_POSITION_IN_PARAGRAPH_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element position nie znajduje się w elemencie tekstu u góry - nie jest poprzedzony 
		/// elementem "header" oraz nie narusza schematu wykresu - na wykresie może wystąpić 
		/// co najwyżej jeden element position należący do tekstu u góry
		/// </returns>
		public static DictLabelKey getInvalidElemPositionInTable()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_POSITION_IN_TABLE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element serie nie jest dzieckiem elementu chart-dataset
		/// </returns>
		public static DictLabelKey getInvalidElemSerie()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_SERIE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element size nie znajduje się w elemencie komórki, bloku, zapytania lub
		/// strony - nie jest dzieckiem elementu "cell", "page" lub "query" albo owe zbitki
		/// elementów nie są poprzedzone elementem "page" w przypadku bloku lub "header" 
		/// podczas gdy powinny
		/// </returns>
		public static DictLabelKey getInvalidElemSize()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_SIZE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element grupujący tabelę nie zawiera co najmniej jednego elementu tabeli, 
		/// grida lub warunkowej tabeli - zawiera inne elementy lub w ogóle nie zawiera 
		/// żadnych podrzędnych
		/// </returns>
		public static DictLabelKey getInvalidElemTable()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_TABLE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element "text-length" nie znajduje się w elemencie zapytania, bloku, tabeli 
		/// lub komórki - nie jest dzieckiem elementu "query", "block", "table" 
		/// albo "cell"
		/// </returns>
		public static DictLabelKey getInvalidElemTextLength()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ELEM_TEXT_LENGTH_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowy argument funkcji
		/// </returns>
		public static DictLabelKey getInvalidErrFemininum()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ERR_FEMININUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowy argument funkcji
		/// </returns>
		public static DictLabelKey getInvalidErrMasculinum()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ERR_MASCULINUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowy argument funkcji
		/// </returns>
		public static DictLabelKey getInvalidErrNeutrum()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ERR_NEUTRUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd nieprawidłowa nazwa biblioteki firmy lotus
		/// </returns>
		public static DictLabelKey getInvalidLotus()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_LOTUS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd nieprawidłow apełna ścieżka biblioteki firmy lotus
		/// </returns>
		public static DictLabelKey getInvalidLotusLibrary()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_LOTUS_LIBRARY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// schemat ODDL zawiera błąd (szczegóły w dzienniku)
		/// </returns>
		public static DictLabelKey getInvalidOddlSchemaInMetadataEditorDetail()
		{
			// The DETAIL variant and the plain variant below are two distinct entries for the same
			// documented message.
			DictLabelKey key = DictLabelKey.create("INVALID_ODDL_SCHEMA_IN_METADATA_EDITOR_DETAIL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// schemat ODDL zawiera błąd (szczegóły w dzienniku)
		/// </returns>
		public static DictLabelKey getInvalidOddlSchemaInMetadataEditor()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ODDL_SCHEMA_IN_METADATA_EDITOR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// schemat connection string zawiera błąd (szczegóły w dzienniku)
		/// </returns>
		public static DictLabelKey getInvalidOddlSchemaWhenOpeningUfn()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_ODDL_SCHEMA_WHEN_OPENING_UFN_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wgrany plik nie ma formatu XML lub formatu pliku XSD
		/// </returns>
		public static DictLabelKey getInvalidXmlOrXsd()
		{
			DictLabelKey key = DictLabelKey.create("INVALID_XML_OR_XSD_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getLesserExcErrFemininum()
		{
			// This starts the LESSER family, which mirrors the GREATER family above with the same
			// exclusive or inclusive split and the same three genders.
			DictLabelKey key = DictLabelKey.create("LESSER_EXC_ERR_FEMININUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getLesserExcErrMasculinum()
		{
			DictLabelKey key = DictLabelKey.create("LESSER_EXC_ERR_MASCULINUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getLesserExcErrNeutrum()
		{
			DictLabelKey key = DictLabelKey.create("LESSER_EXC_ERR_NEUTRUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getLesserIncErrFemininum()
		{
			// This starts the inclusive-bound variants of the lesser-than message.
			DictLabelKey key = DictLabelKey.create("LESSER_INC_ERR_FEMININUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getLesserIncErrMasculinum()
		{
			DictLabelKey key = DictLabelKey.create("LESSER_INC_ERR_MASCULINUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błān asercji
		/// </returns>
		public static DictLabelKey getLesserIncErrNeutrum()
		{
			DictLabelKey key = DictLabelKey.create("LESSER_INC_ERR_NEUTRUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// Nieprawidłowa suma kontrolna
		/// </returns>
		public static DictLabelKey getLocalErrorBarcodeBadChecksum()
		{
			// The three barcode keys separate a bad checksum from a bad format, and a bad format
			// with a checksum from one without.
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_BARCODE_BAD_CHECKSUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// Nieprawidłowy format
		/// </returns>
		public static DictLabelKey getLocalErrorBarcodeIncorrectFormat()
		{
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_BARCODE_INCORRECT_FORMAT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// Nieprawidłowy format (z sumą kontrolną)
		/// </returns>
		public static DictLabelKey getLocalErrorBarcodeIncorrectFormatWithChecksum()
		{
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_BARCODE_INCORRECT_FORMAT_WITH_CHECKSUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// pole "folio" kodu "page number" może występować tylko poza stroną - nie w 
		/// sekcjach nagłówka i stopki
		/// </returns>
		public static DictLabelKey getLocalErrorFolioBeforePageOnlyInsidePageH()
		{
			// The identifier ends in INSIDE_PAGE_H. The method name ends in PageH to match, and
			// both must stay as written.
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_FOLIO_BEFORE_PAGE_ONLY_INSIDE_PAGE_H_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// quora oczekuje tu liczby - jeżeli chcesz użyć wyrażenia słownego 
		/// zdefiniuj je za pomocą elementu "var"
		/// </returns>
		public static DictLabelKey getLocalErrorFolioExpectNumber()
		{
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_FOLIO_EXPECT_NUMBER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// dla typu liczbowego oczekiwane jest wyrażenie liczbowe
		/// </returns>
		public static DictLabelKey getLocalErrorFolioOnlyForNumberExpr()
		{
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_FOLIO_ONLY_FOR_NUMBER_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// pole "folio" kodu "page number" może występować tylko w stronie lub w 
		/// sekcjach nagłówka i stopki
		/// </returns>
		public static DictLabelKey getLocalErrorFolioOnlyInsidePageHF()
		{
			// The identifier ends in PAGE_H_F, while the method name drops the underscore between
			// H and F. The string is what matters for lookup.
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_FOLIO_ONLY_INSIDE_PAGE_H_F_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// pole "row" może występować tylko wewnątrz grida
		/// </returns>
		public static DictLabelKey getLocalErrorRowOnlyInsideGrid()
		{
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_ROW_ONLY_INSIDE_GRID_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// quora oczekuje tu liczby - jeżeli chcesz użyć wyrażenia liczbowego zdefiniuj 
		/// go za pomocą elementu "var" i umieść jego nazwę pod interesującym Cię atrybutem
		/// </returns>
		public static DictLabelKey getLocalErrorWordyExpectNumber()
		{
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_WORDY_EXPECT_NUMBER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wartość w polu nie może być aż tak duża
		/// </returns>
		public static DictLabelKey getLocalErrorWordyValueTooBig()
		{
			DictLabelKey key = DictLabelKey.create("LOCAL_ERROR_WORDY_VALUE_TOO_BIG_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd pobierania metadanych
		/// </returns>
		public static DictLabelKey getMetadataAutoRetrievingUnknown()
		{
			DictLabelKey key = DictLabelKey.create("METADATA_AUTO_RETRIEVING_UNKNOWN_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd pobierania metadanych
		/// </returns>
		public static DictLabelKey getMetadataErrorRetrievingTitle()
		{
			DictLabelKey key = DictLabelKey.create("METADATA_ERROR_RETRIEVING_TITLE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// komunikat
		/// </returns>
		public static DictLabelKey getMetadataRelWarnEmptyConds()
		{
			DictLabelKey key = DictLabelKey.create("METADATA_REL_WARN_EMPTY_CONDS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// próba użycia nieobsługiwanego źródła danych
		/// </returns>
		public static DictLabelKey getNotSupportedDatasource()
		{
			DictLabelKey key = DictLabelKey.create("NOT_SUPPORTED_DATASOURCE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// funkcjonalność nie jest obsługiwana
		/// </returns>
		public static DictLabelKey getNotSupported()
		{
			DictLabelKey key = DictLabelKey.create("NOT_SUPPORTED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak dostępnych danych, sprawdź zawartość źródła danych lub inne parametry
		/// </returns>
		public static DictLabelKey getNoData()
		{
			DictLabelKey key = DictLabelKey.create("NO_DATA_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak informacji o zapytaniu, wcześniej połącz się w kategorii połączenie
		/// </returns>
		public static DictLabelKey getNoInfoAbout()
		{
			DictLabelKey key = DictLabelKey.create("NO_INFO_ABOUT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenie nie ma żadnego łącznika
		/// </returns>
		public static DictLabelKey getNoLinkExpr()
		{
			DictLabelKey key = DictLabelKey.create("NO_LINK_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brakuje definicji pakietu %u
		/// </returns>
		public static DictLabelKey getOddlschemaErrorDefLack()
		{
			// Messages in the ODDLSCHEMA family use printf-style placeholders such as %s, %u and
			// %i. The number and order of arguments given when formatting must match the
			// placeholders in the dictionary text.
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_DEF_LACK_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// schemat ODDL zawiera błędy
		/// </returns>
		public static DictLabelKey getOddlschemaErrorDialogText()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_DIALOG_TEXT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// encja "%s": %s
		/// </returns>
		public static DictLabelKey getOddlschemaErrorEnt()
		{
			// The documented text has two %s placeholders: the entity name first, then the detail.
			// The function and relation keys below follow the same two-argument shape.
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_ENT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak filtru zagnieżdżającego lub filtr jest nieprawidłowy
		/// </returns>
		public static DictLabelKey getOddlschemaErrorEntFilterLack()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_ENT_FILTER_LACK_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// funkcja "%s": %s
		/// </returns>
		public static DictLabelKey getOddlschemaErrorFunc()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_FUNC_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// definicje mapowań w sekcjach źródła danych i mapowań sobie przeczą
		/// </returns>
		public static DictLabelKey getOddlschemaErrorInconsistentMappDef()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_INCONSISTENT_MAPP_DEF_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brakuje mapowania %u
		/// </returns>
		public static DictLabelKey getOddlschemaErrorMappLack()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_MAPP_LACK_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// schemat ODDL zawiera błędy:
		/// </returns>
		public static DictLabelKey getOddlschemaErrorMessageText()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_MESSAGE_TEXT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// encja nadrzędna "%s": relacja bez wymaganych warunków wiąza
		/// </returns>
		public static DictLabelKey getOddlschemaErrorMissingRelEqConds()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_MISSING_REL_EQ_CONDS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// lista kolumn klucza nie jest unikatowa
		/// </returns>
		public static DictLabelKey getOddlschemaErrorPkColsNotUnique()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_PK_COLS_NOT_UNIQUE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// w definicji relacji (grupa relacji może być nieobecna) brakuje definicji 
		/// encji "%s"
		/// </returns>
		public static DictLabelKey getOddlschemaErrorRelEntLack()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_REL_ENT_LACK_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// relacja "%s": %s
		/// </returns>
		public static DictLabelKey getOddlschemaErrorRel()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_REL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// w definicji participant nieprawidłowa ilość atrybutów, spodziewana różnica %i, 
		/// nie %i
		/// </returns>
		public static DictLabelKey getOddlschemaErrorWrongEntAttrs()
		{
			// The documented text takes two %i values: the expected difference first, then the
			// actual one.
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_WRONG_ENT_ATTRS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowa ilość parametrów spodziewanych rezultatów
		/// </returns>
		public static DictLabelKey getOddlschemaErrorWrongFuncParams()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_WRONG_FUNC_PARAMS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowa ilość typów rezultatów
		/// </returns>
		public static DictLabelKey getOddlschemaErrorWrongFuncRetType()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_WRONG_FUNC_RET_TYPE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// w definicji relacji (grupa relacji może być nieobecna) błędna ilość atrybutów 
		/// pakietu %u
		/// </returns>
		public static DictLabelKey getOddlschemaErrorWrongRelAttrs()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_WRONG_REL_ATTRS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// w definicji relacji (grupa relacji może być nieobecna) nieprawidłowa ilość 
		/// partycypantów
		/// </returns>
		public static DictLabelKey getOddlschemaErrorWrongRelQty()
		{
			DictLabelKey key = DictLabelKey.create("ODDLSCHEMA_ERROR_WRONG_REL_QTY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// Połączenie Darmowym Odbiorem zostało przerwane Czy chcesz spróbować połączyć 
		/// się ponownie\?
		/// </returns>
		public static DictLabelKey getOddlConnectionCancelled()
		{
			// The documented text ends with a question, so the caller shows it as a prompt that
			// expects a yes or no answer.
			DictLabelKey key = DictLabelKey.create("ODDL_CONNECTION_CANCELLED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd wyboru pliku
		/// </returns>
		public static DictLabelKey getOpenImageErrTitle()
		{
			DictLabelKey key = DictLabelKey.create("OPEN_IMAGE_ERR_TITLE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenie numeryczne o wartości %s nie należy do przedziału %d, %d
		/// </returns>
		public static DictLabelKey getOutOfRangeErrFemininum()
		{
			// Each OUT_OF_RANGE key takes a value (%s) and two bounds (%d, %d). The UNIT variants
			// below instead take a centre (%d) and a tolerance (%u). Each comes in three genders.
			DictLabelKey key = DictLabelKey.create("OUT_OF_RANGE_ERR_FEMININUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenie numeryczne o wartości %s nie należy do przedziału %d, %d
		/// </returns>
		public static DictLabelKey getOutOfRangeErrMasculinum()
		{
			DictLabelKey key = DictLabelKey.create("OUT_OF_RANGE_ERR_MASCULINUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wyrażenie numeryczne o wartości %s nie należy do przedziału %d, %d
		/// </returns>
		public static DictLabelKey getOutOfRangeErrNeutrum()
		{
			DictLabelKey key = DictLabelKey.create("OUT_OF_RANGE_ERR_NEUTRUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wartość %s nie należy do przedziału - %d±%u
		/// </returns>
		public static DictLabelKey getOutOfRangeUnitErrFemininum()
		{
			// The UNIT form prints the range as a centre plus or minus a tolerance. For example, a
			// centre of 10 and a tolerance of 2 cover values from 8 to 12.
			DictLabelKey key = DictLabelKey.create("OUT_OF_RANGE_UNIT_ERR_FEMININUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wartość %s nie należy do przedziału - %d±%u
		/// </returns>
		public static DictLabelKey getOutOfRangeUnitErrMasculinum()
		{
			DictLabelKey key = DictLabelKey.create("OUT_OF_RANGE_UNIT_ERR_MASCULINUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wartość %s nie należy do przedziału - %d±%u
		/// </returns>
		public static DictLabelKey getOutOfRangeUnitErrNeutrum()
		{
			DictLabelKey key = DictLabelKey.create("OUT_OF_RANGE_UNIT_ERR_NEUTRUM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// argument metody: "%s"
		/// </returns>
		public static DictLabelKey getParameter()
		{
			DictLabelKey key = DictLabelKey.create("PARAMETER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wystąpił błąd podczas interpretacji wyrażenia. sprawdź poprawność jego 
		/// składni - %s
		/// </returns>
		public static DictLabelKey getParse()
		{
			// The documented text takes one %s with the details of the parse failure.
			DictLabelKey key = DictLabelKey.create("PARSE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// pusta nazwa odwołania do zmiennej
		/// </returns>
		public static DictLabelKey getParseErrEmptyVarRef()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EMPTY_VAR_REF_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane przynajmniej jeden parametr
		/// </returns>
		public static DictLabelKey getParseErrExpectAtLeast1Par()
		{
			// The PARSE_ERR_EXPECT keys are ordered by the expected argument count, such as
			// AT_LEAST_1, AT_LEAST_2, EXACT_0 and EXACT_1_OR_2. The caller must pick the key that
			// matches the arity it checked.
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_AT_LEAST_1_PAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// ​oczekiwane przynajmniej dwa parametry
		/// </returns>
		public static DictLabelKey getParseErrExpectAtLeast2Pars()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_AT_LEAST_2_PARS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane wyrażenie
		/// </returns>
		public static DictLabelKey getParseErrExpectBegExpr()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_BEG_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany przecinek
		/// </returns>
		public static DictLabelKey getParseErrExpectComma()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_COMMA_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwana stała
		/// </returns>
		public static DictLabelKey getParseErrExpectConst1Par()
		{
			// CONST_1 to CONST_5 are separate entries. CONST_4 and CONST_5 share the same
			// documented text, but each still needs its own dictionary entry.
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_CONST_1_PAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwana stała lub operator przyrostkowy
		/// </returns>
		public static DictLabelKey getParseErrExpectConst2Par()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_CONST_2_PAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// ​oczekiwana stała, operator przyrostkowy lub rodzaj daty
		/// </returns>
		public static DictLabelKey getParseErrExpectConst3Par()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_CONST_3_PAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwana stała lub rodzaj daty
		/// </returns>
		public static DictLabelKey getParseErrExpectConst4Par()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_CONST_4_PAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwana stała lub rodzaj daty
		/// </returns>
		public static DictLabelKey getParseErrExpectConst5Par()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_CONST_5_PAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane wyrażenie kwalifikacji
		/// </returns>
		public static DictLabelKey getParseErrExpectDomainExpr()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_DOMAIN_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany koniec
		/// </returns>
		public static DictLabelKey getParseErrExpectEnd()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_END_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane wyrażenie docelowe
		/// </returns>
		public static DictLabelKey getParseErrExpectEnvRef()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_ENV_REF_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane 0 parametrów
		/// </returns>
		public static DictLabelKey getParseErrExpectExact0Pars()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_EXACT_0_PARS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane 1 lub 2 parametry
		/// </returns>
		public static DictLabelKey getParseErrExpectExact1Or2Pars()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_EXACT_1_OR_2_PARS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany 1 parametr
		/// </returns>
		public static DictLabelKey getParseErrExpectExact1Par()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_EXACT_1_PAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane 2 parametry
		/// </returns>
		public static DictLabelKey getParseErrExpectExact2Pars()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_EXACT_2_PARS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane 3 parametry
		/// </returns>
		public static DictLabelKey getParseErrExpectExact3Pars()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_EXACT_3_PARS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane 4 parametry
		/// </returns>
		public static DictLabelKey getParseErrExpectExact4Pars()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_EXACT_4_PARS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany element wyrażenia "%s"
		/// </returns>
		public static DictLabelKey getParseErrExpectForExpr()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_FOR_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane wyrażenie grupujące dla wyrażenia "%s"
		/// </returns>
		public static DictLabelKey getParseErrExpectGroupByForExpr()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany element
		/// </returns>
		public static DictLabelKey getParseErrExpectGroupItem()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_GROUP_ITEM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany www lub @, nie "%c"
		/// </returns>
		public static DictLabelKey getParseErrExpectLocal()
		{
			// The documented text takes a single character (%c), which is the one that was found
			// instead of the expected marker.
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_LOCAL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany lewy nawias
		/// </returns>
		public static DictLabelKey getParseErrExpectLpar()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_LPAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany lewy nawias lub ":"
		/// </returns>
		public static DictLabelKey getParseErrExpectLparOrColon()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_LPAR_OR_COLON_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany  operator
		/// </returns>
		public static DictLabelKey getParseErrExpectOper()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_OPER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany parametr
		/// </returns>
		public static DictLabelKey getParseErrExpectParams()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_PARAMS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany prawy nawias
		/// </returns>
		public static DictLabelKey getParseErrExpectRpar()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_RPAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane ")" lub ","
		/// </returns>
		public static DictLabelKey getParseErrExpectRparOrComma()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_RPAR_OR_COMMA_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwany łańcuch znaków
		/// </returns>
		public static DictLabelKey getParseErrExpectString()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_STRING_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwana nazwa tabeli
		/// </returns>
		public static DictLabelKey getParseErrExpectTableName()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_TABLE_NAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwane odwołanie do zmiennej
		/// </returns>
		public static DictLabelKey getParseErrExpectVarRef()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPECT_VAR_REF_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowa ilość elementów
		/// </returns>
		public static DictLabelKey getParseErrExprBadNumberOfElems()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_EXPR_BAD_NUMBER_OF_ELEMS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nie można podać wyrażenia kwalifikacji
		/// </returns>
		public static DictLabelKey getParseErrNotExpectDomainExpr()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// operator utracił argumenty
		/// </returns>
		public static DictLabelKey getParseErrOperLostArgs()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_OPER_LOST_ARGS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieoczekiwany koniec
		/// </returns>
		public static DictLabelKey getParseErrUnexpectEnd()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_UNEXPECT_END_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieznana część daty "%s"
		/// </returns>
		public static DictLabelKey getParseErrUnknownDatePart()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_UNKNOWN_DATE_PART_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieznany rodzaj numeracji stron "%c"
		/// </returns>
		public static DictLabelKey getParseErrUnknownFolioKind()
		{
			// This key takes one character (%c), the page-numbering kind that was not recognised.
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_UNKNOWN_FOLIO_KIND_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieznany format "%s"
		/// </returns>
		public static DictLabelKey getParseErrUnknownFormat()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_UNKNOWN_FORMAT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieznana funkcja
		/// </returns>
		public static DictLabelKey getParseErrUnknownFunction()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_UNKNOWN_FUNCTION_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieznany język "%s"
		/// </returns>
		public static DictLabelKey getParseErrUnknownLang()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_UNKNOWN_LANG_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieznane odwołanie do wyrażenia lokalnego: '%s'. spróbuj całą nazwę wyrażenia 
		/// zamknąć w apostrofach
		/// </returns>
		public static DictLabelKey getParseErrUnknownLocalRef()
		{
			// The documented text quotes the local reference with %s and suggests wrapping the
			// whole name in apostrophes.
			DictLabelKey key = DictLabelKey.create("PARSE_ERR_UNKNOWN_LOCAL_REF_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd interpretacji
		/// </returns>
		public static DictLabelKey getParseExpr()
		{
			DictLabelKey key = DictLabelKey.create("PARSE_EXPR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd generowania pliku pdf dostęp do pliku jest zabroniony w ramach obecnego 
		/// środowiska
		/// </returns>
		public static DictLabelKey getPdfErrorFileAccesDenied()
		{
			// The PDF and PS families mirror each other key for key: access denied, cannot read,
			// cannot write, is a directory, cannot create and writing error. When one is added,
			// its counterpart should be added too. The identifiers spell ACCES with a single S,
			// and that spelling must be kept.
			DictLabelKey key = DictLabelKey.create("PDF_ERROR_FILE_ACCES_DENIED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku pdf błąd odczytu z istniejącego pliku
		/// </returns>
		public static DictLabelKey getPdfErrorFileExistCannotRead()
		{
			DictLabelKey key = DictLabelKey.create("PDF_ERROR_FILE_EXIST_CANNOT_READ_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku pdf błąd zapisu do istniejącego pliku
		/// </returns>
		public static DictLabelKey getPdfErrorFileExistCannotWrite()
		{
			DictLabelKey key = DictLabelKey.create("PDF_ERROR_FILE_EXIST_CANNOT_WRITE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku pdf podana nazwa "%s" jest katalogiem
		/// </returns>
		public static DictLabelKey getPdfErrorFileExistIsDir()
		{
			// The documented text takes the offending path as %s.
			DictLabelKey key = DictLabelKey.create("PDF_ERROR_FILE_EXIST_IS_DIR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku pdf błąd tworzenia nowego pliku
		/// </returns>
		public static DictLabelKey getPdfErrorFileNewCannotCreate()
		{
			DictLabelKey key = DictLabelKey.create("PDF_ERROR_FILE_NEW_CANNOT_CREATE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku pdf błąd zapisu
		/// </returns>
		public static DictLabelKey getPdfErrorFileWriting()
		{
			DictLabelKey key = DictLabelKey.create("PDF_ERROR_FILE_WRITING_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd drukowania
		/// </returns>
		public static DictLabelKey getPrinterSettings()
		{
			// Four printing keys exist: printer settings, printing, printing failed and print.
			// Each is a distinct entry, even where the documented text repeats.
			DictLabelKey key = DictLabelKey.create("PRINTER_SETTINGS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd drukowania
		/// </returns>
		public static DictLabelKey getPrinting()
		{
			DictLabelKey key = DictLabelKey.create("PRINTING_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nie powiodła się próba wydruku
		/// </returns>
		public static DictLabelKey getPrintingFailed()
		{
			DictLabelKey key = DictLabelKey.create("PRINTING_FAILED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// niepowodzenie w czasie drukowania
		/// </returns>
		public static DictLabelKey getPrint()
		{
			DictLabelKey key = DictLabelKey.create("PRINT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd generowania pliku ps dostęp do pliku jest zabroniony w ramach obecnego 
		/// środowiska
		/// </returns>
		public static DictLabelKey getPsErrorFileAccesDenied()
		{
			// This is the PostScript counterpart of PDF_ERROR_FILE_ACCES_DENIED_ERROR, with the
			// same single-S spelling.
			DictLabelKey key = DictLabelKey.create("PS_ERROR_FILE_ACCES_DENIED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku ps błąd odczytu z istniejącego pliku
		/// </returns>
		public static DictLabelKey getPsErrorFileExistCannotRead()
		{
			DictLabelKey key = DictLabelKey.create("PS_ERROR_FILE_EXIST_CANNOT_READ_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku ps błąd zapisu do istniejącego pliku
		/// </returns>
		public static DictLabelKey getPsErrorFileExistCannotWrite()
		{
			DictLabelKey key = DictLabelKey.create("PS_ERROR_FILE_EXIST_CANNOT_WRITE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku ps podana nazwa "%s" jest katalogiem
		/// </returns>
		public static DictLabelKey getPsErrorFileExistIsDir()
		{
			DictLabelKey key = DictLabelKey.create("PS_ERROR_FILE_EXIST_IS_DIR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku ps błąd tworzenia nowego pliku
		/// </returns>
		public static DictLabelKey getPsErrorFileNewCannotCreate()
		{
			DictLabelKey key = DictLabelKey.create("PS_ERROR_FILE_NEW_CANNOT_CREATE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// generowanie pliku ps błąd zapisu
		/// </returns>
		public static DictLabelKey getPsErrorFileWriting()
		{
			DictLabelKey key = DictLabelKey.create("PS_ERROR_FILE_WRITING_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd atrybuty nie wskazuje atrybutu: %s
		/// </returns>
		public static DictLabelKey getQueryFixerAttributesNoAttribute()
		{
			// Several QUERY_FIXER messages end in a colon with no placeholder. The caller appends
			// the offending name after the looked-up text.
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_ATTRIBUTES_NO_ATTRIBUTE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd encje cykliczne przejście relacji: 
		/// </returns>
		public static DictLabelKey getQueryFixerEntitiesCyclicReference()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_ENTITIES_CYCLIC_REFERENCE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd encje niedozwolone wyrażenie encji: %s
		/// </returns>
		public static DictLabelKey getQueryFixerEntitiesEntityExpressionNotAllowed()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_ENTITIES_ENTITY_EXPRESSION_NOT_ALLOWED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd encje nazwa podstawowej encji nieprawidłowa: 
		/// </returns>
		public static DictLabelKey getQueryFixerEntitiesIncorrectBaseName()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_ENTITIES_INCORRECT_BASE_NAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd encje nie wskazuje encji: 
		/// </returns>
		public static DictLabelKey getQueryFixerEntitiesNoEntity()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_ENTITIES_NO_ENTITY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd encje brak przejścia relację: %s, %d
		/// </returns>
		public static DictLabelKey getQueryFixerEntitiesNoReference()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_ENTITIES_NO_REFERENCE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd wyrażenia relację odniesienia cykliczne:  
		/// </returns>
		public static DictLabelKey getQueryFixerExpressionsCyclicReference()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_EXPRESSIONS_CYCLIC_REFERENCE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd wyrażenia odniesienie niedozwolone do: %s
		/// </returns>
		public static DictLabelKey getQueryFixerExpressionsIllegalReference()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_EXPRESSIONS_ILLEGAL_REFERENCE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd wyrażenia nie wskazuje odniesienia: 
		/// </returns>
		public static DictLabelKey getQueryFixerExpressionsNoRefrence()
		{
			// The identifier is spelled REFRENCE, and it must be kept exactly as written.
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_EXPRESSIONS_NO_REFRENCE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd funkcji niepoprawna liczba argumentów: %d, argumenty: %s
		/// </returns>
		public static DictLabelKey getQueryFixerFunctionsIncorrectNumberOfArguments()
		{
			// The documented text takes the argument count (%d) first and then the argument list
			// (%s).
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_FUNCTIONS_INCORRECT_NUMBER_OF_ARGUMENTS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd funkcji nie wskazuje funkcji: 
		/// </returns>
		public static DictLabelKey getQueryFixerFunctionsNoFunction()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_FUNCTIONS_NO_FUNCTION_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// parametr %s SQL: typ encji %s nie istnieje
		/// </returns>
		public static DictLabelKey getQueryFixerParamUnknownEntity()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_PARAM_UNKNOWN_ENTITY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// parametr %s: nieznany parametr typu encji: 
		/// </returns>
		public static DictLabelKey getQueryFixerParamUnknownEntityParam()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_PARAM_UNKNOWN_ENTITY_PARAM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// parametr %s: nieznany parametr argumentu: %s
		/// </returns>
		public static DictLabelKey getQueryFixerParamUnknownValueParam()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_PARAM_UNKNOWN_VALUE_PARAM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak uprawnień do atrybutu: 
		/// </returns>
		public static DictLabelKey getQueryFixerPriviNoAttrAccess()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_PRIVI_NO_ATTR_ACCESS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak uprawnień do encji: 
		/// </returns>
		public static DictLabelKey getQueryFixerPriviNoEntityAccess()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_PRIVI_NO_ENTITY_ACCESS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak uprawnień do funkcji: 
		/// </returns>
		public static DictLabelKey getQueryFixerPriviNoFuncAccess()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_PRIVI_NO_FUNC_ACCESS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak definicji grupowania: '%s'
		/// </returns>
		public static DictLabelKey getQueryFixerPriviNoGroupDefinition()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_PRIVI_NO_GROUP_DEFINITION_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak uprawenień do sql: 
		/// </returns>
		public static DictLabelKey getQueryFixerPriviNoSqlAccess()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_PRIVI_NO_SQL_ACCESS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak uprawenień do warunku sql: 
		/// </returns>
		public static DictLabelKey getQueryFixerPriviNoSqlWhereAccess()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_PRIVI_NO_SQL_WHERE_ACCESS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd relacje niepoprawne typy kolumn łączenia: %s, %s
		/// </returns>
		public static DictLabelKey getQueryFixerRelationshipsIncorrectJoinColumnsType()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_RELATIONSHIPS_INCORRECT_JOIN_COLUMNS_TYPE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd relacje nieznana relacja zwrotna: 
		/// </returns>
		public static DictLabelKey getQueryFixerRelationshipsUnkBkwRelationsip()
		{
			// The identifiers in this key and the next are spelled RELATIONSIP, and they must be
			// kept exactly as written.
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_RELATIONSHIPS_UNK_BKW_RELATIONSIP_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd relacje nieznana relacja przechodząca: 
		/// </returns>
		public static DictLabelKey getQueryFixerRelationshipsUnkFrwRelationsip()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_RELATIONSHIPS_UNK_FRW_RELATIONSIP_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd stos nie zawiera pojedynczej encji w pozycji %d
		/// </returns>
		public static DictLabelKey getQueryFixerStackNoEntityItemAtPos()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_STACK_NO_ENTITY_ITEM_AT_POS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd stos nie zawiera pk pojedynczej encji w pozycji %d, %s
		/// </returns>
		public static DictLabelKey getQueryFixerStackNoPkEntityItemAtPos()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_STACK_NO_PK_ENTITY_ITEM_AT_POS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd stos pozycja encji poza wszystkimi elementami: %d
		/// </returns>
		public static DictLabelKey getQueryFixerStackPosOutsideItems()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_STACK_POS_OUTSIDE_ITEMS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd stos pozycja encji poza stosem: %d > %d
		/// </returns>
		public static DictLabelKey getQueryFixerStackPosOutsideStack()
		{
			// The documented text takes two %d values, compared as position > stack size.
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_STACK_POS_OUTSIDE_STACK_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd stos odniesienie do nieznanego grupowania: '%s'
		/// </returns>
		public static DictLabelKey getQueryFixerStackRefNoGroup()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_STACK_REF_NO_GROUP_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd stos nieznana encja w pozycji %d
		/// </returns>
		public static DictLabelKey getQueryFixerStackUnkEntityAtPos()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_STACK_UNK_ENTITY_AT_POS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd stos nie zawiera pojedynczej wartości w pozycji %d, %s
		/// </returns>
		public static DictLabelKey getQueryFixerStackVrNoValueItemAtPos()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_STACK_VR_NO_VALUE_ITEM_AT_POS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd stos pozycja zmiennej poza wszystkimi elementami: %d
		/// </returns>
		public static DictLabelKey getQueryFixerStackVrPosOutsideItems()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_STACK_VR_POS_OUTSIDE_ITEMS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd stos pozycja zmiennej poza stosem: %d > %d
		/// </returns>
		public static DictLabelKey getQueryFixerStackVrPosOutsideStack()
		{
			// This is the variable-position counterpart of the entity stack check above, with the
			// same two %d arguments in the same order.
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_STACK_VR_POS_OUTSIDE_STACK_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd typy niepoprawne: %s, %s
		/// </returns>
		public static DictLabelKey getQueryFixerTypesIncorrect()
		{
			DictLabelKey key = DictLabelKey.create("QUERY_FIXER_TYPES_INCORRECT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w trakcie rejestracji nie udało się utworzyć katalogu
		/// </returns>
		public static DictLabelKey getRegistrationCannotCreateDir()
		{
			DictLabelKey key = DictLabelKey.create("REGISTRATION_CANNOT_CREATE_DIR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w trakcie rejestracji nie udało się zapisać pliku
		/// </returns>
		public static DictLabelKey getRegistrationCannotWriteFile()
		{
			DictLabelKey key = DictLabelKey.create("REGISTRATION_CANNOT_WRITE_FILE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd odtwarzania danych rejestracyjnych
		/// </returns>
		public static DictLabelKey getRegistrationDataRead()
		{
			DictLabelKey key = DictLabelKey.create("REGISTRATION_DATA_READ_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd zapisu danych rejestracyjnych
		/// </returns>
		public static DictLabelKey getRegistrationDataSave()
		{
			DictLabelKey key = DictLabelKey.create("REGISTRATION_DATA_SAVE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// próba odczytu pliku rep
		/// </returns>
		public static DictLabelKey getRepRead()
		{
			DictLabelKey key = DictLabelKey.create("REP_READ_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// próba zapisu pliku rep
		/// </returns>
		public static DictLabelKey getRepWrite()
		{
			DictLabelKey key = DictLabelKey.create("REP_WRITE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd pobierania listy driverów
		/// </returns>
		public static DictLabelKey getRetrieveDriver()
		{
			DictLabelKey key = DictLabelKey.create("RETRIEVE_DRIVER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd pobierania połączenia do schematu ODDL
		/// </returns>
		public static DictLabelKey getRetrieveOddlCon()
		{
			DictLabelKey key = DictLabelKey.create("RETRIEVE_ODDL_CON_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd pobierania informacji o schemacie ODDL
		/// </returns>
		public static DictLabelKey getRetrieveOddl()
		{
			DictLabelKey key = DictLabelKey.create("RETRIEVE_ODDL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak uprawnań na lokalnym kompie
		/// </returns>
		public static DictLabelKey getSecurityExceptionInfo()
		{
			DictLabelKey key = DictLabelKey.create("SECURITY_EXCEPTION_INFO_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd tytuł odnośnika:
		/// </returns>
		public static DictLabelKey getSetLinkTitle()
		{
			DictLabelKey key = DictLabelKey.create("SET_LINK_TITLE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// już w definicji zmiennej %s nie pojawią się inne zmienne
		/// </returns>
		public static DictLabelKey getSntxErrBadVarRef()
		{
			DictLabelKey key = DictLabelKey.create("SNTX_ERR_BAD_VAR_REF_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowy znak '%c'
		/// </returns>
		public static DictLabelKey getSntxErrIncorrChar()
		{
			DictLabelKey key = DictLabelKey.create("SNTX_ERR_INCORR_CHAR_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowa stała daty
		/// </returns>
		public static DictLabelKey getSntxErrIncorrDate()
		{
			DictLabelKey key = DictLabelKey.create("SNTX_ERR_INCORR_DATE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowa sekwencja escape '%s'
		/// </returns>
		public static DictLabelKey getSntxErrIncorrEscape()
		{
			DictLabelKey key = DictLabelKey.create("SNTX_ERR_INCORR_ESCAPE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieoczekiwany koniec
		/// </returns>
		public static DictLabelKey getSntxErrUnexpectEnd()
		{
			DictLabelKey key = DictLabelKey.create("SNTX_ERR_UNEXPECT_END_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd SQL - wewnętrzny błąd algorytmu tłumaczenia
		/// </returns>
		public static DictLabelKey getSqlErrorInternal()
		{
			DictLabelKey key = DictLabelKey.create("SQL_ERROR_INTERNAL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd SQL - nie udało się pobrać metadanych
		/// </returns>
		public static DictLabelKey getSqlErrorMetadataExtract()
		{
			DictLabelKey key = DictLabelKey.create("SQL_ERROR_METADATA_EXTRACT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd SQL - nie udało się wygenerować zapytania - zbyt lość atrybutów lub błąd 
		/// definicji wyrażenia
		/// </returns>
		public static DictLabelKey getSqlErrorNoQueryProduced()
		{
			DictLabelKey key = DictLabelKey.create("SQL_ERROR_NO_QUERY_PRODUCED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd SQL - nie udało się pobrać tabeli pośredniej
		/// </returns>
		public static DictLabelKey getSqlErrorQueryExtract()
		{
			DictLabelKey key = DictLabelKey.create("SQL_ERROR_QUERY_EXTRACT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd SQL - funkcje client-side są nieobsługiwane w zapytaniu SQL
		/// </returns>
		public static DictLabelKey getSqlErrorUnsupportedClientSideQuery()
		{
			DictLabelKey key = DictLabelKey.create("SQL_ERROR_UNSUPPORTED_CLIENT_SIDE_QUERY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd SQL - wyrażenie bez typu
		/// </returns>
		public static DictLabelKey getSqlErrorUntyped()
		{
			DictLabelKey key = DictLabelKey.create("SQL_ERROR_UNTYPED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd SQL - niezgodność zadeklarowanego typu i wartości stałej
		/// </returns>
		public static DictLabelKey getSqlErrorWrongConstant()
		{
			DictLabelKey key = DictLabelKey.create("SQL_ERROR_WRONG_CONSTANT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd SQL - nieprawna ilość atrybutów w podzapytaniu (oczekiwane jedno)
		/// </returns>
		public static DictLabelKey getSqlErrorWrongSubqueryResSize()
		{
			DictLabelKey key = DictLabelKey.create("SQL_ERROR_WRONG_SUBQUERY_RES_SIZE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błędy w zapytaniu typu sql
		/// </returns>
		public static DictLabelKey getSqlQuery()
		{
			DictLabelKey key = DictLabelKey.create("SQL_QUERY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w definicji wyrażeń pojawiają się cykliczności
		/// </returns>
		public static DictLabelKey getUfexprCyclic()
		{
			DictLabelKey key = DictLabelKey.create("UFEXPR_CYCLIC_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd wewnętrzny - błąd odczytu definiacji pośredniej
		/// </returns>
		public static DictLabelKey getUfnRead()
		{
			DictLabelKey key = DictLabelKey.create("UFN_READ_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd wewnętrzny - błąd zapisu definiacji pośredniej
		/// </returns>
		public static DictLabelKey getUfnWrite()
		{
			DictLabelKey key = DictLabelKey.create("UFN_WRITE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nazwa kolumny %d w zbiorze danych %s jest nieprawidłowa
		/// </returns>
		public static DictLabelKey getUnionColumnInvalidName()
		{
			// The UNION keys put the column index (%d) before the dataset name (%s).
			DictLabelKey key = DictLabelKey.create("UNION_COLUMN_INVALID_NAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// typ kolumny %d w zbiorze danych %s jest nieprawidłowy
		/// </returns>
		public static DictLabelKey getUnionColumnInvalidType()
		{
			DictLabelKey key = DictLabelKey.create("UNION_COLUMN_INVALID_TYPE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// kolumna %d w zbiorze danych %s jest pusta
		/// </returns>
		public static DictLabelKey getUnionEmptyColumn()
		{
			DictLabelKey key = DictLabelKey.create("UNION_EMPTY_COLUMN_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// pusta definicja scalenia
		/// </returns>
		public static DictLabelKey getUnionEmptyDatasets()
		{
			DictLabelKey key = DictLabelKey.create("UNION_EMPTY_DATASETS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nazwa zbioru danych %s jest nieprawidłowa lub pusta
		/// </returns>
		public static DictLabelKey getUnionInvalidName()
		{
			DictLabelKey key = DictLabelKey.create("UNION_INVALID_NAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieznany zbiór danych %s
		/// </returns>
		public static DictLabelKey getUnionUnknownDataset()
		{
			DictLabelKey key = DictLabelKey.create("UNION_UNKNOWN_DATASET_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// odczyt pliku vjslib_encodings.zip
		/// </returns>
		public static DictLabelKey getUnsupportedEncoding()
		{
			// The documented text refers to reading the vjslib encodings archive, which the J#
			// runtime uses for character encodings.
			DictLabelKey key = DictLabelKey.create("UNSUPPORTED_ENCODING_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w oknie dodawania relacji: definicja relacji jest niejednoznaczna w modelu,  
		/// wprowadź dodatkowo pocześciową nazwę relacji
		/// </returns>
		public static DictLabelKey getUserdefrelDialogAmbigousName()
		{
			// The identifier is spelled AMBIGOUS, and it must be kept exactly as written.
			DictLabelKey key = DictLabelKey.create("USERDEFREL_DIALOG_AMBIGOUS_NAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// typy kolumn join zdefiniowane w warunku relacji użytkownika są niezgodne
		/// </returns>
		public static DictLabelKey getUserDefRelEqCondTypesMismatch()
		{
			DictLabelKey key = DictLabelKey.create("USER_DEF_REL_EQ_COND_TYPES_MISMATCH_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nazwa jest nieprawidłowa
		/// </returns>
		public static DictLabelKey getUserQueryBadName()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_BAD_NAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// typ jest nieprawidłowy dla parametru %s
		/// </returns>
		public static DictLabelKey getUserQueryBadType()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_BAD_TYPE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nie można wykonać kwerendy bieżącego połączenia
		/// </returns>
		public static DictLabelKey getUserQueryCannotRetrieve()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_CANNOT_RETRIEVE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak połączenia
		/// </returns>
		public static DictLabelKey getUserQueryConn()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_CONN_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// parametr domyślnej wartości dla parametru %s ma inną wielkość niż wskazana 
		/// w połączeniu
		/// </returns>
		public static DictLabelKey getUserQueryDifferentResSize()
		{
			// The documented text takes one %s, the name of the parameter whose default value has
			// a different size.
			DictLabelKey key = DictLabelKey.create("USER_QUERY_DIFFERENT_RES_SIZE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd pobierania metadanych z połączenia
		/// </returns>
		public static DictLabelKey getUserQueryMetadataRetrieveTitle()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_METADATA_RETRIEVE_TITLE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nazwa jest pusta
		/// </returns>
		public static DictLabelKey getUserQueryName()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_NAME_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak kwerendy
		/// </returns>
		public static DictLabelKey getUserQueryNoQuery()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_NO_QUERY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nie zdefiniowano wartości domyślnej dla parametru %s
		/// </returns>
		public static DictLabelKey getUserQueryUndefinedParameter()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_UNDEFINED_PARAMETER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// zdefiniowano wartość domyślną parametru %s, które nie występuje w połączeniu
		/// </returns>
		public static DictLabelKey getUserQueryUnnecessaryParameter()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_UNNECESSARY_PARAMETER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// połączenie zwraca kolumny niewspierane
		/// </returns>
		public static DictLabelKey getUserQueryUnsupportedColumns()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_UNSUPPORTED_COLUMNS_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowy warunek wybrany
		/// </returns>
		public static DictLabelKey getUserQueryWhere()
		{
			DictLabelKey key = DictLabelKey.create("USER_QUERY_WHERE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowy format zapisu daty
		/// </returns>
		public static DictLabelKey getValidationDateWrongFormat()
		{
			DictLabelKey key = DictLabelKey.create("VALIDATION_DATE_WRONG_FORMAT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// liczba nie jest dodatnia
		/// </returns>
		public static DictLabelKey getValidationNumberNotPositive()
		{
			DictLabelKey key = DictLabelKey.create("VALIDATION_NUMBER_NOT_POSITIVE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// nieprawidłowy format liczby
		/// </returns>
		public static DictLabelKey getValidationNumberWrongFormat()
		{
			DictLabelKey key = DictLabelKey.create("VALIDATION_NUMBER_WRONG_FORMAT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// pole jest puste
		/// </returns>
		public static DictLabelKey getValidationTextEmpty()
		{
			DictLabelKey key = DictLabelKey.create("VALIDATION_TEXT_EMPTY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak wymaganych danych
		/// </returns>
		public static DictLabelKey getWizardInputsDataLack()
		{
			DictLabelKey key = DictLabelKey.create("WIZARD_INPUTS_DATA_LACK_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// wskazane parametry nie są zgodne z wymogami asystenta
		/// </returns>
		public static DictLabelKey getWizardInputsValid()
		{
			DictLabelKey key = DictLabelKey.create("WIZARD_INPUTS_VALID_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd oczekiwano typu dany z plików xml
		/// </returns>
		public static DictLabelKey getXmlErrorDatakindMismatch()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_DATAKIND_MISMATCH_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// dzielenie przez 0
		/// </returns>
		public static DictLabelKey getXmlErrorDivByZero()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_DIV_BY_ZERO_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd niepoprawny argument dla funkcji daty 
		/// </returns>
		public static DictLabelKey getXmlErrorIncorrectArgForDate()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_INCORRECT_ARG_FOR_DATE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd niepoprawny format liczby zmiennoprzecinokowej
		/// </returns>
		public static DictLabelKey getXmlErrorIncorrectDecimal()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_INCORRECT_DECIMAL_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd niepoprawny format liczby całkowitej
		/// </returns>
		public static DictLabelKey getXmlErrorIncorrectInteger()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_INCORRECT_INTEGER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd niepoprawna relacja użytkownika w warunku dla relacji
		/// </returns>
		public static DictLabelKey getXmlErrorIncorrectUserRelation()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_INCORRECT_USER_RELATION_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd brak danych dla encji
		/// </returns>
		public static DictLabelKey getXmlErrorNoDataForEntity()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_NO_DATA_FOR_ENTITY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd brak danych dla iteratora
		/// </returns>
		public static DictLabelKey getXmlErrorNoDataForIter()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_NO_DATA_FOR_ITER_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd brak danych dla relacji
		/// </returns>
		public static DictLabelKey getXmlErrorNoDataForRelationshipToEntity()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_NO_DATA_FOR_RELATIONSHIP_TO_ENTITY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd wartość null
		/// </returns>
		public static DictLabelKey getXmlErrorNullArgument()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_NULL_ARGUMENT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd nieobsługiwane wyrażenie
		/// </returns>
		public static DictLabelKey getXmlErrorUnsupportedExpression()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_UNSUPPORTED_EXPRESSION_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd nieobsługiwana funkcja dla where
		/// </returns>
		public static DictLabelKey getXmlErrorUnsupportedWhereFunction()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_UNSUPPORTED_WHERE_FUNCTION_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd funkcje użytkownika nie są obsługiwane
		/// </returns>
		public static DictLabelKey getXmlErrorUserFunctionNotAllowed()
		{
			DictLabelKey key = DictLabelKey.create("XML_ERROR_USER_FUNCTION_NOT_ALLOWED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd odczytu pliku
		/// </returns>
		public static DictLabelKey getXmlRead()
		{
			DictLabelKey key = DictLabelKey.create("XML_READ_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd w wyrażeniu nie zdefiniowano atrybutu %s
		/// </returns>
		public static DictLabelKey getXsdAttributeNotDefined()
		{
			DictLabelKey key = DictLabelKey.create("XSD_ATTRIBUTE_NOT_DEFINED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd zła definicja typu złożonego
		/// </returns>
		public static DictLabelKey getXsdBadComplexType()
		{
			DictLabelKey key = DictLabelKey.create("XSD_BAD_COMPLEX_TYPE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd zła definicja głównego elementu
		/// </returns>
		public static DictLabelKey getXsdBadMainElem()
		{
			DictLabelKey key = DictLabelKey.create("XSD_BAD_MAIN_ELEM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd zła definicja referencji
		/// </returns>
		public static DictLabelKey getXsdBadReference()
		{
			DictLabelKey key = DictLabelKey.create("XSD_BAD_REFERENCE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd nie rozpoznana ścieżka w dokumencie xml
		/// </returns>
		public static DictLabelKey getXsdBadXpath()
		{
			DictLabelKey key = DictLabelKey.create("XSD_BAD_XPATH_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd nie odnaleziono elementu w xml
		/// </returns>
		public static DictLabelKey getXsdElemNotFound()
		{
			DictLabelKey key = DictLabelKey.create("XSD_ELEM_NOT_FOUND_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd element %s nie mógł wystąpić
		/// </returns>
		public static DictLabelKey getXsdElemNotHere()
		{
			DictLabelKey key = DictLabelKey.create("XSD_ELEM_NOT_HERE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// próbowano załadować pusty schemat xsd
		/// </returns>
		public static DictLabelKey getXsdEmptySchema()
		{
			DictLabelKey key = DictLabelKey.create("XSD_EMPTY_SCHEMA_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd nieprawidłowa drzewiasta struktura klucza
		/// </returns>
		public static DictLabelKey getXsdInvalidChildren()
		{
			DictLabelKey key = DictLabelKey.create("XSD_INVALID_CHILDREN_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd zduplikowany klucz
		/// </returns>
		public static DictLabelKey getXsdInvalidKey()
		{
			DictLabelKey key = DictLabelKey.create("XSD_INVALID_KEY_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd oczekiwano atrybutu %s dla elementu %s
		/// </returns>
		public static DictLabelKey getXsdMissingAttribute()
		{
			DictLabelKey key = DictLabelKey.create("XSD_MISSING_ATTRIBUTE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwano nazwy przestrzeni
		/// </returns>
		public static DictLabelKey getXsdMissingNamespace()
		{
			DictLabelKey key = DictLabelKey.create("XSD_MISSING_NAMESPACE_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// oczekiwano węzła %s ale wykryto wezeł %s
		/// </returns>
		public static DictLabelKey getXsdNodeExpected()
		{
			DictLabelKey key = DictLabelKey.create("XSD_NODE_EXPECTED_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// element nie jest obsługiwany
		/// </returns>
		public static DictLabelKey getXsdNotSupportedElem()
		{
			DictLabelKey key = DictLabelKey.create("XSD_NOT_SUPPORTED_ELEM_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak atrybutów dla elementu %s
		/// </returns>
		public static DictLabelKey getXsdNoAttributes()
		{
			DictLabelKey key = DictLabelKey.create("XSD_NO_ATTRIBUTES_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// brak pola
		/// </returns>
		public static DictLabelKey getXsdNoField()
		{
			DictLabelKey key = DictLabelKey.create("XSD_NO_FIELD_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// odwołania do nieistniejących typów
		/// </returns>
		public static DictLabelKey getXsdRerefenceNotFound()
		{
			// The identifier is spelled REREFENCE, and it must be kept exactly as written.
			DictLabelKey key = DictLabelKey.create("XSD_REREFENCE_NOT_FOUND_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// błąd w xsd zły rodzaj głównego elementu
		/// </returns>
		public static DictLabelKey getXsdRoot()
		{
			DictLabelKey key = DictLabelKey.create("XSD_ROOT_ERROR");
			
			return key;
		}
		
		/// <returns>
		/// typ nie jest obsługiwany
		/// </returns>
		public static DictLabelKey getXsdTypeNotSupported()
		{
			DictLabelKey key = DictLabelKey.create("XSD_TYPE_NOT_SUPPORTED_ERROR");
			
			return key;
		}
		
		/// <summary>
		/// All members are static, so an instance adds nothing. The public constructor only keeps
		/// the type creatable where callers expect that.
		/// </summary>
		public ErrorDictLabelKeys()
		{
		}
	}
}
