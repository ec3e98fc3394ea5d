/*
 * Resolves a type reference within a schema to a TypeExt, following alias chains in that schema
 * and, for extern types, recursing into the schema the extern reference points to.
 */
using System;
using ocean.common;
using schema.runtime.types;
namespace schema.schemaxml.helpers
{










public class SchemaExt {
    public static TypeExt getType(String typeRef, Schema schema) {
        TypeDef typedef = resolveAliases(schema.getTypeDefs().tryGet(typeRef), schema);
        if (typedef.getType().isExtern()) {
            return getExternType(typedef.getType().asExtern());
        } else {
            // Keeps the original typeRef as the name, not the name of the alias target.
            return TypeExt.create(typeRef, FullType.create(schema, typedef));
        }
    }

    private static TypeExt getExternType(ExternTypeRef extref) {
        Err.errN(extref.tryGetSchema());
        return getType(extref.getType(), extref.tryGetSchema());
    }

    private static TypeDef resolveAliases(TypeDef type, Schema schema) {
        if (type.getType().isAlias()) {
            // Recurses until a definition that is not an alias is reached.
            return resolveAliases(schema.getTypeDefs().tryGet(type.getType().asAlias()), schema);
        } else {
            return type;
        }
    }
}
}
