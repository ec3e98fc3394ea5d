/*
 * Picks printer page settings for a rendered document. The page size is converted to printer
 * units, and the printer's supported paper with the smallest size difference that still holds the
 * page is chosen. When no paper fits, a custom size is made instead. getBestPageSettings builds
 * the conversion from the document's logical dpi to PRINTER_RESOLUTION. The orientation decides
 * which page dimension becomes the paper width and sets Landscape on the result.
 */
using java.lang;
using java.util;
using System.Drawing.Printing;

using genrap.renderschema;



namespace genrap.ui.brireRelmpLib.dotnet.helpers
{
    public class PaperSizesUtil
    {
        /// <summary>
        /// PrinterSettings paper sizes are in hundredths of an inch, so 100 units per inch makes
        /// converted page sizes directly comparable with PaperSize.Width and Height.
        /// </summary>
        public static readonly float PRINTER_RESOLUTION = 100.0f; //According to MSDN site http://msdn2.microsoft.com/en-us/library/system.drawing.printing.printersettings(vs.80).aspx

        /// <summary>
        /// Example: an 850-unit-wide paper still accepts a page up to 854.25 wide.
        /// </summary>
        private static readonly double PAGESIZE_TOLERANCE = 0.005; // 0.5 percent is considered ok

        public static PageSettings getBestPageSettings(PrintDocument printDocument, RenderDocDim dim)
        {
            DpiTranslator dpt = new DpiTranslator((float)dim.getLogPxDpi(), PRINTER_RESOLUTION);
            PrinterSettings.PaperSizeCollection coll = printDocument.PrinterSettings.PaperSizes;
            return doGetBestPageSettings(coll, dim, dpt);
        }

        private static PageSettings doGetBestPageSettings(PrinterSettings.PaperSizeCollection supportedSizes, RenderDocDim dim, DpiTranslator dpt)
        {
            RenderPageOrient orient = dim.getOrient();
            // Paper sizes are listed portrait, so in landscape the page height becomes the paper
            // width and the page width the paper height.
            float width = getPaperDim(dpt, orient, dim.getPageWidth(), dim.getPageHeight());
            float height = getPaperDim(dpt, orient, dim.getPageHeight(), dim.getPageWidth());
            PaperSize paperSize = tryFindBestFitting(supportedSizes, width, height);
            if (paperSize == null)
            {
                // The custom size truncates the converted dimensions to whole units.
                paperSize = new PaperSize("Custom", (int)width, (int)height);
            }
            return getPageSettings(paperSize, orient);
        }

        /// <summary>
        /// Ties keep the earlier paper, because fitsBetter needs a strictly smaller difference. An
        /// empty collection gives null.
        /// </summary>
        private static PaperSize tryFindBestFitting(PrinterSettings.PaperSizeCollection supportedSizes, float w, float h)
        {
            PaperSize bestPaperOrNull = null;
            for (int i = 0; i < supportedSizes.Count; ++i)
            {
                PaperSize actualPaper = supportedSizes[i];
                if (fitsBetter(w, h, actualPaper, bestPaperOrNull))
                {
                    bestPaperOrNull = actualPaper;
                }
            }
            return bestPaperOrNull;
        }

        private static bool fitsBetter(float w, float h, PaperSize actualPaper, PaperSize bestPaperOrNull)
        {
            // A paper is rejected only when the page exceeds it by more than the tolerance on a
            // side. Any paper at least as large as the page passes this check.
            if (w - actualPaper.Width > actualPaper.Width * PAGESIZE_TOLERANCE ||
                h - actualPaper.Height > actualPaper.Height * PAGESIZE_TOLERANCE
                )
            {
                return false;
            }
            if (bestPaperOrNull == null)
            {
                return true;
            }

            double diffActual = difference(w, h, actualPaper);
            double diffBest = difference(w, h, bestPaperOrNull);

            return diffActual < diffBest;
        }

        /// <summary>
        /// Returns the squared distance between paper and page sizes. Example: paper 850x1100 and
        /// page 827x1090 give 23² + 10² = 529 + 100 = 629.
        /// </summary>
        private static double difference(float w, float h, PaperSize paperSize)
        {
            double dw = paperSize.Width - w;
            double dh = paperSize.Height - h;
            return dw * dw + dh * dh;
        }

        private static PageSettings getPageSettings(PaperSize paperSize, RenderPageOrient orient)
        {
            PageSettings res = new PageSettings();
            res.PaperSize = paperSize;
            res.Landscape = isPaperLandscape(orient);
            return res;
        }

        private static float getPaperDim(DpiTranslator dpt, RenderPageOrient orient, long normalDim, long rotatedDim)
        {
            long dim;
            if (isPaperLandscape(orient))
            {
                dim = rotatedDim;
            }
            else
            {
                dim = normalDim;
            }
            return dpt.GetPx(dim);
        }

        private static bool isPaperLandscape(RenderPageOrient orient)
        {
            if (orient.isLandscape())
            {
                return true;
            }
            else if (orient.isPortrait())
            {
                return false;
            }
            // An orientation that is neither landscape nor portrait raises an error.
            throw ocean.common.Err.err();
        }
    }
}
