/*
 * Finds the XML converter named in a type's hints within the supplied collection.
 */
using System;
using schema.schemaxml.intf;
using schema.runtime.err;
namespace schema.schemaxml.mapping
{










public class ConvUtils {
    public static bool isConvertable(schema.schemaxml.helpers.TypeExt type) {
        return type.getXmlHints().tryGetConverterName()!=null;
    }

    public static Converter tryGetConverter(schema.schemaxml.helpers.TypeExt type, ConverterCol converters) {
        String convName = type.getXmlHints().tryGetConverterName();
        if (convName == null) {
            return null;
        } else {
            Converter conv = converters.tryGet(convName);
            if (conv==null) {
                // A name in the hints with no registered converter is an error, while no name at
                // all returns null.
                throw SchemaException.err("Missing conversion "+convName);
            }
            return conv;
        }
    }
}
}
