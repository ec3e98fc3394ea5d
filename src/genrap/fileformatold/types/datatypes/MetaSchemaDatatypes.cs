/*
 * Holds in SCHEMA a Schema built from this class's own type; instances carry no state, and clone
 * and ToString go through the same ObjectImpl helpers as the data types beside it.
 */
namespace genrap.fileformatold.types.datatypes
{
	using global::com.ms.vjsharp.cor;
	using global::com.ms.vjsharp.lang;

	public class MetaSchemaDatatypes
	{
		public static readonly global::schema.runtime.types.Schema SCHEMA = new global::schema.runtime.types.Schema(typeof(MetaSchemaDatatypes));

		public MetaSchemaDatatypes()
		{
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
