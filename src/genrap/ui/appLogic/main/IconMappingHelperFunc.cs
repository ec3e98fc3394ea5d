/*
 * Builds the UI framework's icon mappings from a configured list, passing each key through
 * IconsFunc and keeping its icon index.
 */
namespace genrap.ui.appLogic.main {
    using genrap.config.ui.types;
    using genrap.ui.appLogic.resources;
    using genrap.ui.framework.types;
    
    
    public class IconMappingHelperFunc {
        
        public static genrap.ui.framework.types.IconMappings convert(genrap.config.ui.types.IconMappings mappings) {
            // Starts from EMPTY, so an empty input list returns EMPTY unchanged.
            genrap.ui.framework.types.IconMappings framework = genrap.ui.framework.types.IconMappings.EMPTY;
            for (int i = 0; i < mappings.size(); i++) {
                genrap.config.ui.types.IconMapping mapping = mappings.@get(i);
                string key = IconsFunc.convert(mapping.getKey()).getKey();
                // The result of put is assigned back each pass, so the method returns whatever
                // collection the last put produced.
                framework = framework.put(genrap.ui.framework.types.IconMapping.create(key, mapping.getIconIx()));
            }
            return framework;
        }
        
        public IconMappingHelperFunc() {
        }
    }
}
