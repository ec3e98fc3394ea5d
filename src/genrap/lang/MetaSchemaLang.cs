/*
 * Exposes only a shared Schema descriptor built from this class's type.
 */
using schema.runtime.types;

namespace genrap.lang
{
    public class MetaSchemaLang
    {
        public static readonly Schema SCHEMA = new Schema(typeof(MetaSchemaLang));
    }
}
