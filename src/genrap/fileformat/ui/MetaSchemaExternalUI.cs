/*
 * Exposes the generated UI schema through a single static field.
 */
using schema.runtime.types;

namespace genrap.fileformat.ui {
public class MetaSchemaExternalUI {
    public static readonly Schema SCHEMA = GeneratedSchemas.schema_ui;
}
}
