/*
 * Builds the catalogue of constants, operators and functions that the expression editor lists,
 * grouped into named categories whose titles and descriptions come from a Dictionary, and turns
 * one chosen entry into the text to insert plus a cursor offset. getFunctions calls one builder
 * per category. Each builder fetches its strings through str and appends FunctionSpec entries with
 * the addValue, addPref, addInf, addFnc and addLocalFunc helpers, which differ mainly in the
 * FunctionSpecKind they create. getFuncInfo takes one such FunctionSpec and dispatches on its
 * kind. For function kinds it hands the bracketed argument text to getFuncArgs, which either lays
 * out blank slots through mkCommas or quotes a chosen option through getFuncArgsWithSpec. All
 * methods are static, and the only shared state is the set of static readonly ArgType instances
 * reused by every entry, so no call order is required.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.helpers
{
    using System;
    using ocean.common;
    using ocean.models;
    using genrap.lang;
    using genrap.lang.helpers;
    using genrap.ui.lang;
    using genrap.ui.appLogic.ctrls.exprcreator.types;
    using Dictionary = genrap.ui.lang.Dictionary;

    /// <summary>
    /// Holds only static members, so both public entry points, getFunctions and getFuncInfo, are
    /// called without creating an instance.
    /// </summary>
    public class FunctionHelper
    {
        /// <summary>
        /// Each ArgType below is created once when the class initializes, and the same instance is
        /// passed to every spec that uses that type, so lists built by separate getFunctions calls
        /// share them.
        /// </summary>
        private static readonly ArgType BOOL = ArgType.createBool();
        private static readonly ArgType INT = ArgType.createInteger();
        private static readonly ArgType DEC = ArgType.createDecimal();
        private static readonly ArgType DATE = ArgType.createDatetime();
        private static readonly ArgType STR = ArgType.createString();
        /// <summary>
        /// EXPR marks arguments and results that this listing does not tie to one concrete type, as
        /// in the comparison operators, the conversions, nvl and valueref.
        /// </summary>
        private static readonly ArgType EXPR = ArgType.createExpr();
        /// <summary>
        /// LSTG is the first argument of min, max, avg, sum, exists and count, the repeatable
        /// argument of groupby, and the result of where, details and groupby.
        /// </summary>
        private static readonly ArgType LSTG = ArgType.createListing();
        /// <summary>
        /// FIELD appears only as the second argument of the four list aggregates and of #folio.
        /// </summary>
        private static readonly ArgType FIELD = ArgType.createField();
        /// <summary>
        /// DSET is used only as the first argument of where, which is listed only when access
        /// allows it.
        /// </summary>
        private static readonly ArgType DSET = ArgType.createDataSet();

        /// <summary>
        /// Builds the top-level category list in display order. Each title and description comes
        /// from dict, and dict must hold a string for every key used, or str throws. access only
        /// affects the "other" group.
        /// </summary>
        public static FunctionTypes getFunctions(SpecialFunctionsAccess access, Dictionary dict)
        {
            // Starts from the shared empty collection and reassigns result with the value each add
            // returns. The category order is therefore the order of the add calls: constants,
            // conversion, text, date, mathematics, compare, logic, aggregation, local, other.
            FunctionTypes result = FunctionTypes.EMPTY;
            // Every lookup goes through str, so a single dictionary entry that str cannot turn
            // into a String makes the whole call fail rather than leaving out one category.
            String constText = str(dict.get(ControlconstDictLabelKeys.getFunctionConstType()));
            // A leaf wraps the title text and the flat FunctionSpecs list built by the matching
            // get...Specs method.
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(constText, getConstSpecs(dict))));
            String conversionText = str(dict.get(ControlconstDictLabelKeys.getFunctionConversionType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(conversionText, getConversionSpecs(dict))));
            String textText = str(dict.get(ControlconstDictLabelKeys.getFunctionTextType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(textText, getTextSpecs(dict))));
            String dateText = str(dict.get(ControlconstDictLabelKeys.getFunctionDateType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(dateText, getDateSpecs(dict))));
            String mathematicText = str(dict.get(ControlconstDictLabelKeys.getFunctionMathematicType()));
            // Mathematics is the only nested category, holding its own sub-lists.
            result = result.add(FunctionType.createFunctionNode(FunctionNode.create(mathematicText, getMathematicTypes(dict))));
            String compareText = str(dict.get(ControlconstDictLabelKeys.getFunctionCompareType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(compareText, getCompareSpecs(dict))));
            String logicText = str(dict.get(ControlconstDictLabelKeys.getFunctionLogicType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(logicText, getLogicSpecs(dict))));
            String aggregationText = str(dict.get(ControlconstDictLabelKeys.getFunctionAggregationType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(aggregationText, getAggregationSpecs(dict))));
            String localText = str(dict.get(ControlconstDictLabelKeys.getFunctionLocalType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(localText, getLocalFuncSpecs(dict))));
            String otherText = str(dict.get(ControlconstDictLabelKeys.getFunctionOtherType()));
            // access is passed down only here, and no other builder reads it.
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(otherText, getOtherFuncSpecs(access, dict))));
            return result;
        }

        /// <summary>
        /// Order here is the order the sub-categories appear in the editor.
        /// </summary>
        private static FunctionTypes getMathematicTypes(Dictionary dict)
        {
            // Same reassigning pattern as getFunctions, but all six entries are leaves, so the
            // mathematics node is exactly two levels deep.
            FunctionTypes result = FunctionTypes.EMPTY;
            String baseText = str(dict.get(ControlconstDictLabelKeys.getFunctionMathematicBaseType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(baseText, getMathematicBasic(dict))));
            String expText = str(dict.get(ControlconstDictLabelKeys.getFunctionMathematicExponentialType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(expText, getMathematicExponential(dict))));
            String rootText = str(dict.get(ControlconstDictLabelKeys.getFunctionMathematicRootType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(rootText, getMathematicRoot(dict))));
            String logText = str(dict.get(ControlconstDictLabelKeys.getFunctionMathematicLogarithmicType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(logText, getMathematicLog(dict))));
            String triText = str(dict.get(ControlconstDictLabelKeys.getFunctionMathematicTrigonometricType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(triText, getMathematicTrigonometric(dict))));
            // The last sub-list takes its title from the special-type key and its entries from
            // getMathematicOthers.
            String otherText = str(dict.get(ControlconstDictLabelKeys.getFunctionMathematicSpecialType()));
            result = result.add(FunctionType.createFunctionLeaf(FunctionLeaf.create(otherText, getMathematicOthers(dict))));
            return result;
        }

        private static FunctionSpecs getMathematicExponential(Dictionary dict)
        {
            // sqr, cube and exp take one decimal and return a decimal, while power takes two.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String sqrDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicSqrDes()));
            // With one ArgType after the result this is a one-argument function, so getFuncInfo
            // inserts "sqr( )" with the cursor at 3 + 2 = 5.
            result = addFnc(result, "sqr", sqrDesc, DEC, DEC);
            String cubeDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicCubeDes()));
            result = addFnc(result, "cube", cubeDesc, DEC, DEC);
            String powerDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicPowerDesc()));
            // The two-argument overload builds the ArgArr in call order, so the first DEC after
            // the result is the first slot of the inserted "power( , )", and the cursor lands at
            // 7.
            result = addFnc(result, "power", powerDesc, DEC, DEC, DEC);
            String expDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicExpDesc()));
            result = addFnc(result, "exp", expDesc, DEC, DEC);
            return result;
        }

        private static FunctionSpecs getMathematicLog(Dictionary dict)
        {
            // ln, log2 and log10 take one decimal, and log takes two.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String lnDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicLnDesc()));
            result = addFnc(result, "ln", lnDesc, DEC, DEC);
            String log2Desc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicLog2Desc()));
            result = addFnc(result, "log2", log2Desc, DEC, DEC);
            String log10Desc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicLog10Desc()));
            result = addFnc(result, "log10", log10Desc, DEC, DEC);
            String logDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicLogDesc()));
            result = addFnc(result, "log", logDesc, DEC, DEC, DEC);
            return result;
        }

        private static FunctionSpecs getMathematicRoot(Dictionary dict)
        {
            // root is the only entry in this group with two arguments.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String sqrtDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicSqrtDesc()));
            result = addFnc(result, "sqrt", sqrtDesc, DEC, DEC);
            String cbrtDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicCubeRootDesc()));
            result = addFnc(result, "cbrt", cbrtDesc, DEC, DEC);
            String rootDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicRootDesc()));
            result = addFnc(result, "root", rootDesc, DEC, DEC, DEC);
            return result;
        }

        private static FunctionSpecs getMathematicOthers(Dictionary dict)
        {
            // abs, sign, round, floor and ceil take one argument, and mod, div, minimum and
            // maximum take two.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String absDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicAbsDesc()));
            result = addFnc(result, "abs", absDesc, DEC, DEC);
            String signDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicSignDesc()));
            result = addFnc(result, "sign", signDesc, DEC, DEC);
            // round takes its description from a conversion-group key, although it is listed here.
            String roundDesc = str(dict.get(MessageDictLabelKeys.getFunctionConversionRoundDesc()));
            // round is listed with an INT result, unlike the other functions in this group, which
            // return DEC.
            result = addFnc(result, "round", roundDesc, INT, DEC);
            String floorDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicFloorDesc()));
            result = addFnc(result, "floor", floorDesc, DEC, DEC);
            String ceilDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicCeilDesc()));
            result = addFnc(result, "ceil", ceilDesc, DEC, DEC);
            String modDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicModDesc()));
            result = addFnc(result, "mod", modDesc, DEC, DEC, DEC);
            String divDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicRamainderDesc()));
            result = addFnc(result, "div", divDesc, DEC, DEC, DEC);
            String minimumDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicMinimumDesc()));
            result = addFnc(result, "minimum", minimumDesc, DEC, DEC, DEC);
            String maximumDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicMaximumDesc()));
            result = addFnc(result, "maximum", maximumDesc, DEC, DEC, DEC);
            return result;
        }

        private static FunctionSpecs getMathematicTrigonometric(Dictionary dict)
        {
            // All six trigonometric entries are one-argument functions from DEC to DEC.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String sinDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicSinDesc()));
            result = addFnc(result, "sin", sinDesc, DEC, DEC);
            String cosDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicCosDesc()));
            result = addFnc(result, "cos", cosDesc, DEC, DEC);
            String tanDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicTgDesc()));
            result = addFnc(result, "tan", tanDesc, DEC, DEC);
            String cotDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicCtgDesc()));
            result = addFnc(result, "cot", cotDesc, DEC, DEC);
            String degDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicToDegreesDesc()));
            result = addFnc(result, "degrees", degDesc, DEC, DEC);
            String radDesc = str(dict.get(MessageDictLabelKeys.getFunctionMathematicToRadiansDesc()));
            result = addFnc(result, "radians", radDesc, DEC, DEC);
            return result;
        }

        private static FunctionSpecs getMathematicBasic(Dictionary dict)
        {
            // The basic arithmetic operators are infix entries, so they are inserted padded with
            // spaces and without brackets. For example, "+" becomes " + " with the cursor at 3.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String addText = str(dict.get(MessageDictLabelKeys.getFunctionMathematicAddDesc()));
            // addInf takes the result type first and then the left and right operand types, and
            // here all three are DEC.
            result = addInf(result, "+", addText, DEC, DEC, DEC);
            String subText = str(dict.get(MessageDictLabelKeys.getFunctionMathematicSubDesc()));
            result = addInf(result, "-", subText, DEC, DEC, DEC);
            String mulText = str(dict.get(MessageDictLabelKeys.getFunctionMathematicMulDesc()));
            result = addInf(result, "*", mulText, DEC, DEC, DEC);
            String divText = str(dict.get(MessageDictLabelKeys.getFunctionMathematicDivDesc()));
            result = addInf(result, "/", divText, DEC, DEC, DEC);
            return result;
        }

        private static FunctionSpecs getAggregationSpecs(Dictionary dict)
        {
            // The FIELD argument follows the list, so "sum" is inserted as "sum( , )" with the
            // cursor at 5, in the list slot.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String minText = str(dict.get(MessageDictLabelKeys.getFunctionAggregationMinDesc()));
            // Aggregates take a list followed by a field. exists and count take only the list.
            result = addFnc(result, "min", minText, DEC, LSTG, FIELD);
            String maxText = str(dict.get(MessageDictLabelKeys.getFunctionAggregationMaxDesc()));
            result = addFnc(result, "max", maxText, DEC, LSTG, FIELD);
            String avgText = str(dict.get(MessageDictLabelKeys.getFunctionAggregationAvgDesc()));
            result = addFnc(result, "avg", avgText, DEC, LSTG, FIELD);
            String sumText = str(dict.get(MessageDictLabelKeys.getFunctionAggregationSumDesc()));
            result = addFnc(result, "sum", sumText, DEC, LSTG, FIELD);
            String existsText = str(dict.get(MessageDictLabelKeys.getFunctionAggregationExistsDesc()));
            // exists returns BOOL and count returns INT. Both take only the LSTG argument, giving
            // a single slot such as "count( )".
            result = addFnc(result, "exists", existsText, BOOL, LSTG);
            String countText = str(dict.get(MessageDictLabelKeys.getFunctionAggregationCountDesc()));
            result = addFnc(result, "count", countText, INT, LSTG);
            return result;
        }

        private static FunctionSpecs getLogicSpecs(Dictionary dict)
        {
            // This group mixes three kinds: "!" is a prefix, "&&" and "||" are infix, and the rest
            // are ordinary functions.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String notText = str(dict.get(MessageDictLabelKeys.getFunctionLogicNotDesc()));
            // addPref records only the operand type, and getFuncInfo inserts the bare "!" with the
            // cursor at 1 and no brackets.
            result = addPref(result, "!", notText, BOOL, BOOL);
            String andText = str(dict.get(MessageDictLabelKeys.getFunctionLogicAndDesc()));
            result = addInf(result, "&&", andText, BOOL, BOOL, BOOL);
            String orText = str(dict.get(MessageDictLabelKeys.getFunctionLogicOrDesc()));
            result = addInf(result, "||", orText, BOOL, BOOL, BOOL);
            String ifText = str(dict.get(MessageDictLabelKeys.getFunctionLogicIfDesc()));
            // The "if" result is EXPR, so its type follows the branch expressions rather than
            // being fixed.
            result = addFnc(result, "if", ifText, EXPR, BOOL, EXPR, EXPR);
            String inText = str(dict.get(MessageDictLabelKeys.getFunctionLogicInDesc()));
            // eei is three unnamed EXPR arguments. Even with infinite arity, getFuncArgs lays out
            // only these three blank slots, "in( , , )", with the cursor at 4.
            ArgArr eei = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), EXPR))
                          .add(Arg.create(ArgNameOpt.createNone(), EXPR))
                          .add(Arg.create(ArgNameOpt.createNone(), EXPR));
            // The trailing true marks the last argument as repeatable, so "in" accepts more values
            // than the three listed.
            result = addFnc(result, "in", inText, null, BOOL, eei, true);
            String isnullText = str(dict.get(MessageDictLabelKeys.getFunctionConversionNullDesc()));
            // isnull takes one expression and returns BOOL, while nvl takes two expressions and
            // returns EXPR.
            result = addFnc(result, "isnull", isnullText, BOOL, EXPR);
            String nvlText = str(dict.get(MessageDictLabelKeys.getFunctionConversionNvlDesc()));
            result = addFnc(result, "nvl", nvlText, EXPR, EXPR, EXPR);
            return result;
        }

        private static FunctionSpecs getCompareSpecs(Dictionary dict)
        {
            // Each comparison is an infix entry with two EXPR operands and a BOOL result, and none
            // of them has an option spec or brackets.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String greaterText = str(dict.get(MessageDictLabelKeys.getFunctionCompareGtDesc()));
            result = addInf(result, ">", greaterText, BOOL, EXPR, EXPR);
            String greaterEqText = str(dict.get(MessageDictLabelKeys.getFunctionCompareGeDesc()));
            result = addInf(result, ">=", greaterEqText, BOOL, EXPR, EXPR);
            String smallerText = str(dict.get(MessageDictLabelKeys.getFunctionCompareLtDesc()));
            result = addInf(result, "<", smallerText, BOOL, EXPR, EXPR);
            String smallerEqText = str(dict.get(MessageDictLabelKeys.getFunctionCompareLeDesc()));
            result = addInf(result, "<=", smallerEqText, BOOL, EXPR, EXPR);
            String eqText = str(dict.get(MessageDictLabelKeys.getFunctionCompareEqDesc()));
            result = addInf(result, "==", eqText, BOOL, EXPR, EXPR);
            String notEqText = str(dict.get(MessageDictLabelKeys.getFunctionCompareNeDesc()));
            result = addInf(result, "!=", notEqText, BOOL, EXPR, EXPR);
            return result;
        }

        private static FunctionSpecs getDateSpecs(Dictionary dict)
        {
            FunctionSpecs result = FunctionSpecs.EMPTY;
            // argLabel names the option argument of datepart, datediff and dateadd. It is fetched
            // once and reused for all three.
            String argLabel = str(dict.get(OtherlabelDictLabelKeys.getParameterArg()));
            String constr = str(dict.get(MessageDictLabelKeys.getFunctionDateConstr()));
            // This is inserted literally as a date constant template for the user to edit.
            result = addValue(result, "%\"1900-01-01 00:00:00.000\"", constr, DATE);
            String extractTime = str(dict.get(MessageDictLabelKeys.getFunctionDateExtractTimeDesc()));
            // extracttime and extractdate each take one DATE and return a DATE.
            result = addFnc(result, "extracttime", extractTime, DATE, DATE);
            String extractDate = str(dict.get(MessageDictLabelKeys.getFunctionDateExtractDateDesc()));
            result = addFnc(result, "extractdate", extractDate, DATE, DATE);
            Arg intArg = Arg.create(ArgNameOpt.createNone(), INT);
            // The same Arg instance is added four times. This only works if ArgArr.add keeps
            // references and does not rely on distinct elements.
            ArgArr pppp = ArgArr.EMPTY.add(intArg).add(intArg).add(intArg).add(intArg);
            String createTime = str(dict.get(MessageDictLabelKeys.getFunctionDateCreateTimeDesc()));
            // createtime takes the four INT arguments in pppp with no option spec, so it inserts
            // "createtime( , , , )" with the cursor at 12.
            result = addFnc(result, "createtime", createTime, null, DATE, pppp, false);
            String createDate = str(dict.get(MessageDictLabelKeys.getFunctionDateCreateDateDesc()));
            // createdate uses the plain three-argument overload, so its three INT arguments are
            // unnamed and it has no option spec.
            result = addFnc(result, "createdate", createDate, DATE, INT, INT, INT);
            String datePart = str(dict.get(MessageDictLabelKeys.getFunctionDatePartDesc()));
            ArgSpecArr spacepp = getDatePartOptionSpec(dict);
            // Options fill argument 0, the unit string. Argument 0 is also the only index for
            // which getFuncArgsWithSpec moves the cursor.
            ArgSpec sp = ArgSpec.create(0, spacepp);
            // Argument 0 is the labelled STR option slot and argument 1 is the date. With "year"
            // chosen, the inserted text is datepart("year", ).
            ArgArr atpp = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createValue(argLabel), STR))
                          .add(Arg.create(ArgNameOpt.createNone(), DATE));
            // This call uses the ArgArr overload with an explicit spec, and false keeps the arity
            // fixed at two.
            result = addFnc(result, "datepart", datePart, sp, INT, atpp, false);
            String dateDiff = str(dict.get(MessageDictLabelKeys.getFunctionDateDiffDesc()));
            ArgSpecArr adp = getDateDiffOptionSpec(dict);
            // All three date functions with options place them in argument 0, so each gets the
            // moved cursor from getFuncArgsWithSpec. datediff then has two DATE slots.
            ArgSpec sdatediff = ArgSpec.create(0, adp);
            ArgArr datediffp = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createValue(argLabel), STR))
                          .add(Arg.create(ArgNameOpt.createNone(), DATE))
                          .add(Arg.create(ArgNameOpt.createNone(), DATE));
            // With no option chosen (index -1 or past the end), datediff falls back to three blank
            // slots, "datediff( , , )", with the cursor at 8 + 2 = 10.
            result = addFnc(result, "datediff", dateDiff, sdatediff, INT, datediffp, false);
            String dateadd = str(dict.get(MessageDictLabelKeys.getFunctionDateAddDesc()));
            ArgSpecArr adap = getDateAddOptionSpec(dict);
            ArgSpec sdateadd = ArgSpec.create(0, adap);
            // dateadd's third argument is the INT amount, placed after the date.
            ArgArr dateaddp = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createValue(argLabel), STR))
                          .add(Arg.create(ArgNameOpt.createNone(), DATE))
                          .add(Arg.create(ArgNameOpt.createNone(), INT));
            result = addFnc(result, "dateadd", dateadd, sdateadd, DATE, dateaddp, false);
            String today = str(dict.get(MessageDictLabelKeys.getFunctionDateGetCurrentDate()));
            // today has no arguments, so getFuncInfo inserts "today()" and puts the cursor at 7,
            // after the closing bracket.
            result = addFnc(result, "today", today, DATE);
            return result;
        }

        private static ArgSpecArr getDatePartOptionSpec(Dictionary dict)
        {
            // Ten unit options in a fixed order. An option's position in this list is the index
            // getFuncInfo uses to pick it, so reordering the list changes which option a given
            // index selects.
            ArgSpecArr result = ArgSpecArr.EMPTY.add(mkArgSpec("year", dict.get(MessageDictLabelKeys.getFunctionDatePartYearOption())))
                            .add(mkArgSpec("quarter", dict.get(MessageDictLabelKeys.getFunctionDatePartQuarterOption())))
		            .add(mkArgSpec("month", dict.get(MessageDictLabelKeys.getFunctionDatePartMonthOption())))
		            .add(mkArgSpec("day", dict.get(MessageDictLabelKeys.getFunctionDatePartDayOption())))
		            .add(mkArgSpec("dayofyear", dict.get(MessageDictLabelKeys.getFunctionDatePartDayofyearOption())))
		            .add(mkArgSpec("week", dict.get(MessageDictLabelKeys.getFunctionDatePartWeekOption())))
		            .add(mkArgSpec("hour", dict.get(MessageDictLabelKeys.getFunctionDatePartHourOption())))
		            .add(mkArgSpec("minute", dict.get(MessageDictLabelKeys.getFunctionDatePartMinuteOption())))
		            .add(mkArgSpec("second", dict.get(MessageDictLabelKeys.getFunctionDatePartSecondOption())))
		            .add(mkArgSpec("milis", dict.get(MessageDictLabelKeys.getFunctionDatePartMilisOption())));
            return result;
        }

        private static ArgSpecArr getDateDiffOptionSpec(Dictionary dict)
        {
            // Same ten codes as the datepart list, but each description comes from its own
            // datediff key.
            ArgSpecArr result = ArgSpecArr.EMPTY.add(mkArgSpec("year", dict.get(MessageDictLabelKeys.getFunctionDateDiffYearOption())))
                             .add(mkArgSpec("quarter", dict.get(MessageDictLabelKeys.getFunctionDateDiffQuarterOption())))
		             .add(mkArgSpec("month", dict.get(MessageDictLabelKeys.getFunctionDateDiffMonthOption())))
		             .add(mkArgSpec("day", dict.get(MessageDictLabelKeys.getFunctionDateDiffDayOption())))
		             .add(mkArgSpec("dayofyear", dict.get(MessageDictLabelKeys.getFunctionDateDiffDayofyearOption())))
		             .add(mkArgSpec("week", dict.get(MessageDictLabelKeys.getFunctionDateDiffWeekOption())))
		             .add(mkArgSpec("hour", dict.get(MessageDictLabelKeys.getFunctionDateDiffHourOption())))
		             .add(mkArgSpec("minute", dict.get(MessageDictLabelKeys.getFunctionDateDiffMinuteOption())))
		             .add(mkArgSpec("second", dict.get(MessageDictLabelKeys.getFunctionDateDiffSecondOption())))
		             .add(mkArgSpec("milis", dict.get(MessageDictLabelKeys.getFunctionDateDiffMilisOption())));
            return result;
        }
        private static ArgSpecArr getDateAddOptionSpec(Dictionary dict)
        {
            // Same ten codes again, with descriptions taken from the dateadd keys.
            ArgSpecArr result = ArgSpecArr.EMPTY.add(mkArgSpec("year", dict.get(MessageDictLabelKeys.getFunctionDateAddYearOption())))
                             .add(mkArgSpec("quarter", dict.get(MessageDictLabelKeys.getFunctionDateAddQuarterOption())))
		             .add(mkArgSpec("month", dict.get(MessageDictLabelKeys.getFunctionDateAddMonthOption())))
		             .add(mkArgSpec("day", dict.get(MessageDictLabelKeys.getFunctionDateAddDayOption())))
		             .add(mkArgSpec("dayofyear", dict.get(MessageDictLabelKeys.getFunctionDateAddDayofyearOption())))
		             .add(mkArgSpec("week", dict.get(MessageDictLabelKeys.getFunctionDateAddWeekOption())))
		             .add(mkArgSpec("hour", dict.get(MessageDictLabelKeys.getFunctionDateAddHourOption())))
		             .add(mkArgSpec("minute", dict.get(MessageDictLabelKeys.getFunctionDateAddMinuteOption())))
		             .add(mkArgSpec("second", dict.get(MessageDictLabelKeys.getFunctionDateAddSecondOption())))
		             .add(mkArgSpec("milis", dict.get(MessageDictLabelKeys.getFunctionDateAddMilisOption())));
            return result;
        }

        private static ArgSpecItem mkArgSpec(String spec, Model specDesc)
        {
            // The first argument is stored as the option's spec string, which tryGetSpec later
            // reads back. The second is the description, converted from the dictionary model by
            // str.
            return ArgSpecItem.create(spec, str(specDesc));
        }

        private static FunctionSpecs getTextSpecs(Dictionary dict)
        {
            FunctionSpecs result = FunctionSpecs.EMPTY;
            // pos labels the substr position argument, and len labels the INT length argument of
            // strprefix, strsuffix, substr, lpad and rpad.
            String pos = str(dict.get(OtherlabelDictLabelKeys.getPositionArg()));
            String len = str(dict.get(OtherlabelDictLabelKeys.getLengthArg()));
            String infcat = str(dict.get(MessageDictLabelKeys.getFunctionTextInfixStrcatDesc()));
            // Infix "." joins any two expressions into a string.
            result = addInf(result, ".", infcat, STR, EXPR, EXPR);
            String strlen = str(dict.get(MessageDictLabelKeys.getFunctionTextStrlenDesc()));
            // strlen takes one STR and returns an INT.
            result = addFnc(result, "strlen", strlen, INT, STR);
            String strcat = str(dict.get(MessageDictLabelKeys.getFunctionTextStrcatDesc()));
            // sss holds two unnamed STR arguments. With infinite arity the inserted text still
            // shows just two slots, "strcat( , )".
            ArgArr sss = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), STR))
		             .add(Arg.create(ArgNameOpt.createNone(), STR));
            // Infinite arity: strcat takes two or more strings.
            result = addFnc(result, "strcat", strcat, null, STR, sss, true);
            String strpos = str(dict.get(MessageDictLabelKeys.getFunctionTextStrposDesc()));
            // strpos takes two strings and returns an INT.
            result = addFnc(result, "strpos", strpos, INT, STR, STR);
            String strpre = str(dict.get(MessageDictLabelKeys.getFunctionTextStrprefixDesc()));
            // Named arguments use ArgNameOpt.createValue with a dictionary label, and unnamed ones
            // use createNone.
            ArgArr sint = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), STR))
		              .add(Arg.create(ArgNameOpt.createValue(len), INT));
            result = addFnc(result, "strprefix", strpre, null, STR, sint, false);
            String strsuf = str(dict.get(MessageDictLabelKeys.getFunctionTextStrsufixDesc()));
            // strsuffix gets its own ArgArr, sin, whose contents match sint: one unnamed STR and
            // one labelled INT length.
            ArgArr sin = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), STR))
		              .add(Arg.create(ArgNameOpt.createValue(len), INT));
            result = addFnc(result, "strsuffix", strsuf, null, STR, sin, false);
            String strsub = str(dict.get(MessageDictLabelKeys.getFunctionTextStrsubDesc()));
            ArgArr siin = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), STR))
		              .add(Arg.create(ArgNameOpt.createValue(pos), INT))
		              .add(Arg.create(ArgNameOpt.createValue(len), INT));
            // substr takes a string, then the labelled position and length, so it inserts "substr(
            // , , )" with the cursor at 6 + 2 = 8.
            result = addFnc(result, "substr", strsub, null, STR, siin, false);
            String trim = str(dict.get(MessageDictLabelKeys.getFunctionTextTrimDesc()));
            result = addFnc(result, "trim", trim, STR, STR);
            String lower = str(dict.get(MessageDictLabelKeys.getFunctionTextLowerDesc()));
            result = addFnc(result, "lower", lower, STR, STR);
            String upper = str(dict.get(MessageDictLabelKeys.getFunctionTextUpperDesc()));
            result = addFnc(result, "upper", upper, STR, STR);
            String replace = str(dict.get(MessageDictLabelKeys.getFunctionTextReplaceDesc()));
            // replace takes three strings and extract takes two, and both return STR.
            result = addFnc(result, "replace", replace, STR, STR, STR, STR);
            String extract = str(dict.get(MessageDictLabelKeys.getFunctionTextExtractDesc()));
            result = addFnc(result, "extract", extract, STR, STR, STR);
            String lpad = str(dict.get(MessageDictLabelKeys.getFunctionTextLpadDesc()));
            // sssi is two unnamed STR arguments followed by a labelled INT length.
            ArgArr sssi = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), STR))
		              .add(Arg.create(ArgNameOpt.createNone(), STR))
		              .add(Arg.create(ArgNameOpt.createValue(len), INT));
            result = addFnc(result, "lpad", lpad, null, STR, sssi, false);
            String rpad = str(dict.get(MessageDictLabelKeys.getFunctionTextRpadDesc()));
            // rpad reuses the ArgArr built for lpad, so both share the same signature.
            result = addFnc(result, "rpad", rpad, null, STR, sssi, false);
            return result;
        }

        private static FunctionSpecs getConstSpecs(Dictionary dict)
        {
            // true and false are value entries inserted as bare words, while e and pi are
            // zero-argument functions, so they are inserted as "e()" and "pi()" with the cursor
            // after the bracket.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String trueArg = str(dict.get(ControlconstDictLabelKeys.getFunctionConstTrueDesc()));
            // addValue stores BOOL as the entry's type, and getFuncInfo inserts "true" with the
            // cursor at 4.
            result = addValue(result, "true", trueArg, BOOL);
            String falseArg = str(dict.get(ControlconstDictLabelKeys.getFunctionConstFalseDesc()));
            result = addValue(result, "false", falseArg, BOOL);
            String eArg = str(dict.get(MessageDictLabelKeys.getFunctionMathematicConstEDesc()));
            result = addFnc(result, "e", eArg, DEC);
            String piArg = str(dict.get(MessageDictLabelKeys.getFunctionMathematicConstPiDesc()));
            result = addFnc(result, "pi", piArg, DEC);
            return result;
        }

        private static FunctionSpecs getConversionSpecs(Dictionary dict)
        {
            // Each conversion takes one EXPR and returns its target type: STR, DEC or INT.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String strText = str(dict.get(MessageDictLabelKeys.getFunctionConversionStrDesc()));
            result = addFnc(result, "string", strText, STR, EXPR);
            String decText = str(dict.get(MessageDictLabelKeys.getFunctionConversionDecDesc()));
            result = addFnc(result, "decimal", decText, DEC, EXPR);
            String intText = str(dict.get(MessageDictLabelKeys.getFunctionConversionIntDesc()));
            result = addFnc(result, "int", intText, INT, EXPR);
            return result;
        }

        private static FunctionSpecs getLocalFuncSpecs(Dictionary dict)
        {
            // Local functions are built with addLocalFunc, so the six zero-argument ones are
            // inserted without brackets.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            String argLabel = str(dict.get(OtherlabelDictLabelKeys.getParameterArg()));
            // langLabel names the last #wordy argument.
            String langLabel = str(dict.get(OtherlabelDictLabelKeys.getLangArg()));
            String pageNo = str(dict.get(MessageDictLabelKeys.getFunctionLocalPageNo()));
            // #page has no arguments, so getFuncInfo yields "#page" with the cursor at 5, its end.
            result = addLocalFunc(result, "#page", pageNo, INT);
            String pages = str(dict.get(MessageDictLabelKeys.getFunctionLocalPages()));
            result = addLocalFunc(result, "@page", pages, INT);
            String rowNo = str(dict.get(MessageDictLabelKeys.getFunctionLocalRowNo()));
            result = addLocalFunc(result, "#row", rowNo, INT);
            String rows = str(dict.get(MessageDictLabelKeys.getFunctionLocalRows()));
            result = addLocalFunc(result, "@row", rows, INT);
            String evenRow = str(dict.get(MessageDictLabelKeys.getFunctionLocalEvenRow()));
            // #evenrow and #oddrow return BOOL, while the four page and row entries return INT.
            result = addLocalFunc(result, "#evenrow", evenRow, BOOL);
            String oddRow = str(dict.get(MessageDictLabelKeys.getFunctionLocalOddRow()));
            result = addLocalFunc(result, "#oddrow", oddRow, BOOL);
            String folio = str(dict.get(MessageDictLabelKeys.getFunctionLocalFolio()));
            // fast is the three-option list from getFolioOptionSpec.
            ArgSpecArr fast = getFolioOptionSpec(dict);
            // Index 0 means the folio option string goes into the first argument.
            // getFuncArgsWithSpec quotes it there.
            ArgSpec fs = ArgSpec.create(0, fast);
            ArgArr faa = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createValue(argLabel), STR))
		             .add(Arg.create(ArgNameOpt.createNone(), FIELD));
            // #folio uses the two-argument addLocalFunc overload with spec fs. Choosing option 0
            // gives #folio("page", ) with the cursor at 6 + 9 = 15, in the FIELD slot.
            result = addLocalFunc(result, "#folio", folio, fs, DEC, faa);
            String wordy = str(dict.get(MessageDictLabelKeys.getFunctionLocalWordy()));
            ArgSpecArr wast = getWordyOptionSpec(dict);
            // The option list applies to argument index 3, the fourth argument, which is labelled
            // with argLabel. The language argument after it has no option list.
            ArgSpec ws = ArgSpec.create(3, wast);
            // waa has five arguments: an unnamed DEC, two unnamed STR, the labelled option STR at
            // index 3, and the labelled language STR.
            ArgArr waa = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), DEC))
		             .add(Arg.create(ArgNameOpt.createNone(), STR))
		             .add(Arg.create(ArgNameOpt.createNone(), STR))
		             .add(Arg.create(ArgNameOpt.createValue(argLabel), STR))
		             .add(Arg.create(ArgNameOpt.createValue(langLabel), STR));
            // Because the option is not in slot 0, choosing "tt" gives #wordy( , , , "tt", ) with
            // the cursor left at 6 + 2 = 8, in the first slot.
            result = addLocalFunc(result, "#wordy", wordy, ws, STR, waa);
            return result;
        }

        private static ArgSpecArr getFolioOptionSpec(Dictionary dict)
        {
            // The three folio options keep a fixed order (page, past, present), and a list
            // position is the index getFuncInfo selects by.
            String page = str(dict.get(MessageDictLabelKeys.getFunctionLocalFolioPageOption()));
            String past = str(dict.get(MessageDictLabelKeys.getFunctionLocalFolioPastOption()));
            String present = str(dict.get(MessageDictLabelKeys.getFunctionLocalFolioPresentOption()));
            ArgSpecArr result = ArgSpecArr.EMPTY.add(ArgSpecItem.create("page", page))
                          .add(ArgSpecItem.create("past", past))
                          .add(ArgSpecItem.create("present", present));
            return result;
        }

        private static ArgSpecArr getWordyOptionSpec(Dictionary dict)
        {
            // The six phrases stay as Model values rather than going through str, because
            // mkWordySpec passes them to the dictionary as template arguments.
            Model noneInt = dict.get(MessageDictLabelKeys.getFunctionLocalWordyNoneOptionForInt());
            Model textInt = dict.get(MessageDictLabelKeys.getFunctionLocalWordyTextOptionForInt());
            Model numbInt = dict.get(MessageDictLabelKeys.getFunctionLocalWordyNumbOptionForInt());

            Model noneDec = dict.get(MessageDictLabelKeys.getFunctionLocalWordyNoneOptionForDec());
            Model textDec = dict.get(MessageDictLabelKeys.getFunctionLocalWordyTextOptionForDec());
            Model numbDec = dict.get(MessageDictLabelKeys.getFunctionLocalWordyNumbOptionForDec());

            // Each two-letter code pairs an integer-part mode with a decimal-part mode ('-', 't'
            // or 'n'). The description is built from the matching int and dec phrases. The code
            // "--" is not offered.
            ArgSpecArr result = ArgSpecArr.EMPTY.add(mkWordySpec("t-", textInt, noneDec, dict))
                            .add(mkWordySpec("n-", numbInt, noneDec, dict))
                            .add(mkWordySpec("-t", noneInt, textDec, dict))
                            .add(mkWordySpec("tt", textInt, textDec, dict))
                            .add(mkWordySpec("nt", numbInt, textDec, dict))
                            .add(mkWordySpec("-n", noneInt, numbDec, dict))
                            .add(mkWordySpec("tn", textInt, numbDec, dict))
                            .add(mkWordySpec("nn", numbInt, numbDec, dict));
            return result;
        }

        private static ArgSpecItem mkWordySpec(String @string, Model intM, Model decM, Dictionary dict)
        {
            // The description is a dictionary template filled with the integer-part and
            // decimal-part phrases, in that order.
            String desc = str(dict.get(MessageDictLabelKeys.getFunctionLocalWordyOption(), new Model[] { intM, decM }));
            // @string is the two-letter option code that getFuncArgsWithSpec can quote into the
            // #wordy call.
            return ArgSpecItem.create(@string, desc);
        }

        private static FunctionSpecs getOtherFuncSpecs(SpecialFunctionsAccess access, Dictionary dict)
        {
            // With both access flags false the group still holds groupby, details and valueref.
            // With both true it holds five entries, with sql and where first.
            FunctionSpecs result = FunctionSpecs.EMPTY;
            // sql and where are offered only when access allows them. The other entries in this
            // group are always listed.
            if (access.getSql())
            {
                String sqlText = str(dict.get(MessageDictLabelKeys.getFunctionOtherSql()));
                // sql takes one STR and returns STR.
                result = addFnc(result, "sql", sqlText, STR, STR);
            }
            if (access.getWhere())
            {
                String whereArg = str(dict.get(MessageDictLabelKeys.getFunctionOtherWhere()));
                // where takes a DSET and a STR and returns LSTG.
                result = addFnc(result, "where", whereArg, LSTG, DSET, STR);
            }
            String groupText = str(dict.get(MessageDictLabelKeys.getFunctionOtherGroup()));
            ArgArr ll = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), LSTG));
            // groupby takes one or more list arguments.
            result = addFnc(result, "groupby", groupText, null, LSTG, ll, true);
            String detailsText = str(dict.get(MessageDictLabelKeys.getFunctionOtherDetails()));
            // details takes one INT and returns LSTG, while valueref takes two INT and returns
            // EXPR.
            result = addFnc(result, "details", detailsText, LSTG, INT);
            String valueref = str(dict.get(MessageDictLabelKeys.getFunctionOtherValueRef()));
            result = addFnc(result, "valueref", valueref, EXPR, INT, INT);
            return result;
        }

        private static FunctionSpecs addValue(FunctionSpecs specs, String name, String desc, ArgType type)
        {
            // Value entries carry no argument list, so only the result type is recorded.
            FunctionSpecKind kind = FunctionSpecKind.createValue();
            FunctionSpec spec = FunctionSpec.create(name, desc, kind, type);
            return specs.add(spec);
        }

        private static FunctionSpecs addPref(FunctionSpecs specs, String name, String desc, ArgType result, ArgType arg)
        {
            // A prefix kind records one operand type, and the result type is stored separately on
            // the spec.
            FunctionSpecKind kind = FunctionSpecKind.createPrefix(arg);
            FunctionSpec spec = FunctionSpec.create(name, desc, kind, result);
            return specs.add(spec);
        }

        private static FunctionSpecs addInf(FunctionSpecs specs, String name, String desc, ArgType result, ArgType arg1, ArgType arg2)
        {
            // The infix kind keeps the left and right operand types in the order given.
            FunctionSpecKind kind = FunctionSpecKind.mkInfix(arg1, arg2);
            FunctionSpec spec = FunctionSpec.create(name, desc, kind, result);
            return specs.add(spec);
        }

        private static ArgArr addArg(ArgType arg, ArgArr arr)
        {
            // Every argument added this way is unnamed. Named arguments are built directly with
            // ArgNameOpt.createValue in the category builders.
            return arr.add(Arg.create(ArgNameOpt.createNone(), arg));
        }

        /// <summary>
        /// The overloads expand fixed argument types into an ArgArr of unnamed arguments in the
        /// given order. They all end in the ArgArr overload with finite arity.
        /// </summary>
        private static FunctionSpecs addFnc(FunctionSpecs specs,
                                            String name, String desc, ArgSpec spec, ArgType result,
                                            ArgType arg1, ArgType arg2, ArgType arg3)
        {
            // The nesting runs inside out: arg1 is added to the empty array first, then arg2, then
            // arg3. The array order therefore matches the parameter order, and swapping the
            // nesting would reverse it.
            ArgArr args = addArg(arg3, addArg(arg2, addArg(arg1, ArgArr.EMPTY)));
            return addFnc(specs, name, desc, spec, result, args, false);
        }

        /// <summary>
        /// Overloads without an ArgSpec parameter pass null, so functions added through them always
        /// get blank slots from getFuncArgs.
        /// </summary>
        private static FunctionSpecs addFnc(FunctionSpecs specs, String name, String desc, ArgType result, ArgType arg1, ArgType arg2, ArgType arg3)
        {
            ArgArr args = addArg(arg3, addArg(arg2, addArg(arg1, ArgArr.EMPTY)));
            return addFnc(specs, name, desc, null, result, args, false);
        }

        private static FunctionSpecs addFnc(FunctionSpecs specs, String name, String desc, ArgSpec spec, ArgType result, ArgType arg1, ArgType arg2)
        {
            ArgArr args = addArg(arg2, addArg(arg1, ArgArr.EMPTY));
            return addFnc(specs, name, desc, spec, result, args, false);
        }

        private static FunctionSpecs addFnc(FunctionSpecs specs, String name, String desc, ArgType result, ArgType arg1, ArgType arg2)
        {
            ArgArr args = addArg(arg2, addArg(arg1, ArgArr.EMPTY));
            return addFnc(specs, name, desc, null, result, args, false);
        }

        private static FunctionSpecs addFnc(FunctionSpecs specs, String name, String desc, ArgType result, ArgType arg1)
        {
            ArgArr args = addArg(arg1, ArgArr.EMPTY);
            return addFnc(specs, name, desc, null, result, args, false);
        }

        private static FunctionSpecs addFnc(FunctionSpecs specs, String name, String desc, ArgType result)
        {
            // Zero-argument functions pass ArgArr.EMPTY with finite arity, which makes getFuncArgs
            // produce "()".
            return addFnc(specs, name, desc, null, result, ArgArr.EMPTY, false);
        }

        /// <summary>
        /// specOrNull is optional. When it is null, getFuncArgs inserts blank slots instead of a
        /// quoted option. When infinite is true, the last argument may repeat.
        /// </summary>
        private static FunctionSpecs addFnc(FunctionSpecs specs, String name, String desc, ArgSpec specOrNull, ArgType result, ArgArr args, Boolean infinite)
        {
            // Args bundles the argument array, the arity flag and the optional spec. getFuncArgs
            // reads them back through getArgs, getInfinity and tryGetArgSpec.
            Args argss = Args.create(args, infinite, specOrNull);
            // createFunc marks the entry as an ordinary function, which getFuncInfo routes to
            // getFuncInfoAsFunc with brackets enabled.
            FunctionSpecKind kind = FunctionSpecKind.createFunc(argss);
            FunctionSpec spec = FunctionSpec.create(name, desc, kind, result);
            return specs.add(spec);
        }

        private static FunctionSpecs addLocalFunc(FunctionSpecs specs, String name, String desc, ArgType result)
        {
            // With no arguments and no spec, getFuncArgs returns an empty string for these
            // entries, so the name is inserted alone.
            ArgArr args = ArgArr.EMPTY;
            return addLocalFunc(specs, name, desc, null, result, args);
        }

        private static FunctionSpecs addLocalFunc(FunctionSpecs specs, String name, String desc, ArgSpec spec, ArgType result, ArgType arg1, ArgType arg2)
        {
            // Same inside-out nesting as addFnc, so arg1 becomes argument 0.
            ArgArr args = addArg(arg2, addArg(arg1, ArgArr.EMPTY));
            return addLocalFunc(specs, name, desc, spec, result, args);
        }

        /// <summary>
        /// Local functions are always created with finite arity.
        /// </summary>
        private static FunctionSpecs addLocalFunc(FunctionSpecs specs, String name, String desc, ArgSpec specOrNull, ArgType result, ArgArr args)
        {
            Args argss = Args.create(args, false, specOrNull);
            // createLocalFunc routes the entry to getFuncInfoAsLocalFunc, where brackets is false.
            FunctionSpecKind kind = FunctionSpecKind.createLocalFunc(argss);
            FunctionSpec spec = FunctionSpec.create(name, desc, kind, result);
            return specs.add(spec);
        }

        /// <summary>
        /// Assumes the model holds a String. A null model throws, and any other type fails the
        /// cast.
        /// </summary>
        private static String str(Model strModel)
        {
            return ((String)(strModel.get()));
        }

        /// <summary>
        /// Returns the text to insert for func and the cursor position within that text. argSpecIx
        /// picks an option from the function's ArgSpec and is ignored for values, infix and prefix
        /// kinds. Any other kind throws.
        /// </summary>
        public static FunctionSpecInfo getFuncInfo(int argSpecIx, FunctionSpec func)
        {
            // The kind checks run in a fixed order and the first match wins. The result depends
            // only on the name, argSpecIx and, for the two function kinds, the kind's Args.
            FunctionSpecKind kind = func.getKind();
            FunctionSpecInfo result;
            // Values are inserted as the name itself, with the cursor at its end.
            if (kind.isValue()) result = getFuncInfoAsValue(func.getName());
            else if (kind.isFunc()) result = getFuncInfoAsFunc(func.getName(), argSpecIx, kind.asFunc());
            else if (kind.isInfix()) result = getFuncInfoAsInfix(func.getName());
            else if (kind.isPrefix()) result = getFuncInfoAsPrefix(func.getName());
            else if (kind.isLocalFunc()) result = getFuncInfoAsLocalFunc(func.getName(), argSpecIx, kind.asLocalFunc());
            else throw Err.errM(kind);
            return result;
        }

        private static FunctionSpecInfo getFuncInfoAsValue(String name)
        {
            String s = name;
            return FunctionSpecInfo.create(s, s.Length);
        }

        /// <summary>
        /// Infix operators are padded with spaces on both sides and the cursor goes after the
        /// trailing space. Example: "&amp;&amp;" gives " &amp;&amp; " with the cursor at 4.
        /// </summary>
        private static FunctionSpecInfo getFuncInfoAsInfix(String name)
        {
            String s = " " + name + " ";
            return FunctionSpecInfo.create(s, s.Length);
        }

        private static FunctionSpecInfo getFuncInfoAsPrefix(String name)
        {
            // Prefix operators are inserted as the bare name, unlike infix ones, which get
            // padding. For example, "!" gives the cursor at 1.
            String s = name;
            return FunctionSpecInfo.create(s, s.Length);
        }

        /// <summary>
        /// The cursor offset from getFuncArgs is relative to the bracket text, so the name length
        /// is added. Example: "sqrt" with one argument gives "sqrt( )" and cursor 4+2 = 6.
        /// </summary>
        private static FunctionSpecInfo getFuncInfoAsFunc(String name, int specIx, Args args)
        {
            // Passing true makes getFuncArgs produce "()" even when the function has no arguments.
            FunctionSpecInfo fa = getFuncArgs(true, specIx, args);
            return FunctionSpecInfo.create(name + fa.getInfo(), name.Length + fa.getIx());
        }

        /// <summary>
        /// Same as getFuncInfoAsFunc, but no "()" is added when there are no arguments.
        /// </summary>
        private static FunctionSpecInfo getFuncInfoAsLocalFunc(String name, int specIx, Args args)
        {
            // Passing false lets a zero-argument local function produce empty argument text with
            // offset 0.
            FunctionSpecInfo fa = getFuncArgs(false, specIx, args);
            return FunctionSpecInfo.create(name + fa.getInfo(), name.Length + fa.getIx());
        }

        /// <summary>
        /// brackets is true for ordinary functions and false for local functions. It only matters
        /// when there are no arguments and no spec.
        /// </summary>
        private static FunctionSpecInfo getFuncArgs(Boolean brackets, int specIx, Args args)
        {
            // tryGetArgSpec returns the ArgSpec stored by Args.create, which is null for every
            // function added without one.
            ArgSpec argsOpt = args.tryGetArgSpec();
            // The spec text is used only when the function has an ArgSpec and specIx picks an
            // existing option. Otherwise the code falls back to plain blank argument slots.
            String spec = (argsOpt == null) ? null : tryGetSpec(specIx, argsOpt);
            FunctionSpecInfo result;
            if (spec == null)
            {
                // narg counts only the declared arguments, and infinite arity adds no extra slots.
                int narg = args.getArgs().size();
                if (narg > 0 || args.getInfinity())
                {
                    // Leaves one blank slot per argument, separated by " ,", with the cursor at 2,
                    // just inside "( ". Example: three arguments give "( , , )". With zero
                    // arguments but infinite arity, mkCommas(-1) adds no commas and gives "( )".
                    String info = "(" + mkCommas(narg - 1) + ")";
                    result = FunctionSpecInfo.create(info, 2);
                }
                else if (brackets)
                {
                    String info = "()";
                    // Cursor 2 is after the closing bracket, since there is no slot to fill.
                    result = FunctionSpecInfo.create(info, 2);
                }
                else
                {
                    String info = "";
                    // An offset of 0, added to the name length, places the cursor right after the
                    // name.
                    result = FunctionSpecInfo.create(info, 0);
                }
            }
            else
            {
                // argsOpt is non-null here, because spec is non-null only when argsOpt is. Its
                // getArg index picks the slot that receives the quoted option.
                result = getFuncArgsWithSpec(argsOpt.getArg(), spec, args.getArgs());
            }
            return result;
        }

        /// <summary>
        /// Builds the bracketed argument text with the chosen option string quoted in position
        /// argIx. It returns that text and the cursor offset measured from the start of the bracket
        /// text.
        /// </summary>
        private static FunctionSpecInfo getFuncArgsWithSpec(int argIx, String argSpec, ArgArr arr)
        {
            // Default cursor offset of 2 is used when the spec is not in slot 0. specIx is only
            // moved when argNo == 0 matches argIx.
            int specIx = 2;
            // The buffer starts with "(", so every length measured from it includes that bracket.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("(");
            // For an empty array the loop does not run, and the text is "()" with the cursor at 2.
            int argCnt = arr.size();
            int lastArg = argCnt - 1;
            for (int argNo = 0; argNo < argCnt; argNo++)
            {
                // A space goes before every argument except a spec in slot 0, so a leading spec
                // sits right after "(" while other arguments get " " before them. Example:
                // datediff with spec "day" gives "(\"day\", , )".
                if (argNo > 0 || argNo != argIx) sb.append(" ");
                // When argIx is not below argCnt this branch never runs, and the result matches
                // the blank layout built without a spec, for example "( , , )" with the cursor at
                // 2.
                if (argNo == argIx)
                {
                    sb.append("\"");
                    sb.append(argSpec);
                    sb.append("\"");
                    if (argNo == 0)
                    {
                        // Cursor position for a spec in the first slot. The +1 lands inside the
                        // closing bracket when there is no later argument; the +2 skips the comma
                        // and space that follow. Example: datepart with spec "year" builds
                        // "(\"year\"" (7 chars), so the cursor goes to 9, just after ", " and
                        // before the second argument.
                        specIx = sb.length() + ((argNo >= lastArg) ? 1 : 2);
                    }
                }
                // A comma only goes between arguments, never after the last one. The arguments
                // that are not the spec are left empty, shown as a space for the user to fill.
                if (argNo < lastArg) sb.append(","); // comma betwenn arg
            }
            sb.append(")");
            return FunctionSpecInfo.create(sb.ToString(), specIx);
        }

        /// <summary>
        /// Returns null for an out-of-range index, including a negative one, so callers can pass -1
        /// to mean "no option chosen".
        /// </summary>
        private static String tryGetSpec(int specIx, ArgSpec spec)
        {
            // spec.getSpec() is the option list in the order it was built, so index 0 is the first
            // option added, such as "year" for datepart.
            return ((specIx >= 0) && (specIx < spec.getSpec().size())) ? spec.getSpec().get(specIx).getSpec() : null;
        }

        /// <summary>
        /// Produces args repetitions of " ," followed by one trailing space. Example: args = 2
        /// gives " , , ". Zero or a negative count yields just " ".
        /// </summary>
        private static String mkCommas(int args)
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            for (int i = 0; i < args; i++)
            {
                sb.append(" ");
                sb.append(",");
            }
            sb.append(" ");
            return sb.ToString();
        }
    }
}
