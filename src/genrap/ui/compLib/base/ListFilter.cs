/*
 * Converts an arbitrary object into a ListItem.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.compLib.types;

    public interface ListFilter {
        ListItem convert(object value);
    }
}
