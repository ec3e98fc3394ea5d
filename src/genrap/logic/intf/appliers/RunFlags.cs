/*
 * Holds eight independent on/off switches as one immutable value. create and the private
 * constructor set every field once. Each set… method returns a fresh instance with one switch
 * replaced. Equals, eq, GetHashCode and ToString all work from the same eight fields. The hash is
 * worked out on first request and cached in the only field that is not readonly, which is why
 * every new instance starts with hash 0.
 */
using com.ms.vjsharp.cor;
using java.lang;
using genrap.odl.intf.types.server;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.logic.intf.appliers {
[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
public class RunFlags: ImmObject {
	/*****************************************************************************
	 * type hash code
	 ****************************************************************************/
	private const     int     TYPE_HASH = 857442012;
	/// <summary>
	/// Cached hash, where 0 means not yet computed. GetHashCode never stores 0, so after one call
	/// the value stays fixed for the life of the instance.
	/// </summary>
	private            int     hash;
	
	/*****************************************************************************
	 * properties
	 ****************************************************************************/
	private readonly     bool     appletMode;

	private readonly     bool     userMode;

	private readonly     bool     readOnlyParamsMode;

	private readonly     bool     saveAsSupported;

	private readonly     bool     workWithRepository;

	private readonly     bool     helpAvailable;

	private readonly     bool     canGenerateXls;

	private readonly     bool     canOpenXls;
	
	/// <summary>
	/// Private, so instances come only from create or the set… methods. Each construction starts
	/// with an empty hash cache.
	/// </summary>
	private RunFlags(bool appletMode, bool userMode, bool readOnlyParamsMode, bool saveAsSupported, bool workWithRepository, bool helpAvailable, bool canGenerateXls, bool canOpenXls) {
		this.hash = 0;
		this.appletMode = appletMode;
		this.userMode = userMode;
		this.readOnlyParamsMode = readOnlyParamsMode;
		this.saveAsSupported = saveAsSupported;
		this.workWithRepository = workWithRepository;
		this.helpAvailable = helpAvailable;
		this.canGenerateXls = canGenerateXls;
		this.canOpenXls = canOpenXls;
	}
	
	
	/*****************************************************************************
	 * Factory 
	 ****************************************************************************/
	public static RunFlags create(bool appletMode, bool userMode, bool readOnlyParamsMode, bool saveAsSupported, bool workWithRepository, bool helpAvailable, bool canGenerateXls, bool canOpenXls) {
		// All eight checks are on the constant true, one per flag, so no value or combination of
		// flags is singled out. All 256 combinations can be built.
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new RunFlags(appletMode, userMode, readOnlyParamsMode, saveAsSupported, workWithRepository, helpAvailable, canGenerateXls, canOpenXls);
	}

	/*****************************************************************************
	 * Accessors
	 ****************************************************************************/
	public virtual bool getAppletMode() {
		return this.appletMode;
	}

	public virtual bool getUserMode() {
		return this.userMode;
	}

	public virtual bool getReadOnlyParamsMode() {
		return this.readOnlyParamsMode;
	}

	public virtual bool getSaveAsSupported() {
		return this.saveAsSupported;
	}

	public virtual bool getWorkWithRepository() {
		return this.workWithRepository;
	}

	public virtual bool getHelpAvailable() {
		return this.helpAvailable;
	}

	public virtual bool getCanGenerateXls() {
		return this.canGenerateXls;
	}

	public virtual bool getCanOpenXls() {
		return this.canOpenXls;
	}
	
	/// <summary>
	/// Like every set… method, this leaves the current instance untouched and copies the other
	/// seven flags into a new one. For example, f.setAppletMode(true).setUserMode(false) makes two
	/// new objects, and f keeps its old values.
	/// </summary>
	public virtual RunFlags setAppletMode(bool appletMode) {
		SchemaException.ensure(true);
		return new RunFlags(appletMode, this.userMode, this.readOnlyParamsMode, this.saveAsSupported, this.workWithRepository, this.helpAvailable, this.canGenerateXls, this.canOpenXls);
	}
	
	public virtual RunFlags setUserMode(bool userMode) {
		SchemaException.ensure(true);
		return new RunFlags(this.appletMode, userMode, this.readOnlyParamsMode, this.saveAsSupported, this.workWithRepository, this.helpAvailable, this.canGenerateXls, this.canOpenXls);
	}
	
	public virtual RunFlags setReadOnlyParamsMode(bool readOnlyParamsMode) {
		SchemaException.ensure(true);
		return new RunFlags(this.appletMode, this.userMode, readOnlyParamsMode, this.saveAsSupported, this.workWithRepository, this.helpAvailable, this.canGenerateXls, this.canOpenXls);
	}
	
	public virtual RunFlags setSaveAsSupported(bool saveAsSupported) {
		SchemaException.ensure(true);
		return new RunFlags(this.appletMode, this.userMode, this.readOnlyParamsMode, saveAsSupported, this.workWithRepository, this.helpAvailable, this.canGenerateXls, this.canOpenXls);
	}
	
	public virtual RunFlags setWorkWithRepository(bool workWithRepository) {
		SchemaException.ensure(true);
		return new RunFlags(this.appletMode, this.userMode, this.readOnlyParamsMode, this.saveAsSupported, workWithRepository, this.helpAvailable, this.canGenerateXls, this.canOpenXls);
	}
	
	public virtual RunFlags setHelpAvailable(bool helpAvailable) {
		SchemaException.ensure(true);
		return new RunFlags(this.appletMode, this.userMode, this.readOnlyParamsMode, this.saveAsSupported, this.workWithRepository, helpAvailable, this.canGenerateXls, this.canOpenXls);
	}
	
	public virtual RunFlags setCanGenerateXls(bool canGenerateXls) {
		SchemaException.ensure(true);
		return new RunFlags(this.appletMode, this.userMode, this.readOnlyParamsMode, this.saveAsSupported, this.workWithRepository, this.helpAvailable, canGenerateXls, this.canOpenXls);
	}
	
	public virtual RunFlags setCanOpenXls(bool canOpenXls) {
		SchemaException.ensure(true);
		return new RunFlags(this.appletMode, this.userMode, this.readOnlyParamsMode, this.saveAsSupported, this.workWithRepository, this.helpAvailable, this.canGenerateXls, canOpenXls);
	}
	
	/*****************************************************************************
	 * methods
	 ****************************************************************************/
	public override bool Equals(object obj) {
		// The is-test is false for null, so Equals(null) returns false before eq runs. Instances
		// of a subclass also pass the test.
		return (
			obj is RunFlags &&
			eq((RunFlags)obj)
		);
	}
	/// <summary>
	/// Returns false for null and true at once for the same reference. Otherwise it compares the
	/// eight flags in declaration order and stops at the first mismatch.
	/// </summary>
	public virtual bool eq(RunFlags obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return (
			eqAppletMode(this, obj) &&
			eqUserMode(this, obj) &&
			eqReadOnlyParamsMode(this, obj) &&
			eqSaveAsSupported(this, obj) &&
			eqWorkWithRepository(this, obj) &&
			eqHelpAvailable(this, obj) &&
			eqCanGenerateXls(this, obj) &&
			eqCanOpenXls(this, obj)
		);
	}
	/// <summary>
	/// Each eq… helper reads both values through the virtual getters rather than the fields, so a
	/// subclass that overrides a getter changes what equality sees.
	/// </summary>
	private static bool eqAppletMode(RunFlags o1, RunFlags o2) {
		bool v1 = o1.getAppletMode();
		bool v2 = o2.getAppletMode();
		return v1 == v2;
	}
	private static bool eqUserMode(RunFlags o1, RunFlags o2) {
		bool v1 = o1.getUserMode();
		bool v2 = o2.getUserMode();
		return v1 == v2;
	}
	private static bool eqReadOnlyParamsMode(RunFlags o1, RunFlags o2) {
		bool v1 = o1.getReadOnlyParamsMode();
		bool v2 = o2.getReadOnlyParamsMode();
		return v1 == v2;
	}
	private static bool eqSaveAsSupported(RunFlags o1, RunFlags o2) {
		bool v1 = o1.getSaveAsSupported();
		bool v2 = o2.getSaveAsSupported();
		return v1 == v2;
	}
	private static bool eqWorkWithRepository(RunFlags o1, RunFlags o2) {
		bool v1 = o1.getWorkWithRepository();
		bool v2 = o2.getWorkWithRepository();
		return v1 == v2;
	}
	private static bool eqHelpAvailable(RunFlags o1, RunFlags o2) {
		bool v1 = o1.getHelpAvailable();
		bool v2 = o2.getHelpAvailable();
		return v1 == v2;
	}
	private static bool eqCanGenerateXls(RunFlags o1, RunFlags o2) {
		bool v1 = o1.getCanGenerateXls();
		bool v2 = o2.getCanGenerateXls();
		return v1 == v2;
	}
	private static bool eqCanOpenXls(RunFlags o1, RunFlags o2) {
		bool v1 = o1.getCanOpenXls();
		bool v2 = o2.getCanOpenXls();
		return v1 == v2;
	}
	/// <summary>
	/// Builds the form {appletMode=true, userMode=false, …}, with all eight flags in declaration
	/// order, taken from the getters.
	/// </summary>
	public override string ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("appletMode=");
		sb.append(getAppletMode());
		sb.append(", ");
		sb.append("userMode=");
		sb.append(getUserMode());
		sb.append(", ");
		sb.append("readOnlyParamsMode=");
		sb.append(getReadOnlyParamsMode());
		sb.append(", ");
		sb.append("saveAsSupported=");
		sb.append(getSaveAsSupported());
		sb.append(", ");
		sb.append("workWithRepository=");
		sb.append(getWorkWithRepository());
		sb.append(", ");
		sb.append("helpAvailable=");
		sb.append(getHelpAvailable());
		sb.append(", ");
		sb.append("canGenerateXls=");
		sb.append(getCanGenerateXls());
		sb.append(", ");
		sb.append("canOpenXls=");
		sb.append(getCanOpenXls());
		sb.append("}");
		return sb.ToString();
	}
	/// <summary>
	/// Computed only while the cache is 0. It starts from TYPE_HASH and XORs in one term per flag.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int val = TYPE_HASH;
			// Each flag contributes either a constant c or its bitwise complement, -c-1, depending
			// on its value. Flipping a single flag therefore inverts every bit of the running
			// value.
			val = val ^ (this.appletMode ? 1735588461 : -1735588462);
			val = val ^ (this.userMode ? -1766067874 : 1766067873);
			val = val ^ (this.readOnlyParamsMode ? -1049214565 : 1049214564);
			val = val ^ (this.saveAsSupported ? -732973169 : 732973168);
			val = val ^ (this.workWithRepository ? 1201265521 : -1201265522);
			val = val ^ (this.helpAvailable ? 972886328 : -972886329);
			val = val ^ (this.canGenerateXls ? 991654314 : -991654315);
			val = val ^ (this.canOpenXls ? -466819915 : 466819914);
			// A result of 0 would read as "not cached" and be recomputed on every call, so it is
			// replaced by TYPE_HASH.
			hash = val == 0 ? TYPE_HASH : val;
		}
		return hash;
	}
	/// <summary>
	/// base.MemberwiseClone makes a shallow copy that carries the cached hash along. The cached
	/// value still matches because every flag is copied with it.
	/// </summary>
	[JavaFlags(4227077)]
	[JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;" )]
	public virtual object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
