/*
 * Immutable schema-runtime values: an ordered array of TreeData, two records, and five tagged
 * unions. The records hold limits for such an array and details of a wrongly formatted barcode.
 * The unions describe barcode kinds, connection and data errors, an error-or-value result and
 * scalar data types. Nothing is mutated after construction: every add, set or remove builds and
 * returns a new instance, and create and set methods check arguments with SchemaException.ensure.
 * Unions store an int variant plus, where needed, a payload; payload-free variants are shared
 * static instances, and Equals reaches the typed eq methods only after a type test.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using java.lang;

using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;


namespace genrap.odl.intf.types.datatypes
{

/// <summary>
/// Immutable list of TreeData elements wrapping an ObjectArray; each change method returns a new
/// ArrData holding the ObjectArray the operation produced, and equality and hashing are those of
/// the wrapped array.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class ArrData : ImmObject {
    /// <summary>
    /// Shared empty instance; it wraps ObjectArray.ZERO, the same starting array the public
    /// constructor uses.
    /// </summary>
    public static readonly ArrData EMPTY = new ArrData();

    private readonly ObjectArray arr;
    /// <summary>
    /// Private so only this class's methods can wrap a result array; the field is never reassigned
    /// afterwards.
    /// </summary>
    private ArrData (ObjectArray arr) {
        this.arr = arr;
    }
    public ArrData () : this (ObjectArray.ZERO) { }

    /// <summary>
    /// Expects a non-null argument, since obj.arr is read directly; Equals below performs the type
    /// test first, so it never passes null here.
    /// </summary>
    public virtual bool eq (ArrData obj) { return arr.Equals(obj.arr); }
    public override bool Equals (Object obj) { return (obj is ArrData) && eq((ArrData)obj); }

    public virtual int size () { return arr.size(); }
    /// <summary>
    /// add, put and insert reject null elements through SchemaException.ensure before touching the
    /// array, so every element entered this way is a non-null TreeData, which the cast in get
    /// relies on.
    /// </summary>
    public virtual ArrData add (TreeData elem) { SchemaException.ensure(elem != null); return new ArrData(arr.add(elem)); }
    public virtual ArrData put (int i, TreeData elem) { SchemaException.ensure(elem != null); return new ArrData(arr.put(i, elem)); }
    public virtual ArrData insert (int pos, TreeData elem) { SchemaException.ensure(elem != null); return new ArrData(arr.insert(pos, elem)); }
    /// <summary>
    /// Index and position checks for remove and move are left to ObjectArray; the result is again
    /// wrapped in a new ArrData.
    /// </summary>
    public virtual ArrData remove (int index) { return new ArrData(arr.remove(index)); }
    public virtual ArrData move (int oldpos, int newpos) { return new ArrData(arr.move(oldpos, newpos)); }

    // Wprowadzone ze wzgledu na wewnetrzny dostep do pojedynczych 'arr':
    public virtual ArrData concat (ArrData /*!*/ obj) {
        // Starts from this and appends each element of obj in order, one new ArrData per step: for
        // [a, b].concat([c, d]) the steps give [a, b, c] then [a, b, c, d]. An empty obj returns
        // this instance itself. Going through get and add keeps the null check of add for every
        // appended element.
        ArrData res = this;
        for (int i = 0; i < obj.size(); i++)
            res = res.add(obj.get(i));
        return res;
    }
    /// <summary>
    /// Casts the stored object back to TreeData; only TreeData values enter through add, put and
    /// insert.
    /// </summary>
    public virtual TreeData get (int ix) { TreeData res = (TreeData)arr.get(ix); return res; }
    public virtual int find (TreeData elem) { return arr.find(elem); }
    
    /// <summary>
    /// Renders elements between brackets with a comma and space only between neighbours: two
    /// elements give "[a, b]", an empty array gives "[]".
    /// </summary>
    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("[");
        for (int i = 0; i < size(); i++) {
            buf.append(get(i));
            if(i < size() - 1) buf.append(", ");
        }
        buf.append("]");
        return buf.ToString();
    }
    /// <summary>
    /// Delegates to the wrapped array, matching eq, which also compares the wrapped arrays.
    /// </summary>
    public override int GetHashCode() { return arr.GetHashCode(); }
    /// <summary>
    /// Calls ObjectImpl.clone on this before returning the shallow copy from base.MemberwiseClone;
    /// the attribute records CloneNotSupportedException as a thrown exception. Every type below
    /// ends with the same pattern.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {

        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}

/// <summary>
/// Immutable record pairing a moreData flag with limits for the child elements; create and the two
/// set methods are the only ways to get an instance, and each of them keeps children non-null.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class ArrDataLimits : ImmObject {
    /// <summary>
    /// Seed of the hash and the fallback stored when the mixed hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 9953667;

    /// <summary>
    /// Lazily computed hash cache; 0 means not yet computed, which is why GetHashCode never stores
    /// 0.
    /// </summary>
    private int hash;

    private readonly bool moreData;
    private readonly TreeDataLimits children;
    private ArrDataLimits (bool moreData, TreeDataLimits children) {
        hash = 0;
        this.moreData = moreData;
        this.children = children;
    }
    public static ArrDataLimits create (bool moreData, TreeDataLimits children) {
        SchemaException.ensure(true);
        SchemaException.ensure(children != null);
        return new ArrDataLimits(moreData, children);
    }

    public virtual bool getMoreData () { return moreData; }
    public virtual TreeDataLimits getChildren () {
        return children;
    }

    /// <summary>
    /// Returns a copy with only moreData changed; children is carried over, so the non-null rule
    /// holds without another check.
    /// </summary>
    public virtual ArrDataLimits setMoreData (bool moreData) {
        SchemaException.ensure(true);
        return new ArrDataLimits(moreData, children);
    }
    public virtual ArrDataLimits setChildren (TreeDataLimits children) {
        SchemaException.ensure(children != null);
        return new ArrDataLimits(moreData, children);
    }

    public override bool Equals (Object obj) { return (obj is ArrDataLimits) && eq((ArrDataLimits)obj); }
    /// <summary>
    /// Null is never equal and the same reference is equal at once; otherwise the flags and then
    /// the children are compared, children via TreeDataLimits.eq.
    /// </summary>
    public virtual bool eq (ArrDataLimits obj) {
        if (obj == null) return false;
        if ((Object)this == obj) return true;
        return eqMoreData(this, obj)
            && eqChildren(this, obj);
    }
    private static bool eqMoreData (ArrDataLimits /*!*/ o1, ArrDataLimits /*!*/ o2) { return o1.getMoreData() == o2.getMoreData(); }
    /// <summary>
    /// Null-tolerant comparison: two null children match, one null does not, otherwise eq decides.
    /// Instances built through create have non-null children.
    /// </summary>
    private static bool eqChildren (ArrDataLimits /*!*/ o1, ArrDataLimits /*!*/ o2) { TreeDataLimits emp1 = o1.getChildren(); TreeDataLimits emp2 = o2.getChildren(); return emp1 == null ? emp2 == null : emp2 != null && emp1.eq(emp2); }

    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("moreData=");
        buf.append(getMoreData());
        buf.append(", ");
        buf.append("children=");
        buf.append(getChildren());
        buf.append("}");
        return buf.ToString();
    }
    /// <summary>
    /// Mixes the seed by XOR with one of two constants picked by moreData and with the children
    /// hash shifted by a constant. If the outcome is 0 the seed is stored instead, so the 0 check
    /// keeps meaning not computed. The field is written without locking; a repeated computation
    /// gives the same number as long as the children hash is stable.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            result = result ^ (!moreData ? 1718803984 : -1718803985);
            result = result ^ (children.GetHashCode()+160142159);
            hash = (result==0 ? TYPE_HASH : result);
        }
        return hash;
    }
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {

        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}

/// <summary>
/// Immutable record describing a barcode format mismatch: the barcode type, a length and an
/// optional-checksum flag. type must be non-null in create and setType, while length and
/// optChecksum accept any value.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class BarcodeIncorrectFormatInfo : ImmObject {
    private const int TYPE_HASH = -426282422;

    private int hash;

    private readonly BarcodeType type;
    private readonly int length;
    private readonly bool optChecksum;
    private BarcodeIncorrectFormatInfo (BarcodeType type, int length, bool optChecksum) {
        hash = 0;
        this.type = type;
        this.length = length;
        this.optChecksum = optChecksum;
    }
    public static BarcodeIncorrectFormatInfo create (BarcodeType type, int length, bool optChecksum) {
        SchemaException.ensure(type != null);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new BarcodeIncorrectFormatInfo(type, length, optChecksum);
    }

    public virtual BarcodeType getType () { return type; }
    public virtual int getLength () { return length; }
    public virtual bool getOptChecksum () { return optChecksum; }

    /// <summary>
    /// Each setter returns a new record with one field replaced and the other two copied, leaving
    /// this instance unchanged.
    /// </summary>
    public virtual BarcodeIncorrectFormatInfo setType (BarcodeType type) {
        SchemaException.ensure(type != null);
        return new BarcodeIncorrectFormatInfo(type, length, optChecksum);
    }
    public virtual BarcodeIncorrectFormatInfo setLength (int length) {
        SchemaException.ensure(true);
        return new BarcodeIncorrectFormatInfo(type, length, optChecksum);
    }
    public virtual BarcodeIncorrectFormatInfo setOptChecksum (bool optChecksum) {
        SchemaException.ensure(true);
        return new BarcodeIncorrectFormatInfo(type, length, optChecksum);
    }

    public override bool Equals (Object obj) { return (obj is BarcodeIncorrectFormatInfo) && eq((BarcodeIncorrectFormatInfo)obj); }
    /// <summary>
    /// Compares type with BarcodeType.eq, then length, then optChecksum, stopping at the first
    /// difference.
    /// </summary>
    public virtual bool eq (BarcodeIncorrectFormatInfo obj) {
        if (obj == null) return false;
        if ((Object)this == obj) return true;
        return eqType(this, obj)
            && eqLength(this, obj)
            && eqOptChecksum(this, obj);
    }
    private static bool eqType (BarcodeIncorrectFormatInfo /*!*/ o1, BarcodeIncorrectFormatInfo /*!*/ o2) { BarcodeType emp1 = o1.getType(); BarcodeType emp2 = o2.getType(); return emp1 == null ? emp2 == null : emp2 != null && emp1.eq(emp2); }
    private static bool eqLength (BarcodeIncorrectFormatInfo /*!*/ o1, BarcodeIncorrectFormatInfo /*!*/ o2) { return o1.getLength() == o2.getLength(); }
    private static bool eqOptChecksum (BarcodeIncorrectFormatInfo /*!*/ o1, BarcodeIncorrectFormatInfo /*!*/ o2) { return o1.getOptChecksum() == o2.getOptChecksum(); }

    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("type=");
        buf.append(getType());
        buf.append(", ");
        buf.append("length=");
        buf.append(getLength());
        buf.append(", ");
        buf.append("optChecksum=");
        buf.append(getOptChecksum());
        buf.append("}");
        return buf.ToString();
    }
    /// <summary>
    /// Same lazy scheme as ArrDataLimits: seed XOR shifted type hash XOR shifted length XOR a
    /// constant chosen by optChecksum, with 0 replaced by the seed. The type hash depends only on
    /// the BarcodeType variant, so ean8 and ean13 records differ in that part.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            result = result ^ (type.GetHashCode()-605623158);
            result = result ^ (length+1864139830);
            result = result ^ (!optChecksum ? 541190969 : -541190970);
            hash = (result==0 ? TYPE_HASH : result);
        }
        return hash;
    }
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {

        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}

/// <summary>
/// Two-case enumeration, ean8 and ean13, kept as shared instances; the private constructor is
/// called only for those two, so each factory hands out the same object every time and comparisons
/// go by variant.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class BarcodeType : ImmObject {
    private const int TYPE_HASH = -980986950;

/*const*/
    private static readonly BarcodeType CONST_EAN8 = new BarcodeType(0);
    private static readonly BarcodeType CONST_EAN13 = new BarcodeType(1);

    private readonly int variant;
    private BarcodeType (int variant) {
        this.variant = variant;
    }

    // Factories:
    public static BarcodeType createEan8 () { return CONST_EAN8; }
    public static BarcodeType createEan13 () { return CONST_EAN13; }

    // Matching:
    public virtual void match () {
        // Checks that the variant is one of the known cases and does nothing else; any other value
        // reaches Err.errM.
        if (isEan8())   
{}    
        else if (isEan13()) 
{}    
        else throw Err.errM(this);
    }

    // Queries:
    public virtual bool isEan8 () { return variant == 0; }
    public virtual bool isEan13 () { return variant == 1; }

    /// <summary>
    /// Gives the lower-case case name; the final throw covers a variant outside the known cases.
    /// </summary>
    public override String ToString () {
        if (isEan8()) return "ean8";
        if (isEan13()) return "ean13";
        throw SchemaException.err();
    }

    public virtual bool eq (BarcodeType obj) { return obj == null ? false : variant == obj.variant; }
    public override bool Equals (Object obj) { return (obj is BarcodeType) && eq((BarcodeType)obj); }
    /// <summary>
    /// Operator precedence groups this as (variant*(variant-79)+1601) ^ TYPE_HASH: ean8 (0) gives
    /// 1601 ^ TYPE_HASH, ean13 (1) gives 1*(-78)+1601 = 1523 ^ TYPE_HASH. No cache is kept since
    /// the value depends only on variant.
    /// </summary>
    public override int GetHashCode () { return variant*(variant-79)+1601^TYPE_HASH; }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {

        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}

/// <summary>
/// Tagged union of two string-carrying cases, error (variant 0) and retrieveDriverErr (variant 1);
/// the constructor requires a non-null value, so both cases hold a payload.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class ConnectionError : ImmObject {
    private const int TYPE_HASH = -289229398;

    private int hash;

    private readonly int variant;
    private readonly Object value;
    private ConnectionError (int variant, Object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    // Factories:
    public static ConnectionError createError (String value) { return new ConnectionError(0, value); }
    public static ConnectionError createRetrieveDriverErr (String value) { return new ConnectionError(1, value); }

    // Queries:
    public virtual bool isError () { return variant == 0; }
    /// <summary>
    /// ensure rejects a call on the wrong case; the String payload is returned through its
    /// ToString.
    /// </summary>
    public virtual String asError () { SchemaException.ensure(isError()); return ((System.Object)((Object)value)).ToString(); }
    public virtual bool isRetrieveDriverErr () { return variant == 1; }
    public virtual String asRetrieveDriverErr () { SchemaException.ensure(isRetrieveDriverErr()); return ((System.Object)((Object)value)).ToString(); }

    // Matching:
    public virtual void match () {
        if (isError())
            {}    
        else if (isRetrieveDriverErr())
            {}    
        else throw Err.errM(this);
    }
    /// <summary>
    /// Like match, but also runs the case's as method, so the case check and payload conversion are
    /// exercised; the returned values are discarded.
    /// </summary>
    public virtual void matchUnpack () {
        if (isError()) { asError(); }
        else if (isRetrieveDriverErr()) { asRetrieveDriverErr(); }
        else throw Err.errM(this);
    }

    /// <summary>
    /// Formats as case name with the payload in parentheses, for example error(timeout) for
    /// createError("timeout").
    /// </summary>
    public override String ToString () {
        if (isError()) return "error(" + asError() + ")";
        if (isRetrieveDriverErr()) return "retrieveDriverErr(" + asRetrieveDriverErr() + ")";
        throw SchemaException.err();
    }

    /// <summary>
    /// Equal when both the case and the payload match, payloads compared by Equals; the null branch
    /// of the payload test only matters for types whose constructors allow a null value.
    /// </summary>
    public virtual bool eq (ConnectionError obj) {
        if (obj == null) return false;
        if (this == obj) return true;
        if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) return true;
        return false;
    }
    public override bool Equals (Object obj) { return (obj is ConnectionError) && eq((ConnectionError)obj); }
    /// <summary>
    /// The case part variant*(variant-79)+1601 is 1601 for error and 1523 for retrieveDriverErr; it
    /// is XORed with the payload hash, taken from StringImpl.hashCode for strings, and cached with
    /// 0 replaced by TYPE_HASH.
    /// </summary>
    public override int GetHashCode () {
        if (hash == 0) {
            int result = variant*(variant-79)+1601;
            if (value != null) result ^= ((value) is System.String ? StringImpl.hashCode((System.String)(value)) : ObjectImpl.hashCode(value));
            else result ^= TYPE_HASH;
            hash = (result==0 ? TYPE_HASH : result);
        }
        return hash;
    }
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {

        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}

/// <summary>
/// Six-case union of data error sources: unknown and parser carry nothing and are shared constants,
/// while sql, fixer, xml and local wrap a non-null detail object of their own type.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class DataErrorInfo : ImmObject {
    private const int TYPE_HASH = -677132756;

    private int hash;

/*const*/
    private static readonly DataErrorInfo CONST_UNKNOWN = new DataErrorInfo(0);
    private static readonly DataErrorInfo CONST_PARSER = new DataErrorInfo(1);

    private readonly int variant;
    private readonly Object value;
    /// <summary>
    /// Payload-free constructor, used only for the two shared constants, leaves value null; the
    /// two-argument constructor below refuses null.
    /// </summary>
    private DataErrorInfo (int variant) {
        hash = 0;
        this.variant = variant;
        this.value = null;
    } 
    private DataErrorInfo (int variant, Object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    // Factories:
    public static DataErrorInfo createUnknown() { return CONST_UNKNOWN; }
    public static DataErrorInfo createParser() { return CONST_PARSER; }
    /// <summary>
    /// Each call builds a fresh instance with its own variant number, 2 to 5, which the is and as
    /// methods below test.
    /// </summary>
    public static DataErrorInfo createSql (SqlErrorInfo value) { return new DataErrorInfo(2, value); }
    public static DataErrorInfo createFixer (genrap.odl.intf.types.fixer.FixerErrorInfo value) { return new DataErrorInfo(3, value); }
    public static DataErrorInfo createXml (XmlErrorInfo value) { return new DataErrorInfo(4, value); }
    public static DataErrorInfo createLocal (LocalErrorInfo value) { return new DataErrorInfo(5, value); }

    // Queries:
    public virtual bool isUnknown() { return variant == 0; }
    public virtual bool isParser() { return variant == 1; }
    public virtual bool isSql() { return variant == 2; }
    /// <summary>
    /// The ensure ties the cast to the case: only createSql stores variant 2, and it stores a
    /// SqlErrorInfo.
    /// </summary>
    public virtual SqlErrorInfo asSql() { SchemaException.ensure(isSql()); return ((SqlErrorInfo)value); }
    public virtual bool isFixer() { return variant == 3; }
    public virtual genrap.odl.intf.types.fixer.FixerErrorInfo asFixer() { SchemaException.ensure(isFixer()); return ((genrap.odl.intf.types.fixer.FixerErrorInfo)value); }
    public virtual bool isXml() { return variant == 4; }
    public virtual XmlErrorInfo asXml() { SchemaException.ensure(isXml()); return ((XmlErrorInfo)value); }
    public virtual bool isLocal() { return variant == 5; }
    public virtual LocalErrorInfo asLocal() { SchemaException.ensure(isLocal()); return ((LocalErrorInfo)value); }

    // Matching:
    public virtual void match () {
        if (isUnknown()) 
{}    
        else if (isParser()) 
{}    
        else if (isSql()) 
{}    
        else if (isFixer()) 
{}    
        else if (isXml()) 
{}    
        else if (isLocal()) 
{}    
        else throw Err.errM(this);
    }
    /// <summary>
    /// Payload-free cases need no unpacking; the others call their as method to check the case and
    /// cast the payload.
    /// </summary>
    public virtual void matchUnpack () {
        if (isUnknown()) {}
        else if (isParser()) {}
        else if (isSql()) {asSql();}
        else if (isFixer()) {asFixer();}
        else if (isXml()) {asXml();}
        else if (isLocal()) {asLocal();}
        else throw Err.errM(this);
    }

    public override String ToString () {
        if (isUnknown()) return "unknown";
        if (isParser()) return "parser";
        if (isSql()) return "sql(" + asSql() + ")";
        if (isFixer()) return "fixer(" + asFixer() + ")";
        if (isXml()) return "xml(" + asXml() + ")";
        if (isLocal()) return "local(" + asLocal() + ")";
        throw SchemaException.err();
    }

    public virtual bool eq (DataErrorInfo obj) {
        if (obj == null) return false;
        if (this == obj) return true;
        // Both shared constants have a null value, so they match only instances with the same
        // variant and a null value; payload cases compare their details with Equals.
        if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) return true;
        return false;
    }
    public override bool Equals (Object obj) { return (obj is DataErrorInfo) && eq((DataErrorInfo)obj); }
    /// <summary>
    /// Example: unknown has variant 0 and no payload, so the hash is 1601 ^ TYPE_HASH; parser gives
    /// 1523 ^ TYPE_HASH; a sql case XORs its variant part, 2*(-77)+1601 = 1447, with the detail
    /// object's hash from ObjectImpl.hashCode.
    /// </summary>
    public override int GetHashCode () {
        if (hash == 0) {
            int result = variant*(variant-79)+1601;
            if (value != null) result ^= ((value) is System.String ? StringImpl.hashCode((System.String)(value)) : ObjectImpl.hashCode(value));
            else result ^= TYPE_HASH;
            hash = (result==0 ? TYPE_HASH : result);
        }
        return hash;
    }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {

        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}

/// <summary>
/// Either a String value (variant 0) or a DataErrorInfo (variant 1), with a non-null payload
/// required; the errorInfo case nests the union above, so its ToString reads like
/// errorInfo(sql(...)).
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class DataErrorInfoOrValue : ImmObject {
    private const int TYPE_HASH = -119303806;

    private int hash;

    private readonly int variant;
    private readonly Object value;
    private DataErrorInfoOrValue (int variant, Object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    // Factories:
    public static DataErrorInfoOrValue createValue (String value) { return new DataErrorInfoOrValue(0, value); }
    public static DataErrorInfoOrValue createErrorInfo (DataErrorInfo value) { return new DataErrorInfoOrValue(1, value); }

    // Queries:
    public virtual bool isValue () { return variant == 0; }
    /// <summary>
    /// Returns the String payload via ToString after checking the case.
    /// </summary>
    public virtual String asValue () { SchemaException.ensure(isValue()); return ((System.Object)((Object)value)).ToString(); }
    public virtual bool isErrorInfo () { return variant == 1; }
    public virtual DataErrorInfo asErrorInfo () { SchemaException.ensure(isErrorInfo()); return ((DataErrorInfo)value); }

    // Matching:
    public virtual void match () {
        if (isValue())
            {}    
        else if (isErrorInfo())
            {}    
        else throw Err.errM(this);
    }
    public virtual void matchUnpack () {
        if (isValue()) { asValue(); }
        else if (isErrorInfo()) { asErrorInfo(); }
        else throw Err.errM(this);
    }

    public override String ToString () {
        if (isValue()) return "value(" + asValue() + ")";
        if (isErrorInfo()) return "errorInfo(" + asErrorInfo() + ")";
        throw SchemaException.err();
    }

    public virtual bool eq (DataErrorInfoOrValue obj) {
        if (obj == null) return false;
        if (this == obj) return true;
        if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) return true;
        return false;
    }
    public override bool Equals (Object obj) { return (obj is DataErrorInfoOrValue) && eq((DataErrorInfoOrValue)obj); }
    /// <summary>
    /// Same scheme as the other payload unions: a value case mixes 1601 with the string's
    /// StringImpl hash, and an errorInfo case mixes 1523 with the nested DataErrorInfo's hash from
    /// ObjectImpl.hashCode.
    /// </summary>
    public override int GetHashCode () {
        if (hash == 0) {
            int result = variant*(variant-79)+1601;
            if (value != null) result ^= ((value) is System.String ? StringImpl.hashCode((System.String)(value)) : ObjectImpl.hashCode(value));
            else result ^= TYPE_HASH;
            hash = (result==0 ? TYPE_HASH : result);
        }
        return hash;
    }
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {

        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}

/// <summary>
/// Six payload-free cases naming scalar data kinds, integer through error, each a shared constant
/// with a fixed variant from 0 to 5; the factories hand out those constants.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class DataType : ImmObject {
    private const int TYPE_HASH = 1853714980;

/*const*/
    private static readonly DataType CONST_INTEGER = new DataType(0);
    private static readonly DataType CONST_BOOLEAN = new DataType(1);
    private static readonly DataType CONST_DECIMAL = new DataType(2);
    private static readonly DataType CONST_STRING = new DataType(3);
    private static readonly DataType CONST_DATETIME = new DataType(4);
    private static readonly DataType CONST_ERROR = new DataType(5);

    private readonly int variant;
    private DataType (int variant) {
        this.variant = variant;
    }

    // Factories:
    public static DataType createInteger () { return CONST_INTEGER; }
    public static DataType createBoolean () { return CONST_BOOLEAN; }
    public static DataType createDecimal () { return CONST_DECIMAL; }
    public static DataType createString () { return CONST_STRING; }
    public static DataType createDatetime () { return CONST_DATETIME; }
    public static DataType createError () { return CONST_ERROR; }

    // Matching:
    public virtual void match () {
        // Throws Err.errM only when the variant is outside 0 to 5.
        if (isInteger()) 
{}    
        else if (isBoolean()) 
{}    
        else if (isDecimal()) 
{}    
        else if (isString()) 
{}    
        else if (isDatetime()) 
{}    
        else if (isError()) 
{}    
        else throw Err.errM(this);
    }

    // Queries:
    public virtual bool isInteger() { return variant == 0; }
    public virtual bool isBoolean() { return variant == 1; }
    public virtual bool isDecimal() { return variant == 2; }
    public virtual bool isString() { return variant == 3; }
    public virtual bool isDatetime() { return variant == 4; }
    public virtual bool isError() { return variant == 5; }

    /// <summary>
    /// Returns the lower-case case name, matching the factory names.
    /// </summary>
    public override String ToString () {
        if (isInteger()) return "integer";
        if (isBoolean()) return "boolean";
        if (isDecimal()) return "decimal";
        if (isString()) return "string";
        if (isDatetime()) return "datetime";
        if (isError()) return "error";
        throw SchemaException.err();
    }

    /// <summary>
    /// Cases compare by variant number; null is never equal.
    /// </summary>
    public virtual bool eq (DataType obj) { return obj == null ? false : variant == obj.variant; }
    public override bool Equals (Object obj) { return (obj is DataType) && eq((DataType)obj); }
    /// <summary>
    /// Grouped as (variant*(variant-79)+1601) ^ TYPE_HASH: integer gives 1601, boolean 1523,
    /// decimal 2*(-77)+1601 = 1447, string 1373, each XORed with TYPE_HASH.
    /// </summary>
    public override int GetHashCode () { return variant*(variant-79)+1601^TYPE_HASH; }
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {

        ObjectImpl.clone(this);

        return base.MemberwiseClone();
    }
}
}
