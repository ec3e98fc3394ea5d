/*
 * Defines small immutable value records (OpenOldFile, OpenRepositoryCmd, OpenUfnCmd, OpenUfnFile,
 * OpenUfnWithoutFSPathCmd) and a two-variant status type, OperationStatus. Each record class has a
 * private constructor, and its static create factory passes every field through
 * SchemaException.ensure before building the instance. Its set methods never modify the object and
 * return a new instance with one field replaced. Equality compares fields pairwise through each
 * field type's eq method. Hash codes are computed on first request and cached in a field where 0
 * means "not yet computed". OperationStatus is a tagged union: variant 0 is ok and is held in a
 * shared singleton, and variant 1 is an error carrying a SetServerError.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema;
using genrap.reportschema.repository;
using genrap.reportschema.fileFormat;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.server;
using ocean.common;
using genrap.config;

namespace genrap.logic.intf.appliers
{

/// <summary>
/// Groups a DataReport, an FSPath, a SimpleDataDict and VisualFlags, all required to be non-null by
/// create and by each set method.
/// </summary>
public class OpenOldFile : ImmObject
{
	private const int TYPE_HASH = 91225721;
	/// <summary>
	/// Cached hash code, where 0 means not yet computed. It is derived only from readonly fields,
	/// so computing it again gives the same value.
	/// </summary>
	private int hash;

	private readonly DataReport dataReport;
	private readonly FSPath path;
	private readonly SimpleDataDict sdd;
	private readonly VisualFlags vf;

	/// <summary>
	/// Performs no checks of its own; create and the set methods run the null checks before calling
	/// it, and the new instance starts with an empty hash cache.
	/// </summary>
	private OpenOldFile(DataReport dataReport, FSPath path, SimpleDataDict sdd, VisualFlags vf) {
		this.hash = 0;
		this.dataReport = dataReport;
		this.path = path;
		this.sdd = sdd;
		this.vf = vf;
	}

	public static OpenOldFile create(DataReport dataReport, FSPath path, SimpleDataDict sdd, VisualFlags vf) {
		SchemaException.ensure(dataReport != null);
		SchemaException.ensure(path != null);
		SchemaException.ensure(sdd != null);
		SchemaException.ensure(vf != null);
	return new OpenOldFile(dataReport, path, sdd, vf);
	}

	
	public virtual DataReport getDataReport() {
		return this.dataReport; }
	public virtual FSPath getPath() {
		return this.path; }
	public virtual SimpleDataDict getSdd() {
		return this.sdd; }
	public virtual VisualFlags getVf() {
		return this.vf; }

	
	/// <summary>
	/// Each setter builds a fresh instance from the current fields plus the one replacement; the
	/// receiver keeps its old value and its cached hash.
	/// </summary>
	public virtual OpenOldFile setDataReport(DataReport dataReport) {
		SchemaException.ensure(dataReport != null);
		return new OpenOldFile(dataReport, path, sdd, vf); }
	public virtual OpenOldFile setPath(FSPath path) {
		SchemaException.ensure(path != null);
		return new OpenOldFile(dataReport, path, sdd, vf); }
	public virtual OpenOldFile setSdd(SimpleDataDict sdd) {
		SchemaException.ensure(sdd != null);
		return new OpenOldFile(dataReport, path, sdd, vf); }
	public virtual OpenOldFile setVf(VisualFlags vf) {
		SchemaException.ensure(vf != null);
		return new OpenOldFile(dataReport, path, sdd, vf); }


	/// <summary>
	/// Uses an is test plus a cast, then delegates to eq, so null or a foreign type gives false.
	/// </summary>
	public override bool Equals(object obj) {
		return obj is OpenOldFile && eq((OpenOldFile)obj);
	}

	/// <summary>
	/// Tests for null, then for the same reference, then compares fields in order; &amp;&amp; stops
	/// at the first differing field, so later fields are not compared.
	/// </summary>
	public virtual bool eq(OpenOldFile obj) {
		if( obj == null ){ return false; }
		if( this == obj ){ return true; }
		return eqDataReport(this, obj) && eqPath(this, obj) && eqSdd(this, obj) && eqVf(this, obj); 
	}

	/// <summary>
	/// Two nulls count as equal and one null as unequal; otherwise the comparison defers to
	/// DataReport.eq. The three helpers below follow the same rule for their field types.
	/// </summary>
	private static bool eqDataReport(OpenOldFile o1, OpenOldFile o2) {
		DataReport value1 = o1.getDataReport();
		DataReport value2 = o2.getDataReport();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}
	private static bool eqPath(OpenOldFile o1, OpenOldFile o2) {
		FSPath value1 = o1.getPath();
		FSPath value2 = o2.getPath();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}
	private static bool eqSdd(OpenOldFile o1, OpenOldFile o2) {
		SimpleDataDict value1 = o1.getSdd();
		SimpleDataDict value2 = o2.getSdd();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}
	private static bool eqVf(OpenOldFile o1, OpenOldFile o2) {
		VisualFlags value1 = o1.getVf();
		VisualFlags value2 = o2.getVf();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}

	/// <summary>
	/// Produces text such as {dataReport=..., path=..., sdd=..., vf=...}; casting each field to
	/// object makes append use that field's own string form.
	/// </summary>
	public override string ToString() {
		StringBuffer res = new StringBuffer();
		res.append("{");
		res.append("dataReport=");
		res.append((object)getDataReport());
		res.append(", ");
		res.append("path=");
		res.append((object)getPath());
		res.append(", ");
		res.append("sdd=");
		res.append((object)getSdd());
		res.append(", ");
		res.append("vf=");
		res.append((object)getVf());
		res.append("}");
		return res.ToString();
	}

	/// <summary>
	/// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field offset. If the
	/// mix lands on 0, TYPE_HASH is stored instead, because a stored 0 would trigger recomputation
	/// on every call.
	/// </summary>
	public override int GetHashCode() {
		if( hash == 0 ){
			int result = TYPE_HASH;
			result ^= dataReport.GetHashCode() + -860001586;
			result ^= path.GetHashCode() + -605765259;
			result ^= sdd.GetHashCode() + 1227388131;
			result ^= vf.GetHashCode() + -1345880064;
			hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}
}


/// <summary>
/// Pairs a ReportRepository with an FSPath, using the same create, copy-on-set, equality and
/// hashing pattern as OpenOldFile.
/// </summary>
public class OpenRepositoryCmd : ImmObject
{
	private const int TYPE_HASH = -2040315066;
	private int hash;

	private readonly ReportRepository rep;
	private readonly FSPath path;

	/// <summary>
	/// Leaves validation to create and the set methods and starts with an empty hash cache.
	/// </summary>
	private OpenRepositoryCmd(ReportRepository rep, FSPath path) {
		this.hash = 0;
		this.rep = rep;
		this.path = path;
	}

	public static OpenRepositoryCmd create(ReportRepository rep, FSPath path) {
		SchemaException.ensure(rep != null);
		SchemaException.ensure(path != null);
	return new OpenRepositoryCmd(rep, path);
	}

	
	public virtual ReportRepository getRep() {
		return this.rep; }
	public virtual FSPath getPath() {
		return this.path; }

	
	public virtual OpenRepositoryCmd setRep(ReportRepository rep) {
		SchemaException.ensure(rep != null);
		return new OpenRepositoryCmd(rep, path); }
	public virtual OpenRepositoryCmd setPath(FSPath path) {
		SchemaException.ensure(path != null);
		return new OpenRepositoryCmd(rep, path); }


	public override bool Equals(object obj) {
		return obj is OpenRepositoryCmd && eq((OpenRepositoryCmd)obj);
	}

	/// <summary>
	/// Stops at the first mismatch: if rep differs, path is not compared.
	/// </summary>
	public virtual bool eq(OpenRepositoryCmd obj) {
		if( obj == null ){ return false; }
		if( this == obj ){ return true; }
		return eqRep(this, obj) && eqPath(this, obj); 
	}

	private static bool eqRep(OpenRepositoryCmd o1, OpenRepositoryCmd o2) {
		ReportRepository value1 = o1.getRep();
		ReportRepository value2 = o2.getRep();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}
	private static bool eqPath(OpenRepositoryCmd o1, OpenRepositoryCmd o2) {
		FSPath value1 = o1.getPath();
		FSPath value2 = o2.getPath();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}

	public override string ToString() {
		StringBuffer res = new StringBuffer();
		res.append("{");
		res.append("rep=");
		res.append((object)getRep());
		res.append(", ");
		res.append("path=");
		res.append((object)getPath());
		res.append("}");
		return res.ToString();
	}

	/// <summary>
	/// Two-field version of the cached XOR hash, where 0 is again replaced by TYPE_HASH.
	/// </summary>
	public override int GetHashCode() {
		if( hash == 0 ){
			int result = TYPE_HASH;
			result ^= rep.GetHashCode() + 1227387213;
			result ^= path.GetHashCode() + -605765259;
			hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}
}


/// <summary>
/// Pairs a UFSchemaCompact with an FSPath.
/// </summary>
public class OpenUfnCmd : ImmObject
{
	private const int TYPE_HASH = -1908738297;
	private int hash;

	private readonly UFSchemaCompact ufn;
	private readonly FSPath path;

	private OpenUfnCmd(UFSchemaCompact ufn, FSPath path) {
		this.hash = 0;
		this.ufn = ufn;
		this.path = path;
	}

	public static OpenUfnCmd create(UFSchemaCompact ufn, FSPath path) {
		SchemaException.ensure(ufn != null);
		SchemaException.ensure(path != null);
	return new OpenUfnCmd(ufn, path);
	}

	
	public virtual UFSchemaCompact getUfn() {
		return this.ufn; }
	public virtual FSPath getPath() {
		return this.path; }

	
	public virtual OpenUfnCmd setUfn(UFSchemaCompact ufn) {
		SchemaException.ensure(ufn != null);
		return new OpenUfnCmd(ufn, path); }
	public virtual OpenUfnCmd setPath(FSPath path) {
		SchemaException.ensure(path != null);
		return new OpenUfnCmd(ufn, path); }


	public override bool Equals(object obj) {
		return obj is OpenUfnCmd && eq((OpenUfnCmd)obj);
	}

	/// <summary>
	/// Compares ufn first and path second, both through their own eq methods.
	/// </summary>
	public virtual bool eq(OpenUfnCmd obj) {
		if( obj == null ){ return false; }
		if( this == obj ){ return true; }
		return eqUfn(this, obj) && eqPath(this, obj); 
	}

	private static bool eqUfn(OpenUfnCmd o1, OpenUfnCmd o2) {
		UFSchemaCompact value1 = o1.getUfn();
		UFSchemaCompact value2 = o2.getUfn();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}
	private static bool eqPath(OpenUfnCmd o1, OpenUfnCmd o2) {
		FSPath value1 = o1.getPath();
		FSPath value2 = o2.getPath();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}

	public override string ToString() {
		StringBuffer res = new StringBuffer();
		res.append("{");
		res.append("ufn=");
		res.append((object)getUfn());
		res.append(", ");
		res.append("path=");
		res.append((object)getPath());
		res.append("}");
		return res.ToString();
	}

	/// <summary>
	/// Uses the same cached XOR scheme over ufn and path.
	/// </summary>
	public override int GetHashCode() {
		if( hash == 0 ){
			int result = TYPE_HASH;
			result ^= ufn.GetHashCode() + 1227390125;
			result ^= path.GetHashCode() + -605765259;
			hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}
}


/// <summary>
/// Has the same fields and the same per-field hash offsets as OpenUfnCmd; only TYPE_HASH differs.
/// Equal contents in the two classes therefore hash differently, and Equals's type test keeps them
/// unequal.
/// </summary>
public class OpenUfnFile : ImmObject
{
	private const int TYPE_HASH = 958740815;
	private int hash;

	private readonly UFSchemaCompact ufn;
	private readonly FSPath path;

	private OpenUfnFile(UFSchemaCompact ufn, FSPath path) {
		this.hash = 0;
		this.ufn = ufn;
		this.path = path;
	}

	public static OpenUfnFile create(UFSchemaCompact ufn, FSPath path) {
		SchemaException.ensure(ufn != null);
		SchemaException.ensure(path != null);
	return new OpenUfnFile(ufn, path);
	}

	
	public virtual UFSchemaCompact getUfn() {
		return this.ufn; }
	public virtual FSPath getPath() {
		return this.path; }

	
	public virtual OpenUfnFile setUfn(UFSchemaCompact ufn) {
		SchemaException.ensure(ufn != null);
		return new OpenUfnFile(ufn, path); }
	public virtual OpenUfnFile setPath(FSPath path) {
		SchemaException.ensure(path != null);
		return new OpenUfnFile(ufn, path); }


	public override bool Equals(object obj) {
		return obj is OpenUfnFile && eq((OpenUfnFile)obj);
	}

	/// <summary>
	/// Checks for null and the same reference before comparing ufn and then path.
	/// </summary>
	public virtual bool eq(OpenUfnFile obj) {
		if( obj == null ){ return false; }
		if( this == obj ){ return true; }
		return eqUfn(this, obj) && eqPath(this, obj); 
	}

	private static bool eqUfn(OpenUfnFile o1, OpenUfnFile o2) {
		UFSchemaCompact value1 = o1.getUfn();
		UFSchemaCompact value2 = o2.getUfn();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}
	private static bool eqPath(OpenUfnFile o1, OpenUfnFile o2) {
		FSPath value1 = o1.getPath();
		FSPath value2 = o2.getPath();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}

	public override string ToString() {
		StringBuffer res = new StringBuffer();
		res.append("{");
		res.append("ufn=");
		res.append((object)getUfn());
		res.append(", ");
		res.append("path=");
		res.append((object)getPath());
		res.append("}");
		return res.ToString();
	}

	/// <summary>
	/// Because only TYPE_HASH separates it from OpenUfnCmd's hash, changing that constant changes
	/// whether the two collide.
	/// </summary>
	public override int GetHashCode() {
		if( hash == 0 ){
			int result = TYPE_HASH;
			result ^= ufn.GetHashCode() + 1227390125;
			result ^= path.GetHashCode() + -605765259;
			hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}
}


/// <summary>
/// Holds a single UFSchemaCompact and no path.
/// </summary>
public class OpenUfnWithoutFSPathCmd : ImmObject
{
	private const int TYPE_HASH = -968559405;
	private int hash;

	private readonly UFSchemaCompact ufc;

	private OpenUfnWithoutFSPathCmd(UFSchemaCompact ufc) {
		this.hash = 0;
		this.ufc = ufc;
	}

	public static OpenUfnWithoutFSPathCmd create(UFSchemaCompact ufc) {
		SchemaException.ensure(ufc != null);
	return new OpenUfnWithoutFSPathCmd(ufc);
	}

	
	public virtual UFSchemaCompact getUfc() {
		return ufc; }

	
	/// <summary>
	/// With only one field, this is equivalent to create: no existing state is carried over.
	/// </summary>
	public virtual OpenUfnWithoutFSPathCmd setUfc(UFSchemaCompact ufc) {
		SchemaException.ensure(ufc != null);
		return new OpenUfnWithoutFSPathCmd(ufc); }


	public override bool Equals(object obj) {
		return obj is OpenUfnWithoutFSPathCmd && eq((OpenUfnWithoutFSPathCmd)obj);
	}

	public virtual bool eq(OpenUfnWithoutFSPathCmd obj) {
		if( obj == null ){ return false; }
		if( this == obj ){ return true; }
		return eqUfc(this, obj); 
	}

	private static bool eqUfc(OpenUfnWithoutFSPathCmd o1, OpenUfnWithoutFSPathCmd o2) {
		UFSchemaCompact value1 = o1.getUfc();
		UFSchemaCompact value2 = o2.getUfc();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2); 
	}

	public override string ToString() {
		StringBuffer res = new StringBuffer();
		res.append("{");
		res.append("ufc=");
		res.append((object)getUfc());
		res.append("}");
		return res.ToString();
	}

	/// <summary>
	/// One-field form of the cached hash: TYPE_HASH XOR (ufc hash + offset), with 0 replaced by
	/// TYPE_HASH.
	/// </summary>
	public override int GetHashCode() {
		if( hash == 0 ){
			int result = TYPE_HASH;
			result ^= ufc.GetHashCode() + 1227390114;
			hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}
}


/// <summary>
/// Tagged union whose variant field selects the case: 0 is ok with a null value, and 1 is an error
/// whose value holds a SetServerError.
/// </summary>
public class OperationStatus : ImmObject
{
	private const int TYPE_HASH = 1481531417;
	private int hash;

	/// <summary>
	/// Shared ok instance returned by every createOk call, so comparing two ok results hits the
	/// same-reference shortcut in eq.
	/// </summary>
	private static readonly OperationStatus CONST_OK = new OperationStatus(0);

	private readonly int variant;
	private readonly object value;

	private OperationStatus(int variant) {
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}

	/// <summary>
	/// Used only for the error variant; a null value is rejected, so createError(null) does not
	/// produce a status.
	/// </summary>
	private OperationStatus(int variant, object value) {
		this.hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static OperationStatus createOk(){
		return CONST_OK;
	}

	public static OperationStatus createError(SetServerError value){
		return new OperationStatus(1, value);
	}

	public virtual bool isOk(){
		return variant == 0;
	}

	public virtual bool isError(){
		return variant == 1;
	}

	/// <summary>
	/// Checks that the variant is the error case before casting, so calling this on an ok status
	/// fails the check rather than returning null.
	/// </summary>
	public virtual SetServerError asError(){
		SchemaException.ensure(isError());
		return (SetServerError)value;
	}

	/// <summary>
	/// Both known branches are empty, so the only effect is the throw for a variant other than 0 or
	/// 1. The factories only ever create variants 0 and 1.
	/// </summary>
	public virtual void match(){
		if( isOk() ){
		}else if( isError() ){
		}else{
			/* unreachable */
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// In the error branch this calls asError, which checks the variant again and casts the value;
	/// the result is thrown away.
	/// </summary>
	public virtual void matchUnpack(){
		if( isOk() ){
		}else if( isError() ){
			asError();
		}else{
			/* unreachable */
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// Returns "ok", or "error(" plus the error's text plus ")".
	/// </summary>
	public override string ToString(){
		if( isOk() ){
			return "ok";
		}else if( isError() ){
			return new StringBuffer().append("error(").append((object)asError()).append(")").ToString();
		}else{
			/* unreachable */
			throw SchemaException.err();
		}
	}

	/// <summary>
	/// Matches when the variants are the same and the values are both null or equal by object
	/// Equals. Equals is used because value is typed as object and has no eq method.
	/// </summary>
	public virtual bool eq(OperationStatus obj){
		if( obj == null ){ return false; }
		if( this == obj ){ return true; }
		if( variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))){ return true; }
		return false;
	}

	public override bool Equals(object obj){
		return obj is OperationStatus && eq((OperationStatus)obj);
	}

	/// <summary>
	/// Operator precedence groups this as (variant*(variant-79)+1601) XOR (value hash, or TYPE_HASH
	/// when value is null). For ok: 0*(-79)+1601 = 1601, XOR 1481531417. For an error: 1*(-78)+1601
	/// = 1523, XOR the value's hash. A string value would be hashed through StringImpl.hashCode
	/// instead of GetHashCode. A result of 0 is again replaced by TYPE_HASH.
	/// </summary>
	public override int GetHashCode(){
		if( hash == 0 ){
			int result =
				variant * (variant - 79) + 1601 ^
				(value != null ? value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode() : TYPE_HASH);
			hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}
}

}
