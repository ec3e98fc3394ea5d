/*
 * Converts simple values to and from their string form: outgoing values are formatted by their
 * runtime kind, and incoming text is parsed according to a Java simple-type hint, with null
 * signalling text that does not parse.
 */
using System;
using ocean.common;
using schema.runtime.types;
using schema.runtime.accessors.types;
namespace schema.schemaxml.mapping
{
















public class StringConverter {

    public static String convertToString(SimpleVal value) {
        if (value.isString()) {
            return value.asString();
        } else if (value.isInt()) {
            return com.ms.vjsharp.lang.StringImpl.valueOf(value.asInt());
        } else if (value.isDouble()) {
            return com.ms.vjsharp.lang.StringImpl.valueOf(value.asDouble());
        } else if (value.isBool()) {
            // Booleans are written as lowercase true and false.
            return value.asBool() ? "true" : "false";
        } else if (value.isLong()) {
            return com.ms.vjsharp.lang.StringImpl.valueOf(value.asLong());
        } else if (value.isBinary()) {
            // Binary values have no string form here and raise an error, as does any unrecognised
            // kind.
            throw Err.err();
        }
        throw Err.err();
    }

    public static SimpleVal tryConvertFromString(String data, JavaSimpleTypeHint typeHint) {
        if (typeHint.isBoolean()) {
            // Text matching neither BoolHelper.isTrue nor isFalse yields null instead of a
            // default.
            if (BoolHelper.isTrue(data)) {
                return SimpleVal.createBool(true);
            } else if (BoolHelper.isFalse(data)) {
                return SimpleVal.createBool(false);
            }
            return null;
        } else if (typeHint.isString()) {
            // String targets take the data unchanged, so they never return null.
            return SimpleVal.createString(data);
        } else if (typeHint.isInt()) {
            return tryConvertToInt(data);
        } else if (typeHint.isLong()) {
            return tryConvertToLong(data);
        } else if (typeHint.isDouble()) {
            return tryConvertToDouble(data);
        } else {
            // A hint kind not listed above is an error rather than a failed parse.
            throw Err.err();
        }
    }

    private static SimpleVal tryConvertToInt(String data) {
        // A null from tryParse becomes a null result; the long and double variants below follow
        // the same shape.
        java.lang.Integer val = IntegerHelper.tryParse(data);
        if (val != null) {
            return SimpleVal.createInt(val.intValue());
        } else {
            return null;
        }
    }

    private static SimpleVal tryConvertToLong(String data) {
        java.lang.Long val = LongHelper.tryParse(data);
        if (val != null) {
            return SimpleVal.createLong(val.longValue());
        } else {
            return null;
        }
    }

    private static SimpleVal tryConvertToDouble(String data) {
        java.lang.Double val = DoubleHelper.tryParse(data);
        if (val != null) {
            return SimpleVal.createDouble(val.doubleValue());
        } else {
            return null;
        }
    }
}
}
