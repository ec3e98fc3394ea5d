/*
 * Produces a whole PDF document, to a file or to a byte array, by pulling pages one at a time from
 * a PagesGeneratorProxy and drawing each through PDFDrawer into a Catalog. The output order is
 * fixed: header, optional encryption object and info object, then the pages, then the catalog, the
 * cross-reference trailer and the end marker. Both public entry points go through writePages under
 * one lock, so only one generation runs at a time per instance. The file path also maps open and
 * close failures to PDFError values and ends with a font check that can turn success into a
 * warning.
 */
using System;
using genrap.logic.intf.types;
using genrap.pdfgenerator.errors;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.types;
using genrap.pdfgenerator.utils;
using ocean.common;
using ocean.fileaccess;

namespace genrap.pdfgenerator.elements
{
public class PageablePDFGenerator
{
    private const String HEADER = "%PDF-1.4\n%âãÏÓ\n";
    private const String FOOTER = "%%EOF\n";
    /// <summary>
    /// Buffer size for the file output stream: 131072 bytes.
    /// </summary>
    public const int BUF_SIZE = 128 * 1024;

    private readonly Monitor _lock;
    private readonly String[] ttfsOrNull;
    private genrap.logic.intf.PagesGeneratorProxy source;
    private PDFDrawer drawer;
    private readonly Dim docSize;
    /// <summary>
    /// Not readonly: writePages replaces it with the document returned alongside each page, so a
    /// later call to generate or getData starts from the last document returned.
    /// </summary>
    private PageablePrintDoc doc;

    public PageablePDFGenerator(genrap.logic.intf.PagesGeneratorProxy source, PageablePrintDoc doc, String[] ttfPathsOrNull)
    {
        _lock = new Monitor();
        this.doc = doc;
        this.ttfsOrNull = ttfPathsOrNull;
        this.source = source;

        // The drawer gets the source dimensions as given, while the size later handed to the
        // catalog is first converted by PDFDrawer.convertToDocDpi.
        this.drawer = new PDFDrawer(source.getDim(doc));
        this.docSize = PDFDrawer.convertToDocDpi(source.getDim(doc));
    }

    /// <summary>
    /// Narrows a failed open into a more specific error by inspecting the path, starting from
    /// access denied with the given details. An existing directory gives exist-is-dir. For an
    /// existing regular file the read check runs after the write check, so a file that is neither
    /// writable nor readable reports cannot-read. A missing path keeps access denied.
    /// </summary>
    private static PDFError getError(String filePdf, String details)
    {
        PDFError error = PDFError.createFileAccessDenied(details);

        java.io.File file = new java.io.File(filePdf);
        if (file.exists())
        {
            if (file.isDirectory())
            {
                error = PDFError.createFileExistIsDir();
            }
            else
            {
                if (file.isFile())
                {
                    if (!file.canWrite())
                        error = PDFError.createFileExistCannotWrite();
                    if (!file.canRead())
                        error = PDFError.createFileExistCannotRead();
                }
            }
        }

        return error;
    }

    /// <summary>
    /// Holds what beginGenerate creates and finalizeGenerate needs: the shared numbering, the
    /// encryptor with its object reference, the info reference and the catalog.
    /// </summary>
    private class PDFStructures
    {
        public readonly RefNumberGenerator refNumGen;
        public readonly Encryptor encrOrNull;
        public readonly SimpleReference encRefOrNull;
        public readonly SimpleReference infoRef;
        public readonly Catalog catalog;

        public PDFStructures(RefNumberGenerator refNumGen,
                             Encryptor encrOrNull,
                             SimpleReference encRefOrNull,
                             SimpleReference infoRef,
                             Catalog catalog)
        {
            this.refNumGen = refNumGen;
            this.encrOrNull = encrOrNull;
            this.encRefOrNull = encRefOrNull;
            this.infoRef = infoRef;
            this.catalog = catalog;
        }
    }

    /// <summary>
    /// Writes the header, then the encryption object if an encryptor exists, then the info object.
    /// The catalog is only built here and is written later in finalizeGenerate. Null options mean
    /// no encryptor is created.
    /// </summary>
    private PDFStructures beginGenerate(TextFileWriter writer, PDFOptions optionsOrNull)
    {
        RefNumberGenerator refNumGen = new RefNumberGenerator();

        writer.write(HEADER);
        Encryptor encrOrNull = optionsOrNull == null ? null :
          Encryptor.tryCreate(optionsOrNull.getOwnerPasswd(),
                              optionsOrNull.getUserPasswd(),
                              optionsOrNull.getFlPrint(),
                              optionsOrNull.getFlModifyCont(),
                              optionsOrNull.getFlCopy(),
                              optionsOrNull.getFlModifyAnnot());

        SimpleReference encRefOrNull = Encrypt.tryWrite(refNumGen, writer, encrOrNull);
        SimpleReference infoRef = Info.write(refNumGen, writer, encrOrNull);
        Catalog catalog = new Catalog(refNumGen, docSize.getWidth(), docSize.getHeight(), ttfsOrNull);

        return new PDFStructures(refNumGen, encrOrNull, encRefOrNull, infoRef, catalog);
    }

    /// <summary>
    /// Must run after all pages are in the catalog, since the catalog is written here, followed by
    /// the trailer that points to the catalog, info and encryption objects.
    /// </summary>
    private void finalizeGenerate(TextFileWriter writer, PDFStructures rec)
    {
        CatalogReference catalogRef = rec.catalog.write(writer, rec.encrOrNull);
        XRefTrailer.write(rec.refNumGen, writer, catalogRef, rec.infoRef, rec.encRefOrNull, rec.encrOrNull);

        writer.write(FOOTER);
    }

    public virtual PDFReturnCode generate(String filePdf)
    {
        return generate(filePdf, null);
    }

    private PDFStructures writePages(TextFileWriter writer, PDFOptions optionsOrNull)
    {
        // flBegin makes beginGenerate run once, after the first page request, so a source that is
        // finished at once still yields a complete document with no pages.
        bool flBegin = true;
        PDFStructures rec = null;
        while (true)
        {
            PageablePrintingResult res = source.getPageOrNone(doc);
            if (flBegin)
            {
                rec = beginGenerate(writer, optionsOrNull);
                flBegin = false;
            }

            if (res.isFinished())
            {
                break;
            }

            if (res.isIntermediateResult())
            {
                PageableIntermediatePrintingResult tmpResult = res.asIntermediateResult();
                doc = tmpResult.getDoc();

                // The page is registered in the catalog before the drawer renders into it.
                rec.catalog.addPage();

                drawer.generatePage(tmpResult.getPage(), rec.catalog);
                continue;
            }

            throw Err.errM(res); //should never happen
        }

        finalizeGenerate(writer, rec);
        return rec;
    }

    public virtual PDFReturnCode generate(String filePdf, PDFOptions optionsOrNull)
    {
        lock (_lock)
        {
            // An open failure returns an error code before anything is written.
            FileOutStreamOption fileOption = FileStreamManager.getFileOutStreamOption(filePdf);
            java.io.FileOutputStream fos = null;

            if (fileOption.isFileOutputStream())
            {
                fos = fileOption.asFileOutputStream();
            }
            else
            {
                if (fileOption.isError())
                {
                    return PDFReturnCode.createError(getError(filePdf, fileOption.asError()));
                }

                throw Err.errM(fileOption); //never happened
            }

            java.io.BufferedOutputStream bos = new java.io.BufferedOutputStream(fos, BUF_SIZE);
            TextFileWriter tfw = new TextFileWriter(bos);
            PDFStructures rec = writePages(tfw, optionsOrNull);

            try
            {
                tfw.close();
            }
            catch (java.io.IOException e)
            {
                String details = e.getMessage();
                // A missing exception message becomes an empty detail string.
                if (details == null)
                    details = "";
                return PDFReturnCode.createError(PDFError.createFileWritingError(details));
            }

            // A close failure has already returned above, so the font check runs only on a fully
            // written file; a reported problem turns the result into a warning.
            PDFFontsCheckRes res = checkFonts(rec.catalog);
            if (res.isOk())
                return PDFReturnCode.createOk();

            if (res.isWrong())
            {
                return PDFReturnCode.createWarning(PDFFontsWarning.create(res.asWrong()));
            }

            throw Err.errM(res); //never happened
        }//lock
    }

    /// <summary>
    /// Builds the document in memory with no options, and therefore without encryption and without
    /// the font check; close failures are rethrown through Err.err.
    /// </summary>
    public virtual sbyte[] getData()
    {
        lock (_lock)
        {
            ByteArrayWriter baw = ByteArrayWriter.create();
            writePages(baw, null);

            try
            {
                baw.close();
                return baw.getByteArray();
            }
            catch (java.io.IOException e)
            {
                throw Err.err(e); //should never happen
            }
        }//lock
    }

    private PDFFontsCheckRes checkFonts(Catalog catalog)
    {
        return catalog.checkFonts();
    }
}
}
