/*
 * An immutable command value carrying a user id, a chart Size, an integer position and an
 * RSReportContPtr. create and each setter pass non-null conditions for the three reference fields
 * to SchemaException.ensure, then build the instance through the private constructor, which does
 * no checking. A setter replaces one field and copies the others. eq, GetHashCode and ToString all
 * walk the four fields in the same order.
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
 	public class ResizeChartCmd : ImmObject {

	
	const int TYPE_HASH = 1020237168;

	
	/// <summary>
	/// Filled lazily by GetHashCode; 0 means not computed yet.
	/// </summary>
	int hash;

	
	readonly string userId;

	readonly genrap.reportschema.document.Size size;

	
	/// <summary>
	/// Any int is accepted; the ensure(true) calls for pos place no condition on it.
	/// </summary>
	readonly int pos;

	
	readonly genrap.reportschema.selAndPtrs.RSReportContPtr contPtr;

	
	ResizeChartCmd(string userId, genrap.reportschema.document.Size size, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr){
		this.userId = userId;
		this.size = size;
		this.pos = pos;
		this.contPtr = contPtr;
		hash = 0;
	}

	
	public static ResizeChartCmd create(string userId, genrap.reportschema.document.Size size, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr){
		SchemaException.ensure(userId != null);
		SchemaException.ensure(size != null);
		SchemaException.ensure(true);
		SchemaException.ensure(contPtr != null);
		return new ResizeChartCmd(userId, size, pos, contPtr);
	}

	
	public virtual string getUserId() {
		return userId;
	}

	
	public virtual genrap.reportschema.document.Size getSize() {
		return size;
	}

	
	public virtual int getPos() {
		return pos;
	}

	
	public virtual genrap.reportschema.selAndPtrs.RSReportContPtr getContPtr() {
		return contPtr;
	}


	
	public virtual ResizeChartCmd setUserId(string userId){
		SchemaException.ensure(userId != null);
		return new ResizeChartCmd(userId, this.size, this.pos, this.contPtr);
	}
	
	public virtual ResizeChartCmd setSize(genrap.reportschema.document.Size size){
		SchemaException.ensure(size != null);
		return new ResizeChartCmd(this.userId, size, this.pos, this.contPtr);
	}
	
	public virtual ResizeChartCmd setPos(int pos){
		SchemaException.ensure(true);
		return new ResizeChartCmd(this.userId, this.size, pos, this.contPtr);
	}
	
	public virtual ResizeChartCmd setContPtr(genrap.reportschema.selAndPtrs.RSReportContPtr contPtr){
		SchemaException.ensure(contPtr != null);
		return new ResizeChartCmd(this.userId, this.size, this.pos, contPtr);
	}


	

	public override bool Equals(object obj){
		return obj is ResizeChartCmd && eq((ResizeChartCmd)obj);
	}


	/// <summary>
	/// Returns false for null and true for the same reference, then requires all four fields to
	/// match: userId by string Equals, size and contPtr by their eq, and pos by integer comparison.
	/// </summary>
	public virtual bool eq(ResizeChartCmd obj) {
	if(obj == null) return false;
		if(this == obj) return true;
		return
			eqUserId(this,obj)
			&& eqSize(this,obj)
			&& eqPos(this,obj)
			&& eqContPtr(this,obj)		
			;
	}

	static bool eqUserId(ResizeChartCmd o1, ResizeChartCmd o2) {
		string v1 = (string)(o1.getUserId());
		string v2 = (string)(o2.getUserId());
		return
			v1 == null ? v2 == null : v2 != null && v1.Equals(v2)
			;
	}
	static bool eqSize(ResizeChartCmd o1, ResizeChartCmd o2) {
		genrap.reportschema.document.Size v1 = (genrap.reportschema.document.Size)(o1.getSize());
		genrap.reportschema.document.Size v2 = (genrap.reportschema.document.Size)(o2.getSize());
		return
			v1 == null ? v2 == null : v2 != null && v1.eq(v2)
			;
	}
	static bool eqPos(ResizeChartCmd o1, ResizeChartCmd o2) {
		int v1 = (int)(o1.getPos());
		int v2 = (int)(o2.getPos());
		return
			v1 == v2
			;
	}
	static bool eqContPtr(ResizeChartCmd o1, ResizeChartCmd o2) {
		genrap.reportschema.selAndPtrs.RSReportContPtr v1 = (genrap.reportschema.selAndPtrs.RSReportContPtr)(o1.getContPtr());
		genrap.reportschema.selAndPtrs.RSReportContPtr v2 = (genrap.reportschema.selAndPtrs.RSReportContPtr)(o2.getContPtr());
		return
			v1 == null ? v2 == null : v2 != null && v1.eq(v2)
			;
	}


	
	/// <summary>
	/// Builds {userId=…, size=…, pos=…, contPtr=…} from the getters, with StringBuilder writing pos
	/// as decimal text.
	/// </summary>
	public override System.String ToString(){
		StringBuilder sb = new StringBuilder();
		sb.Append("{");
		sb.Append("userId=");
		sb.Append(getUserId());
		sb.Append(", ");
		sb.Append("size=");
		sb.Append(getSize());
		sb.Append(", ");
		sb.Append("pos=");
		sb.Append(getPos());
		sb.Append(", ");
		sb.Append("contPtr=");
		sb.Append(getContPtr());
		sb.Append("}");
		return sb.ToString();
	}

	
	/// <summary>
	/// XORs each field's hash plus a per-field constant into TYPE_HASH, with no null checks on
	/// userId, size or contPtr; for pos = 5 the term is 5 + 1227385604 = 1227385609, and sums
	/// beyond int range wrap in the default unchecked context.
	/// </summary>
	public override int GetHashCode(){
		if(hash == 0){
			int h = TYPE_HASH;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
			h ^= size.GetHashCode() + -605668015;
			h ^= ((int)(pos)) + 1227385604;
			h ^= contPtr.GetHashCode() + -1452161268;
			// Stores TYPE_HASH in place of a 0 result, so the hash == 0 cache test does not
			// recompute on every call.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}






	 	}

}
