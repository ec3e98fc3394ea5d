/*
 * Holds a schema handle tied to the MetaSchemaDesigner type and has no other members.
 */
namespace genrap.fileformat.types.designer
{
	using System;
	using schema.runtime;
	using Object = System.Object;
	public class MetaSchemaDesigner
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MetaSchemaDesigner));
	}
}
