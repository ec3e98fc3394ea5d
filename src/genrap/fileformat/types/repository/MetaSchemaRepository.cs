/*
 * Carries only a schema handle for its own type; instances hold no state.
 */
using schema.runtime.types;

namespace genrap.fileformat.types.repository
{
    public class MetaSchemaRepository
    {
        public static readonly Schema SCHEMA = new Schema(typeof(MetaSchemaRepository));

        public MetaSchemaRepository()
        {
        }
    }
}
