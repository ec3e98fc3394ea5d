/*
 * Exposes a Schema built from its own type through the static SCHEMA field; instances hold no
 * state, and their clone and ToString methods defer to the ObjectImpl helpers.
 */
#pragma warning disable 1591
#pragma warning disable 0109
#pragma warning disable 1574

namespace genrap.fileformatold.types.erschema{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformatold.types.xml;public class MetaSchemaERSchema{
public static readonly Schema SCHEMA = new Schema(typeof(MetaSchemaERSchema));
public MetaSchemaERSchema(){}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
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
