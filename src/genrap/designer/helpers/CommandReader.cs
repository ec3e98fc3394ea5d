/*
 * Reads all remaining text from the reader and parses it as XML with root element DesignerCommand
 * against its schema into a constructor. It then maps the finished file-format command to the
 * internal type.
 */
using System.IO;
using genrap.designer.types;
using schema.schemaxml;

namespace genrap.designer.helpers {
	/** Wczytuje komendy dla GenRap Designer'a,
	 */
	public class CommandReader {

		public static DesignerCommand read(TextReader reader) {
			string text = reader.ReadToEnd();
			genrap.fileformat.types.designer.DesignerCommand.Constr constr = genrap.fileformat.types.designer.DesignerCommand.constructor();
			SchemaXML.readXMLString(text, genrap.fileformat.types.designer.DesignerCommand.SCHEMA, "DesignerCommand", constr.asUntyped());
			return MapperDesignerFromFileFormat.map(constr.dispose());
		}
	}
}
