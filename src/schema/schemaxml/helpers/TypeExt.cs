/*
 * Wraps a FullType together with the name it was looked up by, and extracts its XML and Java hints
 * once at construction so callers can query them without rescanning. resolveType looks up another
 * type in the same schema through SchemaExt, and tryGetVariantName scans the schema-level hints
 * for a Java variant name.
 */
using System;
using ocean.common;
using schema.runtime.helpers;
using schema.runtime.types;
namespace schema.schemaxml.helpers
{






public class TypeExt {
    private readonly FullType type;
    private readonly String typeName;

    private readonly XmlHintsExt xmlHints;
    private readonly JavaHintsExt javaHints;

    public static TypeExt create(String typeRef, FullType type) {
        return new TypeExt(typeRef, type);
    }

    private TypeExt(String typeName, FullType type) {
        this.type = type;
        this.typeName = typeName;
        // Hints come from the type definition, not the schema; the variant lookup below reads
        // schema hints instead.
        HintArray hints = type.getTypeDef().getHints();
        xmlHints = XmlHintsExt.create(hints);
        javaHints = JavaHintsExt.create(hints);
    }

    /** @return schemaxml copy of FullType unlike type.resolveType() */
    public TypeExt resolveType(String typeRef) {
        return SchemaExt.getType(typeRef, type.getSchema());
    }

    public virtual XmlHintsExt getXmlHints() {
        return xmlHints;
    }

    public virtual JavaHintsExt getJavaHints() {
        return javaHints;
    }

    public virtual VariantName tryGetVariantName() {
        HintArray hints = type.getSchema().getHints();
        for (int i = 0; i < hints.size(); i++) {
            Hint hint = hints.get(i);
            if (hint.isJava()) {
                // Returns on the first Java hint even when it yields null, so later hints are
                // never examined.
                return tryGetVariantName(hint.asJava());
            } else if(hint.isXml()){
                // nothing
            }else {
                // Any hint that is neither Java nor XML raises an error.
                throw Err.errM(hint);
            }
        }
        return null;
    }

    private VariantName tryGetVariantName(JavaHint hint) {
        if (hint.isType()) {
        } else if (hint.isModelManipulator()) {
        } else if (hint.isDictionary()) {
        } else if(hint.isList()){
        } else if (hint.isGenerateMeta()) {
        } else if (hint.isGenerateMetaWithVariant()) {
            // Only the generate-meta-with-variant kind carries a variant name; every other known
            // kind falls through to null.
            return hint.asGenerateMetaWithVariant();
        } else if (hint.isNianio()) {
        } else if (hint.isNianioAcc()) {
        } else {
            throw Err.errM(hint);
        }
        return null;
    }

    public virtual schema.runtime.types.Type getType() {
        return type.getTypeDef().getType();
    }

    public virtual String getName() {
        return typeName;
    }
}
}
