/*
 * Builds filter-configuration states. Defaults are keyed by whether schema matching is enabled,
 * and the initial state is taken from a stored config, where user mode disables schema filtering
 * and pins the search names to UFN-only.
 */
using genrap.ui.appLogic.ufscomp.types;
using genrap.melvoro.types;

namespace genrap.ui.appLogic.ufscomp.nianio {
    public class UFSFilterConfigurationStateFactoryFunc {
        public static UFSFilterConfigurationState createDefaultState(bool enabledSchemaMatch) {
            SearchNamesSelection searchNames = !enabledSchemaMatch 
                ? SearchNamesSelection.createUfnOnly() 
                : SearchNamesSelection.createUfnAndSchema();
            // In the argument order used by createInitialState, the defaults are case-insensitive,
            // with entities and functions filtered, attributes and relations not, and prefix mode
            // off.
            UFSFilterConfigurationState r = UFSFilterConfigurationState.create(false, true, false, false, true,
                searchNames, enabledSchemaMatch, false);
            return r;
        }
        public static UFSFilterConfigurationState createInitialState(UFSFilterConfig config, bool userMode) {
            bool invLeft = true;
			SearchNamesSelection searchNames = null;
			SearchNames types = config.getSearchNames();
			// XOR with true negates userMode, so userMode true gives allowedFilteringBySchema
			// false and the configured search names are replaced by UFN-only.
			bool allowedFilteringBySchema = userMode ^ invLeft;
			if (!allowedFilteringBySchema) {
				searchNames = SearchNamesSelection.createUfnOnly();
			} else {
				if (types.isUfnAndSchema()) {
					searchNames = SearchNamesSelection.createUfnAndSchema();
				} else {
					if (types.isUfnOnly()) {
						searchNames = SearchNamesSelection.createUfnOnly();
					} else {
						if (types.isSchemaOnly()) {
							searchNames = SearchNamesSelection.createSchemaOnly();
						} else {
							// A config SearchNames value matching none of the three cases is
							// reported through Err.errM.
							throw ocean.common.Err.errM(types);
						}
					}
				}
			}
			UFSFilterConfigurationState r = UFSFilterConfigurationState.create(
					config.getCaseSensitive(), config.getGroups().getFilterEnts(), 
					config.getGroups().getFilterAttrs(), config.getGroups().getFilterRels(), 
					config.getGroups().getFilterFuncs(), searchNames, allowedFilteringBySchema, 
					config.getPrefixMode());
			return r;
        }
    }
}
