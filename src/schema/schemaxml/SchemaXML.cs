/*
 * Entry points for converting between schema-typed data and XML text or files. Writing resolves
 * the named type in the schema and hands the traverser to a SchemaXMLWriter built with the
 * converters. Files get a UTF-8 declaration; strings do not. Reading scans the file or string with
 * the configured scanner factory, parses the root into the untyped constructor, and closes the
 * scanner afterwards. Overloads without converters pass an empty ConverterCol.
 */
using System;
using java.io;

using ocean.common;
using ocean.fileaccess;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using schema.schemaxml.common;
using schema.schemaxml.config;
using schema.schemaxml.helpers;
using schema.schemaxml.intf;
using schema.schemaxml.reader;
using schema.schemaxml.writer;
using schema.schemaxml.xmlout;
using schema.schemaxml.xmlscan.intf;
using XMLScanFactory = schema.schemaxml.xmlscan.intf.XMLScanFactory;

namespace schema.schemaxml
{
	/// <remarks>
	/// GPP top-level class for reading and writing XML
	/// </remarks>
	public class SchemaXML
	{
		//==========================
		//  Methods: writing
		//==========================

		public static void writeXMLFile(SchemaTraverser obj, String fileName, Schema schema, String typeName)
		{
			writeXMLFile(obj, fileName, schema, typeName, ConverterCol.createEmpty());
		}

		public static String writeXML(SchemaTraverser obj, Schema schema, String typeName)
		{
			return writeXML(obj, schema, typeName, ConverterCol.createEmpty());
		}

		/// <remarks>
		/// throws XmlIOException
		/// </remarks>
		public static void writeXMLFile(SchemaTraverser obj, String fileName, Schema schema, String typeName, ConverterCol converters)
		{
			// The file is obtained through FileStreamManager as an option: either a usable output
			// stream or an error message.
			FileOutStreamOption fileOutStream = FileStreamManager.getFileOutStreamOption(fileName);
			if (fileOutStream.isFileOutputStream())
			{
				OutputStream stream = fileOutStream.asFileOutputStream();
				String utf8 = Config.UTF_8_ENCODING_NAME;
				try
				{
					// Encodes characters as UTF-8, matching the declaration written just below.
					BufferedWriter fw = new BufferedWriter(new OutputStreamWriter(stream, utf8));
					XMLOutput @out = new XMLOutput(fw);
					@out.writeXMLDeclaration("UTF-8");
					try
					{
						write(@out, schema, typeName, obj, converters);
					}
					finally
					{
						// Closing the buffered writer flushes pending output and closes the
						// underlying file stream too.
						fw.close();
					}
				}
				catch(IOException ex)
				{
					// Converts I/O failures, including those during close, into XmlIOException
					// carrying the message.
					throw new XmlIOException(ex.getMessage());
				}
			}
			else
			{
				if (fileOutStream.isError()) {
					throw new XmlIOException(fileOutStream.asError());
				}
				else
				{
					// Any option other than stream or error is an unexpected variant and is
					// reported through Err.errM.
					throw Err.errM(fileOutStream);
				}
			}
			}

		public static String writeXML(SchemaTraverser obj, Schema schema, String typeName, ConverterCol converters)
		{
			// Writes to memory without an XML declaration, unlike writeXMLFile.
			StringWriter writer = new StringWriter();
			XMLOutput @out = new XMLOutput(writer);
			write(@out, schema, typeName, obj, converters);
			return writer.getBuffer().ToString();
		}

		private static void write(XMLOutput @out, Schema schema, String typeName, SchemaTraverser obj, ConverterCol converters)
		{
			SchemaXMLWriter xmlWriter = SchemaXMLWriter.create(converters);
			// Looks up typeName in the schema to choose the root type to write.
			TypeExt type = SchemaExt.getType(typeName, schema);
			xmlWriter.writeXmlRoot(@out, type, obj);
		}

		//==========================
		//  Methods: reading
		//==========================

		/// <remarks>
		/// throws SchemaXMLException
		/// </remarks>
		public static void readXMLFile(String fileName, Schema schema, String typeName, UntypedConstr constr)
		{
			readXMLFile(fileName, schema, typeName, constr, ConverterCol.createEmpty());
		}

		/// <remarks>
		/// throws SchemaXMLException
		/// </remarks>
		public static void readXMLFile(String fileName, Schema schema, String typeName, UntypedConstr constr, ConverterCol converters)
		{
			read(xmlScanFactory.scanFile(fileName), schema, typeName, constr, converters);
		}

		/// <remarks>
		/// throws SchemaXMLException
		/// </remarks>
		public static void readXMLFile(String fileName, Schema schema, String typeName, UntypedConstr constr, ConverterCol converters, bool quietMode)
		{
			// Same as the overload above, except quietMode is forwarded to the parser.
			read(xmlScanFactory.scanFile(fileName), schema, typeName, constr, converters, quietMode);
		}

		/// <remarks>
		/// throws SchemaXMLException
		/// </remarks>
		public static void readXMLString(String xml, Schema schema, String typeName, UntypedConstr constr)
		{
			readXMLString(xml, schema, typeName, constr, ConverterCol.createEmpty());
		}

		/// <remarks>
		/// throws SchemaXMLException
		/// </remarks>
		public static void readXMLString(String xml, Schema schema, String typeName, UntypedConstr constr, ConverterCol converters)
		{
			read(xmlScanFactory.scanString(xml), schema, typeName, constr, converters);
		}

		/// <remarks>
		/// throws SchemaXMLException
		/// </remarks>
		private static void read(XMLScan scan, Schema schema, String typeName, UntypedConstr constr, ConverterCol converters)
		{
			// The type is looked up before the try, so the scanner is only closed once parsing has
			// started.
			TypeExt type = SchemaExt.getType(typeName, schema);
			try
			{
				SchemaXMLReader.parseXmlRoot(scan, type, constr, converters);
			}
			finally
			{
				// Releases the scanner whether parsing succeeds or throws.
				scan.close();
			}
		}

		private static void read(XMLScan scan, Schema schema, String typeName, UntypedConstr constr, ConverterCol converters, bool quietMode)
		{
			TypeExt type = SchemaExt.getType(typeName, schema);
			try
			{
				// This parseXmlRoot overload takes quietMode before the converters.
				SchemaXMLReader.parseXmlRoot(scan, type, constr, quietMode, converters);
			}
			finally
			{
				scan.close();
			}
		}

		/// <summary>
		/// Shared scanner factory taken from Config; it is initialized before any static method
		/// runs, even though it is declared last.
		/// </summary>
		private static readonly XMLScanFactory xmlScanFactory = Config.DEFAULT_XML_SCAN_FACTORY;
	}
}
