/*
 * Decides how a schema field or type appears in XML: whether it becomes an attribute or is
 * inlined, whether it has a default, and which name it is written under after applying rename
 * hints.
 */
using System;
using schema.runtime.types;
using schema.schemaxml.helpers;
namespace schema.schemaxml.mapping
{







public class XmlMapping {

    public static bool mapsToAttr(TypeExt fldType) {
        XmlHintsExt fldXmlHints = fldType.getXmlHints();
        // An explicit no-attr hint overrides everything else, including a converter.
        if (fldXmlHints.hasNoAttrs()) {
            return false;
        } else if (ConvUtils.isConvertable(fldType)) {
            return true;
        } else if (fldType.getType().isPrimitive()) {
            PrimitiveTypeHint primHint = fldType.getJavaHints().tryGetType();
            // A primitive maps to an attribute only when its Java type hint exists and is of the
            // Java kind.
            return primHint!=null && primHint.isJava();
        }
        return false;
    }

    public static bool hasDefault(Field fld) {
        return XmlHintsExt.create(fld.getHints()).hasDefaultVal();
    }

    public static bool isOptional(Field fld) {
        return fld.getOptional();
    }

    public static bool isInlined(Field fld, TypeExt fldtype) {
        XmlHintsExt xmlHints = XmlHintsExt.create(fld.getHints());
        // Example: a required array field without a no-inline hint is inlined, unless its Java
        // hints mark it a dictionary; an optional field is never inlined.
        return !isOptional(fld) &&
                 (((fldtype.getType().isArray() && !xmlHints.hasNoInline())||xmlHints.hasInline())
                 && !fldtype.getJavaHints().isDict());
    }

    private static String map(HintArray hints, String name) {
        String name_rename = XmlHintsExt.create(hints).tryGetRename();
        return name_rename != null ? name_rename : name;
    }

    public static String mapField(Field fld) {
        return map(fld.getHints(), fld.getName());
    }

    public static String mapType(TypeExt type) {
        String name = type.getName();
        String rename = type.getXmlHints().tryGetRename();
        return rename!=null?rename:name;
    }

    public static String mapLabel(VariantLabel variant) {
        return map(variant.getHints(), variant.getLabel());
    }
}
}
