
namespace genrap.lang.helpers
{
    /// <summary>
    /// Klasa służąca do zebrania wszystkich potrzebnych komunikatów
    /// </summary>
    public class MessageDictLabelKeys
    {
        /// <summary>
        /// Komunikat: dodany parametr raportu
        /// </summary>
        public static DictLabelKey getAddReportParam()
        {
            // Each getter builds a fresh key from a fixed string on every call and keeps nothing
            // in the class. The string must match the dictionary entry character for character, so
            // renaming a method is harmless but editing the literal detaches the message from its
            // translation.
            return DictLabelKey.create("ADD_REPORT_PARAM_MESSAGE");

        }
        /// <summary>
        /// Komunikat: pytanie o dodanie parametru raportu
        /// </summary>
        public static DictLabelKey getAddReportParamQuestion()
        {
            // This is a separate key from the plain add-parameter message, so the notice and the
            // question can be worded apart.
            return DictLabelKey.create("ADD_REPORT_PARAM_QUESTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pytanie o usunięcie elementu z repozytorium
        /// </summary>
        public static DictLabelKey getAskDeleteRepositoryNode()
        {
            // This question is kept apart from the list-item questions below, so repository
            // deletions and list deletions can be worded differently.
            return DictLabelKey.create("ASK_DELETE_REPOSITORY_NODE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pytanie o usunięcie elementów listy
        /// </summary>
        public static DictLabelKey getAskDeleteUfnItems()
        {
            // The plural key pairs with the singular one below; callers choose between them by how
            // many items are selected, so both entries need translations.
            return DictLabelKey.create("ASK_DELETE_UFN_ITEMS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pytanie o usunięcie elementu listy
        /// </summary>
        public static DictLabelKey getAskDeleteUfnItem()
        {
            return DictLabelKey.create("ASK_DELETE_UFN_ITEM_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pytanie o usunięcie elementu zależnego od nieznanego ufname
        /// </summary>
        public static DictLabelKey getAskDeleteUfnUnknownItem()
        {
            // This third variant covers an item whose ufname cannot be resolved, so it is not
            // covered by the singular or plural wording.
            return DictLabelKey.create("ASK_DELETE_UFN_UNKNOWN_ITEM_MESSAGE");
        }
        /// <summary>
        ///  Komunikat: sprawdzanie czy skojarzono plik ufn
        /// </summary>
        public static DictLabelKey getAssociatedUfnFile()
        {
            return DictLabelKey.create("ASSOCIATED_UFN_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: bład argumentu funkcji
        /// </summary>
        public static DictLabelKey getBadFunctionArg()
        {
            return DictLabelKey.create("BAD_FUNCTION_ARG_MESSAGE");

        }
        /// <summary>
        /// Komunikat: nieprawidłowy identyfikator
        /// </summary>
        public static DictLabelKey getBadIdentifier()
        {
            return DictLabelKey.create("BAD_IDENTIFIER_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie można wyliczyc parametrów linku
        /// </summary>
        public static DictLabelKey getCannotEvaluateLinkParams()
        {
            return DictLabelKey.create("CANNOT_EVALUATE_LINK_PARAMS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie można wkleić
        /// </summary>
        public static DictLabelKey getCannotPaste()
        {
            return DictLabelKey.create("CANNOT_PASTE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie można wkleić procedury
        /// </summary>
        public static DictLabelKey getCannotPasteProc()
        {
            return DictLabelKey.create("CANNOT_PASTE_PROC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie udało sie wczytać pliku 
        /// </summary>
        public static DictLabelKey getCannotReadFile()
        {
            return DictLabelKey.create("CANNOT_READ_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie udało się zapisać pliku
        /// </summary>
        public static DictLabelKey getCannotSaveFile()
        {
            return DictLabelKey.create("CANNOT_SAVE_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pytanie o zmianę adresu serwera
        /// </summary>
        public static DictLabelKey getChangeServerQuestion()
        {
            return DictLabelKey.create("CHANGE_SERVER_QUESTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: ponowne pytanie o zmianę adresu serwera
        /// </summary>
        public static DictLabelKey getChangeServerRequestion()
        {
            // This follow-up question has its own key, so the repeated prompt can differ from the
            // first one.
            return DictLabelKey.create("CHANGE_SERVER_REQUESTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: wybierz raport repozytorium
        /// </summary>
        public static DictLabelKey getChooseReposedReport()
        {
            return DictLabelKey.create("CHOOSE_REPOSED_REPORT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zamykanie
        /// </summary>
        public static DictLabelKey getClosing()
        {
            return DictLabelKey.create("CLOSING_MESSAGE");
        }
        /// <summary>
        /// Komunikat: kolumny nie są unikalne
        /// </summary>
        public static DictLabelKey getColsNotUnique()
        {
            return DictLabelKey.create("COLS_NOT_UNIQUE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: niepoprawny stan
        /// </summary>
        public static DictLabelKey getCorruptedState()
        {
            return DictLabelKey.create("CORRUPTED_STATE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: anulowano odświeżanie danych
        /// </summary>
        public static DictLabelKey getDataRefreshingCancelled()
        {
            return DictLabelKey.create("DATA_REFRESHING_CANCELLED_MESSAGE");
        }
        /// <summary>
        /// Komunikat: ciało wiadomości email
        /// </summary>
        public static DictLabelKey getEmailSendDialogBody()
        {
            // The body, dialog and subject keys come in a set for one e-mail form; keep all three
            // when adding a language.
            return DictLabelKey.create("EMAIL_SEND_DIALOG_BODY_MESSAGE");
        }
        /// <summary>
        /// Komunikat: formularz wiadomości email
        /// </summary>
        public static DictLabelKey getEmailSendDialog()
        {
            return DictLabelKey.create("EMAIL_SEND_DIALOG_MESSAGE");
        }
        /// <summary>
        /// Komunikat: temat wiadomości email
        /// </summary>
        public static DictLabelKey getEmailSendDialogSubject()
        {
            return DictLabelKey.create("EMAIL_SEND_DIALOG_SUBJECT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: puste argumenty wywołania funkcji agregujacej
        /// </summary>
        public static DictLabelKey getEmptyEntityArgs()
        {
            return DictLabelKey.create("EMPTY_ENTITY_ARGS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: wprowadź etykietę
        /// </summary>
        public static DictLabelKey getEmptyLabel()
        {
            return DictLabelKey.create("EMPTY_LABEL_MESSAGE");
        }
        /// <summary>
        /// Komunikat: błąd podczas odświeżania danych
        /// </summary>
        public static DictLabelKey getErrorRefreshingData()
        {
            return DictLabelKey.create("ERROR_REFRESHING_DATA_MESSAGE");
        }

        /// <summary>
        /// Komunikat: błąd podczas pobierania danych
        /// </summary>
        public static DictLabelKey getErrorRetrievingData()
        {
            return DictLabelKey.create("ERROR_RETRIEVING_DATA_MESSAGE");
        }

        /// <summary>
        /// Komunikat: błąd pobierania odLL
        /// </summary>
        public static DictLabelKey getErrorRetrievingOddl()
        {
            return DictLabelKey.create("ERROR_RETRIEVING_ODDL_MESSAGE");
        }
        /// <summary>
        /// Komunikat: oczekiwano typu zwracanego
        /// </summary>
        public static DictLabelKey getExpectedReturnType()
        {
            return DictLabelKey.create("EXPECTED_RETURN_TYPE_MESSAGE");
        }
        /// <summary>
        ///  Komunikat: info o edytowanym atrybucie
        /// </summary>
        public static DictLabelKey getExpressionDialogAttrInfo()
        {
            return DictLabelKey.create("EXPRESSION_DIALOG_ATTR_INFO_MESSAGE");

        }
        /// <summary>
        ///  Komunikat: nieznany atrybut
        /// </summary>
        public static DictLabelKey getExpressionDialogAttrUnknown()
        {
            return DictLabelKey.create("EXPRESSION_DIALOG_ATTR_UNKNOWN_MESSAGE");
        }
        /// <summary>
        ///  Komunikat: funkcja bazodanowa
        /// </summary>
        public static DictLabelKey getExpressionDialogDbFunction()
        {
            return DictLabelKey.create("EXPRESSION_DIALOG_DB_FUNCTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: funkcja bazodanowa z argumentami
        /// </summary>
        public static DictLabelKey getExpressionDialogDbFunctionWithArguments()
        {
            return DictLabelKey.create("EXPRESSION_DIALOG_DB_FUNCTION_WITH_ARGUMENTS_MESSAGE");
        }
        /// <summary>
        ///  Komunikat: edytuj wartość parametru
        /// </summary>
        public static DictLabelKey getExpressionDialogEntityParam()
        {
            return DictLabelKey.create("EXPRESSION_DIALOG_ENTITY_PARAM_MESSAGE");
        }
        /// <summary>
        /// Komunikat: informacja o edytowanym wyrażeniu
        /// </summary>
        public static DictLabelKey getExpressionDialogRefInfo()
        {
            return DictLabelKey.create("EXPRESSION_DIALOG_REF_INFO_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nieznana wielkośc
        /// </summary>
        public static DictLabelKey getExpressionDialogRefUnknown()
        {
            return DictLabelKey.create("EXPRESSION_DIALOG_REF_UNKNOWN_MESSAGE");
        }
        /// <summary>
        ///  Komunikat: nierozpoznane wyrażenie
        /// </summary>
        public static DictLabelKey getExpressionDialogUnknownExpr()
        {
            return DictLabelKey.create("EXPRESSION_DIALOG_UNKNOWN_EXPR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: niedozwolone tworzenie cyklu wyrażeń
        /// </summary>
        public static DictLabelKey getExprCreateCycle()
        {
            return DictLabelKey.create("EXPR_CREATE_CYCLE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nagłówek błędu
        /// </summary>
        public static DictLabelKey getFailureCaption()
        {
            // The caption key is the window title, while the failure message is the text under it;
            // the two are resolved separately.
            return DictLabelKey.create("FAILURE_CAPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: wystąpił błąd
        /// </summary>
        public static DictLabelKey getFailure()
        {
            return DictLabelKey.create("FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: brak dostepu do pliku
        /// </summary>
        public static DictLabelKey getFileAccessDenied()
        {
            return DictLabelKey.create("FILE_ACCESS_DENIED_MESSAGE");
        }
        /// <summary>
        /// Komunikat: plik nie istnieje!
        /// </summary>
        public static DictLabelKey getFileNoExists()
        {
            return DictLabelKey.create("FILE_NO_EXISTS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: plik jest tylko do odczytu
        /// </summary>
        public static DictLabelKey getFileReadonly()
        {
            return DictLabelKey.create("FILE_READONLY_MESSAGE");
        }
        /// <summary>
        /// Komunikat: włączenie filtrów
        /// </summary>
        public static DictLabelKey getFilterEnable()
        {
            return DictLabelKey.create("FILTER_ENABLE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: błąd w filtrze dla encji
        /// </summary>
        public static DictLabelKey getFilterEntWrongExpr()
        {
            return DictLabelKey.create("FILTER_ENT_WRONG_EXPR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: błędny filtr dla encji
        /// </summary>
        public static DictLabelKey getFilterEntWrongName()
        {
            return DictLabelKey.create("FILTER_ENT_WRONG_NAME_MESSAGE");
        }
        /// <summary>
        /// Komunikat: błąd wyrażenia w filtrze
        /// </summary>
        public static DictLabelKey getFilterExprError()
        {
            return DictLabelKey.create("FILTER_EXPR_ERROR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie uwzględnia pustych wartości
        /// </summary>
        public static DictLabelKey getFilterNonEmpty()
        {
            return DictLabelKey.create("FILTER_NON_EMPTY_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nazwa operacji filtra
        /// </summary>
        public static DictLabelKey getFilterOperationName()
        {
            return DictLabelKey.create("FILTER_OPERATION_NAME_MESSAGE");
        }
        /// <summary>
        /// Komunikat: rozmiar sufix
        /// </summary>
        public static DictLabelKey getFilterSufixSize()
        {
            return DictLabelKey.create("FILTER_SUFIX_SIZE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: folder istnieje
        /// </summary>
        public static DictLabelKey getFolderExists()
        {
            return DictLabelKey.create("FOLDER_EXISTS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie wybrano formatu
        /// </summary>
        public static DictLabelKey getFormatExprNotSelected()
        {
            return DictLabelKey.create("FORMAT_EXPR_NOT_SELECTED_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej avg
        /// </summary>
        public static DictLabelKey getFunctionAggregationAvgDesc()
        {
            // The aggregation, comparison, conversion, date, logic, mathematic and text keys all
            // follow the FUNCTION_<group>_<name>_DESC_MESSAGE pattern. A new function getter
            // should keep this pattern so its entry sorts with its group.
            return DictLabelKey.create("FUNCTION_AGGREGATION_AVG_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej count
        /// </summary>
        public static DictLabelKey getFunctionAggregationCountDesc()
        {
            return DictLabelKey.create("FUNCTION_AGGREGATION_COUNT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej exists
        /// </summary>
        public static DictLabelKey getFunctionAggregationExistsDesc()
        {
            return DictLabelKey.create("FUNCTION_AGGREGATION_EXISTS_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej max
        /// </summary>
        public static DictLabelKey getFunctionAggregationMaxDesc()
        {
            return DictLabelKey.create("FUNCTION_AGGREGATION_MAX_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej min
        /// </summary>
        public static DictLabelKey getFunctionAggregationMinDesc()
        {
            return DictLabelKey.create("FUNCTION_AGGREGATION_MIN_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej sum
        /// </summary>
        public static DictLabelKey getFunctionAggregationSumDesc()
        {
            return DictLabelKey.create("FUNCTION_AGGREGATION_SUM_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: wstaw stala
        /// </summary>
        public static DictLabelKey getFunctionArgConst()
        {
            return DictLabelKey.create("FUNCTION_ARG_CONST_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej =
        /// </summary>
        public static DictLabelKey getFunctionCompareEqDesc()
        {
            return DictLabelKey.create("FUNCTION_COMPARE_EQ_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej >=
        /// </summary>
        public static DictLabelKey getFunctionCompareGeDesc()
        {
            return DictLabelKey.create("FUNCTION_COMPARE_GE_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej >
        /// </summary>
        public static DictLabelKey getFunctionCompareGtDesc()
        {
            return DictLabelKey.create("FUNCTION_COMPARE_GT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji porównwującej <=
        /// </summary>
        public static DictLabelKey getFunctionCompareLeDesc()
        {
            return DictLabelKey.create("FUNCTION_COMPARE_LE_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej <
        /// </summary>
        public static DictLabelKey getFunctionCompareLtDesc()
        {
            return DictLabelKey.create("FUNCTION_COMPARE_LT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej !=
        /// </summary>
        public static DictLabelKey getFunctionCompareNeDesc()
        {
            return DictLabelKey.create("FUNCTION_COMPARE_NE_DESC_MESSAGE");

        }
        /// <summary>
        /// Komunikat: opis funckji konwersji dec
        /// </summary>
        public static DictLabelKey getFunctionConversionDecDesc()
        {
            return DictLabelKey.create("FUNCTION_CONVERSION_DEC_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji int
        /// </summary>
        public static DictLabelKey getFunctionConversionIntDesc()
        {
            return DictLabelKey.create("FUNCTION_CONVERSION_INT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji null
        /// </summary>
        public static DictLabelKey getFunctionConversionNullDesc()
        {
            return DictLabelKey.create("FUNCTION_CONVERSION_NULL_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji nvl
        /// </summary>
        public static DictLabelKey getFunctionConversionNvlDesc()
        {
            return DictLabelKey.create("FUNCTION_CONVERSION_NVL_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji round
        /// </summary>
        public static DictLabelKey getFunctionConversionRoundDesc()
        {
            return DictLabelKey.create("FUNCTION_CONVERSION_ROUND_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji str
        /// </summary>
        public static DictLabelKey getFunctionConversionStrDesc()
        {
            return DictLabelKey.create("FUNCTION_CONVERSION_STR_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj dzień roku
        /// </summary>
        public static DictLabelKey getFunctionDateAddDayofyearOption()
        {
            // The ADD, DIFF and PART option keys repeat the same units (day of year, day, hour,
            // milliseconds, minute, month, quarter, second, week, year). Each function has its own
            // copy, so a unit added to one family needs a key in each family that offers it.
            return DictLabelKey.create("FUNCTION_DATE_ADD_DAYOFYEAR_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj dzień
        /// </summary>
        public static DictLabelKey getFunctionDateAddDayOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_DAY_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji daty dodaj
        /// </summary>
        public static DictLabelKey getFunctionDateAddDesc()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj godzinę do daty
        /// </summary>
        public static DictLabelKey getFunctionDateAddHourOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_HOUR_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj milisekundy
        /// </summary>
        public static DictLabelKey getFunctionDateAddMilisOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_MILIS_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj minutę
        /// </summary>
        public static DictLabelKey getFunctionDateAddMinuteOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_MINUTE_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj miesiac
        /// </summary>
        public static DictLabelKey getFunctionDateAddMonthOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_MONTH_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj kwartał
        /// </summary>
        public static DictLabelKey getFunctionDateAddQuarterOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_QUARTER_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj sekundy
        /// </summary>
        public static DictLabelKey getFunctionDateAddSecondOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_SECOND_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj tydzień
        /// </summary>
        public static DictLabelKey getFunctionDateAddWeekOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_WEEK_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dodaj rok
        /// </summary>
        public static DictLabelKey getFunctionDateAddYearOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_ADD_YEAR_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: rodzaj daty
        /// </summary>
        public static DictLabelKey getFunctionDateConstr()
        {
            return DictLabelKey.create("FUNCTION_DATE_CONSTR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji daty data
        /// </summary>
        public static DictLabelKey getFunctionDateCreateDateDesc()
        {
            return DictLabelKey.create("FUNCTION_DATE_CREATE_DATE_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji daty czas
        /// </summary>
        public static DictLabelKey getFunctionDateCreateTimeDesc()
        {
            return DictLabelKey.create("FUNCTION_DATE_CREATE_TIME_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dzień roku, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffDayofyearOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_DAYOFYEAR_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dzień, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffDayOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_DAY_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji daty różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffDesc()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: godzina, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffHourOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_HOUR_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: milisekundy, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffMilisOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_MILIS_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: minuta, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffMinuteOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_MINUTE_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: miesiąc, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffMonthOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_MONTH_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: kwartał, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffQuarterOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_QUARTER_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: sekundy, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffSecondOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_SECOND_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: tydzień, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffWeekOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_WEEK_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: rok, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffYearOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_DIFF_YEAR_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji daty extract date
        /// </summary>
        public static DictLabelKey getFunctionDateExtractDateDesc()
        {
            return DictLabelKey.create("FUNCTION_DATE_EXTRACT_DATE_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji daty extract time
        /// </summary>
        public static DictLabelKey getFunctionDateExtractTimeDesc()
        {
            return DictLabelKey.create("FUNCTION_DATE_EXTRACT_TIME_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dzisiejsza data
        /// </summary>
        public static DictLabelKey getFunctionDateGetCurrentDate()
        {
            return DictLabelKey.create("FUNCTION_DATE_GET_CURRENT_DATE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dzień roku
        /// </summary>
        public static DictLabelKey getFunctionDatePartDayofyearOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_DAYOFYEAR_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: dzień
        /// </summary>
        public static DictLabelKey getFunctionDatePartDayOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_DAY_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji daty część
        /// </summary>
        public static DictLabelKey getFunctionDatePartDesc()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: godzina
        /// </summary>
        public static DictLabelKey getFunctionDatePartHourOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_HOUR_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: milisekundy
        /// </summary>
        public static DictLabelKey getFunctionDatePartMilisOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_MILIS_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: minuta
        /// </summary>
        public static DictLabelKey getFunctionDatePartMinuteOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_MINUTE_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: miesiąc
        /// </summary>
        public static DictLabelKey getFunctionDatePartMonthOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_MONTH_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: kwartał
        /// </summary>
        public static DictLabelKey getFunctionDatePartQuarterOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_QUARTER_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: sekundy
        /// </summary>
        public static DictLabelKey getFunctionDatePartSecondOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_SECOND_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: tydzień
        /// </summary>
        public static DictLabelKey getFunctionDatePartWeekOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_WEEK_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: rok
        /// </summary>
        public static DictLabelKey getFunctionDatePartYearOption()
        {
            return DictLabelKey.create("FUNCTION_DATE_PART_YEAR_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: czy wiersz jest parzysty?
        /// </summary>
        public static DictLabelKey getFunctionLocalEvenRow()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_EVEN_ROW_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pasek stronicowania
        /// </summary>
        public static DictLabelKey getFunctionLocalFolio()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_FOLIO_MESSAGE");
        }
        /// <summary>
        /// Komunikat: strona
        /// </summary>
        public static DictLabelKey getFunctionLocalFolioPageOption()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_FOLIO_PAGE_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: przeszłych
        /// </summary>
        public static DictLabelKey getFunctionLocalFolioPastOption()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_FOLIO_PAST_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: bieżąca
        /// </summary>
        public static DictLabelKey getFunctionLocalFolioPresentOption()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_FOLIO_PRESENT_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: czy wiersz jest nieparzysty?
        /// </summary>
        public static DictLabelKey getFunctionLocalOddRow()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_ODD_ROW_MESSAGE");
        }
        /// <summary>
        /// Komunikat: wszystkie strony
        /// </summary>
        public static DictLabelKey getFunctionLocalPages()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_PAGES_MESSAGE");
        }
        /// <summary>
        /// Komunikat: indeks strony
        /// </summary>
        public static DictLabelKey getFunctionLocalPageNo()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_PAGE_NO_MESSAGE");
        }
        /// <summary>
        /// Komunikat: wszystkie wiersze
        /// </summary>
        public static DictLabelKey getFunctionLocalRows()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_ROWS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: indeks wiersza
        /// </summary>
        public static DictLabelKey getFunctionLocalRowNo()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_ROW_NO_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zapisz słownie
        /// </summary>
        public static DictLabelKey getFunctionLocalWordy()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_WORDY_MESSAGE");
        }
        /// <summary>
        /// Komunikat: brak
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyNoneOptionForDec()
        {
            // The _FOR_DEC and _FOR_INT keys share one description but remain separate entries, so
            // decimal and integer wording can diverge. Both must exist in the dictionary.
            return DictLabelKey.create("FUNCTION_LOCAL_WORDY_NONE_OPTION_FOR_DEC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: brak
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyNoneOptionForInt()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_WORDY_NONE_OPTION_FOR_INT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: liczba
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyNumbOptionForDec()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_WORDY_NUMB_OPTION_FOR_DEC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: liczba
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyNumbOptionForInt()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_WORDY_NUMB_OPTION_FOR_INT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zapis
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyOption()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_WORDY_OPTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: słownie
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyTextOptionForDec()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_WORDY_TEXT_OPTION_FOR_DEC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: słownie
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyTextOptionForInt()
        {
            return DictLabelKey.create("FUNCTION_LOCAL_WORDY_TEXT_OPTION_FOR_INT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej and
        /// </summary>
        public static DictLabelKey getFunctionLogicAndDesc()
        {
            return DictLabelKey.create("FUNCTION_LOGIC_AND_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej if
        /// </summary>
        public static DictLabelKey getFunctionLogicIfDesc()
        {
            return DictLabelKey.create("FUNCTION_LOGIC_IF_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej in
        /// </summary>
        public static DictLabelKey getFunctionLogicInDesc()
        {
            return DictLabelKey.create("FUNCTION_LOGIC_IN_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej not
        /// </summary>
        public static DictLabelKey getFunctionLogicNotDesc()
        {
            return DictLabelKey.create("FUNCTION_LOGIC_NOT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej or
        /// </summary>
        public static DictLabelKey getFunctionLogicOrDesc()
        {
            return DictLabelKey.create("FUNCTION_LOGIC_OR_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz abs
        /// </summary>
        public static DictLabelKey getFunctionMathematicAbsDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_ABS_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz add
        /// </summary>
        public static DictLabelKey getFunctionMathematicAddDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_ADD_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz ceil
        /// </summary>
        public static DictLabelKey getFunctionMathematicCeilDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_CEIL_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz const e
        /// </summary>
        public static DictLabelKey getFunctionMathematicConstEDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_CONST_E_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz const pi
        /// </summary>
        public static DictLabelKey getFunctionMathematicConstPiDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_CONST_PI_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz cos
        /// </summary>
        public static DictLabelKey getFunctionMathematicCosDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_COS_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz ctg
        /// </summary>
        public static DictLabelKey getFunctionMathematicCtgDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_CTG_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz cube
        /// </summary>
        public static DictLabelKey getFunctionMathematicCubeDes()
        {
            // This literal ends in _DES_ rather than _DESC_ and must stay as written to match its
            // dictionary entry.
            return DictLabelKey.create("FUNCTION_MATHEMATIC_CUBE_DES_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz cubeRoot
        /// </summary>
        public static DictLabelKey getFunctionMathematicCubeRootDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_CUBE_ROOT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz div
        /// </summary>
        public static DictLabelKey getFunctionMathematicDivDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_DIV_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz exp
        /// </summary>
        public static DictLabelKey getFunctionMathematicExpDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_EXP_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz floor
        /// </summary>
        public static DictLabelKey getFunctionMathematicFloorDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_FLOOR_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz ln
        /// </summary>
        public static DictLabelKey getFunctionMathematicLnDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_LN_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz log10
        /// </summary>
        public static DictLabelKey getFunctionMathematicLog10Desc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_LOG10_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz log2
        /// </summary>
        public static DictLabelKey getFunctionMathematicLog2Desc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_LOG2_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz log
        /// </summary>
        public static DictLabelKey getFunctionMathematicLogDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_LOG_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz maximum
        /// </summary>
        public static DictLabelKey getFunctionMathematicMaximumDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_MAXIMUM_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz minimum
        /// </summary>
        public static DictLabelKey getFunctionMathematicMinimumDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_MINIMUM_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz mod
        /// </summary>
        public static DictLabelKey getFunctionMathematicModDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_MOD_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz mul
        /// </summary>
        public static DictLabelKey getFunctionMathematicMulDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_MUL_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz power
        /// </summary>
        public static DictLabelKey getFunctionMathematicPowerDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_POWER_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz ramainder
        /// </summary>
        public static DictLabelKey getFunctionMathematicRamainderDesc()
        {
            // The literal is kept exactly as spelled because the dictionary entry is looked up by
            // this exact text.
            return DictLabelKey.create("FUNCTION_MATHEMATIC_RAMAINDER_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz root
        /// </summary>
        public static DictLabelKey getFunctionMathematicRootDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_ROOT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sign
        /// </summary>
        public static DictLabelKey getFunctionMathematicSignDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_SIGN_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sin
        /// </summary>
        public static DictLabelKey getFunctionMathematicSinDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_SIN_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sqrt
        /// </summary>
        public static DictLabelKey getFunctionMathematicSqrtDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_SQRT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sqr
        /// </summary>
        public static DictLabelKey getFunctionMathematicSqrDes()
        {
            // This literal also uses _DES_, not _DESC_, to match its entry.
            return DictLabelKey.create("FUNCTION_MATHEMATIC_SQR_DES_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sub
        /// </summary>
        public static DictLabelKey getFunctionMathematicSubDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_SUB_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz tg
        /// </summary>
        public static DictLabelKey getFunctionMathematicTgDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_TG_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz toDegrees
        /// </summary>
        public static DictLabelKey getFunctionMathematicToDegreesDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_TO_DEGREES_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz toRadians
        /// </summary>
        public static DictLabelKey getFunctionMathematicToRadiansDesc()
        {
            return DictLabelKey.create("FUNCTION_MATHEMATIC_TO_RADIANS_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: szczegóły funkcji
        /// </summary>
        public static DictLabelKey getFunctionOtherDetails()
        {
            return DictLabelKey.create("FUNCTION_OTHER_DETAILS_MESSAGE");

        }
        /// <summary>
        /// Komunikat: grupowanie
        /// </summary>
        public static DictLabelKey getFunctionOtherGroup()
        {
            return DictLabelKey.create("FUNCTION_OTHER_GROUP_MESSAGE");
        }
        /// <summary>
        /// Komunikat: kod
        /// </summary>
        public static DictLabelKey getFunctionOtherSql()
        {
            return DictLabelKey.create("FUNCTION_OTHER_SQL_MESSAGE");
        }
        /// <summary>
        /// Komunikat: odwolanie do wartości
        /// </summary>
        public static DictLabelKey getFunctionOtherValueRef()
        {
            return DictLabelKey.create("FUNCTION_OTHER_VALUE_REF_MESSAGE");
        }
        /// <summary>
        /// Komunikat: gdzie
        /// </summary>
        public static DictLabelKey getFunctionOtherWhere()
        {
            return DictLabelKey.create("FUNCTION_OTHER_WHERE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej extract
        /// </summary>
        public static DictLabelKey getFunctionTextExtractDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_EXTRACT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej infix strcat
        /// </summary>
        public static DictLabelKey getFunctionTextInfixStrcatDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_INFIX_STRCAT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej lower
        /// </summary>
        public static DictLabelKey getFunctionTextLowerDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_LOWER_DESC_MESSAGE");
        }
        /// <summary>
        ///  Komunikat: opis funkcji tekstowej lpad
        /// </summary>
        public static DictLabelKey getFunctionTextLpadDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_LPAD_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej replace
        /// </summary>
        public static DictLabelKey getFunctionTextReplaceDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_REPLACE_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej rpad
        /// </summary>
        public static DictLabelKey getFunctionTextRpadDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_RPAD_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strcat
        /// </summary>
        public static DictLabelKey getFunctionTextStrcatDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_STRCAT_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strlen
        /// </summary>
        public static DictLabelKey getFunctionTextStrlenDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_STRLEN_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strpos
        /// </summary>
        public static DictLabelKey getFunctionTextStrposDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_STRPOS_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strprefix
        /// </summary>
        public static DictLabelKey getFunctionTextStrprefixDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_STRPREFIX_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strsub
        /// </summary>
        public static DictLabelKey getFunctionTextStrsubDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_STRSUB_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strsufix
        /// </summary>
        public static DictLabelKey getFunctionTextStrsufixDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_STRSUFIX_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej trim
        /// </summary>
        public static DictLabelKey getFunctionTextTrimDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_TRIM_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej upper
        /// </summary>
        public static DictLabelKey getFunctionTextUpperDesc()
        {
            return DictLabelKey.create("FUNCTION_TEXT_UPPER_DESC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie html nie powiodło się
        /// </summary>
        public static DictLabelKey getGenerateHtmlFailure()
        {
            // The failure keys for each output format pair one-to-one with the GENERATING_*
            // progress keys below.
            return DictLabelKey.create("GENERATE_HTML_FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie pdf nie powiodło się
        /// </summary>
        public static DictLabelKey getGeneratePdfFailure()
        {
            return DictLabelKey.create("GENERATE_PDF_FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie ps nie powiodło się
        /// </summary>
        public static DictLabelKey getGeneratePsFailure()
        {
            return DictLabelKey.create("GENERATE_PS_FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie rtf nie powiodło się
        /// </summary>
        public static DictLabelKey getGenerateRtfFailure()
        {
            return DictLabelKey.create("GENERATE_RTF_FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie xls nie powiodło się
        /// </summary>
        public static DictLabelKey getGenerateXlsFailure()
        {
            return DictLabelKey.create("GENERATE_XLS_FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie podczas odswieżania
        /// </summary>
        public static DictLabelKey getGeneratingDuringRefresh()
        {
            return DictLabelKey.create("GENERATING_DURING_REFRESH_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie html
        /// </summary>
        public static DictLabelKey getGeneratingHtml()
        {
            return DictLabelKey.create("GENERATING_HTML_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie pdf
        /// </summary>
        public static DictLabelKey getGeneratingPdf()
        {
            return DictLabelKey.create("GENERATING_PDF_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie ps
        /// </summary>
        public static DictLabelKey getGeneratingPs()
        {
            return DictLabelKey.create("GENERATING_PS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie rtf
        /// </summary>
        public static DictLabelKey getGeneratingRtf()
        {
            return DictLabelKey.create("GENERATING_RTF_MESSAGE");
        }
        /// <summary>
        /// Komunikat: generowanie xls
        /// </summary>
        public static DictLabelKey getGeneratingXls()
        {
            return DictLabelKey.create("GENERATING_XLS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: przejdź do tabeli
        /// </summary>
        public static DictLabelKey getGotoGridEnable()
        {
            return DictLabelKey.create("GOTO_GRID_ENABLE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: raport wsadowy bez źródła danych - wyłączyć edytor?
        /// </summary>
        public static DictLabelKey getGrsWithoutDataSourceQuestion()
        {
            return DictLabelKey.create("GRS_WITHOUT_DATA_SOURCE_QUESTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Uwaga
        /// </summary>
        public static DictLabelKey getGuessWarning()
        {
            // The getter name says "guess", but the key only carries a generic warning header.
            return DictLabelKey.create("GUESS_WARNING_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Plik z grafiką jest za duży
        /// </summary>
        public static DictLabelKey getImageSizePreferredWarning()
        {
            return DictLabelKey.create("IMAGE_SIZE_PREFERRED_WARNING_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Plik nie zawiera grafiki o wymaganych parametrach: wysokość dokładnie
        /// </summary>
        public static DictLabelKey getImageSizeWrongHeight()
        {
            // The height and width variants sit beside the general wrong-size message and the
            // title key. A caller may combine them, so keep all four in the dictionary.
            return DictLabelKey.create("IMAGE_SIZE_WRONG_HEIGHT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Plik nie zawiera grafiki o wymaganych parametrach
        /// </summary>
        public static DictLabelKey getImageSizeWrong()
        {
            return DictLabelKey.create("IMAGE_SIZE_WRONG_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Nie poprawny rozmiar grafiki
        /// </summary>
        public static DictLabelKey getImageSizeWrongTitle()
        {
            return DictLabelKey.create("IMAGE_SIZE_WRONG_TITLE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Plik nie zawiera grafiki o wymaganych parametrach: szerokość dokładnie
        /// </summary>
        public static DictLabelKey getImageSizeWrongWidth()
        {
            return DictLabelKey.create("IMAGE_SIZE_WRONG_WIDTH_MESSAGE");
        }
        /// <summary>
        /// Komunikat: importowanie html
        /// </summary>
        public static DictLabelKey getImportingHtml()
        {
            return DictLabelKey.create("IMPORTING_HTML_MESSAGE");
        }
        /// <summary>
        /// Komunikat: importowanie rtf
        /// </summary>
        public static DictLabelKey getImportingRtf()
        {
            return DictLabelKey.create("IMPORTING_RTF_MESSAGE");
        }
        /// <summary>
        /// Komunikat: importowanie html nie powiodło się
        /// </summary>
        public static DictLabelKey getImportHtmlFailure()
        {
            return DictLabelKey.create("IMPORT_HTML_FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: importowanie rtf nie powiodło się
        /// </summary>
        public static DictLabelKey getImportRtfFailure()
        {
            return DictLabelKey.create("IMPORT_RTF_FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Limit pobieranych danych
        /// </summary>
        public static DictLabelKey getImportWizardDataLimit()
        {
            return DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: importowanie - sql-owe polecenie
        /// </summary>
        public static DictLabelKey getImportWizardSqlCommand()
        {
            return DictLabelKey.create("IMPORT_WIZARD_SQL_COMMAND_MESSAGE");
        }
        /// <summary>
        /// Komunikat: niezgodność nagłówków i stopek
        /// </summary>
        public static DictLabelKey getIncoherentPageHF()
        {
            return DictLabelKey.create("INCOHERENT_PAGE_H_F_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Niepoprawny znak
        /// </summary>
        public static DictLabelKey getIncorrectChar()
        {
            return DictLabelKey.create("INCORRECT_CHAR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Niepoprawne wyrażenie
        /// </summary>
        public static DictLabelKey getIncorrectExpr()
        {
            return DictLabelKey.create("INCORRECT_EXPR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Niepoprawny typ pliku:
        /// </summary>
        public static DictLabelKey getIncorrectFileType()
        {
            return DictLabelKey.create("INCORRECT_FILE_TYPE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Niepoprawne parametry
        /// </summary>
        public static DictLabelKey getIncorrectParameters()
        {
            return DictLabelKey.create("INCORRECT_PARAMETERS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Niepoprawna ilość parametrów.
        /// </summary>
        public static DictLabelKey getIncorrectParametersNumber()
        {
            return DictLabelKey.create("INCORRECT_PARAMETERS_NUMBER_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Nieprawidłowe parametry raportu
        /// </summary>
        public static DictLabelKey getIncorrectReportParameters()
        {
            return DictLabelKey.create("INCORRECT_REPORT_PARAMETERS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zainstalowane licencje nr:
        /// </summary>
        public static DictLabelKey getInstalledLicences()
        {
            return DictLabelKey.create("INSTALLED_LICENCES_MESSAGE");
        }
        /// <summary>
        /// Komunikat: etykieta już istnieje
        /// </summary>
        public static DictLabelKey getLabelExists()
        {
            return DictLabelKey.create("LABEL_EXISTS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Marginesy - dół - błąd
        /// </summary>
        public static DictLabelKey getMarginsBottomErr()
        {
            return DictLabelKey.create("MARGINS_BOTTOM_ERR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Marginesy - błąd
        /// </summary>
        public static DictLabelKey getMarginsErrTitle()
        {
            return DictLabelKey.create("MARGINS_ERR_TITLE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Marginesy - wysokość - błąd
        /// </summary>
        public static DictLabelKey getMarginsHErr()
        {
            return DictLabelKey.create("MARGINS_H_ERR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Marginesy - lewo - błąd
        /// </summary>
        public static DictLabelKey getMarginsLeftErr()
        {
            return DictLabelKey.create("MARGINS_LEFT_ERR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Marginesy - format - błąd
        /// </summary>
        public static DictLabelKey getMarginsNFormatErr()
        {
            return DictLabelKey.create("MARGINS_N_FORMAT_ERR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Marginesy - prawo - błąd
        /// </summary>
        public static DictLabelKey getMarginsRightErr()
        {
            return DictLabelKey.create("MARGINS_RIGHT_ERR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Marginesy - góra - błąd
        /// </summary>
        public static DictLabelKey getMarginsTopErr()
        {
            return DictLabelKey.create("MARGINS_TOP_ERR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Marginesy - szerokość - błąd
        /// </summary>
        public static DictLabelKey getMarginsWErr()
        {
            return DictLabelKey.create("MARGINS_W_ERR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: kolumna już istnieje
        /// </summary>
        public static DictLabelKey getMetadataColumnExists()
        {
            return DictLabelKey.create("METADATA_COLUMN_EXISTS_MESSAGE");

        }
        /// <summary>
        /// Komunikat: encja już istnieje
        /// </summary>
        public static DictLabelKey getMetadataEntityExists()
        {
            return DictLabelKey.create("METADATA_ENTITY_EXISTS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: encja jest zwracana przez funkcję
        /// </summary>
        public static DictLabelKey getMetadataEntityIsFunctionReturnType()
        {
            return DictLabelKey.create("METADATA_ENTITY_IS_FUNCTION_RETURN_TYPE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: czy usunac powiązanie funkcji z encją
        /// </summary>
        public static DictLabelKey getMetadataFunctionAskRemoveAssocEntity()
        {
            return DictLabelKey.create("METADATA_FUNCTION_ASK_REMOVE_ASSOC_ENTITY_MESSAGE");

        }
        /// <summary>
        /// Komunikat: funkcja już istnieje
        /// </summary>
        public static DictLabelKey getMetadataFunExists()
        {
            return DictLabelKey.create("METADATA_FUN_EXISTS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: parametr funkcji już istnieje
        /// </summary>
        public static DictLabelKey getMetadataFunParamExists()
        {
            return DictLabelKey.create("METADATA_FUN_PARAM_EXISTS_MESSAGE");

        }
        /// <summary>
        /// Komunikat: związek już istnieje
        /// </summary>
        public static DictLabelKey getMetadataRelExists()
        {
            return DictLabelKey.create("METADATA_REL_EXISTS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pobieranie metadanych anulowane
        /// </summary>
        public static DictLabelKey getMetadataRetrieveCancelled()
        {
            return DictLabelKey.create("METADATA_RETRIEVE_CANCELLED_MESSAGE");
        }
        /// <summary>
        /// Komunikat: ostrzeżenie o usunięciu encji
        /// </summary>
        public static DictLabelKey getMetadataWarnDeleteEntity()
        {
            return DictLabelKey.create("METADATA_WARN_DELETE_ENTITY_MESSAGE");

        }
        /// <summary>
        /// Komunikat: ostrzeżenie usunięcia
        /// </summary>
        public static DictLabelKey getMetadataWarnDelete()
        {
            return DictLabelKey.create("METADATA_WARN_DELETE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie wybrano żadnej kolumny
        /// </summary>
        public static DictLabelKey getNoCols()
        {
            return DictLabelKey.create("NO_COLS_MESSAGE");

        }
        /// <summary>
        /// Komunikat: Brak wygenerowanych licencji
        /// </summary>
        public static DictLabelKey getNoLicences()
        {
            return DictLabelKey.create("NO_LICENCES_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Domyślna etykieta dla licencji
        /// </summary>
        public static DictLabelKey getNoLicenceLabel()
        {
            return DictLabelKey.create("NO_LICENCE_LABEL_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie zdefiniowano parametrów
        /// </summary>
        public static DictLabelKey getNoParams()
        {
            return DictLabelKey.create("NO_PARAMS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: utracono połączenie z serwerem
        /// </summary>
        public static DictLabelKey getOddlConnectionLost()
        {
            return DictLabelKey.create("ODDL_CONNECTION_LOST_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nieustawiono argumentu
        /// </summary>
        public static DictLabelKey getOddlNotSetArgs()
        {
            return DictLabelKey.create("ODDL_NOT_SET_ARGS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: brak połączenia
        /// </summary>
        public static DictLabelKey getOddlNoConnection()
        {
            return DictLabelKey.create("ODDL_NO_CONNECTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie wybrano źródła danych
        /// </summary>
        public static DictLabelKey getOddlNoDataSource()
        {
            return DictLabelKey.create("ODDL_NO_DATA_SOURCE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie można pobrać odLL, bo aplikacja pracuje w trybie offline
        /// </summary>
        public static DictLabelKey getOddlOffline()
        {
            return DictLabelKey.create("ODDL_OFFLINE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: ustaw wartość parametru
        /// </summary>
        public static DictLabelKey getOddlParamNullValue()
        {
            return DictLabelKey.create("ODDL_PARAM_NULL_VALUE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pusta wartość parametru
        /// </summary>
        public static DictLabelKey getOddlParamValueEmptyWarn()
        {
            return DictLabelKey.create("ODDL_PARAM_VALUE_EMPTY_WARN_MESSAGE");

        }
        /// <summary>
        /// Komunikat: otwieranie pliku konfiguracyjnego
        /// </summary>
        public static DictLabelKey getOpeningConfigFile()
        {
            return DictLabelKey.create("OPENING_CONFIG_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: otwieranie pliku grs
        /// </summary>
        public static DictLabelKey getOpeningGrsFile()
        {
            return DictLabelKey.create("OPENING_GRS_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: otwieranie repozytorium
        /// </summary>
        public static DictLabelKey getOpeningRepositoryFile()
        {
            return DictLabelKey.create("OPENING_REPOSITORY_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: otwieranie pliku ufn
        /// </summary>
        public static DictLabelKey getOpeningUfnFile()
        {
            return DictLabelKey.create("OPENING_UFN_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: otwieranie pliku xls
        /// </summary>
        public static DictLabelKey getOpeningXlsFile()
        {
            // The literal contains a lowercase letter inside FILE and must stay exactly as written
            // to resolve.
            return DictLabelKey.create("OPENING_XLS_FIlE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Otwarcie obrazka nie powiodło się!
        /// </summary>
        public static DictLabelKey getOpenImageErr()
        {
            return DictLabelKey.create("OPEN_IMAGE_ERR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: otwieranie pliku ufn
        /// </summary>
        public static DictLabelKey getOpenUfnFile()
        {
            // This key is distinct from OPENING_UFN_FILE_MESSAGE even though both descriptions
            // read the same.
            return DictLabelKey.create("OPEN_UFN_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: otwieranie pliku xls nie powiodło się
        /// </summary>
        public static DictLabelKey getOpenXlsFailure()
        {
            return DictLabelKey.create("OPEN_XLS_FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: operatorzy i gridit
        /// </summary>
        public static DictLabelKey getOperGriditerEnable()
        {
            return DictLabelKey.create("OPER_GRIDITER_ENABLE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Parametr o takiej nazwie już istnieje
        /// </summary>
        public static DictLabelKey getParamExists()
        {
            return DictLabelKey.create("PARAM_EXISTS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Parametr nie może być ujęty w cudzysłowie
        /// </summary>
        public static DictLabelKey getParamHasQuotes()
        {
            return DictLabelKey.create("PARAM_HAS_QUOTES_MESSAGE");

        }
        /// <summary>
        /// Komunikat: mapowanie nie znalezione!
        /// </summary>
        public static DictLabelKey getParamMappingNotFound()
        {
            return DictLabelKey.create("PARAM_MAPPING_NOT_FOUND_MESSAGE");

        }
        /// <summary>
        /// Komunikat: Szczegóły błędów w odwołaniu do pliku głównego
        /// </summary>
        public static DictLabelKey getPdfErrorFileMain()
        {
            // The PDF and PS error and warning keys mirror each other one for one; adding a
            // message to one format usually means adding the same key to the other.
            return DictLabelKey.create("PDF_ERROR_FILE_MAIN_MESSAGE");


        }
        /// <summary>
        /// Komunikat: Pogrubienie nie będzie prawidłowo symulowane dla czcionek, dla których odpowiednie style nie są zdefiniowane w PDF.
        /// </summary>
        public static DictLabelKey getPdfWarningBold()
        {
            return DictLabelKey.create("PDF_WARNING_BOLD_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Nie znaleziono plików czcionek wymaganych do generacji dokumentu. Lista nazw czcionek:
        /// </summary>
        public static DictLabelKey getPdfWarningFontsNotFoundList()
        {
            return DictLabelKey.create("PDF_WARNING_FONTS_NOT_FOUND_LIST_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Problemy z czcionkami
        /// </summary>
        public static DictLabelKey getPdfWarningFontsNotFound()
        {
            return DictLabelKey.create("PDF_WARNING_FONTS_NOT_FOUND_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Symulacja kursywy zostanie uruchomiona dla czcionek, dla których odpowiednie style nie są zdefiniowane w PDF
        /// </summary>
        public static DictLabelKey getPdfWarningItalic()
        {
            return DictLabelKey.create("PDF_WARNING_ITALIC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pobieranie danych wymaga zdefiniowania klucza głównego
        /// </summary>
        public static DictLabelKey getPrimaryKeyNotSetWarning()
        {
            return DictLabelKey.create("PRIMARY_KEY_NOT_SET_WARNING_MESSAGE");

        }
        /// <summary>
        /// Komunikat: rysowanie
        /// </summary>
        public static DictLabelKey getPrintGenerationDrawstep()
        {
            return DictLabelKey.create("PRINT_GENERATION_DRAWSTEP_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zakończono generowanie
        /// </summary>
        public static DictLabelKey getPrintGenerationFinished()
        {
            return DictLabelKey.create("PRINT_GENERATION_FINISHED_MESSAGE");
        }
        /// <summary>
        /// Komunikat: przetwarzanie
        /// </summary>
        public static DictLabelKey getPrintGenerationPreprocessing()
        {
            return DictLabelKey.create("PRINT_GENERATION_PREPROCESSING_MESSAGE");

        }
        /// <summary>
        /// Komunikat: nie wygenerowano żadnej strony
        /// </summary>
        public static DictLabelKey getPrintNoPages()
        {
            return DictLabelKey.create("PRINT_NO_PAGES_MESSAGE");
        }
        /// <summary>
        /// Komunikat: trwa przygotowanie
        /// </summary>
        public static DictLabelKey getPrintPrepare()
        {
            return DictLabelKey.create("PRINT_PREPARE_MESSAGE");

        }
        /// <summary>
        /// Komunikat: szczegoly
        /// </summary>
        public static DictLabelKey getPriviligesWarningDetails()
        {
            // The literal keeps this spelling so it matches the stored entry.
            return DictLabelKey.create("PRIVILIGES_WARNING_DETAILS_MESSAGE");

        }
        /// <summary>
        /// Komunikat: informacja o ograniczonym dostępie
        /// </summary>
        public static DictLabelKey getPriviligesWarning()
        {
            return DictLabelKey.create("PRIVILIGES_WARNING_MESSAGE");

        }
        /// <summary>
        /// Komunikat: Szczegóły błędów w odwołaniu do pliku głównego
        /// </summary>
        public static DictLabelKey getPsErrorFileMain()
        {
            return DictLabelKey.create("PS_ERROR_FILE_MAIN_MESSAGE");

        }
        /// <summary>
        /// Komunikat: Pogrubienie nie będzie prawidłowo symulowane dla czcionek, dla których odpowiednie style nie są zdefiniowane w PS.
        /// </summary>
        public static DictLabelKey getPsWarningBold()
        {
            return DictLabelKey.create("PS_WARNING_BOLD_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Nie znaleziono plików czcionek wymaganych do generacji dokumentu. Lista nazw czcionek:
        /// </summary>
        public static DictLabelKey getPsWarningFontsNotFoundList()
        {
            return DictLabelKey.create("PS_WARNING_FONTS_NOT_FOUND_LIST_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Problemy z czcionkami
        /// </summary>
        public static DictLabelKey getPsWarningFontsNotFound()
        {
            return DictLabelKey.create("PS_WARNING_FONTS_NOT_FOUND_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Symulacja kursywy zostanie uruchomiona dla czcionek, dla których odpowiednie style nie są zdefiniowane w PS
        /// </summary>
        public static DictLabelKey getPsWarningItalic()
        {
            return DictLabelKey.create("PS_WARNING_ITALIC_MESSAGE");
        }
        /// <summary>
        /// Komunikat: atrybut nie posiada powiązania
        /// </summary>
        public static DictLabelKey getQueryFixerAttributesNoSingularLink()
        {
            return DictLabelKey.create("QUERY_FIXER_ATTRIBUTES_NO_SINGULAR_LINK_MESSAGE");
        }
        /// <summary>
        /// Komunikat: relacja użytkownika
        /// </summary>
        public static DictLabelKey getQueryFixerRelationshipsUserRelationsip()
        {
            // The literal's spelling is part of the key and is kept as is.
            return DictLabelKey.create("QUERY_FIXER_RELATIONSHIPS_USER_RELATIONSIP_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Dostępne wartości
        /// </summary>
        public static DictLabelKey getRangeErr()
        {
            // The getter is named for a range error, but the description reads "available values";
            // go by the literal when looking up the entry.
            return DictLabelKey.create("RANGE_ERR_MESSAGE");
        }
        /// <summary>
        /// Komunikat: odświeżanie danych
        /// </summary>
        public static DictLabelKey getRefreshingData()
        {
            return DictLabelKey.create("REFRESHING_DATA_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zarejestrowana wersja SDK
        /// </summary>
        public static DictLabelKey getRegisteredSdkVersion()
        {
            return DictLabelKey.create("REGISTERED_SDK_VERSION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zarejestrowana wersja specjalna
        /// </summary>
        public static DictLabelKey getRegisteredSpecialVersion()
        {
            return DictLabelKey.create("REGISTERED_SPECIAL_VERSION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: podano nieprawidłowy kod rejestracyjny!
        /// </summary>
        public static DictLabelKey getRegistrationCodeInvalid()
        {
            return DictLabelKey.create("REGISTRATION_CODE_INVALID_MESSAGE");
        }
        /// <summary>
        /// Komunikat: przeładowywanie pliku grs
        /// </summary>
        public static DictLabelKey getReloadingGrsFile()
        {
            return DictLabelKey.create("RELOADING_GRS_FILE_MESSAGE");
        }

        /// <summary>
        /// Komunikat: przeniesienie węzła repozytorium nie powiodło się
        /// </summary>
        public static DictLabelKey getRepNodeMoveFailed()
        {
            return DictLabelKey.create("REP_NODE_MOVE_FAILED_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pobieranie odLL zakończyło się pomyślnie
        /// </summary>
        public static DictLabelKey getRetrieveOddlSuccess()
        {
            return DictLabelKey.create("RETRIEVE_ODDL_SUCCESS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Pobieranie informacji o procedurze
        /// </summary>
        public static DictLabelKey getRetrieveProcInfo()
        {
            return DictLabelKey.create("RETRIEVE_PROC_INFO_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Próba nawiązania połączenia z serwerem nie powiodła się
        /// </summary>
        public static DictLabelKey getRetrieveProcRetConnFail()
        {
            return DictLabelKey.create("RETRIEVE_PROC_RET_CONN_FAIL_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Pobieranie zwracanego datasetu zakończone niepowodzeniem
        /// </summary>
        public static DictLabelKey getRetrieveProcRetFail()
        {
            return DictLabelKey.create("RETRIEVE_PROC_RET_FAIL_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pobieranie danych
        /// </summary>
        public static DictLabelKey getRetrievingData()
        {
            return DictLabelKey.create("RETRIEVING_DATA_MESSAGE");
        }
        /// <summary>
        /// Komunikat: pobieranie odLL
        /// </summary>
        public static DictLabelKey getRetrievingOddl()
        {
            return DictLabelKey.create("RETRIEVING_ODDL_MESSAGE");
        }
        /// <summary>
        /// Komunikat: edytor się uruchomi jeżeli formatowaniem objęte są wszystkie elementy raportu: tło strony, nagłówki i stopki
        /// </summary>
        public static DictLabelKey getRtfDialogEmptyWarning()
        {
            return DictLabelKey.create("RTF_DIALOG_EMPTY_WARNING_MESSAGE");

        }
        /// <summary>
        /// Komunikat: Wybrany jest aktualnie edytowany plik ufn. Czy zapisać?
        /// </summary>
        public static DictLabelKey getSaveAssociatedUfnFile()
        {
            return DictLabelKey.create("SAVE_ASSOCIATED_UFN_FILE_MESSAGE");

        }
        /// <summary>
        /// Komunikat: plik zapisany w starej wersji, której nie można wczytać ani przekonwertować
        /// </summary>
        public static DictLabelKey getSaveFileInOldVersionInfo()
        {
            return DictLabelKey.create("SAVE_FILE_IN_OLD_VERSION_INFO_MESSAGE");

        }
        /// <summary>
        /// Komunikat: zapis pliku
        /// </summary>
        public static DictLabelKey getSaveFile()
        {
            return DictLabelKey.create("SAVE_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Zapisywanie istniejącej definicji w nowym folderze
        /// </summary>
        public static DictLabelKey getSaveFileOptionDialogHeaderText()
        {
            return DictLabelKey.create("SAVE_FILE_OPTION_DIALOG_HEADER_TEXT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Wybierz jeden z pozostałych sposobów zapisu
        /// </summary>
        public static DictLabelKey getSaveFileOptionDialogText()
        {
            return DictLabelKey.create("SAVE_FILE_OPTION_DIALOG_TEXT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Plik niezapisany. Zapisać?
        /// </summary>
        public static DictLabelKey getSaveFileQuestion()
        {
            return DictLabelKey.create("SAVE_FILE_QUESTION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zapisać plik?
        /// </summary>
        public static DictLabelKey getSaveFileSimple()
        {
            return DictLabelKey.create("SAVE_FILE_SIMPLE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nowy plik z aktualnie edytowanym plikiem ufn. Czy zapisać?
        /// </summary>
        public static DictLabelKey getSaveInOtherFileAssociated()
        {
            return DictLabelKey.create("SAVE_IN_OTHER_FILE_ASSOCIATED_MESSAGE");

        }
        /// <summary>
        /// Komunikat: zapisywanie w nowym pliku
        /// </summary>
        public static DictLabelKey getSaveInOtherFile()
        {
            return DictLabelKey.create("SAVE_IN_OTHER_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zapisywanie pliku rep
        /// </summary>
        public static DictLabelKey getSaveRepFile()
        {
            return DictLabelKey.create("SAVE_REP_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Zapisz aktualną zawartość UFN jeżeli posiada ona niezapisane zmiany!
        /// </summary>
        public static DictLabelKey getSaveUfnBeforeOpenAssociatedUfnFile()
        {
            return DictLabelKey.create("SAVE_UFN_BEFORE_OPEN_ASSOCIATED_UFN_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Rep ma niezapisane zmiany dotyczące definicji UFN. Czy zapisać?
        /// </summary>
        public static DictLabelKey getSaveUfnFile()
        {
            return DictLabelKey.create("SAVE_UFN_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Definicja UFN niezapisana. Zapisać?
        /// </summary>
        public static DictLabelKey getSaveUfnFileSimple()
        {
            return DictLabelKey.create("SAVE_UFN_FILE_SIMPLE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Zapisywanie pliku konfiguracyjnego
        /// </summary>
        public static DictLabelKey getSavingConfigFile()
        {
            return DictLabelKey.create("SAVING_CONFIG_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Zapisywanie pliku grs
        /// </summary>
        public static DictLabelKey getSavingGrsFile()
        {
            return DictLabelKey.create("SAVING_GRS_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Zapisywanie repozytorium
        /// </summary>
        public static DictLabelKey getSavingRepositoryFile()
        {
            return DictLabelKey.create("SAVING_REPOSITORY_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: zapisywanie pliku ufn
        /// </summary>
        public static DictLabelKey getSavingUfnFile()
        {
            return DictLabelKey.create("SAVING_UFN_FILE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Szukany tekst nie został znaleziony
        /// </summary>
        public static DictLabelKey getSearchNotFound()
        {
            return DictLabelKey.create("SEARCH_NOT_FOUND_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Użyj wskazanego drzewa repozytorium
        /// </summary>
        public static DictLabelKey getSelectReposedReport()
        {
            return DictLabelKey.create("SELECT_REPOSED_REPORT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opis serwera DB2
        /// </summary>
        public static DictLabelKey getServerDb2Descr()
        {
            return DictLabelKey.create("SERVER_DB2_DESCR_MESSAGE");

        }
        /// <summary>
        /// Komunikat: opis serwera MSSQL
        /// </summary>
        public static DictLabelKey getServerMssqlDescr()
        {
            return DictLabelKey.create("SERVER_MSSQL_DESCR_MESSAGE");

        }
        /// <summary>
        /// Komunikat: sortowanie
        /// </summary>
        public static DictLabelKey getSortEnable()
        {
            return DictLabelKey.create("SORT_ENABLE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: licencja specjalna
        /// </summary>
        public static DictLabelKey getSpecialLicense()
        {
            return DictLabelKey.create("SPECIAL_LICENSE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: stratinterval jest nieprawidłowy
        /// </summary>
        public static DictLabelKey getStratIntervalInvalid()
        {
            return DictLabelKey.create("STRAT_INTERVAL_INVALID_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Zalogowano poprawnie w systemie rejestracyjnym.
        /// </summary>
        public static DictLabelKey getSuccessfulRegistration()
        {
            return DictLabelKey.create("SUCCESSFUL_REGISTRATION_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Zakres sumy, zależności
        /// </summary>
        public static DictLabelKey getSumRangeInfo()
        {
            return DictLabelKey.create("SUM_RANGE_INFO_MESSAGE");
        }
        /// <summary>
        /// Komunikat: niezgodność typów
        /// </summary>
        public static DictLabelKey getTypeMismatch()
        {
            return DictLabelKey.create("TYPE_MISMATCH_MESSAGE");
        }
        /// <summary>
        /// Komunikat: niejednoznaczna nazwa relacji
        /// </summary>
        public static DictLabelKey getUfnameAmbigousRelNames()
        {
            return DictLabelKey.create("UFNAME_AMBIGOUS_REL_NAMES_MESSAGE");
        }
        /// <summary>
        /// Komunikat: niejednoznaczna nazwa ufname
        /// </summary>
        public static DictLabelKey getUfnameAmbigousUfNames()
        {
            return DictLabelKey.create("UFNAME_AMBIGOUS_UF_NAMES_MESSAGE");
        }
        /// <summary>
        /// Komunikat: wprowadz nazwę ufname
        /// </summary>
        public static DictLabelKey getUfnameEmptyWarning()
        {
            return DictLabelKey.create("UFNAME_EMPTY_WARNING_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Nagłówek i stopka każdej strony:
        /// </summary>
        public static DictLabelKey getUfnGrsEnts()
        {
            return DictLabelKey.create("UFN_GRS_ENTS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: union - dodaj kolejny zestaw
        /// </summary>
        public static DictLabelKey getUnionAddDataset()
        {
            return DictLabelKey.create("UNION_ADD_DATASET_MESSAGE");
        }
        /// <summary>
        /// Komunikat: niepoprawne zestawy danych
        /// </summary>
        public static DictLabelKey getUnionInvalidDatasetSchemas()
        {
            return DictLabelKey.create("UNION_INVALID_DATASET_SCHEMAS_MESSAGE");
        }
        /// <summary>
        /// Komunikat: union bez kolumny 
        /// </summary>
        public static DictLabelKey getUnionNoColumn()
        {
            return DictLabelKey.create("UNION_NO_COLUMN_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nie udało się ustalić typu zapytania
        /// </summary>
        public static DictLabelKey getUserQueriesGetQueryTypeFailure()
        {
            return DictLabelKey.create("USER_QUERIES_GET_QUERY_TYPE_FAILURE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Zdefiniowana kolumna 
        /// </summary>
        public static DictLabelKey getUserQueryColsNotUnique()
        {
            // The description holds only the start of a sentence, so callers presumably complete
            // the text around it; keep the placeholders when translating.
            return DictLabelKey.create("USER_QUERY_COLS_NOT_UNIQUE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: Nazwa zapytania 
        /// </summary>
        public static DictLabelKey getUserQueryNameNotUnique()
        {
            // This is also a sentence fragment, so the same caution applies.
            return DictLabelKey.create("USER_QUERY_NAME_NOT_UNIQUE_MESSAGE");
        }
        /// <summary>
        /// Komunikat: nieobsługiwanego typu
        /// </summary>
        public static DictLabelKey getUserQueryUnsupportedDatatype()
        {
            // This is another fragment, completed by the surrounding text.
            return DictLabelKey.create("USER_QUERY_UNSUPPORTED_DATATYPE_MESSAGE");

        }
        /// <summary>
        /// Komunikat: wprowadz poprawny identyfikator kolumny
        /// </summary>
        public static DictLabelKey getUserQueryWrongIdent()
        {
            return DictLabelKey.create("USER_QUERY_WRONG_IDENT_MESSAGE");
        }
        /// <summary>
        /// Komunikat: opcjonalne
        /// </summary>
        public static DictLabelKey getWizardOptional()
        {
            return DictLabelKey.create("WIZARD_OPTIONAL_MESSAGE");
        }
        /// <summary>
        /// Komunikat: wprowadź poprawny format liczby
        /// </summary>
        public static DictLabelKey getWrongNumberFormat()
        {
            return DictLabelKey.create("WRONG_NUMBER_FORMAT_MESSAGE");
        }
    }
}
