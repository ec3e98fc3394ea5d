/*
 * Produces a barcode image from a report barcode definition. The value comes either from a data
 * context, through the barcode's expression and type, or directly as a DataString. The definition
 * is first fitted to its dimension limits. It is then turned into a region at the origin, sized in
 * logical units, and drawn through BarcodeDraw's standalone image path.
 */
namespace genrap.geom.barcode {
    using genrap.geom.common;
    using genrap.geom.data;
    using genrap.geom.data.types;
    using genrap.geom.geom_doc;
    using genrap.reportschema.document;
    using genrap.renderschema;
    using genrap.reportschema.@base;

    public class BarcodePrint 
    {
        public static ImageDesc printBarcodeRgn(RSBarcode barcode, DataContext data, TextMetrics tms, int parElemPos, Color bgColor) 
        {
            // The expression and barcode type together select the value; only its DataString part
            // is kept.
            DataString val = data.getBarcodeValue(barcode.getExpr(), barcode.getType()).getDs();
            return printBarcodeRgn(barcode, val, tms, parElemPos, bgColor);
        }

        public static ImageDesc printBarcodeRgn(RSBarcode barcode, DataString text, TextMetrics tms, int parElemPos, Color bgColor) {
            // Reassigned, so the width and height read below come from the fitted definition.
            barcode = BarcodeProcessor.alignToDimLimits(barcode);
            BarcodeRgn rgn = BarcodeProcessor.createBarcodeRgn(
                    0,
                    0,
                    LengthHelper.calcLogPx(barcode.getWidth()),
                    LengthHelper.calcLogPx(barcode.getHeight()),
                    parElemPos,
                    barcode,
                    text,
                    false,
                    tms,
                    bgColor);

            // Using the standalone path means the text baseline sits at the region's bottom edge
            // and the background fill is included.
            ImageDesc image = BarcodeDraw.drawBarcodeRgn(rgn);

            return image;
        }
    }
}
