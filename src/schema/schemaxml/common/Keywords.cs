/*
 * Shared string constants naming two XML tags and one XML attribute.
 */
using System;
namespace schema.schemaxml.common
{


public class Keywords {

    public const String TAG_SCHEMA_BINARY = "smallblob";
    public const String TAG_RECORD_ELEM = "elem";

    public const String ATTR_RECORD_KEY = "key";

}
}
