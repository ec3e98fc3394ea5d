/*
 * Translates UFS settings values between the genrap.melvoro.types and genrap.config families,
 * using convert overloads that are chosen by the static type of the argument. Choice-like types
 * are mapped by testing each variant with its is-method and calling the matching create-method on
 * the other side, and Err.errM is thrown when no variant matches. Record-like types are rebuilt by
 * passing each getter into the other side's create in the same position. Property arrays are
 * rebuilt element by element, starting from EMPTY. The public overloads, for working settings and
 * for the filter configuration, call down into these private helpers, which in turn call each
 * other for nested values.
 */
using genrap.config;
using genrap.melvoro.types;
using ocean.common;
using AddUFNames = genrap.config.AddUFNames;
using CustomOptions = genrap.config.CustomOptions;
using PropertiesOptions = genrap.config.PropertiesOptions;
using SeparateUFN = genrap.config.SeparateUFN;
using ShowParams = genrap.config.ShowParams;
using ShowUFNames = genrap.config.ShowUFNames;
using ShowUserDefRel = genrap.config.ShowUserDefRel;
using UFSWorkingMode = genrap.config.UFSWorkingMode;
using UFSLorveNorions = genrap.config.UFSLorveNorions;
using UFPropertyRefArray = genrap.config.UFPropertyRefArray;
using UFSFilterConfig = genrap.config.UFSFilterConfig;
using UFSGroupsToFilter = genrap.config.UFSGroupsToFilter;
using SearchNames = genrap.config.SearchNames;

namespace genrap.ufscomp.helpers
{
    /// <summary>
    /// Converts settings between the genrap.melvoro.types form and the genrap.config form, in both
    /// directions. Each pair of overloads must stay field-for-field mirrored. If a field or variant
    /// is added to one side but not the other, values will be dropped on a round trip, or the
    /// conversion will throw.
    /// </summary>
    public class UFSConfigConverterFunc
    {
        /// <summary>
        /// From the melvoro form to the config form. The reverse conversion takes UFSCompConfig,
        /// not UFSLorveNorions, and carries the user mode as well.
        /// </summary>
        public static UFSLorveNorions convert(genrap.melvoro.types.UFSLorveNorions c)
            {
            // Both parts are converted through the private overloads below, selected by their
            // melvoro argument types.
            return UFSLorveNorions.create(convert(c.getUfsWorkingMode()), convert(c.getPropertiesOptions()));
            }

        private static PropertiesOptions convert(genrap.melvoro.types.PropertiesOptions o)
            {
            // The two variants are tested in turn, and a value that is neither of them reaches
            // Err.errM.
            if (o.isNone())
                return PropertiesOptions.createNone();
            else if (o.isPropertiesToShow())
                return PropertiesOptions.createPropertiesToShow(convert(o.asPropertiesToShow()));
            else
                throw Err.errM(o);
            }

        private static UFPropertyRefArray convert(genrap.melvoro.types.UFPropertyRefArray array)
            {
            // Starting from EMPTY means an empty source array gives back EMPTY.
            UFPropertyRefArray array1 = UFPropertyRefArray.EMPTY;
            for (int i = 0; i < array.size(); i++)
                {
                // Each element is handed to add as it is, in index order, with no per-element
                // conversion, so both array types hold the same element type.
                array1 = array1.add(array.get(i));
                }
            return array1;
            }

        private static UFSWorkingMode convert(genrap.melvoro.types.UFSWorkingMode c)
            {
            if (c.isFullEdit()) return UFSWorkingMode.createFullEdit();
            if (c.isWithReady()) return UFSWorkingMode.createWithReady();
            if (c.isReadOnly()) return UFSWorkingMode.createReadOnly();
            if (c.isOnlyUFN()) return UFSWorkingMode.createOnlyUFN();
            // Every earlier if returns, so although this else binds only to the custom test, it is
            // reached only when no variant matched.
            if (c.isCustom()) return UFSWorkingMode.createCustom(convert(c.asCustom()));
            else throw Err.errM(c);
            }

        private static CustomOptions convert(genrap.melvoro.types.CustomOptions c)
            {
            // Fourteen values are passed by position, and most of them are bool, so two swapped
            // arguments would still compile. The order must follow create's parameter list and
            // match the reverse overload further down.
            return CustomOptions.create(c.getDifferentIconsForUFNames(), convert(c.getAddUFNames()), c.getIsTreeEditable(), c.getCanEditUFNames(), c.getUseDefaultExprFormat(), convert(c.getShowUFNames()),
                                          c.getShowFun(), c.getShowStack(), convert(c.getShowParams()), convert(c.getShowUserDefRel()), c.getShowUFExpr(), c.getShowTypes(), c.getConfirmRemove(), c.getShowFuncHierarchy());
            }

        private static AddUFNames convert(genrap.melvoro.types.AddUFNames c)
            {
            if (c.isAsk()) return AddUFNames.createAsk();
            if (c.isAuto()) return AddUFNames.createAuto();
            if (c.isNever()) return AddUFNames.createNever();
            else throw Err.errM(c);
            }

        private static ShowUFNames convert(genrap.melvoro.types.ShowUFNames c)
            {
            // Six values go in create's order. Only SeparateUFN needs its own conversion; the rest
            // pass through unchanged.
            return ShowUFNames.create(c.getShowUFName(), convert(c.getSeparateUFN()), c.getSeparateOther(), c.getUfnFirst(), c.getValidOnly(), c.getShowOther());
            }

        private static SeparateUFN convert(genrap.melvoro.types.SeparateUFN c)
            {
            if (c.isYes()) return SeparateUFN.createYes();
            if (c.isNo()) return SeparateUFN.createNo();
            if (c.isBoth()) return SeparateUFN.createBoth();
            else throw Err.errM(c);
            }

        /// <summary>
        /// Only the None and Folder variants are mapped, and any other value throws.
        /// </summary>
        private static ShowParams convert(genrap.melvoro.types.ShowParams c)
            {
            if (c.isNone()) return ShowParams.createNone();
            if (c.isFolder()) return ShowParams.createFolder();
            else throw Err.errM(c);
            }

        /// <summary>
        /// The two bools are passed positionally, so their order must match create's parameters.
        /// </summary>
        private static ShowUserDefRel convert(genrap.melvoro.types.ShowUserDefRel c)
            {
            return ShowUserDefRel.create(c.getShowSeparateFolder(), c.getShowInEntity());
            }

        public static genrap.melvoro.types.UFSCompConfig convert(genrap.config.UFSCompConfig c)
            {
            // The user mode is passed through unchanged. The working settings are rebuilt inline
            // into a melvoro UFSLorveNorions, because the class has no config-to-melvoro overload
            // for UFSLorveNorions.
            return genrap.melvoro.types.UFSCompConfig.create(c.getUserMode(), genrap.melvoro.types.UFSLorveNorions.create(convert(c.getLorveNors().getUfsWorkingMode()), convert(c.getLorveNors().getPropertiesOptions())));
            }

        private static genrap.melvoro.types.PropertiesOptions convert(genrap.config.PropertiesOptions o)
            {
            // Mirror of the melvoro-to-config PropertiesOptions conversion, with the same two
            // variants and the same throw for anything else.
            if (o.isNone())
                return genrap.melvoro.types.PropertiesOptions.createNone();
            else if (o.isPropertiesToShow())
                return genrap.melvoro.types.PropertiesOptions.createPropertiesToShow(
                    convert(o.asPropertiesToShow()));
            else
                throw Err.errM(o);
            }

        private static genrap.melvoro.types.UFPropertyRefArray convert(UFPropertyRefArray a)
            {
            // As in the forward direction, an empty array gives EMPTY and elements are added
            // without conversion.
            genrap.melvoro.types.UFPropertyRefArray a1 = genrap.melvoro.types.UFPropertyRefArray.EMPTY;
            for (int i = 0; i < a.size(); i++)
                {
                a1 = a1.add(a.get(i));
                }
            return a1;
            }

        /// <summary>
        /// Variant tests mirror the forward working-mode conversion. A value matching none of the
        /// five variants throws.
        /// </summary>
        private static genrap.melvoro.types.UFSWorkingMode convert(genrap.config.UFSWorkingMode c)
            {
            if (c.isFullEdit()) return genrap.melvoro.types.UFSWorkingMode.createFullEdit();
            if (c.isWithReady())  return genrap.melvoro.types.UFSWorkingMode.createWithReady();
            if (c.isReadOnly())  return genrap.melvoro.types.UFSWorkingMode.createReadOnly();
            if (c.isOnlyUFN())  return genrap.melvoro.types.UFSWorkingMode.createOnlyUFN();
            if (c.isCustom()) return genrap.melvoro.types.UFSWorkingMode.createCustom(convert(c.asCustom()));
            else
                throw Err.errM(c);
            }

        private static genrap.melvoro.types.CustomOptions convert(CustomOptions c)
            {
            // The argument order mirrors the forward CustomOptions conversion, so any change to
            // one list has to be made to the other.
            return genrap.melvoro.types.CustomOptions.create(c.getDifferentIconsForUFNames(), convert(c.getAddUFNames()),
                                      c.getIsTreeEditable(), c.getCanEditUFNames(),
                                      c.getUseDefaultExprFormat(), convert(c.getShowUFNames()),
                                      c.getShowFun(), c.getShowStack(),
                                      convert(c.getShowParams()), convert(c.getShowUserDefRel()),
                                      c.getShowUFExpr(),
                                      c.getShowTypes(), c.getConfirmRemove(), c.getShowFuncHierarchy());

            }

        /// <summary>
        /// Three variants are mapped. As in the working-mode conversion, every branch returns, so
        /// the final else is reached only when none matched.
        /// </summary>
        private static genrap.melvoro.types.AddUFNames convert(AddUFNames c)
            {
            if (c.isAsk())
                return genrap.melvoro.types.AddUFNames.createAsk();
            if (c.isAuto())
                return genrap.melvoro.types.AddUFNames.createAuto();
            if (c.isNever())
                return genrap.melvoro.types.AddUFNames.createNever();
            else
                throw Err.errM(c);
            }

        private static genrap.melvoro.types.ShowUFNames convert(ShowUFNames c)
            {
            // Same six positional values as the forward ShowUFNames conversion, with SeparateUFN
            // converted through its own overload.
            return genrap.melvoro.types.ShowUFNames.create(c.getShowUFName(), convert(c.getSeparateUFN()), c.getSeparateOther(), c.getUfnFirst(), c.getValidOnly(), c.getShowOther());

            }

        /// <summary>
        /// Mirror of the forward SeparateUFN mapping for Yes, No and Both.
        /// </summary>
        private static genrap.melvoro.types.SeparateUFN convert(SeparateUFN c)
            {
            if (c.isYes())
                return genrap.melvoro.types.SeparateUFN.createYes();
            if (c.isNo())
                return genrap.melvoro.types.SeparateUFN.createNo();
            if (c.isBoth())
                return genrap.melvoro.types.SeparateUFN.createBoth();
            else
                throw Err.errM(c);
            }

        private static genrap.melvoro.types.ShowParams convert(ShowParams c)
            {
            if (c.isNone())
                return genrap.melvoro.types.ShowParams.createNone();
            if (c.isFolder())
                return genrap.melvoro.types.ShowParams.createFolder();
            else
                throw Err.errM(c);
            }

        /// <summary>
        /// Same two positional bools as the forward ShowUserDefRel conversion.
        /// </summary>
        private static genrap.melvoro.types.ShowUserDefRel convert(ShowUserDefRel c)
            {
            return
                genrap.melvoro.types.ShowUserDefRel.create(c.getShowSeparateFolder(), c.getShowInEntity());
            }

        public static UFSFilterConfig convert(genrap.melvoro.types.UFSFilterConfig config)
            {
            // Only the groups and the search-name choice need converting. Case sensitivity and
            // prefix mode are copied across as they are in the create call below.
            UFSGroupsToFilter groups = convert(config.getGroups());
            SearchNames names = convert(config.getSearchNames());

            return UFSFilterConfig.create(config.getCaseSensitive(), groups, names, config.getPrefixMode());
            }

        private static SearchNames convert(genrap.melvoro.types.SearchNames names)
            {
            SearchNames names1;
            // Three variants are mapped. The result is assigned inside a branch and returned
            // afterwards, and an unmatched variant throws before the return is reached.
            if (names.isUfnAndSchema())
                names1 = SearchNames.createUfnAndSchema();
            else if (names.isUfnOnly())
                names1 = SearchNames.createUfnOnly();
            else if (names.isSchemaOnly())
                names1 = SearchNames.createSchemaOnly();
            else
                throw Err.errM(names);
            return names1;
            }

        private static UFSGroupsToFilter convert(genrap.melvoro.types.UFSGroupsToFilter groups)
            {
            // The four group flags are passed positionally in getter order, so that order must
            // match create's parameters.
            return UFSGroupsToFilter.create(groups.getFilterEnts(), groups.getFilterAttrs(), groups.getFilterRels(), groups.getFilterFuncs());
            }

        /// <summary>
        /// Mirror of the filter conversion above, in the config-to-melvoro direction.
        /// </summary>
        public static genrap.melvoro.types.UFSFilterConfig convert(UFSFilterConfig config)
            {
            // Uses the same steps as the melvoro-to-config filter conversion, with the converted
            // groups and names combined with the unchanged case-sensitivity and prefix-mode
            // values.
            genrap.melvoro.types.UFSGroupsToFilter groups = convert(config.getGroups());
            genrap.melvoro.types.SearchNames names = convert(config.getSearchNames());

            return genrap.melvoro.types.UFSFilterConfig.create(config.getCaseSensitive(), groups, names, config.getPrefixMode());
            }

        private static genrap.melvoro.types.SearchNames convert(SearchNames names)
            {
            genrap.melvoro.types.SearchNames names1;
            // Mirror of the forward search-names mapping. Any variant outside the three shown
            // throws.
            if (names.isUfnAndSchema())
                names1 = genrap.melvoro.types.SearchNames.createUfnAndSchema();
            else if (names.isUfnOnly())
                names1 = genrap.melvoro.types.SearchNames.createUfnOnly();
            else if (names.isSchemaOnly())
                names1 = genrap.melvoro.types.SearchNames.createSchemaOnly();
            else
                throw Err.errM(names);
            return names1;
            }

        private static genrap.melvoro.types.UFSGroupsToFilter convert(UFSGroupsToFilter groups)
            {
            // The four group flags are passed in the same order as in the forward conversion.
            return genrap.melvoro.types.UFSGroupsToFilter.create(groups.getFilterEnts(), groups.getFilterAttrs(), groups.getFilterRels(), groups.getFilterFuncs());
            }
        }
}
