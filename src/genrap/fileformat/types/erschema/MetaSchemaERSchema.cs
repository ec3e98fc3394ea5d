/*
 * MetaSchemaERSchema holds no instance state. It exposes only a static SCHEMA descriptor built
 * from its own type, and overrides cloning and ToString by delegating to the vjls.ObjectImpl
 * helpers.
 */
using System;

using vjco = com.ms.vjsharp.cor;
using vjls = com.ms.vjsharp.lang;

using schema_runtime_types = schema.runtime.types;

namespace genrap {
	namespace fileformat {
		namespace types {
			namespace erschema {
				public class MetaSchemaERSchema {
					#region Static members
					public static readonly schema_runtime_types.Schema SCHEMA = new schema_runtime_types.Schema(typeof(MetaSchemaERSchema));
					#endregion
					#region Constructor

					/// <returns>Kopia av objektet</returns>
					[vjco.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					[vjco.JavaFlags(0x408005)]
					new public virtual Object MemberwiseClone() {
						// The returned copy comes from base.MemberwiseClone; the result of the
						// first call is discarded.
						vjls.ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}

					[vjco.JavaFlags(0x408001)]
					public override String ToString() {
						return vjls.ObjectImpl.jloToString(this);
					}
					#endregion
				}
			}
		}
	}
}
