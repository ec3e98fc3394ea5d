/*
 * Immutable value types for UI component data, in three kinds. EditableOption, FileDialogResult
 * and HPosType store a variant number with an optional payload; factories hand out shared
 * singletons for payload-free variants. ELSpecialKey, ExtensionFilterEntry and FSPath are records
 * whose setters build new instances. ExtensionFilter, Extensions and GlobalKeys wrap an
 * ObjectArray, and every edit returns a new wrapper. Most types null-check input through
 * SchemaException.ensure, route Equals through a typed eq, and several cache their hash in a field
 * where zero means not yet computed.
 */
using System;
using ImmObject = schema.runtime.datatypes.ImmObject;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using SchemaException = schema.runtime.err.SchemaException;
using ocean.common;

namespace genrap.ui.compLib.types {

/// <summary>
/// Two-case union: variant 0 is yes and carries a string, variant 1 is no and carries nothing.
/// </summary>
public class EditableOption : ImmObject {
	const int TYPE_HASH = 1014879257;
	/// <summary>
	/// Lazily filled hash cache; zero means not yet computed, which is why GetHashCode never stores
	/// zero.
	/// </summary>
	int hash;
	/// <summary>
	/// Shared instance returned by every createNo call, so two no values are usually the same
	/// reference and eq exits early.
	/// </summary>
	static readonly EditableOption CONST_NO = new EditableOption(1);

	readonly int variant;
	readonly Object value;
	EditableOption(int variant)
	{
	hash = 0;
	this.variant = variant;
	this.value = null;
	}
	EditableOption(int variant, Object value)
	{
	hash = 0;
	// Rejects a null payload, so createYes(null) fails and only the no variant ends up with a null
	// value.
	SchemaException.ensure(value != null);
	this.variant = variant;
	this.value = value;
	}
	public static EditableOption createYes(string value) {
	return new EditableOption(0, value);
	}
	public static EditableOption createNo() {
	return CONST_NO;
	}
	public virtual bool isYes() {
	return variant == 0;
	}
	public virtual string asYes() {
	SchemaException.ensure(isYes());
	// The cast holds because createYes is the only path to variant 0 and it takes a string.
	return ((string) value);
	}
	public virtual bool isNo() {
	return variant == 1;
	}
	/// <summary>
	/// Does nothing for a known variant and throws through Err.errM for any other variant number.
	/// </summary>
	public virtual void match() {
	if (isYes()) {
	}
	else {
	if (isNo()) {
	}
	else {
	throw Err.errM(this);
	}
	}
	}
	/// <summary>
	/// Same as match, but for yes it also calls asYes, which repeats the variant check before
	/// reading the payload.
	/// </summary>
	public virtual void matchUnpack() {
	if (isYes()) {
	asYes();
	}
	else {
	if (isNo()) {
	}
	else {
	throw Err.errM(this);
	}
	}
	}
	public override String ToString() {
	// For example, createYes("a") prints as yes(a).
	if (isYes()) return new System.Text.StringBuilder().Append("yes(").Append(asYes()).Append(")").ToString();
	if (isNo()) return "no";
	throw SchemaException.err();
	}
	public virtual bool eq(EditableOption obj) {
	if (obj == null) return false;
	if (this == obj) return true;
	// Equal when the variants match and the payloads are equal; two no values both hold null, so
	// they compare equal.
	return variant == obj.variant && (value==null?obj.value==null:value.Equals(obj.value));
	}
	public override bool Equals(Object obj) {
	return obj is EditableOption && eq((EditableOption) obj);
	}
	public override int GetHashCode() {
	if (hash == 0) {
	// The variant mixes into a base value: variant 0 gives 0 * -79 + 1601 = 1601 and variant 1
	// gives 1 * -78 + 1601 = 1523.
	int H = variant * (variant - 79) + 1601;
	if (value!=null) {
	// For yes, the base is XORed with the string's hash; for no, there is no payload, so TYPE_HASH
	// is used instead.
	H ^= value is String ? ((String) value).GetHashCode() : value.GetHashCode();
	}
	else {
	H ^= TYPE_HASH;
	}
	// If the XOR happens to be zero, TYPE_HASH is stored instead, so the cache is not recomputed
	// on every call.
	hash = H != 0 ? H : TYPE_HASH;
	}
	return hash;
	}
	/// <summary>
	/// Publicly exposes Object.MemberwiseClone as a shallow copy; the copy also carries the cached
	/// hash field.
	/// </summary>
	public new virtual Object MemberwiseClone() {
	return base.MemberwiseClone();
	}
}

/// <summary>
/// Key press record made of three modifier flags plus a SpecialKey; setters return a changed copy.
/// </summary>
public class ELSpecialKey : ImmObject {
	const int TYPE_HASH = -2112061715;
	int hash;

	readonly bool alt;
	readonly bool ctrl;
	readonly bool shift;
	readonly SpecialKey key;
	ELSpecialKey(bool alt, bool ctrl, bool shift, SpecialKey key)
	{
	hash = 0;
	this.alt = alt;
	this.ctrl = ctrl;
	this.shift = shift;
	this.key = key;
	}
	/// <summary>
	/// Of the four arguments, only key is validated here; it must be non-null.
	/// </summary>
	public static ELSpecialKey create(bool alt, bool ctrl, bool shift, SpecialKey key) {
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	SchemaException.ensure(key != null);
	return new ELSpecialKey(alt, ctrl, shift, key);
	}
	public virtual bool getAlt() {
	return alt;
	}
	public virtual bool getCtrl() {
	return ctrl;
	}
	public virtual bool getShift() {
	return shift;
	}
	public virtual SpecialKey getKey() {
	return key;
	}
	/// <summary>
	/// Builds a new record with one flag replaced. The original stays unchanged, and the new record
	/// starts with an empty hash cache.
	/// </summary>
	public virtual ELSpecialKey setAlt(bool alt) {
	SchemaException.ensure(true);
	return new ELSpecialKey(alt, ctrl, shift, key);
	}
	public virtual ELSpecialKey setCtrl(bool ctrl) {
	SchemaException.ensure(true);
	return new ELSpecialKey(alt, ctrl, shift, key);
	}
	public virtual ELSpecialKey setShift(bool shift) {
	SchemaException.ensure(true);
	return new ELSpecialKey(alt, ctrl, shift, key);
	}
	/// <summary>
	/// Keeps the non-null key invariant that GetHashCode depends on.
	/// </summary>
	public virtual ELSpecialKey setKey(SpecialKey key) {
	SchemaException.ensure(key != null);
	return new ELSpecialKey(alt, ctrl, shift, key);
	}
	public override bool Equals(Object obj) {
	return obj is ELSpecialKey && eq((ELSpecialKey) obj);
	}
	public virtual bool eq(ELSpecialKey obj) {
	if (obj == null) return false;
	if (this == obj) return true;
	// Compares field by field, stopping at the first mismatch; the key comparison goes through
	// SpecialKey.eq.
	return eqAlt(this, obj) && 
	eqCtrl(this, obj) && 
	eqShift(this, obj) && 
	eqKey(this, obj);
	}
	static bool eqAlt(ELSpecialKey o1, ELSpecialKey o2) {
	var a1 = o1.getAlt();
	var a2 = o2.getAlt();
	return a1 == a2;
	}
	static bool eqCtrl(ELSpecialKey o1, ELSpecialKey o2) {
	var c1 = o1.getCtrl();
	var c2 = o2.getCtrl();
	return c1 == c2;
	}
	static bool eqShift(ELSpecialKey o1, ELSpecialKey o2) {
	var s1 = o1.getShift();
	var s2 = o2.getShift();
	return s1 == s2;
	}
	static bool eqKey(ELSpecialKey o1, ELSpecialKey o2) {
	var k1 = o1.getKey();
	var k2 = o2.getKey();
	return k1 == null ? k2 == null : k1.eq(k2);
	}
	public override String ToString() {
	var S = new System.Text.StringBuilder();
	S.Append("{");
	S.Append("alt=");
	S.Append(getAlt() ? "true" : "false");
	S.Append(", ");
	S.Append("ctrl=");
	S.Append(getCtrl() ? "true" : "false");
	S.Append(", ");
	S.Append("shift=");
	S.Append(getShift() ? "true" : "false");
	S.Append(", ");
	S.Append("key=");
	S.Append(getKey());
	S.Append("}");
	return S.ToString();
	}
	/// <summary>
	/// Each flag XORs in one of two constants chosen by its value. The key's hash plus an offset
	/// comes last; it needs key to be non-null, which create and setKey ensure.
	/// </summary>
	public override int GetHashCode() {
	if (hash == 0) {
	int H = TYPE_HASH;
	H ^= alt ? 1227371097 : -1227371098;
	H ^= ctrl ? -606134341 : 606134340;
	H ^= shift ? -1595885262 : 1595885261;
	H ^= key.GetHashCode() + 1227380495;
	hash = H != 0 ? H : TYPE_HASH;
	}
	return hash;
	}
	public new virtual Object MemberwiseClone() {
	return base.MemberwiseClone();
	}
}

/// <summary>
/// Ordered list of ExtensionFilterEntry values held in an ObjectArray; every change returns a new
/// ExtensionFilter and leaves this one as it was.
/// </summary>
public class ExtensionFilter : ImmObject {
	/// <summary>
	/// Shared empty list built over ObjectArray.ZERO, the same starting point the public
	/// constructor uses.
	/// </summary>
	public static readonly ExtensionFilter EMPTY = new ExtensionFilter();

	readonly ObjectArray arr;
	ExtensionFilter(ObjectArray arr)
	{
	this.arr = arr;
	}
	public ExtensionFilter() : this(ObjectArray.ZERO)
	{
	}
	/// <summary>
	/// Equality and hashing both go to the wrapped ObjectArray, so they follow its rules for
	/// comparing elements.
	/// </summary>
	public virtual bool eq(ExtensionFilter obj) {
	return arr.Equals(obj.arr);
	}
	public override bool Equals(Object obj) {
	return obj is ExtensionFilter && eq((ExtensionFilter) obj);
	}
	public virtual int size() {
	return arr.size();
	}
	/// <summary>
	/// Null entries are rejected here, and also in put and insert, so get can cast every element
	/// back to ExtensionFilterEntry.
	/// </summary>
	public virtual ExtensionFilter add(ExtensionFilterEntry elem) {
	SchemaException.ensure(elem != null);
	return new ExtensionFilter(arr.add(elem));
	}
	public virtual ExtensionFilter put(int i, ExtensionFilterEntry elem) {
	SchemaException.ensure(elem != null);
	return new ExtensionFilter(arr.put(i, elem));
	}
	public virtual ExtensionFilter insert(int pos, ExtensionFilterEntry elem) {
	SchemaException.ensure(elem != null);
	return new ExtensionFilter(arr.insert(pos, elem));
	}
	/// <summary>
	/// The index is passed straight to ObjectArray.remove; out-of-range handling is left to it, as
	/// with put, insert and move.
	/// </summary>
	public virtual ExtensionFilter remove(int index) {
	return new ExtensionFilter(arr.remove(index));
	}
	public virtual ExtensionFilter move(int oldpos, int newpos) {
	return new ExtensionFilter(arr.move(oldpos, newpos));
	}
	/// <summary>
	/// Appends obj's entries one at a time through add, so each gets the null check. For example,
	/// [a] concat [b, c] gives [a, b, c]. If obj is empty, this same instance is returned.
	/// </summary>
	public virtual ExtensionFilter concat(ExtensionFilter obj) {
	var S = this;
	for (int i1 = 0; i1 < obj.size(); i1 = i1 + 1) {
	S = S.add(obj.get(i1));
	}
	return S;
	}
	public virtual ExtensionFilterEntry get(int ix) {
	return ((ExtensionFilterEntry) arr.get(ix));
	}
	public virtual int find(ExtensionFilterEntry elem) {
	return arr.find(elem);
	}
	public override String ToString() {
	var S = new System.Text.StringBuilder();
	S.Append("[");
	// Prints the entries comma-separated with no trailing separator, for example [x, y]; an empty
	// list prints as [].
	for (int i1 = 0; i1 < this.size(); i1 = i1 + 1) {
	S.Append(this.get(i1));
	if (i1 < this.size() - 1) S.Append(", ");
	}
	S.Append("]");
	return S.ToString();
	}
	public override int GetHashCode() {
	return arr.GetHashCode();
	}
	public new virtual Object MemberwiseClone() {
	return base.MemberwiseClone();
	}
}

/// <summary>
/// Named group of file extensions, where descr is the description and extensions is the list; both
/// are required non-null.
/// </summary>
public class ExtensionFilterEntry : ImmObject {
	const int TYPE_HASH = -1880905157;
	int hash;

	readonly String descr;
	readonly Extensions extensions;
	ExtensionFilterEntry(String descr, Extensions extensions)
	{
	hash = 0;
	this.descr = descr;
	this.extensions = extensions;
	}
	/// <summary>
	/// Both fields must be non-null; the setters repeat the check, and GetHashCode relies on it.
	/// </summary>
	public static ExtensionFilterEntry create(String descr, Extensions extensions) {
	SchemaException.ensure(descr != null);
	SchemaException.ensure(extensions != null);
	return new ExtensionFilterEntry(descr, extensions);
	}
	public virtual String getDescr() {
	return descr;
	}
	public virtual Extensions getExtensions() {
	return extensions;
	}
	public virtual ExtensionFilterEntry setDescr(String descr) {
	SchemaException.ensure(descr != null);
	return new ExtensionFilterEntry(descr, extensions);
	}
	public virtual ExtensionFilterEntry setExtensions(Extensions extensions) {
	SchemaException.ensure(extensions != null);
	return new ExtensionFilterEntry(descr, extensions);
	}
	public override bool Equals(Object obj) {
	return obj is ExtensionFilterEntry && eq((ExtensionFilterEntry) obj);
	}
	public virtual bool eq(ExtensionFilterEntry obj) {
	if (obj == null) return false;
	if (this == obj) return true;
	return eqDescr(this, obj) && 
	eqExtensions(this, obj);
	}
	static bool eqDescr(ExtensionFilterEntry o1, ExtensionFilterEntry o2) {
	var d1 = o1.getDescr();
	var d2 = o2.getDescr();
	return d1 == null ? d2 == null : d1.Equals(d2);
	}
	static bool eqExtensions(ExtensionFilterEntry o1, ExtensionFilterEntry o2) {
	var e1 = o1.getExtensions();
	var e2 = o2.getExtensions();
	return e1 == null ? e2 == null : e1.eq(e2);
	}
	public override String ToString() {
	var S = new System.Text.StringBuilder();
	S.Append("{");
	S.Append("descr=");
	S.Append(getDescr());
	S.Append(", ");
	S.Append("extensions=");
	S.Append(getExtensions());
	S.Append("}");
	return S.ToString();
	}
	public override int GetHashCode() {
	if (hash == 0) {
	int H = TYPE_HASH;
	// Each field's hash is shifted by its own constant before being XORed in, so the two fields do
	// not contribute the same amount.
	H ^= descr.GetHashCode() + -1609817935;
	H ^= extensions.GetHashCode() + 391089508;
	hash = H != 0 ? H : TYPE_HASH;
	}
	return hash;
	}
	public new virtual Object MemberwiseClone() {
	return base.MemberwiseClone();
	}
}

/// <summary>
/// Ordered list of extension strings, built the same way as ExtensionFilter but holding strings.
/// </summary>
public class Extensions : ImmObject {
	public static readonly Extensions EMPTY = new Extensions();

	readonly ObjectArray arr;
	Extensions(ObjectArray arr)
	{
	this.arr = arr;
	}
	public Extensions() : this(ObjectArray.ZERO)
	{
	}
	public virtual bool eq(Extensions obj) {
	return arr.Equals(obj.arr);
	}
	public override bool Equals(Object obj) {
	return obj is Extensions && eq((Extensions) obj);
	}
	public virtual int size() {
	return arr.size();
	}
	/// <summary>
	/// Null strings are rejected here, and also in put and insert, so every element is a string
	/// when get casts it.
	/// </summary>
	public virtual Extensions add(String elem) {
	SchemaException.ensure(elem != null);
	return new Extensions(arr.add(elem));
	}
	public virtual Extensions put(int i, String elem) {
	SchemaException.ensure(elem != null);
	return new Extensions(arr.put(i, elem));
	}
	public virtual Extensions insert(int pos, String elem) {
	SchemaException.ensure(elem != null);
	return new Extensions(arr.insert(pos, elem));
	}
	public virtual Extensions remove(int index) {
	return new Extensions(arr.remove(index));
	}
	public virtual Extensions move(int oldpos, int newpos) {
	return new Extensions(arr.move(oldpos, newpos));
	}
	/// <summary>
	/// Appends obj's strings one by one through add. For example, [txt] concat [csv, md] gives
	/// [txt, csv, md]; if obj is empty, this instance is returned.
	/// </summary>
	public virtual Extensions concat(Extensions obj) {
	var S = this;
	for (int i1 = 0; i1 < obj.size(); i1 = i1 + 1) {
	S = S.add(obj.get(i1));
	}
	return S;
	}
	public virtual String get(int ix) {
	return (String) arr.get(ix);
	}
	public virtual int find(String elem) {
	return arr.find(elem);
	}
	public override String ToString() {
	var S = new System.Text.StringBuilder();
	S.Append("[");
	for (int i1 = 0; i1 < this.size(); i1 = i1 + 1) {
	S.Append(this.get(i1));
	if (i1 < this.size() - 1) S.Append(", ");
	}
	S.Append("]");
	return S.ToString();
	}
	public override int GetHashCode() {
	return arr.GetHashCode();
	}
	public new virtual Object MemberwiseClone() {
	return base.MemberwiseClone();
	}
}

/// <summary>
/// Three-case result: variant 0 is OK and carries an FSPath, variant 1 is CANCEL and variant 2 is
/// SecurityException. The last two are shared singletons.
/// </summary>
public class FileDialogResult : ImmObject {
	const int TYPE_HASH = 181063489;
	int hash;
	static readonly FileDialogResult CONST_CANCEL = new FileDialogResult(1);
	static readonly FileDialogResult CONST_SECURITYEXCEPTION = new FileDialogResult(2);

	readonly int variant;
	readonly Object value;
	FileDialogResult(int variant)
	{
	hash = 0;
	this.variant = variant;
	this.value = null;
	}
	FileDialogResult(int variant, Object value)
	{
	hash = 0;
	// Rejects a null payload, so createOK(null) fails.
	SchemaException.ensure(value != null);
	this.variant = variant;
	this.value = value;
	}
	public static FileDialogResult createOK(FSPath value) {
	return new FileDialogResult(0, value);
	}
	public static FileDialogResult createCANCEL() {
	return CONST_CANCEL;
	}
	public static FileDialogResult createSecurityException() {
	return CONST_SECURITYEXCEPTION;
	}
	/// <summary>
	/// Wraps a raw string first; FSPath.create rejects a null path before createOK runs.
	/// </summary>
	public static FileDialogResult mkOK(String path) {
	return createOK(FSPath.create(path));
	}
	public virtual bool isOK() {
	return variant == 0;
	}
	public virtual FSPath asOK() {
	SchemaException.ensure(isOK());
	return ((FSPath) value);
	}
	public virtual bool isCANCEL() {
	return variant == 1;
	}
	public virtual bool isSecurityException() {
	return variant == 2;
	}
	/// <summary>
	/// Does nothing for the three known variants and throws through Err.errM for any other variant
	/// number.
	/// </summary>
	public virtual void match() {
	if (isOK()) {
	}
	else {
	if (isCANCEL()) {
	}
	else {
	if (isSecurityException()) {
	}
	else {
	throw Err.errM(this);
	}
	}
	}
	}
	/// <summary>
	/// Like match, but for OK it also calls asOK, which checks the variant again.
	/// </summary>
	public virtual void matchUnpack() {
	if (isOK()) {
	asOK();
	}
	else {
	if (isCANCEL()) {
	}
	else {
	if (isSecurityException()) {
	}
	else {
	throw Err.errM(this);
	}
	}
	}
	}
	public override String ToString() {
	// For example, mkOK("a") prints as OK({path=a}), using FSPath's own format.
	if (isOK()) return new System.Text.StringBuilder().Append("OK(").Append(asOK()).Append(")").ToString();
	if (isCANCEL()) return "CANCEL";
	if (isSecurityException()) return "SecurityException";
	throw SchemaException.err();
	}
	public virtual bool eq(FileDialogResult obj) {
	if (obj == null) return false;
	if (this == obj) return true;
	// The payload is compared through FSPath.Equals, which compares the path strings.
	return variant == obj.variant && (value==null?obj.value==null:value.Equals(obj.value));
	}
	public override bool Equals(Object obj) {
	return obj is FileDialogResult && eq((FileDialogResult) obj);
	}
	public override int GetHashCode() {
	if (hash == 0) {
	// Base values are 1601 for OK, 1523 for CANCEL and 2 * -77 + 1601 = 1447 for
	// SecurityException. OK XORs in the path's hash, and the other two XOR in TYPE_HASH.
	int H = variant * (variant - 79) + 1601;
	if (value!=null) {
	H ^= value is String ? ((String) value).GetHashCode() : value.GetHashCode();
	}
	else {
	H ^= TYPE_HASH;
	}
	// A zero result is replaced by TYPE_HASH, so zero keeps meaning not yet computed.
	hash = H != 0 ? H : TYPE_HASH;
	}
	return hash;
	}
	public new virtual Object MemberwiseClone() {
	return base.MemberwiseClone();
	}
}

/// <summary>
/// Single-field record holding a path string, which must be non-null.
/// </summary>
public class FSPath : ImmObject {
	const int TYPE_HASH = 2083173010;
	int hash;

	readonly String path;
	FSPath(String path)
	{
	hash = 0;
	this.path = path;
	}
	public static FSPath create(String path) {
	SchemaException.ensure(path != null);
	return new FSPath(path);
	}
	public virtual String getPath() {
	return path;
	}
	public virtual FSPath setPath(String path) {
	SchemaException.ensure(path != null);
	return new FSPath(path);
	}
	public override bool Equals(Object obj) {
	return obj is FSPath && eq((FSPath) obj);
	}
	public virtual bool eq(FSPath obj) {
	if (obj == null) return false;
	// The reference check lets an instance match itself without comparing strings; otherwise the
	// paths are compared by ordinal string equality.
	if (this == obj) return true;
	return eqPath(this, obj);
	}
	static bool eqPath(FSPath o1, FSPath o2) {
	var p1 = o1.getPath();
	var p2 = o2.getPath();
	return p1 == null ? p2 == null : p1.Equals(p2);
	}
	public override String ToString() {
	var S = new System.Text.StringBuilder();
	S.Append("{");
	S.Append("path=");
	S.Append(getPath());
	S.Append("}");
	return S.ToString();
	}
	public override int GetHashCode() {
	if (hash == 0) {
	int H = TYPE_HASH;
	// Relies on path being non-null, which create and setPath ensure.
	H ^= path.GetHashCode() + -605765259;
	hash = H != 0 ? H : TYPE_HASH;
	}
	return hash;
	}
	public new virtual Object MemberwiseClone() {
	return base.MemberwiseClone();
	}
}

/// <summary>
/// Ordered list of seeshell.types.Key values, using the same copy-on-change pattern as the other
/// list types.
/// </summary>
public class GlobalKeys : ImmObject {
	public static readonly GlobalKeys EMPTY = new GlobalKeys();

	readonly ObjectArray arr;
	GlobalKeys(ObjectArray arr)
	{
	this.arr = arr;
	}
	public GlobalKeys() : this(ObjectArray.ZERO)
	{
	}
	public virtual bool eq(GlobalKeys obj) {
	return arr.Equals(obj.arr);
	}
	public override bool Equals(Object obj) {
	return obj is GlobalKeys && eq((GlobalKeys) obj);
	}
	public virtual int size() {
	return arr.size();
	}
	/// <summary>
	/// Null keys are rejected here, and also in put and insert, so get can always cast.
	/// </summary>
	public virtual GlobalKeys add(seeshell.types.Key elem) {
	SchemaException.ensure(elem != null);
	return new GlobalKeys(arr.add(elem));
	}
	public virtual GlobalKeys put(int i, seeshell.types.Key elem) {
	SchemaException.ensure(elem != null);
	return new GlobalKeys(arr.put(i, elem));
	}
	public virtual GlobalKeys insert(int pos, seeshell.types.Key elem) {
	SchemaException.ensure(elem != null);
	return new GlobalKeys(arr.insert(pos, elem));
	}
	public virtual GlobalKeys remove(int index) {
	return new GlobalKeys(arr.remove(index));
	}
	public virtual GlobalKeys move(int oldpos, int newpos) {
	return new GlobalKeys(arr.move(oldpos, newpos));
	}
	/// <summary>
	/// Appends obj's keys one at a time; if obj is empty, this instance is returned.
	/// </summary>
	public virtual GlobalKeys concat(GlobalKeys obj) {
	var S = this;
	for (int i1 = 0; i1 < obj.size(); i1 = i1 + 1) {
	S = S.add(obj.get(i1));
	}
	return S;
	}
	public virtual seeshell.types.Key get(int ix) {
	return ((seeshell.types.Key) arr.get(ix));
	}
	public virtual int find(seeshell.types.Key elem) {
	return arr.find(elem);
	}
	public override String ToString() {
	var S = new System.Text.StringBuilder();
	S.Append("[");
	for (int i1 = 0; i1 < this.size(); i1 = i1 + 1) {
	S.Append(this.get(i1));
	if (i1 < this.size() - 1) S.Append(", ");
	}
	S.Append("]");
	return S.ToString();
	}
	public override int GetHashCode() {
	return arr.GetHashCode();
	}
	public new virtual Object MemberwiseClone() {
	return base.MemberwiseClone();
	}
}

/// <summary>
/// Three-case enumeration: left is 0, right is 1 and center is 2. Each factory returns its
/// singleton.
/// </summary>
public class HPosType : ImmObject {
	const int TYPE_HASH = -2094161338;

	static readonly HPosType CONST_LEFT = new HPosType(0);
	static readonly HPosType CONST_RIGHT = new HPosType(1);
	static readonly HPosType CONST_CENTER = new HPosType(2);
	readonly int variant;
	HPosType(int variant)
	{
	this.variant = variant;
	}
	public static HPosType createLeft() {
	return CONST_LEFT;
	}
	public static HPosType createRight() {
	return CONST_RIGHT;
	}
	public static HPosType createCenter() {
	return CONST_CENTER;
	}
	/// <summary>
	/// Does nothing for the three known variants and throws through Err.errM for any other variant
	/// number.
	/// </summary>
	public virtual void match() {
	if (isLeft()) {
	}
	else {
	if (isRight()) {
	}
	else {
	if (isCenter()) {
	}
	else {
	throw Err.errM(this);
	}
	}
	}
	}
	public virtual bool isLeft() {
	return variant == 0;
	}
	public virtual bool isRight() {
	return variant == 1;
	}
	public virtual bool isCenter() {
	return variant == 2;
	}
	public override String ToString() {
	if (isLeft()) return "left";
	if (isRight()) return "right";
	if (isCenter()) return "center";
	throw SchemaException.err();
	}
	/// <summary>
	/// There is no payload, so the variant number alone decides equality.
	/// </summary>
	public virtual bool eq(HPosType obj) {
	if (obj == null) return false;
	return variant == obj.variant;
	}
	public override bool Equals(Object obj) {
	return obj is HPosType && eq((HPosType) obj);
	}
	public override int GetHashCode() {
	// Because + binds tighter than ^, this computes (variant * (variant - 79) + 1601) ^ TYPE_HASH.
	// Left uses 1601 and center uses 1447, and nothing is cached.
	return variant * (variant - 79) + 1601 ^ TYPE_HASH;
	}
	public new virtual Object MemberwiseClone() {
	return base.MemberwiseClone();
	}
}

}
