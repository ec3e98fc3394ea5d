/*
 * Records drawing operations for one PDF page and writes the page out as an indirect object. Every
 * drawing call is forwarded to a PageContents built on the same RefNumberGenerator. The Page
 * itself keeps a text cursor (font, size, position, color, previous glyph): setTextCoord sets it
 * and addCharSimple moves it, so setTextCoord must come before any character output. The alpha and
 * path calls raise a flag that decides whether write adds a transparency resource. write emits the
 * contents object first, then the page dictionary that points to it, and returns both references.
 */
using System;
using genrap.pdfgenerator.errors;
using genrap.pdfgenerator.fonts;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.types;
using genrap.pdfgenerator.utils;

namespace genrap.pdfgenerator.elements
{
public class Page
{
    /// <summary>
    /// Sentinel kept in lastGlyphInd while no glyph has been placed since the last setTextCoord.
    /// </summary>
    private const Int32 UNDEF_GLYPH = -1;

    private readonly PageContents contents;
    private readonly double sizeX, sizeY;
    private readonly RefNumberGenerator refNumGen;

    private Font font = null;
    private double fontSize = 0;
    /// <summary>
    /// Text cursor in page units; addCharSimple moves x right with every character, while y stays
    /// fixed until the next setTextCoord.
    /// </summary>
    private double x = 0, y = 0;
    private Color color = null;
    private int lastGlyphInd = UNDEF_GLYPH;
    /// <summary>
    /// Once true it stays true for this page; write then adds the /ExtGState entry that refers to
    /// alphaRef.
    /// </summary>
    private bool isAlphaOnPage = false;

    /// <summary>
    /// The same generator goes to PageContents and is kept for write, so the contents object and
    /// the page object take numbers from one sequence.
    /// </summary>
    public Page(RefNumberGenerator refNumGen, double sizeX, double sizeY)
    {
        this.contents = new PageContents(refNumGen);
        this.sizeX = sizeX;
        this.sizeY = sizeY;
        this.refNumGen = refNumGen;
    }

    /// <summary>
    /// Starts a new text run by replacing font, size, position and color and forgetting the
    /// previous glyph, so the first character of the new run is not paired with a glyph from the
    /// old one.
    /// </summary>
    public virtual void setTextCoord(Font font,
                                     double fontSize,
                                     double x,
                                     double y,
                                     Color color)
    {
        this.x = x;
        this.y = y;
        this.fontSize = fontSize;
        this.font = font;
        this.color = color;
        lastGlyphInd = UNDEF_GLYPH;
    }

    public virtual void closeText()
    {
        contents.closeTextObject();
    }

    /// <summary>
    /// Hands the whole string to PageContents at the current cursor and always returns true; unlike
    /// addCharSimple, it neither moves x nor updates lastGlyphInd.
    /// </summary>
    public virtual bool addTextFragment(String text)
    {
        contents.addTextFragment(font, text, fontSize, x, y, color);
        return true;
    }

    /// <summary>
    /// Places one Unicode code point and moves the cursor. It returns false, drawing nothing and
    /// leaving the cursor in place, when font.tryAddChar gives no FontItem. Widths and kerning are
    /// in thousandths of the font size.
    /// </summary>
    public virtual bool addCharSimple(int uCode, double density)
    {
        FontItem fontItem = font.tryAddChar(uCode);
        if (fontItem == null)
            return false;

        // The int is cast to char in an unchecked context, so right after setTextCoord the -1
        // sentinel reaches getKerning as U+FFFF.
        int kerning = font.getKerning((char)lastGlyphInd, (char)fontItem.glyphIndex);
        // Example: fontSize 12, kerning -50 and width 500 give kerningH -0.6 and charWidth 6.0.
        double kerningH = (double)kerning / 1000 * fontSize;
        double charWidth = (double)fontItem.width / 1000 * fontSize;

        // The glyph is drawn shifted by the kerning, and the same shift is carried into x below.
        contents.addChar(fontItem, fontSize, x + kerningH, y, color);
        // Continuing the example with density 0.2, x grows by 6.0 - 0.6 + 0.2 = 5.6; density is
        // added unscaled after every character.
        x += charWidth + kerningH + density;
        lastGlyphInd = fontItem.glyphIndex;
        return true;
    }

    public virtual void addLine(double x1,
                                double y1,
                                double x2,
                                double y2,
                                double thick,
                                int cap,
                                int join,
                                double dashSize,
                                double gapSize,
                                double dashSizeOpt,
                                double gapSizeOpt,
                                double dashPhase,
                                Color c)
    {
        contents.addLine(x1, y1, x2, y2,
                         thick,
                         cap,
                         join,
                         dashSize,
                         gapSize,
                         dashSizeOpt,
                         gapSizeOpt,
                         dashPhase,
                         c);
    }

    public virtual void addRectangleWithGradient(double rx,
                                                 double ry,
                                                 double w,
                                                 double h,
                                                 int refNumber)
    {
        contents.addRectangleWithGradient(rx, ry, w, h, refNumber);
    }

    public virtual void addRectangle(double rx,
                                     double ry,
                                     double w,
                                     double h,
                                     Color c)
    {
        contents.addRectangle(rx, ry, w, h, c);
    }

    public virtual void addRectangleWithAlpha(double rx,
                                              double ry,
                                              double w,
                                              double h,
                                              Color c)
    {
        contents.addRectangleWithAlpha(rx, ry, w, h, c);
        // Marks the page so that write declares the /Alpha graphics state.
        isAlphaOnPage = true;
    }

    public virtual void addImage(int refNumber,
                                 double ix,
                                 double iy,
                                 double visHeight,
                                 double visWidth)
    {
        contents.addImage(refNumber, ix, iy, visHeight, visWidth);
    }

    public virtual void addCurveSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
    {
        contents.addCurveSegmentTo(x1, y1, x2, y2, x3, y3);
    }

    public virtual void addLineSegmentTo(double x, double y)
    {
        contents.addLineSegmentTo(x, y);
    }

    public virtual void addClosePath()
    {
        contents.addClosePath();
    }

    public virtual void addBeginPath(double x,
                                     double y,
                                     double thick,
                                     int cap,
                                     int join,
                                     double dashSize,
                                     double gapSize,
                                     double dashSizeOpt,
                                     double gapSizeOpt,
                                     double dashPhase,
                                     Color color)
    {
        // dashSize is passed before gapSize here, in the same order as in addLine.
        contents.addBeginPath(x, y, thick, cap, join, dashSize, gapSize,
          dashSizeOpt, gapSizeOpt, dashPhase, color);
        // Every path start raises the flag, whatever color is passed.
        isAlphaOnPage = true;
    }

    public virtual void addBeginBgPath(double x, double y, Color color, bool isAlpha)
    {
        contents.addBeginBgPath(x, y, color, isAlpha);
        // The flag is raised even when isAlpha is false.
        isAlphaOnPage = true;
    }

    public virtual void addStrokePath()
    {
        contents.addStrokePath();
    }

    public virtual void addFillPath()
    {
        contents.addFillPath();
    }

    public virtual void addRotation(double x,
                                    double y,
                                    double angle)
    {
        contents.addRotation(x, y, angle);
    }

    public virtual void addRestoreGraphicsState()
    {
        contents.addRestoreGraphicsState();
    }

    /// <summary>
    /// Writes the contents stream, then the page object. Each font, gradient and image reference
    /// passed in is declared in the page resources under a name built from its object number.
    /// fontRefs and imageRefs are iterated without null checks, so they must be arrays, though they
    /// may be empty. alphaRef is read only when the alpha flag is set.
    /// </summary>
    public virtual PageReference write(TextFileWriter writer,
                                       int parentRefNumber,
                                       FontReference[] fontRefs,
                                       SimpleReference[] imageRefs, 
                                       SimpleReference[] gradientRefsOrNull,
                                       SimpleReference alphaRef,
                                       SimpleReference calRgb,
                                       Encryptor encrOrNull)
    {
        // The contents are written first so that their reference is known for the /Contents entry
        // below.
        SimpleReference childRef = contents.write(writer, encrOrNull);

        // The page takes its own number only after the contents are written.
        int thisRefNumber = this.refNumGen.getRefNumber();
        java.lang.StringBuffer main = new java.lang.StringBuffer(1024);

        // write page
        main.append(thisRefNumber + " 0 obj\n");
        main.append( "<</Type /Page\n");
        main.append("/Contents " + childRef.refNumber + " 0 R\n");
        main.append("/Parent " + parentRefNumber + " 0 R\n");
        main.append("/Resources <<\n");
        main.append("/ProcSet [/PDF /Text /ImageB /ImageC /ImageI]\n");
        main.append("/Font <<\n");
        for (int i = 0; i < fontRefs.Length; i++)
        {
            int refNumber = fontRefs[i].getMainReference().refNumber;
            // Names repeat the object number: font object 7 becomes "/F7 7 0 R". Gradients use /Sh
            // and images use /img in the same way.
            main.append("/F" + refNumber + " " + refNumber + " 0 R\n");
        }
        main.append(">>\n");
        // A null gradient array leaves out /Shading entirely, while an empty array writes an empty
        // dictionary.
        if (gradientRefsOrNull != null)
        {
            main.append("/Shading <<\n");
            for (int i = 0; i < gradientRefsOrNull.Length; i++)
            {
                int refNumber = gradientRefsOrNull[i].refNumber;
                main.append("/Sh" + refNumber + " " + refNumber + " 0 R\n");
            }
            main.append(">>\n");
        }
        if (isAlphaOnPage)
        {
            main.append("/ExtGState <<\n");
            main.append("/Alpha " + alphaRef.refNumber + " 0 R\n");
            main.append(">>\n");
        }
        // The color space is always declared under the name /GoodRGB, pointing to calRgb.
        main.append("/ColorSpace \n<< \n/GoodRGB " + calRgb.refNumber + " 0 R\n>>\n");
        main.append("/XObject <<\n");
        for (int i = 0; i < imageRefs.Length; i++)
        {
            int refNumber = imageRefs[i].refNumber;
            main.append("/img" + refNumber + " " + refNumber + " 0 R\n");
        }
        main.append(">>\n");

        main.append(">>\n");
        // MediaBox starts at the origin and uses the page size rounded by
        // TextUtils.intRoundNumber.
        main.append("/MediaBox [0 0 " +
                    TextUtils.intRoundNumber(this.sizeX) + " " +
                    TextUtils.intRoundNumber(this.sizeY) + "]\n");
        main.append(">>\n");
        main.append("endobj\n");

        // The offset returned by the writer is stored with this page's number and paired with the
        // contents reference.
        int offset = writer.write(main.ToString());
        SimpleReference myRef = new SimpleReference(thisRefNumber, offset);
        PageReference retVal = new PageReference(myRef, childRef);

        return retVal;
    }
}

}
