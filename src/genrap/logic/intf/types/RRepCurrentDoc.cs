/*
 * Immutable value pairing a report path with a label list. It is built only through create, and
 * the set methods return a fresh copy, leaving the receiver unchanged. Equality goes through eq,
 * which checks path first and then labels, each with its own eq. The hash is computed on first use
 * and kept in a field.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.Text;


namespace genrap.logic.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
 	public class RRepCurrentDoc : ImmObject {

	
	const int TYPE_HASH = 571484746;

	
	/// <summary>
	/// Cached hash where 0 means "not computed". The cache stays valid because neither part can be
	/// reassigned after construction.
	/// </summary>
	int hash;

	readonly genrap.reportschema.document.ReposedReportPath path;

	
	readonly StringArray labels;

	
	/// <summary>
	/// Private constructor shared by create and the set methods. Each new copy starts with hash 0,
	/// so it computes its own hash.
	/// </summary>
	RRepCurrentDoc(genrap.reportschema.document.ReposedReportPath path, StringArray labels){
		this.path = path;
		this.labels = labels;
		hash = 0;
	}

	
	/// <summary>
	/// Both parts must be non-null; GetHashCode relies on this.
	/// </summary>
	public static RRepCurrentDoc create(genrap.reportschema.document.ReposedReportPath path, StringArray labels){
		SchemaException.ensure(path != null);
		SchemaException.ensure(labels != null);
		return new RRepCurrentDoc(path, labels);
	}

	
	public virtual genrap.reportschema.document.ReposedReportPath getPath() {
		return path;
	}

	
	public virtual StringArray getLabels() {
		return labels;
	}


	
	/// <summary>
	/// Keeps the current labels and swaps only the path, with the same non-null rule as create.
	/// </summary>
	public virtual RRepCurrentDoc setPath(genrap.reportschema.document.ReposedReportPath path){
		SchemaException.ensure(path != null);
		return new RRepCurrentDoc(path, this.labels);
	}
	
	public virtual RRepCurrentDoc setLabels(StringArray labels){
		SchemaException.ensure(labels != null);
		return new RRepCurrentDoc(this.path, labels);
	}


	

	public override bool Equals(object obj){
		// A null or a different type fails the is test, so Equals returns false without calling
		// eq.
		return obj is RRepCurrentDoc && eq((RRepCurrentDoc)obj);
	}


	/// <summary>
	/// Labels are compared with StringArray.eq, so order and content both count.
	/// </summary>
	public virtual bool eq(RRepCurrentDoc obj) {
	if(obj == null) return false;
		if(this == obj) return true;
		return
			eqPath(this,obj)
			&& eqLabels(this,obj)		
			;
	}

	static bool eqPath(RRepCurrentDoc o1, RRepCurrentDoc o2) {
		genrap.reportschema.document.ReposedReportPath v1 = (genrap.reportschema.document.ReposedReportPath)(o1.getPath());
		genrap.reportschema.document.ReposedReportPath v2 = (genrap.reportschema.document.ReposedReportPath)(o2.getPath());
		// Null-safe comparison: two nulls are equal, and null differs from any path.
		return
			v1 == null ? v2 == null : v2 != null && v1.eq(v2)
			;
	}
	static bool eqLabels(RRepCurrentDoc o1, RRepCurrentDoc o2) {
		StringArray v1 = (StringArray)(o1.getLabels());
		StringArray v2 = (StringArray)(o2.getLabels());
		return
			v1 == null ? v2 == null : v2 != null && v1.eq(v2)
			;
	}


	
	public override System.String ToString(){
		StringBuilder sb = new StringBuilder();
		sb.Append("{");
		sb.Append("path=");
		// StringBuilder.Append(object) renders each part with its own ToString.
		sb.Append(getPath());
		sb.Append(", ");
		sb.Append("labels=");
		sb.Append(getLabels());
		sb.Append("}");
		return sb.ToString();
	}

	
	/// <summary>
	/// Offsets keep path and labels from cancelling each other. A 0 result is replaced so the lazy
	/// cache is not recomputed.
	/// </summary>
	public override int GetHashCode(){
		if(hash == 0){
			int h = TYPE_HASH;
			h ^= path.GetHashCode() + -605765259;
			h ^= labels.GetHashCode() + 1860086095;
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}






	 	}

}
