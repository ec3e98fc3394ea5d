/*
 * Static conversions between the string-or-null, string-or-error and string-null-or-error variant
 * types and plain nullable strings. Each method checks which case its argument holds and rebuilds
 * the value in the target type. A case the target cannot hold either throws or, for arrays, is
 * returned as an error.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl_common.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl_xml.types;

namespace genrap.odl_xml.engine.helpers
{

public class StringNullOrErrorHelper {
 
 /// <summary>
 /// The error case has no StringOrNull form, so it throws instead of being converted.
 /// </summary>
 public static StringOrNull convert(StringNullOrError a)
{
StringOrNull expr;
if (a.isString()) {
expr = StringOrNull.createString(a.asString());
return expr;
} else if (a.isErr()) {
throw Err.err();
} else if (a.isNull()) {
 StringOrNull var_createNull = StringOrNull.createNull();
expr = var_createNull;
return expr;
} else {
throw Err.errM(a);
}
}

 /// <summary>
 /// The null case becomes a null reference.
 /// </summary>
 public static String tryConvert(StringOrNull v1)
{
String expr;
if (v1.isString()) {
 String var_asString = v1.asString();
expr = var_asString;
return expr;
} else if (v1.isNull()) {
expr = null;
return expr;
} else {
throw Err.errM(v1);
}
}

 /// <summary>
 /// When both arguments are non-null the first wins and the second is dropped. When only one is
 /// non-null, it is wrapped as first or second.
 /// </summary>
 public static FirstSecondOrBothNull convert(String arg1OrNull, String arg2OrNull)
{
FirstSecondOrBothNull expr;
if (arg1OrNull == null && arg2OrNull == null) {
 FirstSecondOrBothNull var_createBothNull = FirstSecondOrBothNull.createBothNull();
expr = var_createBothNull;
return expr;
} else if (arg1OrNull != null) {
 FirstSecondOrBothNull var_createString = FirstSecondOrBothNull.createString1(arg1OrNull);
expr = var_createString;
return expr;
} else if (arg2OrNull != null) {
 FirstSecondOrBothNull var_createString2 = FirstSecondOrBothNull.createString2(arg2OrNull);
expr = var_createString2;
return expr;
} else {
throw Err.err();
}
}

 public static StringNullOrError convert(StringOrNull v1)
{
StringNullOrError expr;
if (v1.isString()) {
 StringNullOrError var_createString = StringNullOrError.createString(v1.asString());
expr = var_createString;
return expr;
} else if (v1.isNull()) {
 StringNullOrError var_createNull = StringNullOrError.createNull();
expr = var_createNull;
return expr;
} else {
throw Err.errM(v1);
}
}

 /// <summary>
 /// Strings and nulls are copied in order. The first error item ends the loop and is returned
 /// alone, and the items already converted are dropped.
 /// </summary>
 public static StringOrNullArrayOrError convert(StringNullOrErrorArray arg)
{
 StringOrNullArray sn = new StringOrNullArray();
for(int r = 0; r <  arg.size(); r++) {
 StringNullOrError item =  arg.get(r);
;
if (item.isString()) {
StringOrNull var_createString = StringOrNull.createString(item.asString());
 StringOrNullArray var_add = sn.add(var_createString);
sn = var_add;
} else if (item.isErr()) {
return StringOrNullArrayOrError.createErr(item.asErr());
} else if (item.isNull()) {
 StringOrNull var_createNull = StringOrNull.createNull();
 StringOrNullArray var_add2 = sn.add(var_createNull);
sn = var_add2;
} else {
throw Err.errM(item);
}
}
 StringOrNullArrayOrError var_createNoErr = StringOrNullArrayOrError.createNoErr(sn);
return var_createNoErr;
}

 /// <summary>
 /// Strings and errors map one to one, so the result never holds the null case.
 /// </summary>
 public static StringNullOrError convert(StringOrError arg)
{
StringNullOrError expr;
if (arg.isString()) {
StringNullOrError var_createString = StringNullOrError.createString(arg.asString());
expr = var_createString;
return expr;
} else if (arg.isErr()) {
StringNullOrError var_createErr = StringNullOrError.createErr(arg.asErr());
expr = var_createErr;
return expr;
} else {
throw Err.errM(arg);
}
}

public StringNullOrErrorHelper()
{
}

[JavaFlags(4227077)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual Object MemberwiseClone()
{
 Object var_clone = ObjectImpl.clone(this);
;
return base.MemberwiseClone();
}

[JavaFlags(4227073)]
public override String ToString()
{
return ObjectImpl.jloToString(this);
}
}


} //namespace genrap.odl_xml.engine.helpers
