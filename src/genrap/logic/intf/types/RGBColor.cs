/*
 * Holds an immutable red, green and blue triple as a schema value object. create and the setR,
 * setG and setB methods each build a new instance, so an existing color never changes, and no
 * range is enforced on the channels. eq compares the three channels one at a time, and Equals
 * delegates to it. GetHashCode mixes the channels once and keeps the result in hash.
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
 	public class RGBColor : ImmObject {

	
	/// <summary>
	/// Seed for the hash mix, also stored in its place when the mix comes out as 0.
	/// </summary>
	const int TYPE_HASH = 1719592630;

	
	/// <summary>
	/// Cache for GetHashCode; 0 marks "not computed".
	/// </summary>
	int hash;

	
	readonly int r;

	
	readonly int g;

	
	readonly int b;

	
	/// <summary>
	/// Private, so only create and the setters build instances. hash starts at 0, so the first
	/// GetHashCode call computes it.
	/// </summary>
	RGBColor(int r, int g, int b){
		this.r = r;
		this.g = g;
		this.b = b;
		hash = 0;
	}

	
	/// <summary>
	/// Accepts any ints; the ensure(true) calls never fail.
	/// </summary>
	public static RGBColor create(int r, int g, int b){
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new RGBColor(r, g, b);
	}

	
	public virtual int getR() {
		return r;
	}

	
	public virtual int getG() {
		return g;
	}

	
	public virtual int getB() {
		return b;
	}


	
	/// <summary>
	/// Returns a copy with r replaced and leaves this instance as it was: for example,
	/// (10,20,30).setR(5) gives (5,20,30).
	/// </summary>
	public virtual RGBColor setR(int r){
		SchemaException.ensure(true);
		return new RGBColor(r, this.g, this.b);
	}
	
	public virtual RGBColor setG(int g){
		SchemaException.ensure(true);
		return new RGBColor(this.r, g, this.b);
	}
	
	public virtual RGBColor setB(int b){
		SchemaException.ensure(true);
		return new RGBColor(this.r, this.g, b);
	}


	

	public override bool Equals(object obj){
		return obj is RGBColor && eq((RGBColor)obj);
	}


	/// <summary>
	/// After the null and same-reference checks, channels are compared in the order r, g, b,
	/// stopping at the first mismatch.
	/// </summary>
	public virtual bool eq(RGBColor obj) {
	if(obj == null) return false;
		if(this == obj) return true;
		return
			eqR(this,obj)
			&& eqG(this,obj)
			&& eqB(this,obj)		
			;
	}

	static bool eqR(RGBColor o1, RGBColor o2) {
		int v1 = (int)(o1.getR());
		int v2 = (int)(o2.getR());
		return
			v1 == v2
			;
	}
	static bool eqG(RGBColor o1, RGBColor o2) {
		int v1 = (int)(o1.getG());
		int v2 = (int)(o2.getG());
		return
			v1 == v2
			;
	}
	static bool eqB(RGBColor o1, RGBColor o2) {
		int v1 = (int)(o1.getB());
		int v2 = (int)(o2.getB());
		return
			v1 == v2
			;
	}


	
	/// <summary>
	/// For example, (1,2,3) prints as {r=1, g=2, b=3}.
	/// </summary>
	public override System.String ToString(){
		StringBuilder sb = new StringBuilder();
		sb.Append("{");
		sb.Append("r=");
		sb.Append(getR());
		sb.Append(", ");
		sb.Append("g=");
		sb.Append(getG());
		sb.Append(", ");
		sb.Append("b=");
		sb.Append(getB());
		sb.Append("}");
		return sb.ToString();
	}

	
	/// <summary>
	/// Per-channel offsets differ, so for example (1,0,0) and (0,1,0) hash differently. A result of
	/// 0 is replaced by TYPE_HASH so the cache stays valid.
	/// </summary>
	public override int GetHashCode(){
		if(hash == 0){
			int h = TYPE_HASH;
			h ^= ((int)(r)) + -874699486;
			h ^= ((int)(g)) + -874699497;
			h ^= ((int)(b)) + -874699502;
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}






	 	}

}
