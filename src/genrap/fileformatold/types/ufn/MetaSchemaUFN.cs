/*
 * Exposes the runtime's shared UFN schema through a static SCHEMA field.
 */
namespace genrap.fileformatold.types.ufn
{
    using R = schema.runtime;
    using Acs = schema.runtime.accessors;

    public class MetaSchemaUFN
    {
        public static readonly R::types.Schema SCHEMA = R::types.Schema.SCHEMA_UFN;
    }
}
