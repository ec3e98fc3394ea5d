/*
 * Carries only a Schema built from its own type, with no instance fields; its other members just
 * pass cloning and string conversion to ObjectImpl.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.types;

namespace genrap.fileformatold.types.clipboard
{
	public class MetaSchemaClipboard
	{
		public static readonly Schema SCHEMA = new Schema(typeof(MetaSchemaClipboard));

		public MetaSchemaClipboard()
		{
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
