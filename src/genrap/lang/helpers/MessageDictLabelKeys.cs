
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
            DictLabelKey messageKey = DictLabelKey.create("ADD_REPORT_PARAM_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: pytanie o dodanie parametru raportu
        /// </summary>
        public static DictLabelKey getAddReportParamQuestion()
        {
            // This is a separate key from the plain add-parameter message, so the notice and the
            // question can be worded apart.
            DictLabelKey messageKey = DictLabelKey.create("ADD_REPORT_PARAM_QUESTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pytanie o usunięcie elementu z repozytorium
        /// </summary>
        public static DictLabelKey getAskDeleteRepositoryNode()
        {
            // This question is kept apart from the list-item questions below, so repository
            // deletions and list deletions can be worded differently.
            DictLabelKey messageKey = DictLabelKey.create("ASK_DELETE_REPOSITORY_NODE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pytanie o usunięcie elementów listy
        /// </summary>
        public static DictLabelKey getAskDeleteUfnItems()
        {
            // The plural key pairs with the singular one below; callers choose between them by how
            // many items are selected, so both entries need translations.
            DictLabelKey messageKey = DictLabelKey.create("ASK_DELETE_UFN_ITEMS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pytanie o usunięcie elementu listy
        /// </summary>
        public static DictLabelKey getAskDeleteUfnItem()
        {
            DictLabelKey messageKey = DictLabelKey.create("ASK_DELETE_UFN_ITEM_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pytanie o usunięcie elementu zależnego od nieznanego ufname
        /// </summary>
        public static DictLabelKey getAskDeleteUfnUnknownItem()
        {
            // This third variant covers an item whose ufname cannot be resolved, so it is not
            // covered by the singular or plural wording.
            DictLabelKey messageKey = DictLabelKey.create("ASK_DELETE_UFN_UNKNOWN_ITEM_MESSAGE");
            return messageKey;
        }
        /// <summary>
        ///  Komunikat: sprawdzanie czy skojarzono plik ufn
        /// </summary>
        public static DictLabelKey getAssociatedUfnFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("ASSOCIATED_UFN_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: bład argumentu funkcji
        /// </summary>
        public static DictLabelKey getBadFunctionArg()
        {
            DictLabelKey messageKey = DictLabelKey.create("BAD_FUNCTION_ARG_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: nieprawidłowy identyfikator
        /// </summary>
        public static DictLabelKey getBadIdentifier()
        {
            DictLabelKey messageKey = DictLabelKey.create("BAD_IDENTIFIER_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie można wyliczyc parametrów linku
        /// </summary>
        public static DictLabelKey getCannotEvaluateLinkParams()
        {
            DictLabelKey messageKey = DictLabelKey.create("CANNOT_EVALUATE_LINK_PARAMS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie można wkleić
        /// </summary>
        public static DictLabelKey getCannotPaste()
        {
            DictLabelKey messageKey = DictLabelKey.create("CANNOT_PASTE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie można wkleić procedury
        /// </summary>
        public static DictLabelKey getCannotPasteProc()
        {
            DictLabelKey messageKey = DictLabelKey.create("CANNOT_PASTE_PROC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie udało sie wczytać pliku 
        /// </summary>
        public static DictLabelKey getCannotReadFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("CANNOT_READ_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie udało się zapisać pliku
        /// </summary>
        public static DictLabelKey getCannotSaveFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("CANNOT_SAVE_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pytanie o zmianę adresu serwera
        /// </summary>
        public static DictLabelKey getChangeServerQuestion()
        {
            DictLabelKey messageKey = DictLabelKey.create("CHANGE_SERVER_QUESTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: ponowne pytanie o zmianę adresu serwera
        /// </summary>
        public static DictLabelKey getChangeServerRequestion()
        {
            // This follow-up question has its own key, so the repeated prompt can differ from the
            // first one.
            DictLabelKey messageKey = DictLabelKey.create("CHANGE_SERVER_REQUESTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: wybierz raport repozytorium
        /// </summary>
        public static DictLabelKey getChooseReposedReport()
        {
            DictLabelKey messageKey = DictLabelKey.create("CHOOSE_REPOSED_REPORT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zamykanie
        /// </summary>
        public static DictLabelKey getClosing()
        {
            DictLabelKey messageKey = DictLabelKey.create("CLOSING_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: kolumny nie są unikalne
        /// </summary>
        public static DictLabelKey getColsNotUnique()
        {
            DictLabelKey messageKey = DictLabelKey.create("COLS_NOT_UNIQUE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: niepoprawny stan
        /// </summary>
        public static DictLabelKey getCorruptedState()
        {
            DictLabelKey messageKey = DictLabelKey.create("CORRUPTED_STATE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: anulowano odświeżanie danych
        /// </summary>
        public static DictLabelKey getDataRefreshingCancelled()
        {
            DictLabelKey messageKey = DictLabelKey.create("DATA_REFRESHING_CANCELLED_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: ciało wiadomości email
        /// </summary>
        public static DictLabelKey getEmailSendDialogBody()
        {
            // The body, dialog and subject keys come in a set for one e-mail form; keep all three
            // when adding a language.
            DictLabelKey messageKey = DictLabelKey.create("EMAIL_SEND_DIALOG_BODY_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: formularz wiadomości email
        /// </summary>
        public static DictLabelKey getEmailSendDialog()
        {
            DictLabelKey messageKey = DictLabelKey.create("EMAIL_SEND_DIALOG_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: temat wiadomości email
        /// </summary>
        public static DictLabelKey getEmailSendDialogSubject()
        {
            DictLabelKey messageKey = DictLabelKey.create("EMAIL_SEND_DIALOG_SUBJECT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: puste argumenty wywołania funkcji agregujacej
        /// </summary>
        public static DictLabelKey getEmptyEntityArgs()
        {
            DictLabelKey messageKey = DictLabelKey.create("EMPTY_ENTITY_ARGS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: wprowadź etykietę
        /// </summary>
        public static DictLabelKey getEmptyLabel()
        {
            DictLabelKey messageKey = DictLabelKey.create("EMPTY_LABEL_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: błąd podczas odświeżania danych
        /// </summary>
        public static DictLabelKey getErrorRefreshingData()
        {
            DictLabelKey messageKey = DictLabelKey.create("ERROR_REFRESHING_DATA_MESSAGE");
            return messageKey;
        }

        /// <summary>
        /// Komunikat: błąd podczas pobierania danych
        /// </summary>
        public static DictLabelKey getErrorRetrievingData()
        {
            DictLabelKey messageKey = DictLabelKey.create("ERROR_RETRIEVING_DATA_MESSAGE");
            return messageKey;
        }

        /// <summary>
        /// Komunikat: błąd pobierania odLL
        /// </summary>
        public static DictLabelKey getErrorRetrievingOddl()
        {
            DictLabelKey messageKey = DictLabelKey.create("ERROR_RETRIEVING_ODDL_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: oczekiwano typu zwracanego
        /// </summary>
        public static DictLabelKey getExpectedReturnType()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPECTED_RETURN_TYPE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        ///  Komunikat: info o edytowanym atrybucie
        /// </summary>
        public static DictLabelKey getExpressionDialogAttrInfo()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPRESSION_DIALOG_ATTR_INFO_MESSAGE");
            return messageKey;

        }
        /// <summary>
        ///  Komunikat: nieznany atrybut
        /// </summary>
        public static DictLabelKey getExpressionDialogAttrUnknown()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPRESSION_DIALOG_ATTR_UNKNOWN_MESSAGE");
            return messageKey;
        }
        /// <summary>
        ///  Komunikat: funkcja bazodanowa
        /// </summary>
        public static DictLabelKey getExpressionDialogDbFunction()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPRESSION_DIALOG_DB_FUNCTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: funkcja bazodanowa z argumentami
        /// </summary>
        public static DictLabelKey getExpressionDialogDbFunctionWithArguments()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPRESSION_DIALOG_DB_FUNCTION_WITH_ARGUMENTS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        ///  Komunikat: edytuj wartość parametru
        /// </summary>
        public static DictLabelKey getExpressionDialogEntityParam()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPRESSION_DIALOG_ENTITY_PARAM_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: informacja o edytowanym wyrażeniu
        /// </summary>
        public static DictLabelKey getExpressionDialogRefInfo()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPRESSION_DIALOG_REF_INFO_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nieznana wielkośc
        /// </summary>
        public static DictLabelKey getExpressionDialogRefUnknown()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPRESSION_DIALOG_REF_UNKNOWN_MESSAGE");
            return messageKey;
        }
        /// <summary>
        ///  Komunikat: nierozpoznane wyrażenie
        /// </summary>
        public static DictLabelKey getExpressionDialogUnknownExpr()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPRESSION_DIALOG_UNKNOWN_EXPR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: niedozwolone tworzenie cyklu wyrażeń
        /// </summary>
        public static DictLabelKey getExprCreateCycle()
        {
            DictLabelKey messageKey = DictLabelKey.create("EXPR_CREATE_CYCLE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nagłówek błędu
        /// </summary>
        public static DictLabelKey getFailureCaption()
        {
            // The caption key is the window title, while the failure message is the text under it;
            // the two are resolved separately.
            DictLabelKey messageKey = DictLabelKey.create("FAILURE_CAPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: wystąpił błąd
        /// </summary>
        public static DictLabelKey getFailure()
        {
            DictLabelKey messageKey = DictLabelKey.create("FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: brak dostepu do pliku
        /// </summary>
        public static DictLabelKey getFileAccessDenied()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILE_ACCESS_DENIED_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: plik nie istnieje!
        /// </summary>
        public static DictLabelKey getFileNoExists()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILE_NO_EXISTS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: plik jest tylko do odczytu
        /// </summary>
        public static DictLabelKey getFileReadonly()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILE_READONLY_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: włączenie filtrów
        /// </summary>
        public static DictLabelKey getFilterEnable()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILTER_ENABLE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: błąd w filtrze dla encji
        /// </summary>
        public static DictLabelKey getFilterEntWrongExpr()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILTER_ENT_WRONG_EXPR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: błędny filtr dla encji
        /// </summary>
        public static DictLabelKey getFilterEntWrongName()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILTER_ENT_WRONG_NAME_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: błąd wyrażenia w filtrze
        /// </summary>
        public static DictLabelKey getFilterExprError()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILTER_EXPR_ERROR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie uwzględnia pustych wartości
        /// </summary>
        public static DictLabelKey getFilterNonEmpty()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILTER_NON_EMPTY_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nazwa operacji filtra
        /// </summary>
        public static DictLabelKey getFilterOperationName()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILTER_OPERATION_NAME_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: rozmiar sufix
        /// </summary>
        public static DictLabelKey getFilterSufixSize()
        {
            DictLabelKey messageKey = DictLabelKey.create("FILTER_SUFIX_SIZE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: folder istnieje
        /// </summary>
        public static DictLabelKey getFolderExists()
        {
            DictLabelKey messageKey = DictLabelKey.create("FOLDER_EXISTS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie wybrano formatu
        /// </summary>
        public static DictLabelKey getFormatExprNotSelected()
        {
            DictLabelKey messageKey = DictLabelKey.create("FORMAT_EXPR_NOT_SELECTED_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej avg
        /// </summary>
        public static DictLabelKey getFunctionAggregationAvgDesc()
        {
            // The aggregation, comparison, conversion, date, logic, mathematic and text keys all
            // follow the FUNCTION_<group>_<name>_DESC_MESSAGE pattern. A new function getter
            // should keep this pattern so its entry sorts with its group.
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_AGGREGATION_AVG_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej count
        /// </summary>
        public static DictLabelKey getFunctionAggregationCountDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_AGGREGATION_COUNT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej exists
        /// </summary>
        public static DictLabelKey getFunctionAggregationExistsDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_AGGREGATION_EXISTS_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej max
        /// </summary>
        public static DictLabelKey getFunctionAggregationMaxDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_AGGREGATION_MAX_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej min
        /// </summary>
        public static DictLabelKey getFunctionAggregationMinDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_AGGREGATION_MIN_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji agregacyjnej sum
        /// </summary>
        public static DictLabelKey getFunctionAggregationSumDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_AGGREGATION_SUM_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: wstaw stala
        /// </summary>
        public static DictLabelKey getFunctionArgConst()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_ARG_CONST_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej =
        /// </summary>
        public static DictLabelKey getFunctionCompareEqDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_COMPARE_EQ_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej >=
        /// </summary>
        public static DictLabelKey getFunctionCompareGeDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_COMPARE_GE_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej >
        /// </summary>
        public static DictLabelKey getFunctionCompareGtDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_COMPARE_GT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji porównwującej <=
        /// </summary>
        public static DictLabelKey getFunctionCompareLeDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_COMPARE_LE_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej <
        /// </summary>
        public static DictLabelKey getFunctionCompareLtDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_COMPARE_LT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji porównwującej !=
        /// </summary>
        public static DictLabelKey getFunctionCompareNeDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_COMPARE_NE_DESC_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: opis funckji konwersji dec
        /// </summary>
        public static DictLabelKey getFunctionConversionDecDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_CONVERSION_DEC_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji int
        /// </summary>
        public static DictLabelKey getFunctionConversionIntDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_CONVERSION_INT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji null
        /// </summary>
        public static DictLabelKey getFunctionConversionNullDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_CONVERSION_NULL_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji nvl
        /// </summary>
        public static DictLabelKey getFunctionConversionNvlDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_CONVERSION_NVL_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji round
        /// </summary>
        public static DictLabelKey getFunctionConversionRoundDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_CONVERSION_ROUND_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funckji konwersji str
        /// </summary>
        public static DictLabelKey getFunctionConversionStrDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_CONVERSION_STR_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj dzień roku
        /// </summary>
        public static DictLabelKey getFunctionDateAddDayofyearOption()
        {
            // The ADD, DIFF and PART option keys repeat the same units (day of year, day, hour,
            // milliseconds, minute, month, quarter, second, week, year). Each function has its own
            // copy, so a unit added to one family needs a key in each family that offers it.
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_DAYOFYEAR_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj dzień
        /// </summary>
        public static DictLabelKey getFunctionDateAddDayOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_DAY_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji daty dodaj
        /// </summary>
        public static DictLabelKey getFunctionDateAddDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj godzinę do daty
        /// </summary>
        public static DictLabelKey getFunctionDateAddHourOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_HOUR_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj milisekundy
        /// </summary>
        public static DictLabelKey getFunctionDateAddMilisOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_MILIS_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj minutę
        /// </summary>
        public static DictLabelKey getFunctionDateAddMinuteOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_MINUTE_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj miesiac
        /// </summary>
        public static DictLabelKey getFunctionDateAddMonthOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_MONTH_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj kwartał
        /// </summary>
        public static DictLabelKey getFunctionDateAddQuarterOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_QUARTER_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj sekundy
        /// </summary>
        public static DictLabelKey getFunctionDateAddSecondOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_SECOND_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj tydzień
        /// </summary>
        public static DictLabelKey getFunctionDateAddWeekOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_WEEK_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dodaj rok
        /// </summary>
        public static DictLabelKey getFunctionDateAddYearOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_ADD_YEAR_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: rodzaj daty
        /// </summary>
        public static DictLabelKey getFunctionDateConstr()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_CONSTR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji daty data
        /// </summary>
        public static DictLabelKey getFunctionDateCreateDateDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_CREATE_DATE_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji daty czas
        /// </summary>
        public static DictLabelKey getFunctionDateCreateTimeDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_CREATE_TIME_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dzień roku, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffDayofyearOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_DAYOFYEAR_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dzień, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffDayOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_DAY_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji daty różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: godzina, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffHourOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_HOUR_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: milisekundy, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffMilisOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_MILIS_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: minuta, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffMinuteOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_MINUTE_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: miesiąc, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffMonthOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_MONTH_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: kwartał, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffQuarterOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_QUARTER_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: sekundy, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffSecondOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_SECOND_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: tydzień, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffWeekOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_WEEK_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: rok, różnica
        /// </summary>
        public static DictLabelKey getFunctionDateDiffYearOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_DIFF_YEAR_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji daty extract date
        /// </summary>
        public static DictLabelKey getFunctionDateExtractDateDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_EXTRACT_DATE_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji daty extract time
        /// </summary>
        public static DictLabelKey getFunctionDateExtractTimeDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_EXTRACT_TIME_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dzisiejsza data
        /// </summary>
        public static DictLabelKey getFunctionDateGetCurrentDate()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_GET_CURRENT_DATE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dzień roku
        /// </summary>
        public static DictLabelKey getFunctionDatePartDayofyearOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_DAYOFYEAR_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: dzień
        /// </summary>
        public static DictLabelKey getFunctionDatePartDayOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_DAY_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji daty część
        /// </summary>
        public static DictLabelKey getFunctionDatePartDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: godzina
        /// </summary>
        public static DictLabelKey getFunctionDatePartHourOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_HOUR_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: milisekundy
        /// </summary>
        public static DictLabelKey getFunctionDatePartMilisOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_MILIS_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: minuta
        /// </summary>
        public static DictLabelKey getFunctionDatePartMinuteOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_MINUTE_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: miesiąc
        /// </summary>
        public static DictLabelKey getFunctionDatePartMonthOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_MONTH_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: kwartał
        /// </summary>
        public static DictLabelKey getFunctionDatePartQuarterOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_QUARTER_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: sekundy
        /// </summary>
        public static DictLabelKey getFunctionDatePartSecondOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_SECOND_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: tydzień
        /// </summary>
        public static DictLabelKey getFunctionDatePartWeekOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_WEEK_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: rok
        /// </summary>
        public static DictLabelKey getFunctionDatePartYearOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_DATE_PART_YEAR_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: czy wiersz jest parzysty?
        /// </summary>
        public static DictLabelKey getFunctionLocalEvenRow()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_EVEN_ROW_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pasek stronicowania
        /// </summary>
        public static DictLabelKey getFunctionLocalFolio()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_FOLIO_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: strona
        /// </summary>
        public static DictLabelKey getFunctionLocalFolioPageOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_FOLIO_PAGE_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: przeszłych
        /// </summary>
        public static DictLabelKey getFunctionLocalFolioPastOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_FOLIO_PAST_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: bieżąca
        /// </summary>
        public static DictLabelKey getFunctionLocalFolioPresentOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_FOLIO_PRESENT_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: czy wiersz jest nieparzysty?
        /// </summary>
        public static DictLabelKey getFunctionLocalOddRow()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_ODD_ROW_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: wszystkie strony
        /// </summary>
        public static DictLabelKey getFunctionLocalPages()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_PAGES_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: indeks strony
        /// </summary>
        public static DictLabelKey getFunctionLocalPageNo()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_PAGE_NO_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: wszystkie wiersze
        /// </summary>
        public static DictLabelKey getFunctionLocalRows()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_ROWS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: indeks wiersza
        /// </summary>
        public static DictLabelKey getFunctionLocalRowNo()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_ROW_NO_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zapisz słownie
        /// </summary>
        public static DictLabelKey getFunctionLocalWordy()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_WORDY_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: brak
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyNoneOptionForDec()
        {
            // The _FOR_DEC and _FOR_INT keys share one description but remain separate entries, so
            // decimal and integer wording can diverge. Both must exist in the dictionary.
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_WORDY_NONE_OPTION_FOR_DEC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: brak
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyNoneOptionForInt()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_WORDY_NONE_OPTION_FOR_INT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: liczba
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyNumbOptionForDec()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_WORDY_NUMB_OPTION_FOR_DEC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: liczba
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyNumbOptionForInt()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_WORDY_NUMB_OPTION_FOR_INT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zapis
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyOption()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_WORDY_OPTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: słownie
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyTextOptionForDec()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_WORDY_TEXT_OPTION_FOR_DEC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: słownie
        /// </summary>
        public static DictLabelKey getFunctionLocalWordyTextOptionForInt()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOCAL_WORDY_TEXT_OPTION_FOR_INT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej and
        /// </summary>
        public static DictLabelKey getFunctionLogicAndDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOGIC_AND_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej if
        /// </summary>
        public static DictLabelKey getFunctionLogicIfDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOGIC_IF_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej in
        /// </summary>
        public static DictLabelKey getFunctionLogicInDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOGIC_IN_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej not
        /// </summary>
        public static DictLabelKey getFunctionLogicNotDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOGIC_NOT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji logicznej or
        /// </summary>
        public static DictLabelKey getFunctionLogicOrDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_LOGIC_OR_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz abs
        /// </summary>
        public static DictLabelKey getFunctionMathematicAbsDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_ABS_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz add
        /// </summary>
        public static DictLabelKey getFunctionMathematicAddDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_ADD_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz ceil
        /// </summary>
        public static DictLabelKey getFunctionMathematicCeilDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_CEIL_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz const e
        /// </summary>
        public static DictLabelKey getFunctionMathematicConstEDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_CONST_E_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz const pi
        /// </summary>
        public static DictLabelKey getFunctionMathematicConstPiDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_CONST_PI_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz cos
        /// </summary>
        public static DictLabelKey getFunctionMathematicCosDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_COS_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz ctg
        /// </summary>
        public static DictLabelKey getFunctionMathematicCtgDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_CTG_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz cube
        /// </summary>
        public static DictLabelKey getFunctionMathematicCubeDes()
        {
            // This literal ends in _DES_ rather than _DESC_ and must stay as written to match its
            // dictionary entry.
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_CUBE_DES_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz cubeRoot
        /// </summary>
        public static DictLabelKey getFunctionMathematicCubeRootDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_CUBE_ROOT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz div
        /// </summary>
        public static DictLabelKey getFunctionMathematicDivDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_DIV_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz exp
        /// </summary>
        public static DictLabelKey getFunctionMathematicExpDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_EXP_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz floor
        /// </summary>
        public static DictLabelKey getFunctionMathematicFloorDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_FLOOR_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz ln
        /// </summary>
        public static DictLabelKey getFunctionMathematicLnDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_LN_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz log10
        /// </summary>
        public static DictLabelKey getFunctionMathematicLog10Desc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_LOG10_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz log2
        /// </summary>
        public static DictLabelKey getFunctionMathematicLog2Desc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_LOG2_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz log
        /// </summary>
        public static DictLabelKey getFunctionMathematicLogDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_LOG_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz maximum
        /// </summary>
        public static DictLabelKey getFunctionMathematicMaximumDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_MAXIMUM_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz minimum
        /// </summary>
        public static DictLabelKey getFunctionMathematicMinimumDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_MINIMUM_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz mod
        /// </summary>
        public static DictLabelKey getFunctionMathematicModDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_MOD_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz mul
        /// </summary>
        public static DictLabelKey getFunctionMathematicMulDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_MUL_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz power
        /// </summary>
        public static DictLabelKey getFunctionMathematicPowerDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_POWER_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz ramainder
        /// </summary>
        public static DictLabelKey getFunctionMathematicRamainderDesc()
        {
            // The literal is kept exactly as spelled because the dictionary entry is looked up by
            // this exact text.
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_RAMAINDER_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz root
        /// </summary>
        public static DictLabelKey getFunctionMathematicRootDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_ROOT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sign
        /// </summary>
        public static DictLabelKey getFunctionMathematicSignDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_SIGN_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sin
        /// </summary>
        public static DictLabelKey getFunctionMathematicSinDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_SIN_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sqrt
        /// </summary>
        public static DictLabelKey getFunctionMathematicSqrtDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_SQRT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sqr
        /// </summary>
        public static DictLabelKey getFunctionMathematicSqrDes()
        {
            // This literal also uses _DES_, not _DESC_, to match its entry.
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_SQR_DES_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz sub
        /// </summary>
        public static DictLabelKey getFunctionMathematicSubDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_SUB_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz tg
        /// </summary>
        public static DictLabelKey getFunctionMathematicTgDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_TG_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz toDegrees
        /// </summary>
        public static DictLabelKey getFunctionMathematicToDegreesDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_TO_DEGREES_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji matematycz toRadians
        /// </summary>
        public static DictLabelKey getFunctionMathematicToRadiansDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_MATHEMATIC_TO_RADIANS_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: szczegóły funkcji
        /// </summary>
        public static DictLabelKey getFunctionOtherDetails()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_OTHER_DETAILS_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: grupowanie
        /// </summary>
        public static DictLabelKey getFunctionOtherGroup()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_OTHER_GROUP_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: kod
        /// </summary>
        public static DictLabelKey getFunctionOtherSql()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_OTHER_SQL_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: odwolanie do wartości
        /// </summary>
        public static DictLabelKey getFunctionOtherValueRef()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_OTHER_VALUE_REF_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: gdzie
        /// </summary>
        public static DictLabelKey getFunctionOtherWhere()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_OTHER_WHERE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej extract
        /// </summary>
        public static DictLabelKey getFunctionTextExtractDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_EXTRACT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej infix strcat
        /// </summary>
        public static DictLabelKey getFunctionTextInfixStrcatDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_INFIX_STRCAT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej lower
        /// </summary>
        public static DictLabelKey getFunctionTextLowerDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_LOWER_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        ///  Komunikat: opis funkcji tekstowej lpad
        /// </summary>
        public static DictLabelKey getFunctionTextLpadDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_LPAD_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej replace
        /// </summary>
        public static DictLabelKey getFunctionTextReplaceDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_REPLACE_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej rpad
        /// </summary>
        public static DictLabelKey getFunctionTextRpadDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_RPAD_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strcat
        /// </summary>
        public static DictLabelKey getFunctionTextStrcatDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_STRCAT_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strlen
        /// </summary>
        public static DictLabelKey getFunctionTextStrlenDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_STRLEN_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strpos
        /// </summary>
        public static DictLabelKey getFunctionTextStrposDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_STRPOS_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strprefix
        /// </summary>
        public static DictLabelKey getFunctionTextStrprefixDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_STRPREFIX_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strsub
        /// </summary>
        public static DictLabelKey getFunctionTextStrsubDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_STRSUB_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej strsufix
        /// </summary>
        public static DictLabelKey getFunctionTextStrsufixDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_STRSUFIX_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej trim
        /// </summary>
        public static DictLabelKey getFunctionTextTrimDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_TRIM_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis funkcji tekstowej upper
        /// </summary>
        public static DictLabelKey getFunctionTextUpperDesc()
        {
            DictLabelKey messageKey = DictLabelKey.create("FUNCTION_TEXT_UPPER_DESC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie html nie powiodło się
        /// </summary>
        public static DictLabelKey getGenerateHtmlFailure()
        {
            // The failure keys for each output format pair one-to-one with the GENERATING_*
            // progress keys below.
            DictLabelKey messageKey = DictLabelKey.create("GENERATE_HTML_FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie pdf nie powiodło się
        /// </summary>
        public static DictLabelKey getGeneratePdfFailure()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATE_PDF_FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie ps nie powiodło się
        /// </summary>
        public static DictLabelKey getGeneratePsFailure()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATE_PS_FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie rtf nie powiodło się
        /// </summary>
        public static DictLabelKey getGenerateRtfFailure()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATE_RTF_FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie xls nie powiodło się
        /// </summary>
        public static DictLabelKey getGenerateXlsFailure()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATE_XLS_FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie podczas odswieżania
        /// </summary>
        public static DictLabelKey getGeneratingDuringRefresh()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATING_DURING_REFRESH_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie html
        /// </summary>
        public static DictLabelKey getGeneratingHtml()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATING_HTML_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie pdf
        /// </summary>
        public static DictLabelKey getGeneratingPdf()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATING_PDF_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie ps
        /// </summary>
        public static DictLabelKey getGeneratingPs()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATING_PS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie rtf
        /// </summary>
        public static DictLabelKey getGeneratingRtf()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATING_RTF_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: generowanie xls
        /// </summary>
        public static DictLabelKey getGeneratingXls()
        {
            DictLabelKey messageKey = DictLabelKey.create("GENERATING_XLS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: przejdź do tabeli
        /// </summary>
        public static DictLabelKey getGotoGridEnable()
        {
            DictLabelKey messageKey = DictLabelKey.create("GOTO_GRID_ENABLE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: raport wsadowy bez źródła danych - wyłączyć edytor?
        /// </summary>
        public static DictLabelKey getGrsWithoutDataSourceQuestion()
        {
            DictLabelKey messageKey = DictLabelKey.create("GRS_WITHOUT_DATA_SOURCE_QUESTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Uwaga
        /// </summary>
        public static DictLabelKey getGuessWarning()
        {
            // The getter name says "guess", but the key only carries a generic warning header.
            DictLabelKey messageKey = DictLabelKey.create("GUESS_WARNING_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Plik z grafiką jest za duży
        /// </summary>
        public static DictLabelKey getImageSizePreferredWarning()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMAGE_SIZE_PREFERRED_WARNING_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Plik nie zawiera grafiki o wymaganych parametrach: wysokość dokładnie
        /// </summary>
        public static DictLabelKey getImageSizeWrongHeight()
        {
            // The height and width variants sit beside the general wrong-size message and the
            // title key. A caller may combine them, so keep all four in the dictionary.
            DictLabelKey messageKey = DictLabelKey.create("IMAGE_SIZE_WRONG_HEIGHT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Plik nie zawiera grafiki o wymaganych parametrach
        /// </summary>
        public static DictLabelKey getImageSizeWrong()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMAGE_SIZE_WRONG_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Nie poprawny rozmiar grafiki
        /// </summary>
        public static DictLabelKey getImageSizeWrongTitle()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMAGE_SIZE_WRONG_TITLE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Plik nie zawiera grafiki o wymaganych parametrach: szerokość dokładnie
        /// </summary>
        public static DictLabelKey getImageSizeWrongWidth()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMAGE_SIZE_WRONG_WIDTH_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: importowanie html
        /// </summary>
        public static DictLabelKey getImportingHtml()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMPORTING_HTML_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: importowanie rtf
        /// </summary>
        public static DictLabelKey getImportingRtf()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMPORTING_RTF_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: importowanie html nie powiodło się
        /// </summary>
        public static DictLabelKey getImportHtmlFailure()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMPORT_HTML_FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: importowanie rtf nie powiodło się
        /// </summary>
        public static DictLabelKey getImportRtfFailure()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMPORT_RTF_FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Limit pobieranych danych
        /// </summary>
        public static DictLabelKey getImportWizardDataLimit()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMPORT_WIZARD_DATA_LIMIT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: importowanie - sql-owe polecenie
        /// </summary>
        public static DictLabelKey getImportWizardSqlCommand()
        {
            DictLabelKey messageKey = DictLabelKey.create("IMPORT_WIZARD_SQL_COMMAND_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: niezgodność nagłówków i stopek
        /// </summary>
        public static DictLabelKey getIncoherentPageHF()
        {
            DictLabelKey messageKey = DictLabelKey.create("INCOHERENT_PAGE_H_F_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Niepoprawny znak
        /// </summary>
        public static DictLabelKey getIncorrectChar()
        {
            DictLabelKey messageKey = DictLabelKey.create("INCORRECT_CHAR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Niepoprawne wyrażenie
        /// </summary>
        public static DictLabelKey getIncorrectExpr()
        {
            DictLabelKey messageKey = DictLabelKey.create("INCORRECT_EXPR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Niepoprawny typ pliku:
        /// </summary>
        public static DictLabelKey getIncorrectFileType()
        {
            DictLabelKey messageKey = DictLabelKey.create("INCORRECT_FILE_TYPE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Niepoprawne parametry
        /// </summary>
        public static DictLabelKey getIncorrectParameters()
        {
            DictLabelKey messageKey = DictLabelKey.create("INCORRECT_PARAMETERS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Niepoprawna ilość parametrów.
        /// </summary>
        public static DictLabelKey getIncorrectParametersNumber()
        {
            DictLabelKey messageKey = DictLabelKey.create("INCORRECT_PARAMETERS_NUMBER_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Nieprawidłowe parametry raportu
        /// </summary>
        public static DictLabelKey getIncorrectReportParameters()
        {
            DictLabelKey messageKey = DictLabelKey.create("INCORRECT_REPORT_PARAMETERS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zainstalowane licencje nr:
        /// </summary>
        public static DictLabelKey getInstalledLicences()
        {
            DictLabelKey messageKey = DictLabelKey.create("INSTALLED_LICENCES_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: etykieta już istnieje
        /// </summary>
        public static DictLabelKey getLabelExists()
        {
            DictLabelKey messageKey = DictLabelKey.create("LABEL_EXISTS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Marginesy - dół - błąd
        /// </summary>
        public static DictLabelKey getMarginsBottomErr()
        {
            DictLabelKey messageKey = DictLabelKey.create("MARGINS_BOTTOM_ERR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Marginesy - błąd
        /// </summary>
        public static DictLabelKey getMarginsErrTitle()
        {
            DictLabelKey messageKey = DictLabelKey.create("MARGINS_ERR_TITLE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Marginesy - wysokość - błąd
        /// </summary>
        public static DictLabelKey getMarginsHErr()
        {
            DictLabelKey messageKey = DictLabelKey.create("MARGINS_H_ERR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Marginesy - lewo - błąd
        /// </summary>
        public static DictLabelKey getMarginsLeftErr()
        {
            DictLabelKey messageKey = DictLabelKey.create("MARGINS_LEFT_ERR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Marginesy - format - błąd
        /// </summary>
        public static DictLabelKey getMarginsNFormatErr()
        {
            DictLabelKey messageKey = DictLabelKey.create("MARGINS_N_FORMAT_ERR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Marginesy - prawo - błąd
        /// </summary>
        public static DictLabelKey getMarginsRightErr()
        {
            DictLabelKey messageKey = DictLabelKey.create("MARGINS_RIGHT_ERR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Marginesy - góra - błąd
        /// </summary>
        public static DictLabelKey getMarginsTopErr()
        {
            DictLabelKey messageKey = DictLabelKey.create("MARGINS_TOP_ERR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Marginesy - szerokość - błąd
        /// </summary>
        public static DictLabelKey getMarginsWErr()
        {
            DictLabelKey messageKey = DictLabelKey.create("MARGINS_W_ERR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: kolumna już istnieje
        /// </summary>
        public static DictLabelKey getMetadataColumnExists()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_COLUMN_EXISTS_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: encja już istnieje
        /// </summary>
        public static DictLabelKey getMetadataEntityExists()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_ENTITY_EXISTS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: encja jest zwracana przez funkcję
        /// </summary>
        public static DictLabelKey getMetadataEntityIsFunctionReturnType()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_ENTITY_IS_FUNCTION_RETURN_TYPE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: czy usunac powiązanie funkcji z encją
        /// </summary>
        public static DictLabelKey getMetadataFunctionAskRemoveAssocEntity()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_FUNCTION_ASK_REMOVE_ASSOC_ENTITY_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: funkcja już istnieje
        /// </summary>
        public static DictLabelKey getMetadataFunExists()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_FUN_EXISTS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: parametr funkcji już istnieje
        /// </summary>
        public static DictLabelKey getMetadataFunParamExists()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_FUN_PARAM_EXISTS_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: związek już istnieje
        /// </summary>
        public static DictLabelKey getMetadataRelExists()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_REL_EXISTS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pobieranie metadanych anulowane
        /// </summary>
        public static DictLabelKey getMetadataRetrieveCancelled()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_RETRIEVE_CANCELLED_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: ostrzeżenie o usunięciu encji
        /// </summary>
        public static DictLabelKey getMetadataWarnDeleteEntity()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_WARN_DELETE_ENTITY_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: ostrzeżenie usunięcia
        /// </summary>
        public static DictLabelKey getMetadataWarnDelete()
        {
            DictLabelKey messageKey = DictLabelKey.create("METADATA_WARN_DELETE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie wybrano żadnej kolumny
        /// </summary>
        public static DictLabelKey getNoCols()
        {
            DictLabelKey messageKey = DictLabelKey.create("NO_COLS_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: Brak wygenerowanych licencji
        /// </summary>
        public static DictLabelKey getNoLicences()
        {
            DictLabelKey messageKey = DictLabelKey.create("NO_LICENCES_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Domyślna etykieta dla licencji
        /// </summary>
        public static DictLabelKey getNoLicenceLabel()
        {
            DictLabelKey messageKey = DictLabelKey.create("NO_LICENCE_LABEL_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie zdefiniowano parametrów
        /// </summary>
        public static DictLabelKey getNoParams()
        {
            DictLabelKey messageKey = DictLabelKey.create("NO_PARAMS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: utracono połączenie z serwerem
        /// </summary>
        public static DictLabelKey getOddlConnectionLost()
        {
            DictLabelKey messageKey = DictLabelKey.create("ODDL_CONNECTION_LOST_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nieustawiono argumentu
        /// </summary>
        public static DictLabelKey getOddlNotSetArgs()
        {
            DictLabelKey messageKey = DictLabelKey.create("ODDL_NOT_SET_ARGS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: brak połączenia
        /// </summary>
        public static DictLabelKey getOddlNoConnection()
        {
            DictLabelKey messageKey = DictLabelKey.create("ODDL_NO_CONNECTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie wybrano źródła danych
        /// </summary>
        public static DictLabelKey getOddlNoDataSource()
        {
            DictLabelKey messageKey = DictLabelKey.create("ODDL_NO_DATA_SOURCE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie można pobrać odLL, bo aplikacja pracuje w trybie offline
        /// </summary>
        public static DictLabelKey getOddlOffline()
        {
            DictLabelKey messageKey = DictLabelKey.create("ODDL_OFFLINE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: ustaw wartość parametru
        /// </summary>
        public static DictLabelKey getOddlParamNullValue()
        {
            DictLabelKey messageKey = DictLabelKey.create("ODDL_PARAM_NULL_VALUE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pusta wartość parametru
        /// </summary>
        public static DictLabelKey getOddlParamValueEmptyWarn()
        {
            DictLabelKey messageKey = DictLabelKey.create("ODDL_PARAM_VALUE_EMPTY_WARN_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: otwieranie pliku konfiguracyjnego
        /// </summary>
        public static DictLabelKey getOpeningConfigFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("OPENING_CONFIG_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: otwieranie pliku grs
        /// </summary>
        public static DictLabelKey getOpeningGrsFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("OPENING_GRS_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: otwieranie repozytorium
        /// </summary>
        public static DictLabelKey getOpeningRepositoryFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("OPENING_REPOSITORY_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: otwieranie pliku ufn
        /// </summary>
        public static DictLabelKey getOpeningUfnFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("OPENING_UFN_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: otwieranie pliku xls
        /// </summary>
        public static DictLabelKey getOpeningXlsFile()
        {
            // The literal contains a lowercase letter inside FILE and must stay exactly as written
            // to resolve.
            DictLabelKey messageKey = DictLabelKey.create("OPENING_XLS_FIlE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Otwarcie obrazka nie powiodło się!
        /// </summary>
        public static DictLabelKey getOpenImageErr()
        {
            DictLabelKey messageKey = DictLabelKey.create("OPEN_IMAGE_ERR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: otwieranie pliku ufn
        /// </summary>
        public static DictLabelKey getOpenUfnFile()
        {
            // This key is distinct from OPENING_UFN_FILE_MESSAGE even though both descriptions
            // read the same.
            DictLabelKey messageKey = DictLabelKey.create("OPEN_UFN_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: otwieranie pliku xls nie powiodło się
        /// </summary>
        public static DictLabelKey getOpenXlsFailure()
        {
            DictLabelKey messageKey = DictLabelKey.create("OPEN_XLS_FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: operatorzy i gridit
        /// </summary>
        public static DictLabelKey getOperGriditerEnable()
        {
            DictLabelKey messageKey = DictLabelKey.create("OPER_GRIDITER_ENABLE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Parametr o takiej nazwie już istnieje
        /// </summary>
        public static DictLabelKey getParamExists()
        {
            DictLabelKey messageKey = DictLabelKey.create("PARAM_EXISTS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Parametr nie może być ujęty w cudzysłowie
        /// </summary>
        public static DictLabelKey getParamHasQuotes()
        {
            DictLabelKey messageKey = DictLabelKey.create("PARAM_HAS_QUOTES_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: mapowanie nie znalezione!
        /// </summary>
        public static DictLabelKey getParamMappingNotFound()
        {
            DictLabelKey messageKey = DictLabelKey.create("PARAM_MAPPING_NOT_FOUND_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: Szczegóły błędów w odwołaniu do pliku głównego
        /// </summary>
        public static DictLabelKey getPdfErrorFileMain()
        {
            // The PDF and PS error and warning keys mirror each other one for one; adding a
            // message to one format usually means adding the same key to the other.
            DictLabelKey messageKey = DictLabelKey.create("PDF_ERROR_FILE_MAIN_MESSAGE");
            return messageKey;


        }
        /// <summary>
        /// Komunikat: Pogrubienie nie będzie prawidłowo symulowane dla czcionek, dla których odpowiednie style nie są zdefiniowane w PDF.
        /// </summary>
        public static DictLabelKey getPdfWarningBold()
        {
            DictLabelKey messageKey = DictLabelKey.create("PDF_WARNING_BOLD_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Nie znaleziono plików czcionek wymaganych do generacji dokumentu. Lista nazw czcionek:
        /// </summary>
        public static DictLabelKey getPdfWarningFontsNotFoundList()
        {
            DictLabelKey messageKey = DictLabelKey.create("PDF_WARNING_FONTS_NOT_FOUND_LIST_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Problemy z czcionkami
        /// </summary>
        public static DictLabelKey getPdfWarningFontsNotFound()
        {
            DictLabelKey messageKey = DictLabelKey.create("PDF_WARNING_FONTS_NOT_FOUND_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Symulacja kursywy zostanie uruchomiona dla czcionek, dla których odpowiednie style nie są zdefiniowane w PDF
        /// </summary>
        public static DictLabelKey getPdfWarningItalic()
        {
            DictLabelKey messageKey = DictLabelKey.create("PDF_WARNING_ITALIC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pobieranie danych wymaga zdefiniowania klucza głównego
        /// </summary>
        public static DictLabelKey getPrimaryKeyNotSetWarning()
        {
            DictLabelKey messageKey = DictLabelKey.create("PRIMARY_KEY_NOT_SET_WARNING_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: rysowanie
        /// </summary>
        public static DictLabelKey getPrintGenerationDrawstep()
        {
            DictLabelKey messageKey = DictLabelKey.create("PRINT_GENERATION_DRAWSTEP_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zakończono generowanie
        /// </summary>
        public static DictLabelKey getPrintGenerationFinished()
        {
            DictLabelKey messageKey = DictLabelKey.create("PRINT_GENERATION_FINISHED_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: przetwarzanie
        /// </summary>
        public static DictLabelKey getPrintGenerationPreprocessing()
        {
            DictLabelKey messageKey = DictLabelKey.create("PRINT_GENERATION_PREPROCESSING_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: nie wygenerowano żadnej strony
        /// </summary>
        public static DictLabelKey getPrintNoPages()
        {
            DictLabelKey messageKey = DictLabelKey.create("PRINT_NO_PAGES_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: trwa przygotowanie
        /// </summary>
        public static DictLabelKey getPrintPrepare()
        {
            DictLabelKey messageKey = DictLabelKey.create("PRINT_PREPARE_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: szczegoly
        /// </summary>
        public static DictLabelKey getPriviligesWarningDetails()
        {
            // The literal keeps this spelling so it matches the stored entry.
            DictLabelKey messageKey = DictLabelKey.create("PRIVILIGES_WARNING_DETAILS_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: informacja o ograniczonym dostępie
        /// </summary>
        public static DictLabelKey getPriviligesWarning()
        {
            DictLabelKey messageKey = DictLabelKey.create("PRIVILIGES_WARNING_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: Szczegóły błędów w odwołaniu do pliku głównego
        /// </summary>
        public static DictLabelKey getPsErrorFileMain()
        {
            DictLabelKey messageKey = DictLabelKey.create("PS_ERROR_FILE_MAIN_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: Pogrubienie nie będzie prawidłowo symulowane dla czcionek, dla których odpowiednie style nie są zdefiniowane w PS.
        /// </summary>
        public static DictLabelKey getPsWarningBold()
        {
            DictLabelKey messageKey = DictLabelKey.create("PS_WARNING_BOLD_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Nie znaleziono plików czcionek wymaganych do generacji dokumentu. Lista nazw czcionek:
        /// </summary>
        public static DictLabelKey getPsWarningFontsNotFoundList()
        {
            DictLabelKey messageKey = DictLabelKey.create("PS_WARNING_FONTS_NOT_FOUND_LIST_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Problemy z czcionkami
        /// </summary>
        public static DictLabelKey getPsWarningFontsNotFound()
        {
            DictLabelKey messageKey = DictLabelKey.create("PS_WARNING_FONTS_NOT_FOUND_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Symulacja kursywy zostanie uruchomiona dla czcionek, dla których odpowiednie style nie są zdefiniowane w PS
        /// </summary>
        public static DictLabelKey getPsWarningItalic()
        {
            DictLabelKey messageKey = DictLabelKey.create("PS_WARNING_ITALIC_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: atrybut nie posiada powiązania
        /// </summary>
        public static DictLabelKey getQueryFixerAttributesNoSingularLink()
        {
            DictLabelKey messageKey = DictLabelKey.create("QUERY_FIXER_ATTRIBUTES_NO_SINGULAR_LINK_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: relacja użytkownika
        /// </summary>
        public static DictLabelKey getQueryFixerRelationshipsUserRelationsip()
        {
            // The literal's spelling is part of the key and is kept as is.
            DictLabelKey messageKey = DictLabelKey.create("QUERY_FIXER_RELATIONSHIPS_USER_RELATIONSIP_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Dostępne wartości
        /// </summary>
        public static DictLabelKey getRangeErr()
        {
            // The getter is named for a range error, but the description reads "available values";
            // go by the literal when looking up the entry.
            DictLabelKey messageKey = DictLabelKey.create("RANGE_ERR_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: odświeżanie danych
        /// </summary>
        public static DictLabelKey getRefreshingData()
        {
            DictLabelKey messageKey = DictLabelKey.create("REFRESHING_DATA_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zarejestrowana wersja SDK
        /// </summary>
        public static DictLabelKey getRegisteredSdkVersion()
        {
            DictLabelKey messageKey = DictLabelKey.create("REGISTERED_SDK_VERSION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zarejestrowana wersja specjalna
        /// </summary>
        public static DictLabelKey getRegisteredSpecialVersion()
        {
            DictLabelKey messageKey = DictLabelKey.create("REGISTERED_SPECIAL_VERSION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: podano nieprawidłowy kod rejestracyjny!
        /// </summary>
        public static DictLabelKey getRegistrationCodeInvalid()
        {
            DictLabelKey messageKey = DictLabelKey.create("REGISTRATION_CODE_INVALID_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: przeładowywanie pliku grs
        /// </summary>
        public static DictLabelKey getReloadingGrsFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("RELOADING_GRS_FILE_MESSAGE");
            return messageKey;
        }

        /// <summary>
        /// Komunikat: przeniesienie węzła repozytorium nie powiodło się
        /// </summary>
        public static DictLabelKey getRepNodeMoveFailed()
        {
            DictLabelKey messageKey = DictLabelKey.create("REP_NODE_MOVE_FAILED_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pobieranie odLL zakończyło się pomyślnie
        /// </summary>
        public static DictLabelKey getRetrieveOddlSuccess()
        {
            DictLabelKey messageKey = DictLabelKey.create("RETRIEVE_ODDL_SUCCESS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Pobieranie informacji o procedurze
        /// </summary>
        public static DictLabelKey getRetrieveProcInfo()
        {
            DictLabelKey messageKey = DictLabelKey.create("RETRIEVE_PROC_INFO_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Próba nawiązania połączenia z serwerem nie powiodła się
        /// </summary>
        public static DictLabelKey getRetrieveProcRetConnFail()
        {
            DictLabelKey messageKey = DictLabelKey.create("RETRIEVE_PROC_RET_CONN_FAIL_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Pobieranie zwracanego datasetu zakończone niepowodzeniem
        /// </summary>
        public static DictLabelKey getRetrieveProcRetFail()
        {
            DictLabelKey messageKey = DictLabelKey.create("RETRIEVE_PROC_RET_FAIL_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pobieranie danych
        /// </summary>
        public static DictLabelKey getRetrievingData()
        {
            DictLabelKey messageKey = DictLabelKey.create("RETRIEVING_DATA_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: pobieranie odLL
        /// </summary>
        public static DictLabelKey getRetrievingOddl()
        {
            DictLabelKey messageKey = DictLabelKey.create("RETRIEVING_ODDL_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: edytor się uruchomi jeżeli formatowaniem objęte są wszystkie elementy raportu: tło strony, nagłówki i stopki
        /// </summary>
        public static DictLabelKey getRtfDialogEmptyWarning()
        {
            DictLabelKey messageKey = DictLabelKey.create("RTF_DIALOG_EMPTY_WARNING_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: Wybrany jest aktualnie edytowany plik ufn. Czy zapisać?
        /// </summary>
        public static DictLabelKey getSaveAssociatedUfnFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_ASSOCIATED_UFN_FILE_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: plik zapisany w starej wersji, której nie można wczytać ani przekonwertować
        /// </summary>
        public static DictLabelKey getSaveFileInOldVersionInfo()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_FILE_IN_OLD_VERSION_INFO_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: zapis pliku
        /// </summary>
        public static DictLabelKey getSaveFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Zapisywanie istniejącej definicji w nowym folderze
        /// </summary>
        public static DictLabelKey getSaveFileOptionDialogHeaderText()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_FILE_OPTION_DIALOG_HEADER_TEXT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Wybierz jeden z pozostałych sposobów zapisu
        /// </summary>
        public static DictLabelKey getSaveFileOptionDialogText()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_FILE_OPTION_DIALOG_TEXT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Plik niezapisany. Zapisać?
        /// </summary>
        public static DictLabelKey getSaveFileQuestion()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_FILE_QUESTION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zapisać plik?
        /// </summary>
        public static DictLabelKey getSaveFileSimple()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_FILE_SIMPLE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nowy plik z aktualnie edytowanym plikiem ufn. Czy zapisać?
        /// </summary>
        public static DictLabelKey getSaveInOtherFileAssociated()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_IN_OTHER_FILE_ASSOCIATED_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: zapisywanie w nowym pliku
        /// </summary>
        public static DictLabelKey getSaveInOtherFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_IN_OTHER_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zapisywanie pliku rep
        /// </summary>
        public static DictLabelKey getSaveRepFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_REP_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Zapisz aktualną zawartość UFN jeżeli posiada ona niezapisane zmiany!
        /// </summary>
        public static DictLabelKey getSaveUfnBeforeOpenAssociatedUfnFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_UFN_BEFORE_OPEN_ASSOCIATED_UFN_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Rep ma niezapisane zmiany dotyczące definicji UFN. Czy zapisać?
        /// </summary>
        public static DictLabelKey getSaveUfnFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_UFN_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Definicja UFN niezapisana. Zapisać?
        /// </summary>
        public static DictLabelKey getSaveUfnFileSimple()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVE_UFN_FILE_SIMPLE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Zapisywanie pliku konfiguracyjnego
        /// </summary>
        public static DictLabelKey getSavingConfigFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVING_CONFIG_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Zapisywanie pliku grs
        /// </summary>
        public static DictLabelKey getSavingGrsFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVING_GRS_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Zapisywanie repozytorium
        /// </summary>
        public static DictLabelKey getSavingRepositoryFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVING_REPOSITORY_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: zapisywanie pliku ufn
        /// </summary>
        public static DictLabelKey getSavingUfnFile()
        {
            DictLabelKey messageKey = DictLabelKey.create("SAVING_UFN_FILE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Szukany tekst nie został znaleziony
        /// </summary>
        public static DictLabelKey getSearchNotFound()
        {
            DictLabelKey messageKey = DictLabelKey.create("SEARCH_NOT_FOUND_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Użyj wskazanego drzewa repozytorium
        /// </summary>
        public static DictLabelKey getSelectReposedReport()
        {
            DictLabelKey messageKey = DictLabelKey.create("SELECT_REPOSED_REPORT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opis serwera DB2
        /// </summary>
        public static DictLabelKey getServerDb2Descr()
        {
            DictLabelKey messageKey = DictLabelKey.create("SERVER_DB2_DESCR_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: opis serwera MSSQL
        /// </summary>
        public static DictLabelKey getServerMssqlDescr()
        {
            DictLabelKey messageKey = DictLabelKey.create("SERVER_MSSQL_DESCR_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: sortowanie
        /// </summary>
        public static DictLabelKey getSortEnable()
        {
            DictLabelKey messageKey = DictLabelKey.create("SORT_ENABLE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: licencja specjalna
        /// </summary>
        public static DictLabelKey getSpecialLicense()
        {
            DictLabelKey messageKey = DictLabelKey.create("SPECIAL_LICENSE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: stratinterval jest nieprawidłowy
        /// </summary>
        public static DictLabelKey getStratIntervalInvalid()
        {
            DictLabelKey messageKey = DictLabelKey.create("STRAT_INTERVAL_INVALID_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Zalogowano poprawnie w systemie rejestracyjnym.
        /// </summary>
        public static DictLabelKey getSuccessfulRegistration()
        {
            DictLabelKey messageKey = DictLabelKey.create("SUCCESSFUL_REGISTRATION_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Zakres sumy, zależności
        /// </summary>
        public static DictLabelKey getSumRangeInfo()
        {
            DictLabelKey messageKey = DictLabelKey.create("SUM_RANGE_INFO_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: niezgodność typów
        /// </summary>
        public static DictLabelKey getTypeMismatch()
        {
            DictLabelKey messageKey = DictLabelKey.create("TYPE_MISMATCH_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: niejednoznaczna nazwa relacji
        /// </summary>
        public static DictLabelKey getUfnameAmbigousRelNames()
        {
            // Only the local variable name differs here; the method still returns a fresh key like
            // the others.
            DictLabelKey ambigouseMessage = DictLabelKey.create("UFNAME_AMBIGOUS_REL_NAMES_MESSAGE");
            return ambigouseMessage;
        }
        /// <summary>
        /// Komunikat: niejednoznaczna nazwa ufname
        /// </summary>
        public static DictLabelKey getUfnameAmbigousUfNames()
        {
            DictLabelKey ambigouseMessage = DictLabelKey.create("UFNAME_AMBIGOUS_UF_NAMES_MESSAGE");
            return ambigouseMessage;
        }
        /// <summary>
        /// Komunikat: wprowadz nazwę ufname
        /// </summary>
        public static DictLabelKey getUfnameEmptyWarning()
        {
            DictLabelKey emptyWarningMessage = DictLabelKey.create("UFNAME_EMPTY_WARNING_MESSAGE");
            return emptyWarningMessage;
        }
        /// <summary>
        /// Komunikat: Nagłówek i stopka każdej strony:
        /// </summary>
        public static DictLabelKey getUfnGrsEnts()
        {
            DictLabelKey messageKey = DictLabelKey.create("UFN_GRS_ENTS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: union - dodaj kolejny zestaw
        /// </summary>
        public static DictLabelKey getUnionAddDataset()
        {
            DictLabelKey messageKey = DictLabelKey.create("UNION_ADD_DATASET_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: niepoprawne zestawy danych
        /// </summary>
        public static DictLabelKey getUnionInvalidDatasetSchemas()
        {
            DictLabelKey messageKey = DictLabelKey.create("UNION_INVALID_DATASET_SCHEMAS_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: union bez kolumny 
        /// </summary>
        public static DictLabelKey getUnionNoColumn()
        {
            DictLabelKey messageKey = DictLabelKey.create("UNION_NO_COLUMN_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nie udało się ustalić typu zapytania
        /// </summary>
        public static DictLabelKey getUserQueriesGetQueryTypeFailure()
        {
            DictLabelKey messageKey = DictLabelKey.create("USER_QUERIES_GET_QUERY_TYPE_FAILURE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Zdefiniowana kolumna 
        /// </summary>
        public static DictLabelKey getUserQueryColsNotUnique()
        {
            // The description holds only the start of a sentence, so callers presumably complete
            // the text around it; keep the placeholders when translating.
            DictLabelKey messageKey = DictLabelKey.create("USER_QUERY_COLS_NOT_UNIQUE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: Nazwa zapytania 
        /// </summary>
        public static DictLabelKey getUserQueryNameNotUnique()
        {
            // This is also a sentence fragment, so the same caution applies.
            DictLabelKey messageKey = DictLabelKey.create("USER_QUERY_NAME_NOT_UNIQUE_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: nieobsługiwanego typu
        /// </summary>
        public static DictLabelKey getUserQueryUnsupportedDatatype()
        {
            // This is another fragment, completed by the surrounding text.
            DictLabelKey messageKey = DictLabelKey.create("USER_QUERY_UNSUPPORTED_DATATYPE_MESSAGE");
            return messageKey;

        }
        /// <summary>
        /// Komunikat: wprowadz poprawny identyfikator kolumny
        /// </summary>
        public static DictLabelKey getUserQueryWrongIdent()
        {
            DictLabelKey messageKey = DictLabelKey.create("USER_QUERY_WRONG_IDENT_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: opcjonalne
        /// </summary>
        public static DictLabelKey getWizardOptional()
        {
            DictLabelKey messageKey = DictLabelKey.create("WIZARD_OPTIONAL_MESSAGE");
            return messageKey;
        }
        /// <summary>
        /// Komunikat: wprowadź poprawny format liczby
        /// </summary>
        public static DictLabelKey getWrongNumberFormat()
        {
            DictLabelKey messageKey = DictLabelKey.create("WRONG_NUMBER_FORMAT_MESSAGE");
            return messageKey;
        }
    }
}
