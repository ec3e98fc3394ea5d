/*
 * Turns the configured shortcut list into two lookup structures built from the same entries. Both
 * methods walk the list in order and visit each entry's primary key, then its optional additional
 * keys. createShortCutMappings maps the string form of every key to that entry's shortcut, so
 * several keys can trigger one shortcut. createActiveShortcuts collects the config form of the
 * same keys.
 */
using ocean.common;
using genrap.config.ui.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.compLib.types;

namespace genrap.ui.appLogic.main {

	public class ShortCutMappingsCreatorFunc {

		public static ShortCutMappings createShortCutMappings(GenRapShortCutMappings shortcuts) {
			ShortCutMappings mappings = ShortCutMappings.EMPTY;
            for (int i = 0; i < shortcuts.size(); i++) {
                GenRapShortcutMapping shortcutElem = shortcuts.@get(i);
			    GenRapShortcut shortcut = shortcutElem.getShortcut();
                // put returns the collection to use next, so the result is reassigned each time.
                // Starting from EMPTY, an empty list yields EMPTY.
                mappings = mappings.put(ShortCutMapping.create(ShortCutMapperHelperFunc.getStringRepresentation(shortcutElem.getKey()), shortcut));

                // Additional keys are optional, and null means the entry has none. Each key found
                // is mapped to the same shortcut as the primary key.
                ShortcutKeys additionalKeys = shortcutElem.tryGetAdditionalKeys();
                if (additionalKeys != null) {
                    for (int j = 0; j < additionalKeys.size(); j++) {
                        ShortcutKey additionalKey = additionalKeys.@get(j);
                        mappings = mappings.put(ShortCutMapping.create(ShortCutMapperHelperFunc.getStringRepresentation(additionalKey), shortcut));
                    }
                }
            }
		    return mappings;
		}

        public static Shortcuts createActiveShortcuts(GenRapShortCutMappings shortcuts) {
		    Shortcuts mappings = Shortcuts.EMPTY;
            for (int i = 0; i < shortcuts.size(); i++) {
                GenRapShortcutMapping shortcutElem = shortcuts.@get(i);
                // add returns the collection to use next, so the result is reassigned. The keys
                // are mapped to config form rather than to strings.
                mappings = mappings.@add(ShortCutHelper.mapToConfig(shortcutElem.getKey()));

                ShortcutKeys additionalKeys = shortcutElem.tryGetAdditionalKeys();
                if (additionalKeys != null) {
                    for (int j = 0; j < additionalKeys.size(); j++) {
                        ShortcutKey additionalKey = additionalKeys.@get(j);
                        mappings = mappings.@add(ShortCutHelper.mapToConfig(additionalKey));
                    }
                }
            }
		    return mappings;
		}

	}

}
