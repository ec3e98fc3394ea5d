/*
 * Three-valued direction (up, middle, down) stored as an int variant of 0, 1 or 2. Each value
 * exists as one shared instance. The is tests, eq and GetHashCode all read only the variant, so
 * equality never depends on identity.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;


namespace genrap.logic.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
 	public class RewindDir : ImmObject {

	
	const int TYPE_HASH = -902741582;

	/// <summary>
	/// These three are the only instances this class creates, so the factories never allocate.
	/// </summary>
	static readonly RewindDir CONST_UP = new RewindDir(0);
	static readonly RewindDir CONST_MIDDLE = new RewindDir(1);
	static readonly RewindDir CONST_DOWN = new RewindDir(2);

	readonly int variant;

	
	RewindDir(int variant) {
		this.variant = variant;
	}

	public static RewindDir createUp(){
		return CONST_UP;
	}
	public static RewindDir createMiddle(){
		return CONST_MIDDLE;
	}
	public static RewindDir createDown(){
		return CONST_DOWN;
	}


	
	/// <summary>
	/// Throws for any variant other than 0, 1 or 2; only the private constructor can make one.
	/// </summary>
	public virtual void match() {
		if(isUp()) {
			return;
		}
		if(isMiddle()) {
			return;
		}
		if(isDown()) {
			return;
		}
		// The constructor is private and only called with 0, 1 or 2 here, so this throw covers any
		// other variant.
		throw Err.errM(this);
	}


	
	public virtual bool isUp(){ return variant == 0;}
	
	public virtual bool isMiddle(){ return variant == 1;}
	
	public virtual bool isDown(){ return variant == 2;}





	public override System.String ToString(){
		if(isUp()) {
			return "up";
		}
		if(isMiddle()) {
			return "middle";
		}
		if(isDown()) {
			return "down";
		}
		throw SchemaException.err();
	}


	public virtual bool eq(RewindDir obj) {
	if(obj == null) return false;
		// Compares variants rather than references, so any two instances with the same variant are
		// equal.
		return variant == obj.variant;
	}


	
	public override bool Equals(object obj){
		return obj is RewindDir && eq((RewindDir)obj);
	}

	
	/// <summary>
	/// Not cached: the value is recomputed from variant on each call, so equal variants always hash
	/// alike, matching eq.
	/// </summary>
	public override int GetHashCode(){
		// For variants 0, 1 and 2, the inner term is 1601, 1523 and 1447, each XORed with
		// TYPE_HASH.
		return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
	}







	 	}

}
