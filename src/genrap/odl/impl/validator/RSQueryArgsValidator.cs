/*
 * Checks the arguments supplied for a query against its declared entity parameters and value
 * parameters, and can also repair them. validateAPIArgs and validateAndCorrectArgs choose a path
 * based on the schema. With a schema, they build an instance and run validateAndCorrect. Without
 * one, they run validateAndCorrectNoODDL. Both paths collect a list of accepted or replacement
 * args and a list of rejected args, then wrap them in a validation result. validateArgs instead
 * runs doCheckArgs, which reports each broken rule through ensure and changes nothing. Entity args
 * are judged by the schema mapping: under SQL their values must match the entity's primary key
 * columns, and under XML they must hold exactly one value. Results of add, remove and concat are
 * always reassigned, so the code relies on these calls returning the updated list.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.odl.impl.common;
using genrap.odl.intf.types.expr;
using com.ms.vjsharp.lang;

namespace genrap.odl.impl.validator
{
    /// <summary>
    /// An instance holds only the schema; the static entry points create one per call whenever a
    /// check needs the schema's mapping.
    /// </summary>
    public class RSQueryArgsValidator
    {
        /// <summary>
        /// Private, so instances come only from the static methods below, each of which passes the
        /// schema it was given.
        /// </summary>
        private RSQueryArgsValidator(ODDLSchema oddl)
        {
            this.oddl = oddl;
        }

        /// <summary>
        /// Same body as validateAndCorrectArgs. A null schema selects the schema-less path, where
        /// every supplied entity argument is treated as invalid and replaced.
        /// </summary>
        public static RSQueryArgsValidationResult validateAPIArgs(RSQueryArgs args, RSQueryParams
             entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull)
        {
            if (oddlOrNull != null)
            {
                var validator = new RSQueryArgsValidator(oddlOrNull);
                return validator.validateAndCorrect(args, entityParams, valueParams);
            }
            else
            {
                return validateAndCorrectNoODDL(args, entityParams, valueParams);
            }
        }

        /// <summary>
        /// Identical to validateAPIArgs; either name gives the same result for the same inputs.
        /// </summary>
        public static RSQueryArgsValidationResult validateAndCorrectArgs(RSQueryArgs args, RSQueryParams
             entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull)
        {
            if (oddlOrNull != null)
            {
                var validator = new RSQueryArgsValidator(oddlOrNull);
                return validator.validateAndCorrect(args, entityParams, valueParams);
            }
            else
            {
                return validateAndCorrectNoODDL(args, entityParams, valueParams);
            }
        }

        /// <summary>
        /// Unlike the two methods above, it corrects nothing and returns nothing; problems surface
        /// only through ensure, ODLErr.warn or showError. It needs a real schema, because checkArg
        /// reads the schema's mapping.
        /// </summary>
        public static void validateArgs(RSQueryArgs args, RSQueryParams @params, RSQueryValueParams
             params2, ODDLSchema oddl)
        {
            var validator = new RSQueryArgsValidator(oddl);
            validator.doCheckArgs(args, @params, params2);
        }

        /// <summary>
        /// Passes the message to ODLErr.validationErr only when the condition is false; a true
        /// condition does nothing.
        /// </summary>
        private static void ensure(bool b, string @string)
        {
            if (!b)
                ODLErr.validationErr(@string);
        }

        /// <summary>
        /// Static wrapper that builds a schema-bound instance so the instance overload can consult
        /// the entity mapping.
        /// </summary>
        public static RSQueryArgs correctEntityArgs(RSQueryArgs args, RSQueryParams entityParams, ODDLSchema
             oddl)
        {
            var validator = new RSQueryArgsValidator(oddl);
            return validator.correctEntityArgs(args, entityParams);
        }

        /// <summary>
        /// When no arg has this name, the same list comes back untouched. Otherwise the first match
        /// is removed and a replacement holding colsNum empty strings is appended, so the arg moves
        /// to the end of the list. For example, colsNum 2 gives the value ("", "").
        /// </summary>
        public static RSQueryArgs resetEntityArg(string argName, int colsNum, RSQueryArgs
             args)
        {
            RSQueryArg arg;
            if (null == (arg = tryFindArg(argName, args)))
                return args;
            else
            {
                // Only the first arg with this name is removed; any later duplicate stays.
                args = removeArg(argName, args);
                args = args.add(RSQueryArg.create(argName, mkEmptyValues(colsNum)));
                return args;
            }
        }

        /// <summary>
        /// Keeps, in their original order, the args whose name is declared as either an entity or a
        /// value parameter. Duplicates of a declared name are all kept.
        /// </summary>
        public static RSQueryArgs removeUnusedArgs(RSQueryArgs args, RSQueryParams @params
            , RSQueryValueParams params2)
        {
            RSQueryArgs newArgs = RSQueryArgs.EMPTY;
            {
                for (int i = 0; i < args.size(); i++)
                {
                    var name = args.get(i).getName();
                    if (@params.hasKey(name) || params2.hasKey(name))
                        newArgs = newArgs.add(args.get(i));
                }
            }
            return newArgs;
        }

        /// <summary>
        /// Builds a value of size copies of the empty string; size 0 yields an empty array, and
        /// size 3 yields ("", "", "").
        /// </summary>
        private static RSQueryArgValue mkEmptyValues(int size)
        {
            var values = DataValueArray.EMPTY;
            for (int i = 0; i < size; i++)
            {
                values = values.add("");
            }
            return RSQueryArgValue.createValue(values);
        }

        //
        // local functions
        //
        private RSQueryArgs correctEntityArgs(RSQueryArgs args, RSQueryParams entityParams
            )
        {
            // The first pass walks the declared entity params in the order getAll returns them, so
            // the corrected entity args come first in the result.
            var newArgs = RSQueryArgs.EMPTY;
            foreach (var entry in entityParams.getAll())
            {
                ocean.common.Err.errN(entry);
                var name = entry.key;
                var arg = RSQueryArgsValidatorHelper.tryFindArg(args, name);
                // An entity param without a supplied arg is simply dropped here, whereas
                // validateAndCorrect inserts a null-value placeholder for it.
                if (arg == null)
                    continue;
                var entRef = entry.value;
                // An arg that fails the mapping check keeps its name but gets the schema's empty
                // value for the referenced entity.
                if (!isEntityArgOK(arg.getValue(), entRef, arg.getName()))
                    newArgs = newArgs.add(RSQueryArg.create(arg.getName(), RSQueryArgHelper.getEmptyEntityArgValue
                        (entRef.getEntityName(), oddl)));
                else
                    newArgs = newArgs.add(arg);
            }
            // The second pass appends every arg that is not an entity param, such as value args
            // and unknown names, in their original order. For example, args [v, e], where e is an
            // entity param, become [e, v].
            for (int i = 0, size = args.size(); i < size; i++)
            {
                var arg = args.get(i);
                if (!entityParams.hasKey(arg.getName()))
                    newArgs = newArgs.add(arg);
            }
            return newArgs;
        }

        /// <summary>
        /// Linear scan that returns the first arg whose name matches, or null when none does.
        /// </summary>
        private static RSQueryArg tryFindArg(string argName, RSQueryArgs args)
        {
            for (int i = 0, size = args.size(); i < size; i++)
            {
                var arg = args.get(i);
                if (StringImpl.equals(arg.getName(), argName))
                    return arg;
            }
            return null;
        }

        /// <summary>
        /// Returns the list unchanged when no arg matches the name.
        /// </summary>
        private static RSQueryArgs removeArg(string argName, RSQueryArgs args)
        {
            for (int i = 0, size = args.size(); i < size; i++)
            {
                var arg = args.get(i);
                if (StringImpl.equals(arg.getName(), argName))
                    return args.remove(i);
            }
            return args;
        }

        private RSQueryArgsValidationResult validateAndCorrect(RSQueryArgs args, RSQueryParams
             entityParams, RSQueryValueParams valueParams)
        {
            var correct = RSQueryArgs.EMPTY;
            var incorrect = RSQueryArgs.EMPTY;
            foreach (var entry in entityParams.getAll())
            {
                ocean.common.Err.errN(entry);
                var name = entry.key;
                var entRef = entry.value;
                // A name declared both as an entity param and as a value param is only reported;
                // processing of it continues.
                if (valueParams.hasKey(name))
                    showError(" duplicate definition of query param, name=" + name);
                var arg = RSQueryArgsValidatorHelper.tryFindArg(args, name);
                if (arg == null)
                {
                    // A missing entity arg counts as correct and gets the helper's null-value
                    // placeholder, so absence alone never makes the result incorrect.
                    correct = correct.add(RSQueryArgsValidatorHelper.makeNullValueForMissingParam(name));
                }
                else
                {
                    // A rejected arg goes into incorrect, while its empty replacement goes into
                    // correct, so the name ends up in both lists.
                    if (!isEntityArgOK(arg.getValue(), entRef, arg.getName()))
                    {
                        incorrect = incorrect.add(arg);
                        correct = correct.add(RSQueryArg.create(arg.getName(), RSQueryArgHelper.getEmptyEntityArgValue
                            (entRef.getEntityName(), oddl)));
                    }
                    else
                        correct = correct.add(arg);
                }
            }
            // Value params are checked by the helper, which returns its own correct and incorrect
            // lists; these are appended after the entity results.
            var validValueParams = RSQueryArgsValidatorHelper.validateValueParams(args, entityParams
                , valueParams);
            correct = correct.concat(validValueParams.getCorrectArgs());
            incorrect = incorrect.concat(validValueParams.getIncorrectArgs());
            // Whatever checkObsoleteArguments returns is added only to incorrect, never to
            // correct.
            incorrect = incorrect.concat(RSQueryArgsValidatorHelper.checkObsoleteArguments(
                args, entityParams, valueParams));
            // De-duplication runs after every concat, so when a name appears both from the entity
            // pass and from the value helper, the earlier entity version is the one kept.
            correct = removeRepeatedArgs(correct);

            // Any incorrect arg makes the result incorrect. That result carries both lists, while
            // the correct result carries only the corrected args.
            if (incorrect.size() > 0)
                return RSQueryArgsValidationResult.createIncorrect(CorrectedQueryArgs.create(correct
                    , incorrect));
            else
                return RSQueryArgsValidationResult.createCorrect(correct);
        }

        /// <summary>
        /// Keeps going after a failure, so every problem is reported before returning false. A name
        /// seen n times is reported n-1 times: for [a, a, a], indexes 0 and 1 each find a later a.
        /// </summary>
        private static bool checkArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams
             valueParams)
        {
            bool ret = true;
            for (int i = 0; i < args.size(); i++)
            {
                var arg = args.get(i);
                if (find(i + 1, arg.getName(), args))
                {
                    ret = false;
                    showError("duplicate param name in parameters: " + arg.getName());
                }
            }
            foreach (var entry in entityParams.getAll())
            {
                ocean.common.Err.errN(entry);
                if (!find(0, entry.key, args))
                {
                    ret = false;
                    showError("no value for param in parameters: " + entry.key);
                }
            }
            foreach (var entry in valueParams.getAll())
            {
                ocean.common.Err.errN(entry);
                if (!find(0, entry.key, args))
                {
                    ret = false;
                    showError("no value for param in parameters: " + entry.key);
                }
            }
            return ret;
        }

        /// <summary>
        /// Searches from index from inclusive; a start at or past the end returns false.
        /// </summary>
        private static bool find(int from, string name, RSQueryArgs args)
        {
            for (int i = from; i < args.size(); i++)
            {
                if (StringImpl.equals(args.get(i).getName(), name))
                    return true;
            }
            return false;
        }

        //
        // NO ODDL validation .... 
        //
        private static RSQueryArgsValidationResult validateAndCorrectNoODDL(RSQueryArgs args, RSQueryParams
            entityParams, RSQueryValueParams valueParams)
        {
            // Without a schema, no entity value can be checked. Each supplied entity arg is
            // therefore reported, replaced with the helper's empty entity value and listed as
            // incorrect, so any supplied entity arg makes the result incorrect. Entity params
            // without an arg are skipped and get no placeholder.
            var correct = RSQueryArgs.EMPTY;
            var incorrect = RSQueryArgs.EMPTY;
            foreach (var entry in entityParams.getAll())
            {
                ocean.common.Err.errN(entry);
                var name = entry.key;
                if (valueParams.hasKey(name))
                    showError(" duplicate definition of query param, name=" + name);
                var arg = RSQueryArgsValidatorHelper.tryFindArg(args, name);
                if (arg == null)
                    continue;
                showError("deleted invalid entity argument, name=" + name);
                correct = correct.add(RSQueryArg.create(arg.getName(), RSQueryArgsValidatorHelper.getEmptyEntityParam(name)));
                incorrect = incorrect.add(arg);
            }
            var validValueParams = RSQueryArgsValidatorHelper.validateValueParams(args, entityParams
                , valueParams);
            correct = correct.concat(validValueParams.getCorrectArgs());
            incorrect = incorrect.concat(validValueParams.getIncorrectArgs());
            incorrect = incorrect.concat(RSQueryArgsValidatorHelper.checkObsoleteArguments(
                args, entityParams, valueParams));
            // As in validateAndCorrect, the first occurrence of each name wins.
            correct = removeRepeatedArgs(correct);
            if (incorrect.size() > 0)
                return RSQueryArgsValidationResult.createIncorrect(CorrectedQueryArgs.create(correct
                    , incorrect));
            else
                return RSQueryArgsValidationResult.createCorrect(correct);
        }

        private void doCheckArgs(RSQueryArgs args, RSQueryParams @params, RSQueryValueParams
             params2)
        {
            // Local constant that hides the field of the same name and value; comparing
            // !hasKey(...) with it is the same as requiring hasKey to be false.
            bool VALID = true;
            // Uniqueness is checked before any per-param lookup, because tryFindArg would
            // otherwise silently use only the first duplicate.
            ensure(areArgsNamesUnique(args), "args names are not unique");
            var entityParams = @params.getAll();
            for (int i = 0; i < entityParams.Length; i++)
            {
                var entryKey = entityParams[i].key;
                var arg = RSQueryArgsValidatorHelper.tryFindArg(args, entryKey);
                // Each declared entity param must have an arg. Its value is then checked against
                // the schema mapping by checkArg.
                ensure(arg != null, " missing arg for query param, name=" + entryKey);
                var entryValue = entityParams[i].value;
                checkArg(arg.getValue(), entryValue, arg.getName());
                // This check also covers the value-param loop, since a name in both sets is caught
                // here from the entity side.
                ensure(!params2.hasKey(entryKey) == VALID, " duplicate definition of query param, name="
                    + entryKey);
            }
            var valueParams = params2.getAll();
            for (int i = 0; i < valueParams.Length; i++)
            {
                var entryKey = valueParams[i].key;
                var entryValue = valueParams[i].value;
                var arg = RSQueryArgsValidatorHelper.tryFindArg(args, entryKey);
                ensure(arg != null, " missing arg for query value param, name=" + entryKey);
                var argValue = arg.getValue();
                // For a list param, every value must match the declared simple type. A none value,
                // or an empty value list, passes with no check.
                if (entryValue.getList())
                {
                    if (argValue.isNone())
                    {
                    }
                    else if (argValue.isValue())
                    {
                        var values = argValue.asValue();
                        for (int j = 0; j < values.size(); j++)
                        {
                            ensure(RSQueryArgHelper.isTypeCorrect(values.get(j), entryValue.getSimpleType())
                                , " incorrect type for query value param, name=" + entryKey);
                        }
                    }
                    else
                        throw ocean.common.Err.errM(argValue);
                }
                else
                {
                    // For a non-list param, a none value is accepted; any other value must hold
                    // exactly one element of the declared type.
                    if (argValue.isNone())
                    {
                    }
                    else if (argValue.isValue())
                    {
                        var values = argValue.asValue();
                        ensure(values.size() == 1, " expected one arg value for value param, name=" + entryKey
                            );
                        ensure(RSQueryArgHelper.isTypeCorrect(values.get(0), valueParams[i].value.getSimpleType
                            ()), " incorrect type for query value param, name=" + entryKey);
                    }
                    else
                        throw ocean.common.Err.errM(argValue);
                    ensure(!@params.hasKey(entryKey) == VALID, " duplicate definition of query param, name="
                        + entryKey);
                }
            }
            // Args that match no declared param produce only a warning, not a validation error.
            for (int i = 0; i < args.size(); i++)
            {
                var argName = args.get(i).getName();
                if (!@params.hasKey(argName) && !params2.hasKey(argName))
                    ODLErr.warn("argument " + argName + " not listed in query params");
            }
        }

        /// <summary>
        /// Removes later duplicates and keeps the first occurrence. j-- is needed because removal
        /// shifts the next arg into slot j. For example, [a, b, a, a] becomes [a, b] and reports
        /// twice.
        /// </summary>
        private static RSQueryArgs removeRepeatedArgs(RSQueryArgs args)
        {
            for (int i = 0; i < args.size(); i++)
            {
                var arg1 = args.get(i);
                for (int j = i + 1; j < args.size(); j++)
                {
                    var arg2 = args.get(j);
                    if (StringImpl.equals(arg1.getName(), arg2.getName()))
                    {
                        showError("args names are not unique");
                        args = args.remove(j);
                        j--;
                    }
                }
            }
            return args;
        }

        /// <summary>
        /// Pairwise comparison; an empty or single-element list is always unique.
        /// </summary>
        private static bool areArgsNamesUnique(RSQueryArgs args)
        {
            for (int i = 0; i < args.size(); i++)
            {
                var arg1 = args.get(i);
                for (int j = i + 1; j < args.size(); j++)
                {
                    var arg2 = args.get(j);
                    if (StringImpl.equals(arg1.getName(), arg2.getName()))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Strict counterpart of isEntityArgOK, reporting through ensure. Under XML, a none value
        /// is only reported, and a value must have exactly XML_PK_SIZE elements. Under SQL, an
        /// unknown entity only triggers a warning, a none value returns at once, and otherwise the
        /// value count must equal the primary key column count.
        /// </summary>
        private void checkArg(RSQueryArgValue value, EntityRef entRef, string name)
        {
            if (oddl.getMapping().isXml())
            {
                if (value.isNone())
                    showError("entity param has no value");
                else if (value.isValue())
                {
                    var values = value.asValue();
                    ensure(values.size() == 1, "arg " + name + " for entity " + entRef.getEntityName()
                         + " must have size == " + XML_PK_SIZE + ", arg value=" + toString(value));
                }
                else
                    throw ocean.common.Err.errM(value);
            }
            else if (oddl.getMapping().isSql())
            {
                var entry = oddl.getMapping().asSql().getEntities().tryGet(entRef.getEntityName
                    ());
                if (entry == null)
                {
                    ODLErr.warn("unknown entity " + entRef.getEntityName() + " for arg " + name);
                }
                else
                {
                    int pkSize = entry.getPkCols().size();
                    var pkCols = entry.getPkCols();
                    if (value.isNone())
                    {
                        return;
                    }
                    if (value.isValue())
                    {
                        var values = value.asValue();
                        ensure(values.size() == pkSize, "arg " + name + " for entity " + entRef.getEntityName
                            () + " must have size == " + pkSize + ", arg value=" + toString(value));
                        // An empty string passes the type check for its key column. With two key
                        // columns, ("", "x") is judged only on "x" against the second column's
                        // type.
                        for (int i = 0; i < pkSize; i++)
                            ensure(StringImpl.equals(values.get(i), "") || RSQueryArgHelper.isTypeCorrect(values
                                .get(i), pkCols.get(i).getErType()), "incorrect entity arg key column type"
                                );
                    }
                    else
                        throw ocean.common.Err.errM(value);
                }
            }
            else
                ocean.common.Err.errM(oddl.getMapping());
        }

        /// <summary>
        /// Non-throwing check used by the correcting paths: failures are reported through showError
        /// and return false, so the caller can substitute an empty value. Unlike checkArg, an
        /// unknown SQL entity counts here as a failure.
        /// </summary>
        private bool isEntityArgOK(RSQueryArgValue value, EntityRef entRef, string name)
        {
            var mapping = oddl.getMapping();
            if (mapping.isSql())
            {
                var entry = mapping.asSql().getEntities().tryGet(entRef.getEntityName());
                if (entry == null)
                {
                    showError("unknown entity " + entRef.getEntityName() + " for arg " + name);
                    return false;
                }
                else
                {
                    int pkSize = entry.getPkCols().size();
                    if (value.isNone())
                    {
                        // A none value is valid for SQL-mapped entities, while the XML branch
                        // below rejects it.
                        return true;
                    }
                    else if (value.isValue())
                    {
                        var values = value.asValue();
                        if (values.size() != pkSize)
                        {
                            showError("arg " + name + " for entity " + entRef.getEntityName() + " must have size == "
                                 + pkSize + ", arg value=" + toString(value));
                            return false;
                        }
                        var pkCols = entry.getPkCols();
                        // Columns are compared in key order; a value that is an empty string
                        // passes its column regardless of type.
                        for (int i = 0; i < pkSize; i++)
                            if (!StringImpl.equals(values.get(i), "") && !RSQueryArgHelper.isTypeCorrect(values
                                .get(i), pkCols.get(i).getErType()))
                            {
                                showError("incorrect type for arg " + name);
                                return false;
                            }
                    }
                    else
                        throw ocean.common.Err.errM(value);
                }
            }
            else if (mapping.isXml())
            {
                if (value.isNone())
                {
                    showError("entity param has no value");
                    return false;
                }
                else if (value.isValue())
                {
                    var values = value.asValue();
                    if (values.size() != XML_PK_SIZE)
                    {
                        showError("arg " + name + " for entity " + entRef.getEntityName() + " must have size == "
                             + XML_PK_SIZE + ", arg value=" + toString(value));
                        return false;
                    }
                }
                else
                    throw ocean.common.Err.errM(value);
            }
            else
                throw ocean.common.Err.errM(mapping);
            // Reached for SQL values whose count and every column pass, and for XML values with
            // exactly one element.
            return true;
        }

        /// <summary>
        /// Formats values for error messages: none gives "(none)", ("1", "x") gives "(1, x)", and
        /// an empty value list gives "()".
        /// </summary>
        private string toString(RSQueryArgValue value)
        {
            if (value.isNone())
                return "(none)";
            else if (value.isValue())
            {
                var values = value.asValue();
                var strb = new System.Text.StringBuilder("(");
                for (int i = 0; i < values.size(); i++)
                {
                    if (i != 0)
                        strb.Append(", ");
                    strb.Append(values.get(i));
                }
                return strb.ToString() + ")";
            }
            else
                throw ocean.common.Err.errM(value);
        }

        /// <summary>
        /// Every error message from this class goes through the helper's showError.
        /// </summary>
        private static void showError(string msg)
        {
            RSQueryArgsValidatorHelper.showError(msg);
        }

        /// <summary>
        /// Set once by the constructor. checkArg and isEntityArgOK read its mapping, and it is
        /// passed on to getEmptyEntityArgValue.
        /// </summary>
        private readonly ODDLSchema oddl;
        private const bool VALID = true;
        /// <summary>
        /// Number of values an entity arg must carry when the schema's mapping is XML.
        /// </summary>
        private const int XML_PK_SIZE = 1;
    }
}
