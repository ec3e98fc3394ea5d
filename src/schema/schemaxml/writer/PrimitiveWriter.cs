/*
 * Copies a SchemaBinary's bytes into an XmlBody as base64 text, reading them through an in-memory
 * stream and rethrowing any IOException as XmlIOException.
 */
namespace schema.schemaxml.writer
{
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using schema.schemaxml.common;
	using schema.schemaxml.intf;
	using schema.schemaxml.helpers;
	using schema.schemaxml.mapping;
	
	public class PrimitiveWriter
	{
		public PrimitiveWriter()
		{
		}

[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

[com.ms.vjsharp.cor.JavaFlags(0x408001)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/schemaxml/common/XmlIOException;")]
		public static void  writeBinary(MyXmlOut.XmlBody out_Renamed, SchemaBinary obj)
		{
			try
			{
				java.io.InputStream in_Renamed = new java.io.ByteArrayInputStream(obj.get());
				// After this call the body is in its content state, so the same body accepts no
				// further attributes.
				out_Renamed.writeBase64(in_Renamed);
				in_Renamed.close();
			}
			catch (java.io.IOException e)
			{
			java.io.IOException ee = e;
				// Callers see only XmlIOException, which is built from the caught IOException.
				throw new XmlIOException(ee);
			}
		}
	}
}
