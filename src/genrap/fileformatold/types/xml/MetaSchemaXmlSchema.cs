/*
 * Builds one shared Schema from the untyped constructors of MetaSchema, XmlSchema, GenrapScriptSrc
 * and GenrapRuntimeSrc. The class holds no other state.
 */
namespace genrap.fileformatold.types.xml;

using common.schema;
using schema.runtime;
using script.schema;
using ocean.schema;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.types;

public class MetaSchemaXmlSchema
{
	/// <summary>
	/// The four constructors go, in this order, to a single Schema.create call during static
	/// initialization.
	/// </summary>
	public static readonly Schema SCHEMA = Schema.create(MetaSchema.constructor().asUntyped(), XmlSchema.constructor().asUntyped(), GenrapScriptSrc.constructor().asUntyped(), GenrapRuntimeSrc.constructor().asUntyped());

	public MetaSchemaXmlSchema() {
	}

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

    [JavaFlags(4227073)]
    public override string ToString() {
		return ObjectImpl.jloToString(this);
	}
}
