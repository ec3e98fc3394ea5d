/*
 * Pairs a ReposedReportPath with a label string as an immutable value, and neither part may be
 * null. create and the two set… methods check their argument before calling the private
 * constructor. The set… methods copy the other field into a new object. Equality compares the path
 * through its own eq and the label by string content. The hash combines both parts once and is
 * cached.
 */
using com.ms.vjsharp.cor;
using java.lang;
using genrap.odl.intf.types.server;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.reportschema.document;
namespace genrap.logic.intf.appliers {
[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
public class SelLabelCmd: ImmObject {
	/*****************************************************************************
	 * type hash code
	 ****************************************************************************/
	private const     int     TYPE_HASH = -1022327808;
	/// <summary>
	/// Cached hash, where 0 means not yet computed. GetHashCode never stores 0.
	/// </summary>
	private            int     hash;
	
	/*****************************************************************************
	 * properties
	 ****************************************************************************/
	private readonly     ReposedReportPath     path;

	private readonly     string     label;
	
	private SelLabelCmd(ReposedReportPath path, string label) {
		this.hash = 0;
		this.path = path;
		this.label = label;
	}
	
	
	/*****************************************************************************
	 * Factory 
	 ****************************************************************************/
	public static SelLabelCmd create(ReposedReportPath path, string label) {
		// Both arguments must be non-null. An empty label passes, since only null is tested.
		SchemaException.ensure(path != null);
		SchemaException.ensure(label != null);
		return new SelLabelCmd(path, label);
	}

	/*****************************************************************************
	 * Accessors
	 ****************************************************************************/
	public virtual ReposedReportPath getPath() {
		return this.path;
	}

	public virtual string getLabel() {
		return this.label;
	}
	
	public virtual SelLabelCmd setPath(ReposedReportPath path) {
		SchemaException.ensure(path != null);
		return new SelLabelCmd(path, this.label);
	}
	
	/// <summary>
	/// Keeps the same path reference and swaps only the label. The returned object starts with an
	/// empty hash cache.
	/// </summary>
	public virtual SelLabelCmd setLabel(string label) {
		SchemaException.ensure(label != null);
		return new SelLabelCmd(this.path, label);
	}
	
	/*****************************************************************************
	 * methods
	 ****************************************************************************/
	public override bool Equals(object obj) {
		return (
			obj is SelLabelCmd &&
			eq((SelLabelCmd)obj)
		);
	}
	/// <summary>
	/// Compares path first, then label, and stops at the first difference.
	/// </summary>
	public virtual bool eq(SelLabelCmd obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return (
			eqPath(this, obj) &&
			eqLabel(this, obj)
		);
	}
	private static bool eqPath(SelLabelCmd o1, SelLabelCmd o2) {
		ReposedReportPath v1 = o1.getPath();
		ReposedReportPath v2 = o2.getPath();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqLabel(SelLabelCmd o1, SelLabelCmd o2) {
		string v1 = o1.getLabel();
		string v2 = o2.getLabel();
		// StringImpl.equals compares character content, so two separately built labels with the
		// same text are equal, and the same reference is not required.
		return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
	}
	public override string ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("path=");
		// The path appears through its string form, and the label follows without quotes. For
		// example, label Q1 prints as label=Q1.
		sb.append(getPath());
		sb.append(", ");
		sb.append("label=");
		sb.append(getLabel());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode() {
		if (hash == 0) {
			int val = TYPE_HASH;
			val = val ^ (this.path.GetHashCode() + -605765259);
			// The label term uses StringImpl.hashCode, which matches the content comparison in
			// eqLabel, so equal labels give equal terms. Path and label each get their own offset
			// before the XOR.
			val = val ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.label) + -1602565212);
			// A zero result is replaced by TYPE_HASH so that 0 keeps meaning "not cached".
			hash = val == 0 ? TYPE_HASH : val;
		}
		return hash;
	}
	[JavaFlags(4227077)]
	[JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;" )]
	public virtual object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
