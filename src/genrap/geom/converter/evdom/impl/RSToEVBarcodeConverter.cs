/*
 * Fits a schema barcode into the space available and then renders it. The static entry point
 * builds a converter that holds the barcode, the text metrics and the context size. The instance
 * method scales the barcode's pixel size, rebuilds the barcode with the new size, and draws it
 * through BarcodePrint.printBarcodeRgn on a transparent background. The expression, type and
 * foreground colour are carried over unchanged.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using genrap.geom.common;
using genrap.geom.converter.evdom.helpers.types;
using genrap.geom.data.types;
using genrap.geom.barcode;
using genrap.renderschema;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using Dim = genrap.geom.converter.evdom.helpers.types.Dim;

namespace genrap.geom.converter.evdom.impl
{
    [JavaFlags(32)]
    public class RSToEVBarcodeConverter
    {
        private readonly RSBarcode barcode;
        private readonly TextMetrics tm;
        private readonly Dim contextDim;
        
        private RSToEVBarcodeConverter(RSBarcode barcode, TextMetrics tm, Dim contextDim)
        {
            this.barcode = barcode;
            this.tm = tm;
            this.contextDim = contextDim;
        }
        
        /// <summary>
        /// parElemPos is passed through to the printer unchanged.
        /// </summary>
        public static ImageDesc convertRSToEVBarcode(RSBarcode barcode, DataString dataString, int parElemPos, TextMetrics tm, Dim contextDim)
        {
            RSToEVBarcodeConverter evAccessor = new RSToEVBarcodeConverter(barcode, tm, contextDim);
            return evAccessor.convertRSToEVBarcode(dataString, parElemPos);
        }
        
        private ImageDesc convertRSToEVBarcode(DataString dataString, int parElemPos)
        {
            // The casts truncate fractional pixels.
            int barcodeHeight = (int) (LengthHelper.calcPx(this.barcode.getHeight()));
            int barcodeWidth = (int) (LengthHelper.calcPx(this.barcode.getWidth()));
            
            // The context size is held in logical pixels and converted here to the same pixel unit
            // as the barcode's sizes.
            int ctxWidth = (int) (LengthHelper.calcPx(LengthHelper.createLogPx(this.contextDim.getW())));
            int ctxHeight = (int) (LengthHelper.calcPx(LengthHelper.createLogPx(this.contextDim.getH())));
            
            // Only one side is constrained, and the aspect ratio is kept. When the context is
            // narrower than it is tall, the width is fitted; otherwise the height is. For example,
            // a 400 by 100 barcode in a context 200 wide becomes 200 by 50, and a 300 by 200
            // barcode in a context 100 high becomes 150 by 100.
            if (this.contextDim.getW() < this.contextDim.getH())
            {
                if (barcodeWidth > ctxWidth)
                {
                    // The scaling is done in double and rounded before the cast, so 333 * 200 /
                    // 400 = 166.5 becomes 167.
                    barcodeHeight = (int) (java.lang.Math.round((double) barcodeHeight * ctxWidth / barcodeWidth));
                    barcodeWidth = ctxWidth;
                }
            }
            else
            {
                if (barcodeHeight > ctxHeight)
                {
                    barcodeWidth = (int) (java.lang.Math.round((double) barcodeWidth * ctxHeight / barcodeHeight));
                    barcodeHeight = ctxHeight;
                }
            }
            
            // The scaled pixel sizes are turned back into Length values for the rebuilt barcode.
            Length w = LengthHelper.createPx(barcodeWidth);
            Length h = LengthHelper.createPx(barcodeHeight);
            
            RSBarcode recomputedBarcode = RSBarcode.create(this.barcode.getExpr(), this.barcode.getType(), w, h, this.barcode.getFgcolor());
            return BarcodePrint.printBarcodeRgn(recomputedBarcode, dataString, tm, parElemPos, Color.createTransparent());
        }
        /*<editor-fold desc="auto generated object methods">*/
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
        /*</editor-fold>*/
    }
}
