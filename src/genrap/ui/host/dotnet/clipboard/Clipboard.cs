/*
 * Reads and writes the system clipboard for paste and copy in five forms: the program's own
 * clipboard XML, kept under a custom native format name, plus RTF, HTML, plain text and images.
 * Reading goes through one tryGetX helper per form, which pairs a raw getter with a parser, wraps
 * the result in ClipboardDataToPaste and returns null when the form is absent. tryGetData tries
 * the forms in the order own, RTF, HTML, text, image; tryGetDataInFormat asks for one form;
 * tryGetDataFormats only reports which forms are present. When writing, setData puts text, HTML
 * and RTF into one DataObject, publishes it, and only then adds the own format through
 * NativeClipboard, because publishing the DataObject replaces the clipboard's contents while the
 * native write adds to them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ocean.common;
using genrap.convertschema;
using genrap.convertschema.rtf;
using genrap.ui.appLogic.intf.types;
using genrap.reportschema.clipboard;
using genrap.reportschema.@base;
using genrap.rtfimporter;
using genrap.ui.host.dotnet.rtfcharsets;
using genrap.ui.host.dotnet.parser.html;
using genrap.ui.host.dotnet.parser.css;
using genrap.htmlparser.urlreader.intf;

namespace genrap.ui.host.dotnet.clipboard
{
    public class Clipboard : genrap.ui.appLogic.intf.Clipboard
    {
        /// <summary>
        /// There is no fallback here. A null result means the chosen form is absent or its RTF did
        /// not parse, and a format that none of the checks recognizes throws.
        /// </summary>
        public ClipboardDataToPaste tryGetDataInFormat(ProcQueue downloadQueue, ClipDataFormat format)
        {
            IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
            ClipboardDataToPaste cbdata;
            if (format.isOwn())
            {
                cbdata = tryGetOwn();
            }
            else if (format.isRtf())
            {
                cbdata = tryGetRtf(d);
            }
            else if (format.isHtml())
            {
                cbdata = tryGetHtml(d, downloadQueue);
            }
            else if (format.isTxt())
            {
                cbdata = tryGetTxt(d);
            }
            else if (format.isImage())
            {
                cbdata = tryGetImage(d);
            }
            else
            {
                throw Err.errM(format);
            }
            return cbdata;
        }
        public AvailableClipDataFormats tryGetDataFormats()
        {
            // add returns the extended set, which is why each result is reassigned. A non-null
            // EMPTY means the clipboard was readable but held nothing usable.
            AvailableClipDataFormats dataFormats = AvailableClipDataFormats.EMPTY;
            IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
            if (d == null)
                return null;//cannot obtain information about format of data
            // The own format is found by a native name lookup instead of GetDataPresent, and any
            // id other than 0 means it is on the clipboard.
            if (NativeClipboard.getFormatNumber("JAVA_DATAFLAVOR:application/genrap; class=java.io.InputStream") != 0)
            {
                dataFormats = dataFormats.add(ClipDataFormat.createOwn());
            }
            if (d.GetDataPresent(DataFormats.Rtf))
                dataFormats = dataFormats.add(ClipDataFormat.createRtf());
            if (d.GetDataPresent(DataFormats.Html))
                dataFormats = dataFormats.add(ClipDataFormat.createHtml());
            if (d.GetDataPresent(DataFormats.Text))
                dataFormats = dataFormats.add(ClipDataFormat.createTxt());
            // Either DIB or Bitmap counts as an image, the same test tryGetImageData makes.
            if (d.GetDataPresent(DataFormats.Dib) || d.GetDataPresent(DataFormats.Bitmap))
                dataFormats = dataFormats.add(ClipDataFormat.createImage());
            return dataFormats;
        }
        /// <summary>
        /// The first non-null result wins, so when RTF and text are both present only RTF is
        /// returned. An RTF that fails to parse falls through to HTML, but an HTML that fails to
        /// parse throws from parseHtml and stops the chain before text and image.
        /// </summary>
        public ClipboardDataToPaste tryGetData(ProcQueue downloadQueue)
        {
            IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
            ClipboardDataToPaste cbdata = tryGetOwn();
            if (cbdata != null)
                return cbdata;
            cbdata = tryGetRtf(d);
            if (cbdata != null)
                return cbdata;
            cbdata = tryGetHtml(d, downloadQueue);
            if (cbdata != null)
                return cbdata;
            cbdata = tryGetTxt(d);
            if (cbdata != null)
                return cbdata;
            cbdata = tryGetImage(d);
            return cbdata;
        }
        ClipboardDataToPaste tryGetOwn()
        {
            RSClipboard own = tryGetOwnData();
            if (own != null)
            {
                return ClipboardDataToPaste.createOwn(own);
            }
            else
                return null;
        }
        /// <summary>
        /// Returns null both when RTF is absent and when tryParseRtf gives null, which lets
        /// tryGetData move on to the next form.
        /// </summary>
        ClipboardDataToPaste tryGetRtf(IDataObject d)
        {
            string rtfdata = tryGetRtfData(d);
            if (rtfdata != null) {
                RtfDocument rtfdoc = tryParseRtf(rtfdata);
                if (rtfdoc != null) {
                    return ClipboardDataToPaste.createRtf(rtfdoc);
                }
            }
            return null;
        }

        ClipboardDataToPaste tryGetHtml(IDataObject d, ProcQueue downloadQueue)
        {
            string htmldata = tryGetHtmlData(d);
            if (htmldata != null)
            {
                HtmlData html = parseHtml(htmldata, downloadQueue);
                return ClipboardDataToPaste.createHtml(html);
            }
            return null;
        }
        ClipboardDataToPaste tryGetTxt(IDataObject d)
        {
            string txt=tryGetTxtData(d);
            if (txt != null) {
                return ClipboardDataToPaste.createTxt(txt);
            }
            return null;
        }
        ClipboardDataToPaste tryGetImage(IDataObject d)
        {
            Bitmap bmp = tryGetImageData(d);
            if (bmp != null)
                return ClipboardDataToPaste.createImage(new images.ImageReaderImpl().tryCreateImage(bmp));
            return null;
        }

        public static RtfDocument tryParseRtf(string rtf)
        {
            return RtfDocumentCreator.tryConvertFromString(rtf, new MyImageReaderImplForRtf(), new ExtendedCharDecoderImpl());
        }

        /// <summary>
        /// The parser takes signed bytes, so Buffer.BlockCopy copies the bits unchanged; for
        /// example, the leading 0xEF of the byte order mark becomes -17. Images found in the HTML
        /// go through the URL reader and MyImageReaderImpl.
        /// </summary>
        public static genrap.convertschema.HtmlData parseHtml(string html, ProcQueue downloadQueue)
        {
            genrap.htmlparser.HTMLParser parser = new genrap.htmlparser.HTMLParser(new HTMLParserImpl(), new CSSParserImpl(), downloadQueue);
            URLReader imgreader = new genrap.htmlparser.urlreader.impl.URLReaderImpl();
            byte[] bytes = getHtmlBytes(html);
            sbyte[] sbytes = new sbyte[bytes.Length];
            Buffer.BlockCopy(bytes, 0, sbytes, 0, bytes.Length);
            genrap.convertschema.HtmlData htmldoc = parser.tryParseHtml(sbytes, imgreader, new MyImageReaderImpl());

            if (htmldoc == null)
                throw new java.lang.Exception();//cannot parse pasted HTML
            return htmldoc;
        }

        private static byte[] getHtmlBytes(string html)
        {
            //jetzt muss ich UTF-8 auf ANSI umformatieren: byte[] -> String (UTF-8) -> byte[] (ANSI)
            System.Text.Encoding ansi = System.Text.Encoding.Default;
            // The header offsets are applied to these bytes, so they count bytes in
            // Encoding.Default rather than characters of the string.
            byte[] oldHtmlBytes = ansi.GetBytes(html);
            // The "HTML Format" header that HtmlClipboardFormatter writes gives the fragment's
            // byte offsets; only the fragment goes to the parser, not the header's text.
            int start = tryGetOffset(html, "StartFragment:"), end = tryGetOffset(html, "EndFragment:");
            // The fragment is cut out only when both offsets were found, start is not after end,
            // and end lies within the bytes. Otherwise, for example when either field is missing
            // and gives -1, the whole text including the header is kept. With start 111 and end
            // 120, bytes 111 to 119 are taken.
            if (start >= 0 && start <= end && end <= oldHtmlBytes.Length)
            {
                byte[] fragment = new byte[end - start];
                Array.Copy(oldHtmlBytes, start, fragment, 0, fragment.Length);
                oldHtmlBytes = fragment;
            }
            // The UTF-8 byte order mark EF BB BF is prepended in every case, so even an empty
            // fragment yields three bytes.
            byte[] preamble = {0xEF, 0xBB, 0xBF };
            byte[] htmlBytes = new byte[preamble.Length + oldHtmlBytes.Length];
            Array.Copy(preamble, 0, htmlBytes, 0, preamble.Length);
            Array.Copy(oldHtmlBytes, 0, htmlBytes, preamble.Length, oldHtmlBytes.Length);
            return htmlBytes;
        }
        /// <summary>
        /// Reads the decimal number directly after the first occurrence of name, with no space
        /// allowed in between; "StartFragment:0000000111\r\n" gives 111. Returns -1 when name is
        /// missing, when no digit follows, or when the digits overflow int.
        /// </summary>
        private static int tryGetOffset(string html, string name)
        {
            int offset = -1;
            int nameIndex = html.IndexOf(name);
            if (nameIndex >= 0)
            {
                int from = nameIndex + name.Length;
                int to = from;
                while (to < html.Length && char.IsDigit(html[to]))
                {
                    to++;
                }
                // TryParse leaves 0 on failure, so -1 is restored to keep a failure distinct from
                // a real offset of zero. Non-ASCII decimal digits, which char.IsDigit accepts but
                // TryParse rejects, also end up here.
                if (!int.TryParse(html.Substring(from, to - from), out offset))
                {
                    offset = -1;
                }
            }
            return offset;
        }
        /// <summary>
        /// Two adapters share the same body: one serves the HTML parser's ImageReader interface and
        /// the other the RTF importer's. Each creates a fresh ImageReaderImpl per image.
        /// </summary>
        class MyImageReaderImpl : genrap.htmlparser.ImageReader
        {
            public RSImage tryReadImage(schema.runtime.datatypes.SchemaBinary content)
            {
                return new images.ImageReaderImpl().tryCreateImage(content);
            }
        }
        class MyImageReaderImplForRtf : genrap.rtfimporter.intf.ImageReader
        {
            public RSImage tryReadImage(schema.runtime.datatypes.SchemaBinary content)
            {
                return new images.ImageReaderImpl().tryCreateImage(content);
            }
        }
        /// <summary>
        /// Presence is checked under Text, and then the data is requested by the type name
        /// System.String with conversion allowed.
        /// </summary>
        string tryGetTxtData(IDataObject d)
        {
            string txtdata = null;
            if (d.GetDataPresent(DataFormats.Text))
            {
                txtdata=(string)d.GetData("System.String",true);
            }
            return txtdata;
        }
        /// <summary>
        /// With conversion allowed, data in either image format is requested as a
        /// System.Drawing.Bitmap.
        /// </summary>
        Bitmap tryGetImageData(IDataObject d)
        {
            Bitmap bmp = null;
            if (d.GetDataPresent(DataFormats.Dib) || d.GetDataPresent(DataFormats.Bitmap))
            {
                bmp = (Bitmap)d.GetData("System.Drawing.Bitmap",true);
            }
            return bmp;
        }
        string tryGetRtfData(IDataObject d)
        {
            string rtfdata = null;
            if (d.GetDataPresent(DataFormats.Rtf))
            {
                rtfdata=(string)d.GetData(DataFormats.Rtf,true);
            }
            return rtfdata;
        }
        string tryGetHtmlData(IDataObject d)
        {
            string htmldata = null;
            if (d.GetDataPresent(DataFormats.Html))
            {
                htmldata=(string)d.GetData(DataFormats.Html,true);
            }
            return htmldata;
        }
        /// <summary>
        /// Reads the raw bytes under the custom format and decodes them as UTF-8 XML. That XML
        /// fills a file-format RSClipboard through its constructor object, using SchemaXML and the
        /// column length converter, and the result is mapped to the report-schema RSClipboard.
        /// Returns null when no bytes are found; errors while reading the XML are not caught here.
        /// </summary>
        RSClipboard tryGetOwnData()
        {
            RSClipboard cb=null;
            byte[] data = NativeClipboard.getClipboardData("JAVA_DATAFLAVOR:application/genrap; class=java.io.InputStream");
            if (data == null)
                return null;
            string xldata= new UTF8Encoding().GetString(data);
            genrap.fileformat.types.clipboard.RSClipboard.Constr ff_cb =
        genrap.fileformat.types.clipboard.RSClipboard.constructor();
            schema.schemaxml.SchemaXML.readXMLString(xldata,
              genrap.fileformat.types.clipboard.RSClipboard.SCHEMA,
              "RSClipboard", ff_cb.asUntyped(), genrap.reportschema.@base.LengthConverter.CONVERTER_COL
              );
            cb = genrap.fileformat.mapper.helpers.MapperClipboardFromFF.map(ff_cb.dispose());
            return cb;
        }
        /// <summary>
        /// Each setter skips a null piece, so only the forms the source supplied are published.
        /// Copy is true, so the data stays available after the program exits.
        /// </summary>
        public void setData(genrap.logic.intf.types.ClipboardData cdata)
        {
            DataObject dataObject = new DataObject();
            setTxtData(cdata.tryGetTxt(), dataObject);
            setHtmlData(cdata.tryGetHtml(), dataObject);
            setRtfData(cdata.tryGetRtf(), dataObject);
            System.Windows.Forms.Clipboard.SetDataObject(dataObject, true);
            setOwnData(cdata.tryGetOwn());
        }
        void setOwnData(RSClipboard own)
        {
            if (own != null)
            {
                genrap.fileformat.types.clipboard.RSClipboard ff = genrap.fileformat.mapper.helpers.MapperClipboardToFF.map(own);
                // Uses the same format name, schema, root element name and length converter as
                // tryGetOwnData, so the two must change together.
                string xldata = schema.schemaxml.SchemaXML.writeXML(ff.traverser(),
                    genrap.fileformat.types.clipboard.RSClipboard.SCHEMA,
                    "RSClipboard",
                    LengthConverter.CONVERTER_COL
                    );
                NativeClipboard.setClipboardData("JAVA_DATAFLAVOR:application/genrap; class=java.io.InputStream", new UTF8Encoding().GetBytes(xldata));
            }
        }
        void setHtmlData(string html, DataObject dataObject)
        {
            if (html != null)
            {
                // The HTML is wrapped in the HTML Format header, whose fragment offsets
                // getHtmlBytes reads back on paste.
                dataObject.SetData(DataFormats.Html, true, HtmlClipboardFormatter.format(html));
            }
        }
        void setTxtData(string txt, DataObject dataObject)
        {
            if (txt != null)
            {
                string s = "";
                // A bare '\n' gets a '\r' in front, while an existing "\r\n" is left alone;
                // "a\nb\r\nc" becomes "a\r\nb\r\nc".
                for (int i = 0; i < txt.Length; i++)
                {
                    if (txt[i] == '\n' && (i == 0 || txt[i - 1] != '\r'))
                        s += '\r';
                    s += txt[i];
                }
                dataObject.SetData(DataFormats.Text, true, s);
            }
        }

        void setRtfData(string rtf, DataObject dataObject)
        {
            if (rtf != null)
            {
                dataObject.SetData(DataFormats.Rtf, true, rtf);
            }
        }
    }
}
