/*
 * Declares a type with no fields whose only content is a Schema built from it, plus the runtime's
 * clone and ToString helpers.
 */
using schema.runtime.types;
using com.ms.vjsharp.lang;
using System;

namespace genrap.fileformat.types.config
{
	public class MetaSchemaConfiguration
	{
		public static readonly Schema SCHEMA = new Schema(typeof(MetaSchemaConfiguration));
		public MetaSchemaConfiguration() : base()
		{
		}
		public virtual System.Object MemberwiseClone()
		{
			{
				ObjectImpl.clone(this);
			}
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
