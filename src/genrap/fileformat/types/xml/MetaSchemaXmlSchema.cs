/*
 * Exposes one shared schema object built from this class's type, and routes cloning and string
 * conversion through the ObjectImpl runtime helpers.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.types.xml
{
	public class MetaSchemaXmlSchema
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MetaSchemaXmlSchema));
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual Object MemberwiseClone()
		{
			// Runs before the shallow copy, so any CloneNotSupportedException it raises stops the
			// copy from being made.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x408001)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
