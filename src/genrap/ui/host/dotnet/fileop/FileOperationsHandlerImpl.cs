/*
 * Reads and writes the program's XML documents (GenrapGrs report schemas, Ufn files, data reports,
 * report repositories and configurations). On save, an in-memory object is mapped to a file-format
 * object (MapperToFF, MapperConfigToFF) and written through SchemaXML. On read, SchemaXML fills a
 * file-format constructor, which is mapped back (MapperFromFF, MapperConfigFromFF). GenrapGrs and
 * GenrapUfn saves choose between the current format and the 2006 format; the 2006 path adds a
 * MapperFunc step onto the old schema. Failures become exceptions built by the shared ErrorIntf,
 * which setErrorFunc can replace between calls, and HTML and RTF import plus a few file-system
 * probes round it out.
 */
namespace genrap.ui.host.dotnet.fileop
{

    using genrap.config;
    using genrap.convertschema;
    using genrap.convertschema.rtf;
    using genrap.htmlparser;
    using genrap.htmlparser.urlreader.impl;
    using genrap.htmlparser.urlreader.intf;
    using genrap.odl.intf;
    using genrap.odl.intf.types.query;
    using genrap.reportschema;
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using genrap.reportschema.fileFormat;
    using genrap.rtfimporter;
    using genrap.ui.appLogic.intf;
    using genrap.ui.appLogic.intf.types;
    using genrap.ui.compLib.types;
    using genrap.ui.host.dotnet.parser.html;
    using genrap.ui.host.dotnet.rtfcharsets;
    using ocean.common;
    using schema.runtime.datatypes;
    using System;
    using java = java;
    using genrap.reportschema.repository;
    using genrap.ufn.intf.types;
    using genrap.fileformat.mapper;
    using genrap.fileformat.mapper.helpers;
    using FSPath = genrap.ui.compLib.types.FSPath;
    public  class FileOperationsHandlerImpl : FileOperationsHandler {
        /// <summary>
        /// Source of every wrapped exception thrown in this class; setErrorFunc replaces it for all
        /// later calls.
        /// </summary>
        private ErrorIntf error;
        public FileOperationsHandlerImpl(ErrorIntf error) {
            this.error = error;
        }
        /// <summary>
        /// Only the 2006 and current versions are handled; any other version reaches the Err.errM
        /// throw before anything is written.
        /// </summary>
        public virtual  bool saveGrs(FSPath path, GenrapGrs grs, genrap.ui.compLib.types.Version version) {
            if(version.isVersion2006())
                return saveGrsInVer2006Format(path, grs);
            if(version.isCurrent())
                return saveGrs(path, grs);
            throw Err.errM(version);
        }
        public virtual  bool saveUfn(FSPath path, GenrapUfn ufn, genrap.ui.compLib.types.Version version) {
            if(version.isVersion2006())
                return saveUfnInVer2006Format(path, ufn);
            if(version.isCurrent())
                return saveUfn(path, ufn);
            throw Err.errM(version);
        }
        /// <summary>
        /// Maps grs to its file-format form, then writes it under root tag GenrapGrs with the
        /// length converters. Any exception from mapping or writing becomes the Grs write error
        /// carrying only the message, so the result is true or an exception, never false.
        /// </summary>
        private  bool saveGrs(FSPath path, GenrapGrs grs) {
            try {
                schema.schemaxml.intf.ConverterCol converter = genrap.reportschema.@base.LengthConverter.CONVERTER_COL;
                schema.schemaxml.SchemaXML.writeXMLFile(genrap.fileformat.mapper.MapperToFF.map(grs).traverser(), path.getPath(), genrap.fileformat.GenrapGrs.SCHEMA, "GenrapGrs", converter);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createGrsWriteError(), new java.lang.Exception(ex.Message));
            }
            return true;
        }
        private  bool saveUfn(FSPath path, GenrapUfn ufn) {
            string tagName = "GenrapUfn";
            try {
                schema.schemaxml.intf.ConverterCol converter = genrap.reportschema.@base.LengthConverter.CONVERTER_COL;
                schema.schemaxml.SchemaXML.writeXMLFile(genrap.fileformat.mapper.MapperToFF.map(ufn).traverser(), path.getPath(), genrap.fileformat.GenrapUfn.SCHEMA, tagName, converter);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createUfnWriteError(), new java.lang.Exception(ex.Message));
            }
            return true;
        }
        private  bool saveGrsInVer2006Format(FSPath path, GenrapGrs grs) {
            try {
                schema.schemaxml.intf.ConverterCol converter = genrap.reportschema.@base.LengthConverter.CONVERTER_COL;
                // Two-stage mapping: first to the current file-format object, then MapperFunc
                // turns that into the 2006 object, which is written against the old schema under
                // the same root tag.
                schema.schemaxml.SchemaXML.writeXMLFile(genrap.fileformatold.mapper.MapperFunc.map(genrap.fileformat.mapper.MapperToFF.map(grs)).traverser(), path.getPath(), genrap.fileformatold.GenrapGrs.SCHEMA, "GenrapGrs", converter);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createGrsWriteError(), new java.lang.Exception(ex.Message));
            }
            return true;
        }
        private  bool saveUfnInVer2006Format(FSPath path, GenrapUfn ufn) {
            string tagName = "GenrapUfn";
            try {
                schema.schemaxml.intf.ConverterCol converter = genrap.reportschema.@base.LengthConverter.CONVERTER_COL;
                schema.schemaxml.SchemaXML.writeXMLFile(genrap.fileformatold.mapper.MapperFunc.map(genrap.fileformat.mapper.MapperToFF.map(ufn)).traverser(), path.getPath(), genrap.fileformatold.GenrapUfn.SCHEMA, tagName, converter);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createUfnWriteError(), new java.lang.Exception(ex.Message));
            }
            return true;
        }
        /// <summary>
        /// The existence check comes first so a missing path reports the file-not-exists error
        /// instead of a generic read error.
        /// </summary>
        public virtual  GenrapGrsOrError tryReadGrs(FSPath path) {
            if(!System.IO.File.Exists(path.getPath()))
                throw error.getError(genrap.ui.appLogic.intf.types.GenrapError.mkFileNotExistsError(path.getPath()), new java.lang.Exception());
            try {
                GenrapGrsOrError res = readGrsFile(path);
                // A parsed schema has its stored query arguments checked and corrected before it
                // is returned; an error result is returned as it is, and any other variant reaches
                // Err.errM.
                if(res.isGrs()) {
                    GenrapGrs grs = res.asGrs();
                    grs = validateAndCorrectArgs(grs);
                    res = GenrapGrsOrError.createGrs(grs);
                }
                else {
                    if(!res.isError())
                        throw Err.errM(res);
                }
                return res;
            }
            catch(UserError e) {
                throw e;
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createGrsReadError(), new java.lang.Exception(ex.Message));
            }
        }
        /// <summary>
        /// Checks the stored args against the report's entity params (converted to query params),
        /// its value params and the ODL schema, which may be absent. When the args are incorrect,
        /// the validator's corrected set replaces them, so a file whose args no longer fit its
        /// parameters still loads.
        /// </summary>
        private  GenrapGrs validateAndCorrectArgs(GenrapGrs grs) {
            ODLValidatorIntf validator = genrap.odl.ODLFactory.createValidator();
            RSQueryArgsValidationResult res = validator.validateAndCorrectArgs(grs.getArgs(), extractRSQueryParams(grs.getRpt().getEntityParams()), grs.getRpt().getValueParams(), grs.tryGetOddlSchema());
            if(res.isCorrect())
                return grs.setArgs(res.asCorrect());
            if(res.isIncorrect())
                return grs.setArgs(res.asIncorrect().getCorrectArgs());
            throw Err.errM(res);
        }
        /// <summary>
        /// Builds the query params one entry at a time, each key mapped to its value's reference;
        /// put returns the collection that is reassigned each time. With no entries the result
        /// stays EMPTY.
        /// </summary>
        private static  RSQueryParams extractRSQueryParams(RSEntityParams entityParams) {
            RSEntityParams.Entry[] entries = entityParams.getAll();
            RSQueryParams queryArgs = RSQueryParams.EMPTY;
            for(int i = 0; i < entries.Length; i = checked(i + 1)) {
                RSEntityParams.Entry entry = entries[i];
                Err.errN(entry);
                queryArgs = queryArgs.put(entry.key, entry.value.getRef());
            }
            return queryArgs;
        }
        public virtual  HtmlData tryParseHTML(FSPath path, ProcQueue downloadQueue) {
            HTMLParser parser = new HTMLParser(new HTMLParserImpl(), new genrap.ui.host.dotnet.parser.css.CSSParserImpl(), downloadQueue);
            // The parser takes signed bytes; a file that can't be read fully reports the Grs read
            // error, even though it is HTML.
            sbyte[] content = tryReadSBytes(path);
            if(content == null)
                throw error.getError(GenrapError.createGrsReadError(), new java.lang.Exception());
            // The URL reader is given the HTML file's own path, and images found in the page are
            // handed to MyImageReaderImpl.
            URLReader urlReader = new URLReaderImpl(path.getPath());
            return parser.tryParseHtml(content, urlReader, new MyImageReaderImpl());
        }
        public virtual  RtfDocument tryParseRTF(FSPath path) {
            return RtfDocumentCreator.tryConvertFromFile(path.getPath(), new MyImageReaderImplForRtf(), new ExtendedCharDecoderImpl());
        }
        /// <summary>
        /// Reads the whole file in one Read call and reinterprets it as signed bytes, so byte 200
        /// becomes -56. It returns null instead of throwing when the file can't be opened, is
        /// longer than int.MaxValue bytes, or the single read returns fewer bytes than the length.
        /// </summary>
        private  sbyte[] tryReadSBytes(FSPath path) {
            byte[] netBytes = null;
            System.IO.FileStream inputStream = null;
            try {
                inputStream = System.IO.File.OpenRead(path.getPath());
                netBytes = new byte[inputStream.Length];
                if(inputStream.Length > 2147483647L)
                    return null;
                int read = inputStream.Read(netBytes, 0, checked((int)inputStream.Length));
                if(read != netBytes.Length)
                    return null;
            }
            catch(Exception) {
                return null;
            }
            finally {
                // Close errors are swallowed so they can't replace the result decided above.
                if(inputStream != null)
                    try {
                        inputStream.Close();
                    }
                    catch(Exception) {
                    }
            }
            sbyte[] content = new sbyte[netBytes.Length];
            System.Buffer.BlockCopy(netBytes, 0, content, 0, netBytes.Length);
            return content;
        }

        /// <summary>
        /// Two identical adapters exist because the HTML parser and the RTF importer each expect
        /// their own ImageReader interface; each call builds a fresh ImageReaderImpl.
        /// </summary>
        private class MyImageReaderImpl  : ImageReader {
            public   RSImage tryReadImage(SchemaBinary content) {
                return new genrap.ui.host.dotnet.images.ImageReaderImpl().tryCreateImage(content);
            }
        }
        private class MyImageReaderImplForRtf  : genrap.rtfimporter.intf.ImageReader {
            public   RSImage tryReadImage(SchemaBinary content) {
                return new genrap.ui.host.dotnet.images.ImageReaderImpl().tryCreateImage(content);
            }
        }
        /// <summary>
        /// Fills a file-format constructor from the XML, then maps it to a GenrapGrsOrError. Only
        /// XML reading failures become the Grs read error here; mapping failures propagate to the
        /// caller.
        /// </summary>
        private  GenrapGrsOrError readGrsFile(FSPath path) {
            string filePath = path.getPath();
            genrap.fileformat.GenrapGrs.Constr constr = genrap.fileformat.GenrapGrs.constructor();
            try {
                schema.schemaxml.SchemaXML.readXMLFile(filePath, genrap.fileformat.GenrapGrs.SCHEMA, "GenrapGrs", constr.asUntyped(), LengthConverter.CONVERTER_COL);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createGrsReadError(), new java.lang.Exception(ex.Message));
            }
            return MapperFromFF.map(constr.dispose());
        }
        public virtual  GenrapUfn tryReadUfn(FSPath path) {
            if(!System.IO.File.Exists(path.getPath()))
                throw error.getError(GenrapError.mkFileNotExistsError(path.getPath()), new java.lang.Exception());
            // The file is tried as a data report first. If it parses as one, its embedded Ufn
            // schema is the answer, and a report without one yields null without trying the Ufn
            // format.
            DataReport drOrNull = tryReadDataReportFile(path);
            if(drOrNull != null) {
                GenrapUfn ufn = tryGetUfnFromDr(drOrNull);
                if(ufn == null)
                    return null;
                return ufn;
            }
            // Only files that don't parse as data reports get here, and an XML failure now throws
            // the Ufn read error instead of returning null.
            GenrapUfn genrapOrNull = tryReadUfnFile(path);
            if(genrapOrNull == null)
                return null;
            return genrapOrNull;
        }
        private  GenrapUfn tryGetUfnFromDr(DataReport drOrNull) {
            if(drOrNull.tryGetUfs() == null)
                return null;
            UFSchemaCompact ufSchema = drOrNull.tryGetUfs();
            return GenrapUfn.create(ufSchema);
        }
        /// <summary>
        /// A missing file throws; every other failure gives null.
        /// </summary>
        public virtual  DataReport tryReadDataReport(FSPath path) {
            if(!System.IO.File.Exists(path.getPath()))
                throw error.getError(genrap.ui.appLogic.intf.types.GenrapError.mkFileNotExistsError(path.getPath()), new java.lang.Exception());
            try {
                DataReport dr = tryReadDataReportFile(path);
                if(dr == null)
                    return null;
                return dr;
            }
            catch(Exception) {
                return null;
            }
        }
        /// <summary>
        /// XML failures and an error result from mapping both give null, which lets tryReadUfn fall
        /// back to the Ufn format; any other result variant reaches Err.errM.
        /// </summary>
        private  DataReport tryReadDataReportFile(FSPath path) {
            string filePath = path.getPath();
            genrap.fileformat.DataReport.Constr constr = genrap.fileformat.DataReport.constructor();
            try {
                schema.schemaxml.SchemaXML.readXMLFile(filePath, genrap.fileformat.DataReport.SCHEMA, "DataReport", constr.asUntyped(), LengthConverter.CONVERTER_COL);
            }
            catch(Exception) {
                return null;
            }
            DataReportOrError res = MapperFromFF.map(constr.dispose());
            if(res.isDataReport())
                return res.asDataReport();
            if(res.isError())
                return null;
            throw Err.errM(res);
        }
        private  GenrapUfn tryReadUfnFile(FSPath path) {
            genrap.fileformat.GenrapUfn.Constr constr = genrap.fileformat.GenrapUfn.constructor();
            string filePath = path.getPath();
            try {
                schema.schemaxml.SchemaXML.readXMLFile(filePath, genrap.fileformat.GenrapUfn.SCHEMA, "GenrapUfn", constr.asUntyped(), LengthConverter.CONVERTER_COL);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createUfnReadError(), new java.lang.Exception(ex.Message));
            }
            return MapperFromFF.map(constr.dispose());
        }
        /// <summary>
        /// Unlike the other readers, this one makes no existence check first; read failures carry
        /// the message and stack trace into the repository read error.
        /// </summary>
        public virtual  ReportRepositoryFile tryReadRepository(FSPath path) {
            genrap.fileformat.ReportRepositoryFile.Constr constr = genrap.fileformat.ReportRepositoryFile.constructor();
            string filePath = path.getPath();
            try {
                schema.schemaxml.SchemaXML.readXMLFile(filePath, genrap.fileformat.ReportRepositoryFile.SCHEMA, "ReportRepositoryFile", constr.asUntyped(), LengthConverter.CONVERTER_COL);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createRepReadError(), new java.lang.Exception(ex.Message + "\n" + ex.StackTrace));
            }
            genrap.reportschema.repository.ReportRepositoryFile repository = MapperFromFF.map(constr.dispose());
            UFSchemaCompact ufSchema = repository.getUfn();
            repository = repository.setUfn(ufSchema);
            return repository;
        }
        public virtual  bool saveRepository(FSPath path, ReportRepositoryFile repository) {
            try {
                schema.schemaxml.intf.ConverterCol converter = genrap.reportschema.@base.LengthConverter.CONVERTER_COL;
                schema.schemaxml.SchemaXML.writeXMLFile(genrap.fileformat.mapper.MapperToFF.map(repository).traverser(), path.getPath(), genrap.fileformat.ReportRepositoryFile.SCHEMA, "ReportRepositoryFile", converter);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createRepWriteError(), new java.lang.Exception(ex.Message + "\n" + ex.StackTrace));
            }
            return true;
        }
        /// <summary>
        /// Both XML reading and mapping run inside this try, so either failure becomes the config
        /// read error.
        /// </summary>
        public virtual  Configuration tryReadConfig(FSPath path) {
            if(!System.IO.File.Exists(path.getPath()))
                throw error.getError(genrap.ui.appLogic.intf.types.GenrapError.mkFileNotExistsError(path.getPath()), new java.lang.Exception());
            try {
                return readConfigFile(path);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createConfigReadError(), new java.lang.Exception(ex.Message + "\n" + ex.StackTrace));
            }
        }
        private  Configuration readConfigFile(FSPath path) {
            string filePath = path.getPath();
            genrap.fileformat.types.config.Configuration.Constr constr = genrap.fileformat.types.config.Configuration.constructor();
            schema.schemaxml.SchemaXML.readXMLFile(filePath, genrap.fileformat.types.config.Configuration.SCHEMA, "Configuration", constr.asUntyped(), LengthConverter.CONVERTER_COL, true);
            return MapperConfigFromFF.map(constr.dispose());
        }
        public virtual  bool saveConfig(FSPath path, Configuration conf) {
            try {
                schema.schemaxml.intf.ConverterCol converter = genrap.reportschema.@base.LengthConverter.CONVERTER_COL;
                schema.schemaxml.SchemaXML.writeXMLFile(genrap.fileformat.mapper.helpers.MapperConfigToFF.map(conf).traverser(), path.getPath(), genrap.fileformat.types.config.Configuration.SCHEMA, "Configuration", converter);
            }
            catch(Exception ex) {
                throw error.getError(GenrapError.createConfigWriteError(), new java.lang.Exception(ex.Message + "\n" + ex.StackTrace));
            }
            return true;
        }
        /// <summary>
        /// Opens the file to probe it; a missing file, denied access or any other open failure
        /// gives false.
        /// </summary>
        public virtual  bool canRead(string path) {
            bool isReadable = false;
            try {
                System.IO.FileStream reader = System.IO.File.OpenRead(path);
                isReadable = reader.CanRead;
                try {
                    reader.Close();
                }
                catch(System.IO.IOException) {
                }
            }
            catch(Exception) {
                return false;
            }
            return isReadable;
        }
        /// <summary>
        /// File.OpenWrite opens or creates, so probing a path that doesn't exist leaves an empty
        /// file there.
        /// </summary>
        public virtual  bool canWrite(string path) {
            bool isWritable = false;
            try {
                System.IO.FileStream writer = System.IO.File.OpenWrite(path);
                isWritable = writer.CanWrite;
                try {
                    writer.Close();
                }
                catch(System.IO.IOException) {
                }
            }
            catch(Exception) {
                return false;
            }
            return isWritable;
        }
        public virtual  bool fileExists(string path) {
            return System.IO.File.Exists(path);
        }
        public virtual  string tryGetCanonicalPath(string path) {
            // Resolves relative paths against the current directory without checking that the file
            // exists; exceptions from GetFullPath propagate.
            return System.IO.Path.GetFullPath(path);
        }
        public virtual  string getFileSeparator() {
            // A one-character string: a backslash on Windows, a slash on Unix.
            return new string(System.IO.Path.DirectorySeparatorChar, 1);
        }
        public virtual  void setErrorFunc(ErrorIntf error) {
            this.error = error;
        }
        /// <summary>
        /// Returns false both when the file already exists and when creation fails; on success an
        /// empty file is left and its handle closed.
        /// </summary>
        public virtual  bool createNewFile(string path) {
            if(System.IO.File.Exists(path))
                return false;
            try {
                System.IO.FileStream File = System.IO.File.Create(path);
                try {
                    File.Close();
                }
                catch(System.IO.IOException) {
                }
            }
            catch(Exception) {
                return false;
            }
            return true;
        }
    }
}
