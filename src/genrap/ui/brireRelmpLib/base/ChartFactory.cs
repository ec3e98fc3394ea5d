/*
 * Renders an image description with fonts into a SchemaBinary blob, matching BarcodeFactory's
 * signature.
 */
namespace genrap.ui.brireRelmpLib.@base {
    using genrap.logic.intf;
    using genrap.renderschema;
    using schema.runtime.datatypes;

    public interface ChartFactory {
        SchemaBinary renderAsBlob(ImageDesc im, FontMS fms);
    }
}
