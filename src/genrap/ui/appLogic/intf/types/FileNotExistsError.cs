/*
 * Defines immutable value types for application errors and data source kinds. FileNotExistsError
 * holds one non-null name. GenrapError is a tagged union: an int variant picks one of 32 cases
 * (0–31), and value carries a payload object for ten of them. SupportedDataSource is a tagged
 * union of eight cases that carry no payload. Payload-free cases are shared static instances,
 * while payload cases allocate a new object on each create call. Each type tests its case through
 * is methods that compare the variant, renders itself with ToString, compares through eq, and
 * derives hash codes from the variant and any payload, caching the result where it is costlier to
 * compute.
 */
using System;
using java.lang;
using schema.runtime.err;
namespace genrap.ui.appLogic.intf.types
{
	/// <summary>
	/// Immutable record of a single file name. setName builds a new object instead of changing this
	/// one, equality compares name content, and the hash is computed once and cached.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FileNotExistsError : schema.runtime.datatypes.ImmObject {

/// <summary>
/// Seed for the hash mix, and the fallback stored when the mix comes out as zero.
/// </summary>
private const int TYPE_HASH = 174622453;
/// <summary>
/// Zero means "not computed yet". GetHashCode fills this in lazily, which is why it is not readonly
/// like name.
/// </summary>
private int hash;
private readonly string name;

/// <summary>
/// Private, so every instance comes through create or setName, and both of those apply the non-null
/// name guard first.
/// </summary>
private FileNotExistsError(string name)
{
	this.hash = 0;
	this.name = name;
}

public static FileNotExistsError create(string name)
{
	// Passes the condition name != null to SchemaException.ensure before any object exists.
	SchemaException.ensure(name != null);
	return new FileNotExistsError(name);
}

public virtual string getName()
{
	return this.name;
}

/// <summary>
/// Returns a fresh instance with the new name and leaves this one untouched, so callers must keep
/// the returned object.
/// </summary>
public virtual FileNotExistsError setName(string name)
{
	SchemaException.ensure(name != null);
	return new FileNotExistsError(name);
}

public override bool Equals(object obj)
{
	// Any object that is not a FileNotExistsError, null included, yields false before eq runs.
	return (obj is FileNotExistsError) && this.eq((FileNotExistsError)obj);
}

public virtual bool eq(FileNotExistsError obj)
{
	if (obj == null) return false;
	// Same reference needs no name comparison.
	if (this == obj) return true;
	return eqName(this, obj);
}

private static bool eqName(FileNotExistsError o1, FileNotExistsError o2)
{
	string v1 = o1.getName();
	string v2 = o2.getName();
	// Compares names by content using Java-style string equals, and treats two null names as
	// equal. A null on only one side yields false.
	return (v1 == null) ? (v2 == null) : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object) v2));
}

public override string ToString()
{
	// Renders as braces around "name=". For example, the name a.xml gives {name=a.xml}.
	StringBuffer sb = new StringBuffer();
	sb.append("{");
	sb.append("name=");
	sb.append(this.getName());
	sb.append("}");
	return sb.ToString();
}

public override int GetHashCode()
{
	if (this.hash == 0) {
		int temp = TYPE_HASH;
		// The right side is evaluated first, so temp becomes TYPE_HASH ^ (hash(name) +
		// -605825061). Equal names therefore give equal hashes, which keeps this consistent with
		// eqName.
		temp ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;

		// A zero result is replaced with TYPE_HASH so that 0 keeps meaning "not cached" and the
		// mix is not repeated on every call.
		this.hash = (temp != 0 ? temp : FileNotExistsError.TYPE_HASH);
	}

	return this.hash;
}

}

/// <summary>
/// Tagged union of 32 error cases. Variants 7–11, 15, 19 and 24–26 carry a payload object in value;
/// all other variants leave value null.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class GenrapError : schema.runtime.datatypes.ImmObject {

private const int TYPE_HASH = 1920073111;
private int hash;
/// <summary>
/// Case tag, from 0 to 31. Every is, as and ToString branch tests this number, so a create method
/// and its matching is method must use the same value.
/// </summary>
private readonly int variant;
/// <summary>
/// Payload for the cases that carry one, stored as object and cast back by the matching as
/// accessor.
/// </summary>
private readonly object value;
/// <summary>
/// Payload-free cases are built once and shared. Their create methods return the same instance on
/// every call. The numbers missing from this list (7–11, 15, 19, 24–26) belong to payload cases.
/// </summary>
private static readonly GenrapError CONST_GRSREADERROR = new GenrapError(0);
private static readonly GenrapError CONST_GRSWRITEERROR = new GenrapError(1);
private static readonly GenrapError CONST_REPREADERROR = new GenrapError(2);
private static readonly GenrapError CONST_REPWRITEERROR = new GenrapError(3);
private static readonly GenrapError CONST_UFNREADERROR = new GenrapError(4);
private static readonly GenrapError CONST_UFNWRITEERROR = new GenrapError(5);
private static readonly GenrapError CONST_XMLREADERROR = new GenrapError(6);
private static readonly GenrapError CONST_XSDBADMAINELEMERROR = new GenrapError(12);
private static readonly GenrapError CONST_XSDEMPTYSCHEMAERROR = new GenrapError(13);
private static readonly GenrapError CONST_XSDBADREFERENCEERROR = new GenrapError(14);
private static readonly GenrapError CONST_XSDNODEEXPECTEDERROR = new GenrapError(16);
private static readonly GenrapError CONST_XSDNOATTRIBUTESERROR = new GenrapError(17);
private static readonly GenrapError CONST_XSDMISSINGNAMESPACEERROR = new GenrapError(18);
private static readonly GenrapError CONST_XSDBADCOMPLEXTYPEERROR = new GenrapError(20);
private static readonly GenrapError CONST_XSDINVALIDKEYERROR = new GenrapError(21);
private static readonly GenrapError CONST_XSDNOFIELDERROR = new GenrapError(22);
private static readonly GenrapError CONST_XSDBADXPATHERROR = new GenrapError(23);
private static readonly GenrapError CONST_UNSUPPORTEDENCODING = new GenrapError(27);
private static readonly GenrapError CONST_DATASOURCEREADERROR = new GenrapError(28);
private static readonly GenrapError CONST_INCORRECTREPORTPARAMETERS = new GenrapError(29);
private static readonly GenrapError CONST_CONFIGREADERROR = new GenrapError(30);
private static readonly GenrapError CONST_CONFIGWRITEERROR = new GenrapError(31);

/// <summary>
/// Constructor for payload-free cases. It is called only by the static singletons above.
/// </summary>
private GenrapError(int variant)
{
	this.hash = 0;
	this.variant = variant;
	this.value = null;
}

private GenrapError(int variant, object value)
{
	this.hash = 0;
	// Payload cases pass their value to this guard. GetHashCode relies on value being null exactly
	// for payload-free cases when choosing its branch.
	SchemaException.ensure(value != null);
	this.variant = variant;
	this.value = value;
}

public static GenrapError createGrsReadError()
{
	return CONST_GRSREADERROR;
}

public static GenrapError createGrsWriteError()
{
	return CONST_GRSWRITEERROR;
}

public static GenrapError createRepReadError()
{
	return CONST_REPREADERROR;
}

public static GenrapError createRepWriteError()
{
	return CONST_REPWRITEERROR;
}

public static GenrapError createUfnReadError()
{
	return CONST_UFNREADERROR;
}

public static GenrapError createUfnWriteError()
{
	return CONST_UFNWRITEERROR;
}

public static GenrapError createXmlReadError()
{
	return CONST_XMLREADERROR;
}

/// <summary>
/// Each payload create method allocates a new wrapper. For example, this one writes variant 7,
/// which is the number isXsdRootError tests and the case under which asXsdRootError casts value
/// back to XSDRootError.
/// </summary>
public static GenrapError createXsdRootError(XSDRootError value)
{
	return new GenrapError(7, value);
}

public static GenrapError createXsdElemNotFoundError(XSDElemNotFoundError value)
{
	return new GenrapError(8, value);
}

public static GenrapError createXsdElemNotHereError(XSDElemNotHereError value)
{
	return new GenrapError(9, value);
}

public static GenrapError createXsdInvalidChildrenError(XSDInvalidChildrenError value)
{
	return new GenrapError(10, value);
}

public static GenrapError createXsdAttributeNotDefinedError(XSDAttributeNotDefinedError value)
{
	return new GenrapError(11, value);
}

public static GenrapError createXsdBadMainElemError()
{
	return CONST_XSDBADMAINELEMERROR;
}

public static GenrapError createXsdEmptySchemaError()
{
	return CONST_XSDEMPTYSCHEMAERROR;
}

public static GenrapError createXsdBadReferenceError()
{
	return CONST_XSDBADREFERENCEERROR;
}

public static GenrapError createXsdNotSupportedElemError(XSDNotSupportedElemError value)
{
	return new GenrapError(15, value);
}

public static GenrapError createXsdNodeExpectedError()
{
	return CONST_XSDNODEEXPECTEDERROR;
}

public static GenrapError createXsdNoAttributesError()
{
	return CONST_XSDNOATTRIBUTESERROR;
}

public static GenrapError createXsdMissingNamespaceError()
{
	return CONST_XSDMISSINGNAMESPACEERROR;
}

public static GenrapError createXsdTypeNotSupportedError(XSDTypeNotSupportedError value)
{
	return new GenrapError(19, value);
}

public static GenrapError createXsdBadComplexTypeError()
{
	return CONST_XSDBADCOMPLEXTYPEERROR;
}

public static GenrapError createXsdInvalidKeyError()
{
	return CONST_XSDINVALIDKEYERROR;
}

public static GenrapError createXsdNoFieldError()
{
	return CONST_XSDNOFIELDERROR;
}

public static GenrapError createXsdBadXPathError()
{
	return CONST_XSDBADXPATHERROR;
}

public static GenrapError createXsdMissingAttributeError(XSDMissingAttributeError value)
{
	return new GenrapError(24, value);
}

public static GenrapError createXsdRerefenceNotFound(XSDReferenceNotFound value)
{
	return new GenrapError(25, value);
}

public static GenrapError createFileNotExistsError(FileNotExistsError value)
{
	return new GenrapError(26, value);
}

public static GenrapError createUnsupportedEncoding()
{
	return CONST_UNSUPPORTEDENCODING;
}

public static GenrapError createDatasourceReadError()
{
	return CONST_DATASOURCEREADERROR;
}

public static GenrapError createIncorrectReportParameters()
{
	return CONST_INCORRECTREPORTPARAMETERS;
}

public static GenrapError createConfigReadError()
{
	return CONST_CONFIGREADERROR;
}

public static GenrapError createConfigWriteError()
{
	return CONST_CONFIGWRITEERROR;
}

/// <summary>
/// The mk helpers build the payload from raw strings and then wrap it. For example,
/// mkFileNotExistsError("a.xml") creates a FileNotExistsError and stores it under variant 26.
/// </summary>
public static GenrapError mkXsdRootError(string expected, string found)
{
	return createXsdRootError(XSDRootError.create(expected, found));
}

public static GenrapError mkXsdElemNotFoundError(string elem)
{
	return createXsdElemNotFoundError(XSDElemNotFoundError.create(elem));
}

public static GenrapError mkXsdElemNotHereError(string elem)
{
	return createXsdElemNotHereError(XSDElemNotHereError.create(elem));
}

public static GenrapError mkXsdInvalidChildrenError(string elem)
{
	return createXsdInvalidChildrenError(XSDInvalidChildrenError.create(elem));
}

public static GenrapError mkXsdAttributeNotDefinedError(string name)
{
	return createXsdAttributeNotDefinedError(XSDAttributeNotDefinedError.create(name));
}

public static GenrapError mkXsdNotSupportedElemError(string elem)
{
	return createXsdNotSupportedElemError(XSDNotSupportedElemError.create(elem));
}

public static GenrapError mkXsdTypeNotSupportedError(string typeName)
{
	return createXsdTypeNotSupportedError(XSDTypeNotSupportedError.create(typeName));
}

public static GenrapError mkXsdMissingAttributeError(string name)
{
	return createXsdMissingAttributeError(XSDMissingAttributeError.create(name));
}

public static GenrapError mkXsdRerefenceNotFound(string name)
{
	return createXsdRerefenceNotFound(XSDReferenceNotFound.create(name));
}

public static GenrapError mkFileNotExistsError(string name)
{
	return createFileNotExistsError(FileNotExistsError.create(name));
}

/// <summary>
/// Every is method compares only the variant number. The payload plays no part in choosing the
/// case.
/// </summary>
public virtual bool isGrsReadError()
{
	return this.variant == 0;
}

public virtual bool isGrsWriteError()
{
	return this.variant == 1;
}

public virtual bool isRepReadError()
{
	return this.variant == 2;
}

public virtual bool isRepWriteError()
{
	return this.variant == 3;
}

public virtual bool isUfnReadError()
{
	return this.variant == 4;
}

public virtual bool isUfnWriteError()
{
	return this.variant == 5;
}

public virtual bool isXmlReadError()
{
	return this.variant == 6;
}

public virtual bool isXsdRootError()
{
	return this.variant == 7;
}

public virtual XSDRootError asXsdRootError()
{
	// Each as accessor passes its is check to SchemaException.ensure before casting value to the
	// payload type that the matching create method stored.
	SchemaException.ensure(this.isXsdRootError());
	return (XSDRootError)this.value;
}

public virtual bool isXsdElemNotFoundError()
{
	return this.variant == 8;
}

public virtual XSDElemNotFoundError asXsdElemNotFoundError()
{
	SchemaException.ensure(this.isXsdElemNotFoundError());
	return (XSDElemNotFoundError)this.value;
}

public virtual bool isXsdElemNotHereError()
{
	return this.variant == 9;
}

public virtual XSDElemNotHereError asXsdElemNotHereError()
{
	SchemaException.ensure(this.isXsdElemNotHereError());
	return (XSDElemNotHereError)this.value;
}

public virtual bool isXsdInvalidChildrenError()
{
	return this.variant == 10;
}

public virtual XSDInvalidChildrenError asXsdInvalidChildrenError()
{
	SchemaException.ensure(this.isXsdInvalidChildrenError());
	return (XSDInvalidChildrenError)this.value;
}

public virtual bool isXsdAttributeNotDefinedError()
{
	return this.variant == 11;
}

public virtual XSDAttributeNotDefinedError asXsdAttributeNotDefinedError()
{
	SchemaException.ensure(this.isXsdAttributeNotDefinedError());
	return (XSDAttributeNotDefinedError)this.value;
}

public virtual bool isXsdBadMainElemError()
{
	return this.variant == 12;
}

public virtual bool isXsdEmptySchemaError()
{
	return this.variant == 13;
}

public virtual bool isXsdBadReferenceError()
{
	return this.variant == 14;
}

public virtual bool isXsdNotSupportedElemError()
{
	return this.variant == 15;
}

public virtual XSDNotSupportedElemError asXsdNotSupportedElemError()
{
	SchemaException.ensure(this.isXsdNotSupportedElemError());
	return (XSDNotSupportedElemError)this.value;
}

public virtual bool isXsdNodeExpectedError()
{
	return this.variant == 16;
}

public virtual bool isXsdNoAttributesError()
{
	return this.variant == 17;
}

public virtual bool isXsdMissingNamespaceError()
{
	return this.variant == 18;
}

public virtual bool isXsdTypeNotSupportedError()
{
	return this.variant == 19;
}

public virtual XSDTypeNotSupportedError asXsdTypeNotSupportedError()
{
	SchemaException.ensure(this.isXsdTypeNotSupportedError());
	return (XSDTypeNotSupportedError)this.value;
}

public virtual bool isXsdBadComplexTypeError()
{
	return this.variant == 20;
}

public virtual bool isXsdInvalidKeyError()
{
	return this.variant == 21;
}

public virtual bool isXsdNoFieldError()
{
	return this.variant == 22;
}

public virtual bool isXsdBadXPathError()
{
	return this.variant == 23;
}

public virtual bool isXsdMissingAttributeError()
{
	return this.variant == 24;
}

public virtual XSDMissingAttributeError asXsdMissingAttributeError()
{
	SchemaException.ensure(this.isXsdMissingAttributeError());
	return (XSDMissingAttributeError)this.value;
}

public virtual bool isXsdRerefenceNotFound()
{
	return this.variant == 25;
}

public virtual XSDReferenceNotFound asXsdRerefenceNotFound()
{
	SchemaException.ensure(this.isXsdRerefenceNotFound());
	return (XSDReferenceNotFound)this.value;
}

public virtual bool isFileNotExistsError()
{
	return this.variant == 26;
}

public virtual FileNotExistsError asFileNotExistsError()
{
	SchemaException.ensure(this.isFileNotExistsError());
	return (FileNotExistsError)this.value;
}

public virtual bool isUnsupportedEncoding()
{
	return this.variant == 27;
}

public virtual bool isDatasourceReadError()
{
	return this.variant == 28;
}

public virtual bool isIncorrectReportParameters()
{
	return this.variant == 29;
}

public virtual bool isConfigReadError()
{
	return this.variant == 30;
}

public virtual bool isConfigWriteError()
{
	return this.variant == 31;
}
/// <summary>
/// Tests variants in order from 0 to 31. Every branch is empty, so for any variant in that range
/// the call returns with no effect.
/// </summary>
public virtual void match() {
if (this.isGrsReadError()) {

}
else if (this.isGrsWriteError()) {

}
else if (this.isRepReadError()) {

}
else if (this.isRepWriteError()) {

}
else if (this.isUfnReadError()) {

}
else if (this.isUfnWriteError()) {

}
else if (this.isXmlReadError()) {

}
else if (this.isXsdRootError()) {

}
else if (this.isXsdElemNotFoundError()) {

}
else if (this.isXsdElemNotHereError()) {

}
else if (this.isXsdInvalidChildrenError()) {

}
else if (this.isXsdAttributeNotDefinedError()) {

}
else if (this.isXsdBadMainElemError()) {

}
else if (this.isXsdEmptySchemaError()) {

}
else if (this.isXsdBadReferenceError()) {

}
else if (this.isXsdNotSupportedElemError()) {

}
else if (this.isXsdNodeExpectedError()) {

}
else if (this.isXsdNoAttributesError()) {

}
else if (this.isXsdMissingNamespaceError()) {

}
else if (this.isXsdTypeNotSupportedError()) {

}
else if (this.isXsdBadComplexTypeError()) {

}
else if (this.isXsdInvalidKeyError()) {

}
else if (this.isXsdNoFieldError()) {

}
else if (this.isXsdBadXPathError()) {

}
else if (this.isXsdMissingAttributeError()) {

}
else if (this.isXsdRerefenceNotFound()) {

}
else if (this.isFileNotExistsError()) {

}
else if (this.isUnsupportedEncoding()) {

}
else if (this.isDatasourceReadError()) {

}
else if (this.isIncorrectReportParameters()) {

}
else if (this.isConfigReadError()) {

}
else if (this.isConfigWriteError()) {
}
else {
	// Reached only when variant lies outside 0–31. The shown constructors never receive such a
	// value.
	throw ocean.common.Err.errM(this);
}

}
/// <summary>
/// Follows the same chain as match. Payload cases additionally call their as accessor, which runs
/// the ensure check and the cast; the payload it returns is discarded.
/// </summary>
public virtual void matchUnpack() {
if (this.isGrsReadError()) {

}
else if (this.isGrsWriteError()) {

}
else if (this.isRepReadError()) {

}
else if (this.isRepWriteError()) {

}
else if (this.isUfnReadError()) {

}
else if (this.isUfnWriteError()) {

}
else if (this.isXmlReadError()) {

}
else if (this.isXsdRootError()) {
this.asXsdRootError();
}
else if (this.isXsdElemNotFoundError()) {
this.asXsdElemNotFoundError();
}
else if (this.isXsdElemNotHereError()) {
this.asXsdElemNotHereError();
}
else if (this.isXsdInvalidChildrenError()) {
this.asXsdInvalidChildrenError();
}
else if (this.isXsdAttributeNotDefinedError()) {
this.asXsdAttributeNotDefinedError();
}
else if (this.isXsdBadMainElemError()) {

}
else if (this.isXsdEmptySchemaError()) {

}
else if (this.isXsdBadReferenceError()) {

}
else if (this.isXsdNotSupportedElemError()) {
this.asXsdNotSupportedElemError();
}
else if (this.isXsdNodeExpectedError()) {

}
else if (this.isXsdNoAttributesError()) {

}
else if (this.isXsdMissingNamespaceError()) {

}
else if (this.isXsdTypeNotSupportedError()) {
this.asXsdTypeNotSupportedError();
}
else if (this.isXsdBadComplexTypeError()) {

}
else if (this.isXsdInvalidKeyError()) {

}
else if (this.isXsdNoFieldError()) {

}
else if (this.isXsdBadXPathError()) {

}
else if (this.isXsdMissingAttributeError()) {
this.asXsdMissingAttributeError();
}
else if (this.isXsdRerefenceNotFound()) {
this.asXsdRerefenceNotFound();
}
else if (this.isFileNotExistsError()) {
this.asFileNotExistsError();
}
else if (this.isUnsupportedEncoding()) {

}
else if (this.isDatasourceReadError()) {

}
else if (this.isIncorrectReportParameters()) {

}
else if (this.isConfigReadError()) {

}
else if (this.isConfigWriteError()) {
}
else {
	throw ocean.common.Err.errM(this);
}

}

/// <summary>
/// Payload-free cases render as a bare case name. Payload cases wrap the payload's own text in
/// parentheses, so mkFileNotExistsError("a.xml") renders as fileNotExistsError({name=a.xml}).
/// </summary>
public override string ToString() {
	if (this.isGrsReadError()) {
		return "grsReadError";
	} else if (this.isGrsWriteError()) {
		return "grsWriteError";
	} else if (this.isRepReadError()) {
		return "repReadError";
	} else if (this.isRepWriteError()) {
		return "repWriteError";
	} else if (this.isUfnReadError()) {
		return "ufnReadError";
	} else if (this.isUfnWriteError()) {
		return "ufnWriteError";
	} else if (this.isXmlReadError()) {
		return "xmlReadError";
	} else if (this.isXsdRootError()) {
		return new StringBuffer().append("xsdRootError(").append(this.asXsdRootError()).append(")").ToString();
	} else if (this.isXsdElemNotFoundError()) {
		return new StringBuffer().append("xsdElemNotFoundError(").append(this.asXsdElemNotFoundError()).append(")").ToString();
	} else if (this.isXsdElemNotHereError()) {
		return new StringBuffer().append("xsdElemNotHereError(").append(this.asXsdElemNotHereError()).append(")").ToString();
	} else if (this.isXsdInvalidChildrenError()) {
		return new StringBuffer().append("xsdInvalidChildrenError(").append(this.asXsdInvalidChildrenError()).append(")").ToString();
	} else if (this.isXsdAttributeNotDefinedError()) {
		return new StringBuffer().append("xsdAttributeNotDefinedError(").append(this.asXsdAttributeNotDefinedError()).append(")").ToString();
	} else if (this.isXsdBadMainElemError()) {
		return "xsdBadMainElemError";
	} else if (this.isXsdEmptySchemaError()) {
		return "xsdEmptySchemaError";
	} else if (this.isXsdBadReferenceError()) {
		return "xsdBadReferenceError";
	} else if (this.isXsdNotSupportedElemError()) {
		return new StringBuffer().append("xsdNotSupportedElemError(").append(this.asXsdNotSupportedElemError()).append(")").ToString();
	} else if (this.isXsdNodeExpectedError()) {
		return "xsdNodeExpectedError";
	} else if (this.isXsdNoAttributesError()) {
		return "xsdNoAttributesError";
	} else if (this.isXsdMissingNamespaceError()) {
		return "xsdMissingNamespaceError";
	} else if (this.isXsdTypeNotSupportedError()) {
		return new StringBuffer().append("xsdTypeNotSupportedError(").append(this.asXsdTypeNotSupportedError()).append(")").ToString();
	} else if (this.isXsdBadComplexTypeError()) {
		return "xsdBadComplexTypeError";
	} else if (this.isXsdInvalidKeyError()) {
		return "xsdInvalidKeyError";
	} else if (this.isXsdNoFieldError()) {
		return "xsdNoFieldError";
	} else if (this.isXsdBadXPathError()) {
		return "xsdBadXPathError";
	} else if (this.isXsdMissingAttributeError()) {
		return new StringBuffer().append("xsdMissingAttributeError(").append(this.asXsdMissingAttributeError()).append(")").ToString();
	} else if (this.isXsdRerefenceNotFound()) {
		return new StringBuffer().append("xsdRerefenceNotFound(").append(this.asXsdRerefenceNotFound()).append(")").ToString();
	} else if (this.isFileNotExistsError()) {
		return new StringBuffer().append("fileNotExistsError(").append(this.asFileNotExistsError()).append(")").ToString();
	} else if (this.isUnsupportedEncoding()) {
		return "unsupportedEncoding";
	} else if (this.isDatasourceReadError()) {
		return "datasourceReadError";
	} else if (this.isIncorrectReportParameters()) {
		return "incorrectReportParameters";
	} else if (this.isConfigReadError()) {
		return "configReadError";
	} else if (this.isConfigWriteError()) {
		return "configWriteError";
	} else {
		// Reached only when variant is outside 0–31.
		throw SchemaException.err();
	}
}

public virtual bool eq(GenrapError obj) {
	if (obj == null) return false;
	if (this == obj) return true;
	// Requires the same variant and equal payloads. Two payload-free values match because both
	// values are null. Payloads compare through their own Equals, so two separate
	// mkFileNotExistsError("a.xml") results are eq through the name comparison in
	// FileNotExistsError.
	return (this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
}

public override bool Equals(object obj)
{
	return (obj is GenrapError) && this.eq((GenrapError)obj);
}

public override int GetHashCode() {
	if (this.hash == 0) {
		// Base value from the variant: v*(v-79)+1601. For example, variant 0 gives 1601, variant 7
		// gives 1097 and variant 26 gives 223.
		int temp = this.variant * (this.variant - 79) + 1601;
		if (this.value != null) {
			// A payload of type string is hashed with the Java string hash. Any other payload goes
			// through ObjectImpl.hashCode, so equal payloads feed equal numbers into the mix.
			temp ^= (this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
		} else {
			// Payload-free cases mix in TYPE_HASH in place of a payload hash.
			temp ^= GenrapError.TYPE_HASH;
		}
		// Zero is swapped for TYPE_HASH for the same reason as in FileNotExistsError: 0 must keep
		// meaning "not cached".
		this.hash = (temp != 0 ? temp : GenrapError.TYPE_HASH);
	}

	return this.hash;
}

}

/// <summary>
/// Tagged union of eight payload-free data source cases, variants 0–7, each a shared singleton.
/// With no payload, equality and hashing depend on the variant alone.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SupportedDataSource : schema.runtime.datatypes.ImmObject {

private const int TYPE_HASH = 308827027;
private readonly int variant;
/// <summary>
/// Built once at type initialization. Each create method returns one of these, so the same case
/// always yields the same instance.
/// </summary>
private static readonly SupportedDataSource CONST_MSSQL = new SupportedDataSource(0);
private static readonly SupportedDataSource CONST_MSSQLTRUSTED = new SupportedDataSource(1);
private static readonly SupportedDataSource CONST_ORACLE = new SupportedDataSource(2);
private static readonly SupportedDataSource CONST_ORACLECLIENT = new SupportedDataSource(3);
private static readonly SupportedDataSource CONST_DB2 = new SupportedDataSource(4);
private static readonly SupportedDataSource CONST_XML = new SupportedDataSource(5);
private static readonly SupportedDataSource CONST_LOTUS = new SupportedDataSource(6);
private static readonly SupportedDataSource CONST_MULTI = new SupportedDataSource(7);

private SupportedDataSource(int variant)
{
	this.variant = variant;
}

public static SupportedDataSource createMssql()
{
	return CONST_MSSQL;
}

public static SupportedDataSource createMssqlTrusted()
{
	return CONST_MSSQLTRUSTED;
}

public static SupportedDataSource createOracle()
{
	return CONST_ORACLE;
}

public static SupportedDataSource createOracleClient()
{
	return CONST_ORACLECLIENT;
}

public static SupportedDataSource createDb2()
{
	return CONST_DB2;
}

public static SupportedDataSource createXml()
{
	return CONST_XML;
}

public static SupportedDataSource createLotus()
{
	return CONST_LOTUS;
}

public static SupportedDataSource createMulti()
{
	return CONST_MULTI;
}
/// <summary>
/// Tests variants 0–7 in order, and each branch is empty. Only a variant outside that range reaches
/// the throw.
/// </summary>
public virtual void match() {
if (this.isMssql()) {

}
else if (this.isMssqlTrusted()) {

}
else if (this.isOracle()) {

}
else if (this.isOracleClient()) {

}
else if (this.isDb2()) {

}
else if (this.isXml()) {

}
else if (this.isLotus()) {

}
else if (this.isMulti()) {
}
else {
	throw ocean.common.Err.errM(this);
}

}

public virtual bool isMssql()
{
	return this.variant == 0;
}

public virtual bool isMssqlTrusted()
{
	return this.variant == 1;
}

public virtual bool isOracle()
{
	return this.variant == 2;
}

public virtual bool isOracleClient()
{
	return this.variant == 3;
}

public virtual bool isDb2()
{
	return this.variant == 4;
}

public virtual bool isXml()
{
	return this.variant == 5;
}

public virtual bool isLotus()
{
	return this.variant == 6;
}

public virtual bool isMulti()
{
	return this.variant == 7;
}

public override string ToString() {
	if (this.isMssql()) {
		return "mssql";
	} else if (this.isMssqlTrusted()) {
		return "mssqlTrusted";
	} else if (this.isOracle()) {
		return "oracle";
	} else if (this.isOracleClient()) {
		return "oracleClient";
	} else if (this.isDb2()) {
		return "db2";
	} else if (this.isXml()) {
		return "xml";
	} else if (this.isLotus()) {
		return "lotus";
	} else if (this.isMulti()) {
		return "multi";
	} else {
		// Reached only when variant is outside 0–7.
		throw SchemaException.err();
	}
}

public virtual bool eq(SupportedDataSource obj) {
	if (obj == null) return false;
	// No payload exists, so comparing the variant decides equality, and a reference check would
	// add nothing.
	return this.variant == obj.variant;
}

public override bool Equals(object obj)
{
	return (obj is SupportedDataSource) && this.eq((SupportedDataSource)obj);
}

public override int GetHashCode() {
	// Addition binds tighter than ^, so this is (v*(v-79)+1601) ^ TYPE_HASH, recomputed on each
	// call. For example, variant 5 gives 5*(-74)+1601 = 1231 before the xor. The base formula
	// matches GenrapError's, but the TYPE_HASH differs.
	return this.variant * (this.variant - 79) + 1601 ^ SupportedDataSource.TYPE_HASH;
}

}

}
