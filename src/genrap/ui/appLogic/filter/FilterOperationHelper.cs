/*
 * Translates filter operators between the kinds the screen works with (FilterExprOpKind, wrapped
 * in FilterExprOpKindOption) and the operators stored in a filter expression (FilterExprOp).
 * getOperationsForType supplies the ordered operator choices for a field's data type,
 * getOperationName labels a choice from a dictionary, and getNumArgs says how many values the
 * choice needs. convert(field, op, args) checks that count and builds the stored BasicFilterExpr;
 * convert(op, field), asOpKind and getArg read a stored operator and its values back. The option
 * arrays are static, built once in field order and shared by every caller. Exist operators have no
 * stored form of their own and are saved as boolean operators, so reading them back depends on the
 * field.
 */
using System;

namespace genrap.ui.appLogic.filter
{
    using TypeOperations = genrap.ui.lang.TypeOperations;
    using DataType = genrap.odl.intf.types.datatypes.DataType;
    using BooleanExprOp = genrap.logic.intf.types.BooleanExprOp;
    using NumberExprOp = genrap.logic.intf.types.NumberExprOp;
    using DateExprOp = genrap.logic.intf.types.DateExprOp;
    using StringExprOp = genrap.logic.intf.types.StringExprOp;
    using StringFilterOperator = genrap.logic.intf.types.StringFilterOperator;
    using FilterExprOp = genrap.logic.intf.types.FilterExprOp;
    using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
    using ValueExprs = genrap.odl.intf.types.expr.ValueExprs;
    using BasicFilterExpr = genrap.logic.intf.types.BasicFilterExpr;
    using BasicFilterField = genrap.logic.intf.types.BasicFilterField;
    using OperandPair = genrap.logic.intf.types.OperandPair;
    using Dictionary = genrap.ui.lang.Dictionary;
    using BooleanOpKind = genrap.ui.appLogic.filter.types.BooleanOpKind;
    using NumberOpKind = genrap.ui.appLogic.filter.types.NumberOpKind;
    using DateOpKind = genrap.ui.appLogic.filter.types.DateOpKind;
    using StringOpKind = genrap.ui.appLogic.filter.types.StringOpKind;
    using FilterExprOpKind = genrap.ui.appLogic.filter.types.FilterExprOpKind;
    using FilterExprOpKindOption = genrap.ui.appLogic.filter.types.FilterExprOpKindOption;
    using TypedValue = genrap.odl.intf.types.datatypes.TypedValue;
    using KeyMessageDictionaryMapping = genrap.lang.helpers.MessageDictLabelKeys;
    using IdBasicFilterM = genrap.ui.appLogic.filter.types.IdBasicFilterM;
    using IdExtendedFilterM = genrap.ui.appLogic.filter.types.IdExtendedFilterM;
    using Err = ocean.common.Err;
    using OtherlabelDictLabelKeys = genrap.lang.helpers.OtherlabelDictLabelKeys;
    using ControlconstDictLabelKeys = genrap.lang.helpers.ControlconstDictLabelKeys;

    /// <summary>
    /// All members are static. MAX_ARGS equals the largest value count any operator here needs,
    /// which is 2 for number and date between. The option arrays below are fields, so they are
    /// filled in declaration order when the class is first used, and getOperationsForType hands out
    /// those same instances each time.
    /// </summary>
    public class FilterOperationHelper
    {
        /**
        * The maximum dynamic args
        */
        public const int MAX_ARGS = 2;

        /// <summary>
        /// Screen order of the number operators. The returned arrays are shared and must not be
        /// changed by callers.
        /// </summary>
        private static readonly Object[] NUMBER_OP = options(FilterExprOpKind.createNumberOp(NumberOpKind.createEqual()), new Object[] { TypeOperations.POSITIVE, TypeOperations.NEGATIVE,
        TypeOperations.ZERO, TypeOperations.BETWEEN, TypeOperations.EQUAL, TypeOperations.GT, TypeOperations.LT,
        TypeOperations.GT_EQUAL, TypeOperations.LT_EQUAL, TypeOperations.NOT_EQUAL, TypeOperations.IS_NOT_NULL,
        TypeOperations.IS_NULL });

        /// <summary>
        /// Six names are passed, but the boolean mapping in asOpKind knows only is true and is
        /// false. The array therefore ends up with two options in that order: is true, then is
        /// false. Equal, not equal and the two null checks are dropped.
        /// </summary>
        private static readonly Object[] BOOLEAN_OP = options(FilterExprOpKind.createBooleanOp(BooleanOpKind.createIsTrue()), new Object[] { TypeOperations.EQUAL,TypeOperations.NOT_EQUAL,
        TypeOperations.IS_TRUE, TypeOperations.IS_FALSE, TypeOperations.IS_NOT_NULL,
        TypeOperations.IS_NULL });

        /// <summary>
        /// Each of the eleven names has a case in the string mapping, so all eleven become options,
        /// in this order. Each is also covered by the string overloads of getNumArgs and
        /// getOperationName.
        /// </summary>
        private static readonly Object[] STRING_OP = options(FilterExprOpKind.createStringOp(StringOpKind.createEqual()), new Object[] { TypeOperations.EQUAL,TypeOperations.STARTS_WITH,
        TypeOperations.ENDS_WITH, TypeOperations.CONTAINS, TypeOperations.GT, TypeOperations.LT,
        TypeOperations.GT_EQUAL, TypeOperations.LT_EQUAL, TypeOperations.NOT_EQUAL, TypeOperations.IS_NOT_NULL,
        TypeOperations.IS_NULL });

        /// <summary>
        /// All nine names have a date case, so the array holds nine options in this order. Between
        /// comes first and takes two values; the null checks at the end take none.
        /// </summary>
        private static readonly Object[] DATE_OP = options(FilterExprOpKind.createDateOp(DateOpKind.createEqual()), new Object[] { TypeOperations.BETWEEN,TypeOperations.AFTER,
        TypeOperations.BEFORE, TypeOperations.YEAR, TypeOperations.MONTH, TypeOperations.EQUAL,
        TypeOperations.NOT_EQUAL, TypeOperations.IS_NOT_NULL, TypeOperations.IS_NULL });

        /// <summary>
        /// Only the two operators for exist fields; each takes no values.
        /// </summary>
        private static readonly Object[] EXIST_OP = options(FilterExprOpKind.createExistOp(BooleanOpKind.createIsTrue()), new Object[] { TypeOperations.IS_NOT_EMPTY, TypeOperations.IS_EMPTY });

        /// <summary>
        /// The operation names of one field type, in screen order, as the operation options of the
        /// kind that sample has; a name the kind does not hold (a boolean has only true and false) is
        /// left out.
        /// </summary>
        private static Object[] options(FilterExprOpKind sample, Object[] names)
        {
            // Only names the sample's family can express are added, so the returned array may be
            // shorter than names but never longer.
            java.util.ArrayList result = new java.util.ArrayList();
            // Names are visited in array order, and that order becomes the order in which options
            // are offered for the type.
            for (int i = 0; i < names.Length; i++)
            {
                // The sample only selects which of the five family mappings in asOpKind runs. Its
                // own operator value is never read, so any operator of the right family works as
                // the sample.
                FilterExprOpKind kind = asOpKind(sample, (String)names[i]);
                // A null kind means the family has no case for this name. The name is skipped
                // quietly, unlike an unknown family, which throws inside asOpKind.
                if (kind != null)
                { result.add(FilterExprOpKindOption.createOp(kind)); }
            }
            // The array built here is the instance the static field keeps. Callers must not change
            // it, because every later call for the same type returns it again.
            return result.toArray();
        }

        /// <summary>
        /// Maps an operation name to the screen kind of the sample's family. It returns null when
        /// the family has no operator of that name. It is used only while the static option arrays
        /// are built, and it is not the public asOpKind overload that takes a stored FilterExprOp.
        /// </summary>
        private static FilterExprOpKind asOpKind(FilterExprOpKind sample, String name)
        {
            if (sample.isNumberOp())
            {
                // The names are tested one after another in this chain. For example, POSITIVE
                // gives createPositive, which is then wrapped as a number operator. A name such as
                // IS_TRUE matches none of the tests and ends in null.
                NumberOpKind k = name == TypeOperations.POSITIVE ? NumberOpKind.createPositive() : name == TypeOperations.NEGATIVE ? NumberOpKind.createNegative()
                : name == TypeOperations.ZERO ? NumberOpKind.createZero() : name == TypeOperations.BETWEEN ? NumberOpKind.createBetween()
                : name == TypeOperations.EQUAL ? NumberOpKind.createEqual() : name == TypeOperations.GT ? NumberOpKind.createGt()
                : name == TypeOperations.LT ? NumberOpKind.createLt() : name == TypeOperations.GT_EQUAL ? NumberOpKind.createGtEqual()
                : name == TypeOperations.LT_EQUAL ? NumberOpKind.createLtEqual() : name == TypeOperations.NOT_EQUAL ? NumberOpKind.createNotEqual()
                : name == TypeOperations.IS_NULL ? NumberOpKind.createIsNull() : name == TypeOperations.IS_NOT_NULL ? NumberOpKind.createIsNotNull() : null;
                // The family wrapper is added only when a name matched, so callers see either a
                // complete number operator kind or null.
                return k == null ? null : FilterExprOpKind.createNumberOp(k);
            }
            if (sample.isStringOp())
            {
                // There are eleven string cases, one for each name in STRING_OP. STARTS_WITH,
                // ENDS_WITH and CONTAINS exist only in this family, so passing them with a number
                // or date sample gives null.
                StringOpKind k = name == TypeOperations.EQUAL ? StringOpKind.createEqual() : name == TypeOperations.STARTS_WITH ? StringOpKind.createStartsWith()
                : name == TypeOperations.ENDS_WITH ? StringOpKind.createEndsWith() : name == TypeOperations.CONTAINS ? StringOpKind.createContains()
                : name == TypeOperations.GT ? StringOpKind.createGt() : name == TypeOperations.LT ? StringOpKind.createLt()
                : name == TypeOperations.GT_EQUAL ? StringOpKind.createGtEqual() : name == TypeOperations.LT_EQUAL ? StringOpKind.createLtEqual()
                : name == TypeOperations.NOT_EQUAL ? StringOpKind.createNotEqual() : name == TypeOperations.IS_NULL ? StringOpKind.createIsNull()
                : name == TypeOperations.IS_NOT_NULL ? StringOpKind.createIsNotNull() : null;
                return k == null ? null : FilterExprOpKind.createStringOp(k);
            }
            if (sample.isDateOp())
            {
                // YEAR and MONTH have cases only in the date family. AFTER and BEFORE also appear
                // nowhere else, while EQUAL, NOT_EQUAL and the null checks are shared with the
                // other families.
                DateOpKind k = name == TypeOperations.BETWEEN ? DateOpKind.createBetween() : name == TypeOperations.AFTER ? DateOpKind.createAfter()
                : name == TypeOperations.BEFORE ? DateOpKind.createBefore() : name == TypeOperations.YEAR ? DateOpKind.createYear()
                : name == TypeOperations.MONTH ? DateOpKind.createMonth() : name == TypeOperations.EQUAL ? DateOpKind.createEqual()
                : name == TypeOperations.NOT_EQUAL ? DateOpKind.createNotEqual() : name == TypeOperations.IS_NULL ? DateOpKind.createIsNull()
                : name == TypeOperations.IS_NOT_NULL ? DateOpKind.createIsNotNull() : null;
                return k == null ? null : FilterExprOpKind.createDateOp(k);
            }
            if (sample.isBooleanOp())
            {
                // Only the two truth names have a case here. This is why BOOLEAN_OP shrinks to is
                // true and is false.
                BooleanOpKind k = name == TypeOperations.IS_TRUE ? BooleanOpKind.createIsTrue() : name == TypeOperations.IS_FALSE ? BooleanOpKind.createIsFalse() : null;
                return k == null ? null : FilterExprOpKind.createBooleanOp(k);
            }
            // The exist family reuses BooleanOpKind values but is wrapped with createExistOp. The
            // label and save steps then tell it apart from a plain boolean.
            if (sample.isExistOp())
            {
                // Stored as is true for "is not empty" and is false for "is empty" (see convert).
                BooleanOpKind k = name == TypeOperations.IS_NOT_EMPTY ? BooleanOpKind.createIsTrue() : name == TypeOperations.IS_EMPTY ? BooleanOpKind.createIsFalse() : null;
                return k == null ? null : FilterExprOpKind.createExistOp(k);
            }
            // This is reached only when the sample belongs to none of the five families tested
            // above, and the sample is attached to the error.
            throw Err.errM(sample);
        }

        /**
        * dummy basic filter
        */
        public static readonly IdBasicFilterM DUMMY_BASIC_FILTER = IdBasicFilterM.create("", genrap.ui.appLogic.filter.types.BasicFilterM.create(BasicFilterField.createRefExpr(genrap.logic.intf.types.ValueRefExpr.mkRefExpr("", DataType.createString())), FilterExprOpKindOption.createNone(), genrap.ui.appLogic.filter.types.FilterExprOpArgs.EMPTY), genrap.odl.intf.types.datatypes.DataValueArray.EMPTY);

        /**
         * dummy extended filter
         */
        public static readonly IdExtendedFilterM DUMMY_EXT_FILTER = IdExtendedFilterM.create("", genrap.ui.appLogic.filter.types.ExtendedFilterM.create(""));

        /**
         * Gets the types operations for type.
         * 
         * @param type
         *        object
         * @param isExist
         *        the is exist
         * @return types operations
         */
        public static Object[] getOperationsForType(DataType type, bool isExist)
        {
            // Integers and decimals share the number list. isExist only matters for booleans,
            // since only exist fields give a boolean type that should offer the empty / not empty
            // pair.
            if (type.isInteger())
            { return NUMBER_OP; }
            else
            if (type.isBoolean())
            {
                // An exist field of boolean type gets EXIST_OP, offering is not empty and is
                // empty. Any other boolean field gets BOOLEAN_OP, offering is true and is false.
                // Both lists come from the same underlying BooleanOpKind values.
                if (isExist)
                { return EXIST_OP; }
                else
                { return BOOLEAN_OP; }
            }
            else
            if (type.isDecimal())
            { return NUMBER_OP; }
            else
            if (type.isString())
            { return STRING_OP; }
            else
            if (type.isDatetime())
            { return DATE_OP; }
            else
            {
                // An error type fails with a plain error; any other type not handled above, such
                // as one added later, fails with the type attached.
                if (type.isError())
                { throw Err.err(); }
                throw Err.errM(type);
            }
        }

        /**
         * @param operation
         *        the operation
         * 
         * @param dictionary
         *        the dictionary
         * 
         * @return the operation name
         */
        public static String getOperationName(FilterExprOpKindOption operation, Dictionary dictionary)
        {
            // Returns the label shown for an operator choice. The "none" choice and a real
            // operator take separate paths, and any other option shape throws.
            String result;
            // The "none" option has its own generic label, used when no operator is chosen yet.
            if (operation.isNone())
            {
                // The dictionary lookup returns a wrapper whose get() yields the label. The cast
                // to String assumes the entry holds text, the same pattern every label method
                // below uses.
                result = (String)dictionary.get(KeyMessageDictionaryMapping.getFilterOperationName()).get();
            }
            else
            if (operation.isOp())
            {
                // A chosen operator is unwrapped and passed to the overload that dispatches on the
                // operator family.
                result = getOperationName(operation.asOp(), dictionary);
            }
            else
            { throw Err.errM(operation); }
            return result;
        }

        /// <summary>
        /// Dispatches on the family to the label method for that family. Exist operators go to
        /// getExistOperationName rather than the boolean overload. As a result, the same is true
        /// value reads as "is not empty" for an exist field and as "true" for a plain boolean.
        /// </summary>
        private static String getOperationName(FilterExprOpKind kind, Dictionary dictionary)
        {
            String result;
            if (kind.isStringOp())
            {
                // String kinds are labelled by the StringOpKind overload, which throws for a kind
                // it does not list.
                result = getOperationName(kind.asStringOp(), dictionary);
            }
            else
            if (kind.isDateOp())
            {
                result = getOperationName(kind.asDateOp(), dictionary);
            }
            else
            if (kind.isNumberOp())
            {
                result = getOperationName(kind.asNumberOp(), dictionary);
            }
            else
            if (kind.isBooleanOp())
            {
                result = getOperationName(kind.asBooleanOp(), dictionary);
            }
            else
            if (kind.isExistOp())
            {
                // asExistOp yields a BooleanOpKind, so the exist path reuses the boolean type but
                // with its own labels.
                result = getExistOperationName(kind.asExistOp(), dictionary);
            }
            else
            { throw Err.errM(kind); }
            return result;
        }

        /// <summary>
        /// Labels for exist operators: is true reads as "is not empty" and is false as "is empty",
        /// matching how convert stores them.
        /// </summary>
        private static String getExistOperationName(BooleanOpKind kind, Dictionary dictionary)
        {
            String result;
            // Is true maps to the "is not empty" label. This matches asOpKind, which turns
            // IS_NOT_EMPTY into is true, and convert, which saves it as a boolean is true.
            if (kind.isIsTrue())
            {
                result = (String)dictionary.get(OtherlabelDictLabelKeys.getIsNotEmpty()).get();
            }
            else
            if (kind.isIsFalse())
            {
                // Is false maps to the "is empty" label, the reverse half of the same pairing.
                result = (String)dictionary.get(OtherlabelDictLabelKeys.getIsEmpty()).get();
            }
            else
            { throw Err.errM(kind); }
            return result;
        }

        private static String getOperationName(StringOpKind kind, Dictionary dictionary)
        {
            // Starts with the "equals" label only so the variable has a type; every branch that
            // does not throw replaces it.
            var lang = dictionary.get(ControlconstDictLabelKeys.getEquals());
            // Each string kind has its own label key, and one key is looked up per call. The
            // Great, Less, GreatEqual and LessEqual keys are shared with the number labels.
            if (kind.isEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getEquals());
            }
            else
            if (kind.isStartsWith())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getStartsWith());
            }
            else
            if (kind.isEndsWith())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getEndsWith());
            }
            else
            if (kind.isContains())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getContains());
            }
            else
            if (kind.isGt())
            {
                // Greater than uses the getGreat key, the same key the number overload uses.
                // Changing this key changes the label for both strings and numbers.
                lang = dictionary.get(ControlconstDictLabelKeys.getGreat());
            }
            else
            if (kind.isLt())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getLess());
            }
            else
            if (kind.isGtEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getGreatEqual());
            }
            else
            if (kind.isLtEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getLessEqual());
            }
            else
            if (kind.isNotEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getNotEquals());
            }
            else
            if (kind.isIsNull())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getIsNull());
            }
            else
            if (kind.isIsNotNull())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getIsNotNull());
            }
            else
            { throw Err.errM(kind); }
            // get() is called only on the last lookup made. The cast assumes the entry is text, as
            // in the other label methods.
            return (String)lang.get();
        }

        private static String getOperationName(DateOpKind kind, Dictionary dictionary)
        {
            // Starts with the "between" label only to give the variable a type; each branch that
            // does not throw sets it again.
            var lang = dictionary.get(ControlconstDictLabelKeys.getBetween());
            // Date labels reuse the shared Equals, NotEquals, Between and null check keys. After,
            // Before, Year and Month have keys of their own.
            if (kind.isBetween())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getBetween());
            }
            else
            if (kind.isAfter())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getAfter());
            }
            else
            if (kind.isBefore())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getBefore());
            }
            else
            if (kind.isYear())
            {
                // Year and month have their own label keys. Each takes one value, which the stored
                // date operator holds inside its case (see getArg).
                lang = dictionary.get(ControlconstDictLabelKeys.getYear());
            }
            else
            if (kind.isMonth())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getMonth());
            }
            else
            if (kind.isEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getEquals());
            }
            else
            if (kind.isNotEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getNotEquals());
            }
            else
            if (kind.isIsNull())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getIsNull());
            }
            else
            if (kind.isIsNotNull())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getIsNotNull());
            }
            else
            { throw Err.errM(kind); }
            return (String)lang.get();
        }

        private static String getOperationName(NumberOpKind kind, Dictionary dictionary)
        {
            // Starts with the "positive" label only to give the variable a type; each branch that
            // does not throw sets it again.
            var lang = dictionary.get(ControlconstDictLabelKeys.getPositive());
            // The sign tests positive, negative and zero have keys of their own. The comparisons
            // reuse the same keys as strings and dates.
            if (kind.isPositive())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getPositive());
            }
            else
            if (kind.isNegative())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getNegative());
            }
            else
            if (kind.isZero())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getZero());
            }
            else
            if (kind.isBetween())
            {
                // Between shares its label key with the date between label, so both read the same
                // on screen.
                lang = dictionary.get(ControlconstDictLabelKeys.getBetween());
            }
            else
            if (kind.isEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getEquals());
            }
            else
            if (kind.isGt())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getGreat());
            }
            else
            if (kind.isLt())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getLess());
            }
            else
            if (kind.isGtEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getGreatEqual());
            }
            else
            if (kind.isLtEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getLessEqual());
            }
            else
            if (kind.isNotEqual())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getNotEquals());
            }
            else
            if (kind.isIsNull())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getIsNull());
            }
            else
            if (kind.isIsNotNull())
            {
                lang = dictionary.get(ControlconstDictLabelKeys.getIsNotNull());
            }
            else
            { throw Err.errM(kind); }
            return (String)lang.get();
        }

        private static String getOperationName(BooleanOpKind kind, Dictionary dictionary)
        {
            // True/false labels for a plain boolean field; exist fields use getExistOperationName.
            var lang = dictionary.get(OtherlabelDictLabelKeys.getTrue());
            // Plain boolean fields show the true and false labels. Exist fields never reach this
            // method, because the FilterExprOpKind overload sends them to getExistOperationName.
            if (kind.isIsTrue())
            {
                lang = dictionary.get(OtherlabelDictLabelKeys.getTrue());
            }
            else
            if (kind.isIsFalse())
            {
                lang = dictionary.get(OtherlabelDictLabelKeys.getFalse());
            }
            else
            { throw Err.errM(kind); }
            return (String)lang.get();
        }

        /**
        * @param op
        *        the op
        * 
        * @return the num args
        */
        public static int getNumArgs(FilterExprOp op)
        {
            // The stored operator is first turned into a screen kind and wrapped as an option. For
            // example, a stored number between becomes a number kind with isOp true, and the count
            // comes out as 2. A stored boolean operator gives 0, whatever the field.
            int result = getNumArgs(convert(op));
            return result;
        }

        /// <summary>
        /// No operator chosen means no value boxes are shown.
        /// </summary>
        private static int getNumArgs(FilterExprOpKindOption kind)
        {
            int result;
            // A none option is counted as 0, so a screen with no operator chosen asks for no
            // values.
            if (kind.isNone())
            {
                result = 0;
            }
            else
            if (kind.isOp())
            {
                // A real operator is counted by the FilterExprOpKind overload, which dispatches on
                // the family.
                result = getNumArgs(kind.asOp());
            }
            else
            { throw Err.errM(kind); }
            return result;
        }

        /// <summary>
        /// Every string comparison takes one value; is null and is not null take none.
        /// </summary>
        private static int getNumArgs(StringOpKind kind)
        {
            // The nine value-taking kinds plus the two null checks make up the same eleven kinds
            // that STRING_OP offers. A kind outside that set throws.
            int result;
            if (kind.isEqual() || kind.isStartsWith() || kind.isEndsWith() || kind.isContains() || kind.isGt()
            || kind.isGtEqual() || kind.isLt() || kind.isLtEqual() || kind.isNotEqual())
            {
                result = 1;
            }
            else
            if (kind.isIsNull() || kind.isIsNotNull())
            {
                result = 0;
            }
            else
            { throw Err.errM(kind); }
            return result;
        }

        /// <summary>
        /// Between needs two values, a lower and an upper, and the null checks need none; every
        /// other date operator needs one. These counts must match what convert reads from opArgs
        /// and what getArg accepts as an index.
        /// </summary>
        private static int getNumArgs(DateOpKind op)
        {
            int result;
            if (op.isBetween())
            {
                result = 2;
            }
            else
            if (op.isAfter() || op.isBefore() || op.isYear() || op.isMonth() || op.isEqual() || op.isNotEqual())
            {
                result = 1;
            }
            else
            if (op.isIsNull() || op.isIsNotNull())
            {
                result = 0;
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /// <summary>
        /// The number counts follow the same pattern as dates: 2 for between, 1 for comparisons,
        /// and 0 for the null checks and the three sign tests.
        /// </summary>
        private static int getNumArgs(NumberOpKind op)
        {
            int result;
            // Positive, negative and zero test the field's sign, so they need no value.
            if (op.isPositive() || op.isNegative() || op.isZero())
            {
                result = 0;
            }
            else
            if (op.isBetween())
            {
                result = 2;
            }
            else
            if (op.isEqual() || op.isGt() || op.isLt() || op.isGtEqual() || op.isLtEqual() || op.isNotEqual())
            {
                result = 1;
            }
            else
            if (op.isIsNull() || op.isIsNotNull())
            {
                result = 0;
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /**
        * @param op
        *        the op
        * @param arg
        *        the arg
        * @return the filter expr op kind option
        */
        public static FilterExprOpKindOption convert(FilterExprOp op, BasicFilterField arg)
        {
            // Stored operator to screen operator; the field decides whether a boolean operator
            // shows as an exist operator.
            return FilterExprOpKindOption.createOp(asOpKind(op, isExist(arg)));
        }

        /// <summary>
        /// Always passes false for isExist, so a stored boolean operator becomes a boolean kind
        /// here. The argument count is 0 either way, so getNumArgs(FilterExprOp) does not depend on
        /// the field.
        /// </summary>
        private static FilterExprOpKindOption convert(FilterExprOp op)
        {
            return FilterExprOpKindOption.createOp(asOpKind(op, false));
        }

        /**
        * @param op
        *        the op
        * @param isExist
        *        the is exist
        * @return the filter expr op kind
        */
        public static FilterExprOpKind asOpKind(FilterExprOp op, bool isExist)
        {
            FilterExprOpKind result;
            if (op.isStringOp())
            {
                // A stored string operator keeps its operator apart from its operand. Only the
                // operator part is read here and the operand is not used; getArg reads the
                // operand.
                result = FilterExprOpKind.createStringOp(asOpKind(op.asStringOp().getOperator()));
            }
            else
            if (op.isDateOp())
            {
                // A date operator holds its values inside its case. asOpKind keeps only which case
                // it is and drops those values.
                result = FilterExprOpKind.createDateOp(asOpKind(op.asDateOp()));
            }
            else
            if (op.isNumberOp())
            {
                // Numbers are handled like dates: only the case is kept, and any values stay in
                // the stored operator for getArg.
                result = FilterExprOpKind.createNumberOp(asOpKind(op.asNumberOp()));
            }
            else
            if (op.isBooleanOp())
            {
                // The same stored boolean operator maps to two screen operators, chosen only by
                // isExist; a wrong flag shows true/false labels for an exist field or the reverse.
                if (isExist)
                {
                    // For example, a stored is true on an exist field becomes an exist is true,
                    // and getExistOperationName labels it "is not empty".
                    result = FilterExprOpKind.createExistOp(asOpKind(op.asBooleanOp()));
                }
                else
                {
                    // The same stored is true on a plain boolean field becomes a boolean is true,
                    // labelled "true".
                    result = FilterExprOpKind.createBooleanOp(asOpKind(op.asBooleanOp()));
                }
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /// <summary>
        /// Decides whether a boolean operator on this field reads as is empty / is not empty. Ref
        /// expressions, aggregations and counts give false; exist fields give true; any other field
        /// kind throws.
        /// </summary>
        private static bool isExist(BasicFilterField arg)
        {
            bool result;
            if (arg.isRefExpr() || arg.isAggregation() || arg.isCount())
            {
                // These field kinds treat a stored boolean operator as a true or false test, so
                // convert(op, field) shows them the boolean labels.
                result = false;
            }
            else
            if (arg.isExist())
            {
                // Only exist fields turn a stored boolean operator back into an exist operator.
                // This mirrors convert, which saves exist operators as boolean ones.
                result = true;
            }
            else
            { throw Err.errM(arg); }
            return result;
        }

        /// <summary>
        /// Maps a stored truth value to the screen kind. The same result serves both the boolean
        /// and the exist screen operators, and the caller chooses the wrapper.
        /// </summary>
        private static BooleanOpKind asOpKind(BooleanExprOp op)
        {
            BooleanOpKind result;
            if (op.isIsTrue())
            {
                result = BooleanOpKind.createIsTrue();
            }
            else
            if (op.isIsFalse())
            {
                result = BooleanOpKind.createIsFalse();
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /// <summary>
        /// There is one case for each stored number operator, and together they cover all twelve
        /// number kinds. The operands held by between and the comparisons are not copied, since the
        /// screen kind holds no values.
        /// </summary>
        private static NumberOpKind asOpKind(NumberExprOp op)
        {
            NumberOpKind result;
            if (op.isPositive())
            {
                result = NumberOpKind.createPositive();
            }
            else
            if (op.isNegative())
            {
                result = NumberOpKind.createNegative();
            }
            else
            if (op.isZero())
            {
                result = NumberOpKind.createZero();
            }
            else
            if (op.isBetween())
            {
                result = NumberOpKind.createBetween();
            }
            else
            if (op.isEqual())
            {
                result = NumberOpKind.createEqual();
            }
            else
            if (op.isGt())
            {
                result = NumberOpKind.createGt();
            }
            else
            if (op.isLt())
            {
                result = NumberOpKind.createLt();
            }
            else
            if (op.isGtEqual())
            {
                result = NumberOpKind.createGtEqual();
            }
            else
            if (op.isLtEqual())
            {
                result = NumberOpKind.createLtEqual();
            }
            else
            if (op.isNotEqual())
            {
                result = NumberOpKind.createNotEqual();
            }
            else
            if (op.isIsNull())
            {
                result = NumberOpKind.createIsNull();
            }
            else
            if (op.isIsNotNull())
            {
                result = NumberOpKind.createIsNotNull();
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /// <summary>
        /// There is one case per stored date operator, the reverse of the date convert overload
        /// below. Values held by between and the single-value cases are left for getArg.
        /// </summary>
        private static DateOpKind asOpKind(DateExprOp op)
        {
            DateOpKind result;
            if (op.isBetween())
            {
                result = DateOpKind.createBetween();
            }
            else
            if (op.isAfter())
            {
                result = DateOpKind.createAfter();
            }
            else
            if (op.isBefore())
            {
                result = DateOpKind.createBefore();
            }
            else
            if (op.isYear())
            {
                result = DateOpKind.createYear();
            }
            else
            if (op.isMonth())
            {
                result = DateOpKind.createMonth();
            }
            else
            if (op.isEqual())
            {
                result = DateOpKind.createEqual();
            }
            else
            if (op.isNotEqual())
            {
                result = DateOpKind.createNotEqual();
            }
            else
            if (op.isIsNull())
            {
                result = DateOpKind.createIsNull();
            }
            else
            if (op.isIsNotNull())
            {
                result = DateOpKind.createIsNotNull();
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /// <summary>
        /// There is one case per stored string operator, the reverse of asStringFilterOp. Saving a
        /// string kind and reading it back therefore gives the same kind.
        /// </summary>
        private static StringOpKind asOpKind(StringFilterOperator op)
        {
            StringOpKind result;
            if (op.isEqual())
            {
                result = StringOpKind.createEqual();
            }
            else
            if (op.isStartsWith())
            {
                result = StringOpKind.createStartsWith();
            }
            else
            if (op.isEndsWith())
            {
                result = StringOpKind.createEndsWith();
            }
            else
            if (op.isContains())
            {
                result = StringOpKind.createContains();
            }
            else
            if (op.isGt())
            {
                result = StringOpKind.createGt();
            }
            else
            if (op.isGtEqual())
            {
                result = StringOpKind.createGtEqual();
            }
            else
            if (op.isLt())
            {
                result = StringOpKind.createLt();
            }
            else
            if (op.isLtEqual())
            {
                result = StringOpKind.createLtEqual();
            }
            else
            if (op.isNotEqual())
            {
                result = StringOpKind.createNotEqual();
            }
            else
            if (op.isIsNull())
            {
                result = StringOpKind.createIsNull();
            }
            else
            if (op.isIsNotNull())
            {
                result = StringOpKind.createIsNotNull();
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /**
        * @param i
        *        the i
        * @param op
        *        the op
        * @return the arg
        */
        public static ValueExpr getArg(int i, FilterExprOp op)
        {
            ValueExpr result;
            if (op.isStringOp())
            {
                // A string operator holds one value, so only index 0 is valid. It is returned even
                // for is null / is not null, where it is the empty constant added on saving.
                Err.ensure(i == 0 ? true : false);
                // asStringOp().getValue() reads the operand that the string convert overload
                // stores next to the operator.
                result = op.asStringOp().getValue();
            }
            else
            if (op.isDateOp())
            {
                // Date operators keep their values per case, so reading them is done by the date
                // overload, which checks the index against the case.
                result = getArg(i, op.asDateOp());
            }
            else
            if (op.isNumberOp())
            {
                // Number operators are read by the number overload, which throws for cases that
                // hold no value.
                result = getArg(i, op.asNumberOp());
            }
            else
            if (op.isBooleanOp())
            {
                // Boolean and exist operators have no values to read.
                throw Err.err();
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        private static ValueExpr getArg(int i, NumberExprOp op)
        {
            // These operators carry no value, so asking for one is an error whatever the index.
            if (op.isPositive() || op.isNegative() || op.isZero() || op.isIsNotNull() || op.isIsNull())
            {
                throw Err.err();
            }
            ValueExpr result;
            if (op.isBetween())
            {
                // Between has index 0 for the lower value and index 1 for the upper value; any
                // other index throws.
                if (i == 0)
                {
                    // Example: a between saved from values 10 and 20 gives 10 for index 0 and 20
                    // for index 1, while index 2 throws. The order matches how convert built the
                    // pair.
                    result = op.asBetween().getFirst();
                }
                else
                if (i == 1)
                {
                    result = op.asBetween().getSecond();
                }
                else
                { throw Err.err(); }
            }
            else
            if (op.isEqual())
            {
                // Single value operators accept only index 0.
                Err.ensure(i == 0 ? true : false);
                // asEqual returns the single value held inside the equal case. The other
                // comparisons below work the same way.
                result = op.asEqual();
            }
            else
            if (op.isGt())
            {
                Err.ensure(i == 0 ? true : false);
                result = op.asGt();
            }
            else
            if (op.isLt())
            {
                Err.ensure(i == 0 ? true : false);
                result = op.asLt();
            }
            else
            if (op.isGtEqual())
            {
                Err.ensure(i == 0 ? true : false);
                result = op.asGtEqual();
            }
            else
            if (op.isLtEqual())
            {
                Err.ensure(i == 0 ? true : false);
                result = op.asLtEqual();
            }
            else
            if (op.isNotEqual())
            {
                Err.ensure(i == 0 ? true : false);
                result = op.asNotEqual();
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        private static ValueExpr getArg(int i, DateExprOp op)
        {
            ValueExpr result;
            if (op.isBetween())
            {
                // Same index rule as number between: 0 gives the first value, 1 gives the second.
                if (i == 0)
                {
                    // Example: a date between saved with two dates returns the earlier-entered one
                    // at index 0 and the later-entered one at index 1, the order convert used for
                    // OperandPair.
                    result = op.asBetween().getFirst();
                }
                else
                if (i == 1)
                {
                    result = op.asBetween().getSecond();
                }
                else
                { throw Err.err(); }
            }
            else
            if (op.isAfter())
            {
                Err.ensure(i == 0 ? true : false);
                result = op.asAfter();
            }
            else
            if (op.isBefore())
            {
                Err.ensure(i == 0 ? true : false);
                result = op.asBefore();
            }
            else
            if (op.isYear())
            {
                Err.ensure(i == 0 ? true : false);
                // Year reads its single value from the year case. The meaning of that value is set
                // by the stored operator, not here.
                result = op.asYear();
            }
            else
            if (op.isMonth())
            {
                Err.ensure(i == 0 ? true : false);
                // Month is read the same way as year: one value, index 0 only.
                result = op.asMonth();
            }
            else
            if (op.isEqual())
            {
                Err.ensure(i == 0 ? true : false);
                result = op.asEqual();
            }
            else
            if (op.isNotEqual())
            {
                Err.ensure(i == 0 ? true : false);
                result = op.asNotEqual();
            }
            else
            if (op.isIsNull() || op.isIsNotNull())
            {
                // Null checks carry no value to read.
                throw Err.err();
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /**
        * @param op
        *        the op
        * @return the num args
        */
        public static int getNumArgs(FilterExprOpKind op)
        {
            int result;
            if (op.isStringOp())
            {
                // String, date and number kinds are counted by their own overloads, each of which
                // throws for a kind it does not list.
                result = getNumArgs(op.asStringOp());
            }
            else
            if (op.isDateOp())
            {
                result = getNumArgs(op.asDateOp());
            }
            else
            if (op.isNumberOp())
            {
                result = getNumArgs(op.asNumberOp());
            }
            else
            if (op.isBooleanOp() || op.isExistOp())
            {
                // Boolean and exist operators never take values; the true or false is part of the
                // operator itself.
                result = 0;
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /**
        * @param field
        *        the field
        * @param op
        *        the op
        * @param opArgs
        *        the op args
        * @return the basic filter expr
        */
        public static BasicFilterExpr convert(BasicFilterField field, FilterExprOpKind op, ValueExprs opArgs)
        {
            // Builds the stored filter for one field from the screen operator and the values
            // entered; the value count is checked in the conversion.
            return BasicFilterExpr.create(field, convert(op, opArgs));
        }

        private static FilterExprOp convert(FilterExprOpKind op, ValueExprs opArgs)
        {
            // The count comes from the screen operator, not from the values. For example, a number
            // between gives 2, so opArgs must hold exactly two entries for the check below to
            // pass.
            int numArgs = getNumArgs(op);
            // The number of values must match the operator exactly: 2 for between, 1 for
            // comparisons, 0 for is null, positive, negative, zero, true, false and the exist
            // operators; any mismatch fails here before the expression is built.
            Err.ensure(numArgs == opArgs.size() ? true : false);
            FilterExprOp result;
            if (op.isStringOp())
            {
                // Each family builds its stored operator by reading opArgs by index. The count
                // check above keeps those reads in range.
                result = FilterExprOp.createStringOp(convert(op.asStringOp(), opArgs));
            }
            else
            if (op.isDateOp())
            {
                result = FilterExprOp.createDateOp(convert(op.asDateOp(), opArgs));
            }
            else
            if (op.isNumberOp())
            {
                result = FilterExprOp.createNumberOp(convert(op.asNumberOp(), opArgs));
            }
            else
            if (op.isBooleanOp())
            {
                // A plain boolean is saved directly. Its opArgs is empty after the check, and the
                // boolean overload does not read it.
                result = FilterExprOp.createBooleanOp(convert(op.asBooleanOp(), opArgs));
            }
            else
            if (op.isExistOp())
            {
                // Exist operators have no stored form of their own: they are saved as a boolean
                // operator, is true for "is not empty" and is false for "is empty". Reading back
                // depends on the field being an exist field (see isExist).
                result = FilterExprOp.createBooleanOp(convert(op.asExistOp(), opArgs));
            }
            else
            { throw Err.errM(op); }
            return result;
        }

        /// <summary>
        /// opArgs is not read: true and false carry no values, and the count was already checked to
        /// be 0.
        /// </summary>
        private static BooleanExprOp convert(BooleanOpKind kind, ValueExprs opArgs)
        {
            BooleanExprOp result;
            if (kind.isIsTrue())
            {
                // Is true and is false carry no operand. This same method saves both plain boolean
                // and exist operators.
                result = BooleanExprOp.createIsTrue();
            }
            else
            if (kind.isIsFalse())
            {
                result = BooleanExprOp.createIsFalse();
            }
            else
            { throw Err.errM(kind); }
            return result;
        }

        private static NumberExprOp convert(NumberOpKind kind, ValueExprs opArgs)
        {
            NumberExprOp result;
            if (kind.isPositive())
            {
                // The sign tests store no operand. Their count is 0, so opArgs is empty here.
                result = NumberExprOp.createPositive();
            }
            else
            if (kind.isNegative())
            {
                result = NumberExprOp.createNegative();
            }
            else
            if (kind.isZero())
            {
                result = NumberExprOp.createZero();
            }
            else
            if (kind.isBetween())
            {
                // Index 0 is the first value and index 1 the second of the pair, the same order
                // getArg uses to read them back.
                result = NumberExprOp.createBetween(OperandPair.create(opArgs.get(0), opArgs.get(1)));
            }
            else
            if (kind.isEqual())
            {
                // One-value operators read only index 0. With the count check, opArgs holds
                // exactly one value in this case.
                result = NumberExprOp.createEqual(opArgs.get(0));
            }
            else
            if (kind.isGt())
            {
                result = NumberExprOp.createGt(opArgs.get(0));
            }
            else
            if (kind.isLt())
            {
                result = NumberExprOp.createLt(opArgs.get(0));
            }
            else
            if (kind.isGtEqual())
            {
                result = NumberExprOp.createGtEqual(opArgs.get(0));
            }
            else
            if (kind.isLtEqual())
            {
                result = NumberExprOp.createLtEqual(opArgs.get(0));
            }
            else
            if (kind.isNotEqual())
            {
                result = NumberExprOp.createNotEqual(opArgs.get(0));
            }
            else
            if (kind.isIsNull())
            {
                // The null checks are built without an operand, since their count of 0 left opArgs
                // empty.
                result = NumberExprOp.createIsNull();
            }
            else
            if (kind.isIsNotNull())
            {
                result = NumberExprOp.createIsNotNull();
            }
            else
            { throw Err.errM(kind); }
            return result;
        }

        private static DateExprOp convert(DateOpKind kind, ValueExprs opArgs)
        {
            DateExprOp result;
            if (kind.isBetween())
            {
                // Dates use the same pair order as numbers: index 0 is the first value and index 1
                // the second, matching getArg.
                result = DateExprOp.createBetween(OperandPair.create(opArgs.get(0), opArgs.get(1)));
            }
            else
            if (kind.isAfter())
            {
                // After, before, year, month, equal and not equal each take the one value the
                // check allowed, from index 0.
                result = DateExprOp.createAfter(opArgs.get(0));
            }
            else
            if (kind.isBefore())
            {
                result = DateExprOp.createBefore(opArgs.get(0));
            }
            else
            if (kind.isYear())
            {
                result = DateExprOp.createYear(opArgs.get(0));
            }
            else
            if (kind.isMonth())
            {
                result = DateExprOp.createMonth(opArgs.get(0));
            }
            else
            if (kind.isEqual())
            {
                result = DateExprOp.createEqual(opArgs.get(0));
            }
            else
            if (kind.isNotEqual())
            {
                result = DateExprOp.createNotEqual(opArgs.get(0));
            }
            else
            if (kind.isIsNull())
            {
                // Like numbers, the date null checks store no operand.
                result = DateExprOp.createIsNull();
            }
            else
            if (kind.isIsNotNull())
            {
                result = DateExprOp.createIsNotNull();
            }
            else
            { throw Err.errM(kind); }
            return result;
        }

        private static StringExprOp convert(StringOpKind kind, ValueExprs opArgs)
        {
            ValueExpr operand;
            if (opArgs.size() == 0)
            {
                // A string operator with no argument (is null, is not null) is still stored with
                // an operand, so an empty string constant is used; StringExprOp.create always
                // takes a value.
                operand = ValueExpr.createConstVal(TypedValue.create("", DataType.createString()));
            }
            else
            {
                // A comparison or text match passes its single entered value. The count check
                // guarantees it sits at index 0.
                operand = opArgs.get(0);
            }
            // The stored string operator keeps the operator and the operand as separate parts,
            // unlike number and date operators, which hold their values inside each case.
            return StringExprOp.create(operand, asStringFilterOp(kind));
        }

        /// <summary>
        /// There is one case per screen string kind, the reverse of asOpKind(StringFilterOperator).
        /// The eleven kinds here match the eleven in STRING_OP and getNumArgs.
        /// </summary>
        private static StringFilterOperator asStringFilterOp(StringOpKind kind)
        {
            StringFilterOperator result;
            if (kind.isEqual())
            {
                result = StringFilterOperator.createEqual();
            }
            else
            if (kind.isStartsWith())
            {
                result = StringFilterOperator.createStartsWith();
            }
            else
            if (kind.isEndsWith())
            {
                result = StringFilterOperator.createEndsWith();
            }
            else
            if (kind.isContains())
            {
                result = StringFilterOperator.createContains();
            }
            else
            if (kind.isGt())
            {
                result = StringFilterOperator.createGt();
            }
            else
            if (kind.isGtEqual())
            {
                result = StringFilterOperator.createGtEqual();
            }
            else
            if (kind.isLt())
            {
                result = StringFilterOperator.createLt();
            }
            else
            if (kind.isLtEqual())
            {
                result = StringFilterOperator.createLtEqual();
            }
            else
            if (kind.isNotEqual())
            {
                result = StringFilterOperator.createNotEqual();
            }
            else
            if (kind.isIsNull())
            {
                result = StringFilterOperator.createIsNull();
            }
            else
            if (kind.isIsNotNull())
            {
                result = StringFilterOperator.createIsNotNull();
            }
            else
            { throw Err.errM(kind); }
            return result;
        }
    }
}
