/*
 * Builds the PDF document catalog on top of a Pages tree that it creates and owns. Every text,
 * line, rectangle, image, path and rotation call is passed unchanged to that Pages instance, so
 * Catalog keeps no drawing state of its own. On write the page tree is serialised first so its
 * main reference number is known, and only then is the catalog numbered and emitted with a /Pages
 * link to it. The returned CatalogReference bundles the catalog's own reference with the pages
 * reference.
 */
using System;
using genrap.pdfgenerator.errors;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;
using schema.runtime.datatypes;
using genrap.renderschema;
using FillColor = genrap.renderschema.FillColor;
using Color = genrap.pdfgenerator.utils.Color;

namespace genrap.pdfgenerator.elements
{
	/// <summary>Catalog</summary>
	public class Catalog
	{
		private readonly Pages pages;
		private readonly RefNumberGenerator refNumGen;
		
		/// <summary>
		/// refNumGen is the same generator the Pages tree draws from, so catalog and page objects
		/// share one numbering sequence; page size and the optional font list go only to Pages.
		/// </summary>
		public Catalog(RefNumberGenerator refNumGen, double sizeX, double sizeY, String[] ttfsOrNull)
		{
			pages = new Pages(refNumGen, sizeX, sizeY, ttfsOrNull);
			this.refNumGen = refNumGen;
		}
		
		public virtual void  addPage()
		{
			pages.addPage();
		}

		public virtual void  closeText()
		{
			pages.closeText();
		}

		/// <summary>
		/// The result is whatever Pages reports for this text; the overload below adds only the
		/// density value.
		/// </summary>
		public virtual bool addText(System.String text, FontEntry fe, double fontSize, double x, double y, Color color)
		{
		    return pages.addText(text, fe, fontSize, x, y, color);
		}

        public virtual bool addText(System.String text, FontEntry fe, double fontSize, double x, double y, Color color, double density)
		{
			return pages.addText(text, fe, fontSize, x, y, color, density);
		}

		public virtual void  addLine(double x1, double y1, double x2, double y2, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
		{
			pages.addLine(x1, y1, x2, y2, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
		}

		public virtual void  addRectangle(double x, double y, double w, double h, FillColor fill)
		{
			pages.addRectangle(x, y, w, h, fill);
		}

		public virtual void  addRectangle(double x, double y, double w, double h, Color color)
		{
			pages.addRectangle(x, y, w, h, color);
		}

		public virtual void addImage(double x, double y, int height, int width, double visHeight, double visWidth, SchemaBinary image)
		{
			pages.addImage(x, y, height, width, visHeight, visWidth, image);
		}

		public virtual void  addCurveSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
		{
			pages.addCurveSegmentTo(x1, y1, x2, y2, x3, y3);
		}

		public virtual void  addLineSegmentTo(double x, double y)
		{
			pages.addLineSegmentTo(x, y);
		}

	    public virtual void addClosePath()
        {
            pages.addClosePath();
        }

        public virtual void addBeginPath(double x, double y, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
		{
			pages.addBeginPath(x, y, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
		}

		public virtual void  addBeginBgPath(double x, double y, FillColor fillColor)
		{
			pages.addBeginBgPath(x, y, fillColor);
		}

		public virtual void  addStrokePath()
		{
			pages.addStrokePath();
		}

		public virtual void  addFillPath()
		{
			pages.addFillPath();
		}

		public virtual void  addRotation(double x, double y, double angle)
		{
			pages.addRotation(x, y, angle);
		}

		public virtual void  addRestoreGraphicsState()
		{
			pages.addRestoreGraphicsState();
		}

		public virtual CatalogReference write(TextFileWriter writer, Encryptor encrOrNull)
		{
			// Pages must be written before the catalog body, which needs
			// pagesRef.mainRef.refNumber; the encryptor goes only to the page tree, as the catalog
			// holds names and references but no strings.
			PagesReference pagesRef = pages.write(writer, encrOrNull);

			// Taken after the page tree has written, so this number comes later in the generator's
			// sequence than any number the pages drew while writing.
			int refNum = refNumGen.getRefNumber();
			System.Text.StringBuilder sb = new System.Text.StringBuilder(128);
			sb.Append(refNum + " 0 obj\n").Append("<</Type /Catalog\n").Append("/Pages " + pagesRef.mainRef.refNumber + " 0 R\n").Append(">>\n").Append("endobj\n");
			int tmp = writer.write(sb.ToString());
			SimpleReference simpleRef = new SimpleReference(refNum, tmp);
			CatalogReference cr = new CatalogReference(simpleRef, pagesRef);
		    return cr;
		}

		/// <summary>
		/// Font checking is left wholly to Pages.
		/// </summary>
		public virtual PDFFontsCheckRes checkFonts()
		{
		    return pages.checkFonts();
		}
	}
}
