/*
 * Has no instance state; its only data is a static Schema built from its own type, set up once
 * when the class is first used, and its ToString and MemberwiseClone forward to the ObjectImpl
 * helpers.
 */
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.@internal.datatypes;
using genrap.fileformat.types;

namespace genrap.fileformat.types.filterent
{
	public class MetaSchemaFilterEnt
	{
		public static readonly Schema SCHEMA = new Schema(typeof(MetaSchemaFilterEnt));

		public MetaSchemaFilterEnt()
		{
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
