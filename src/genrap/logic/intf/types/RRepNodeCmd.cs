/*
 * A two-case tagged value: variant 0 means none and carries no value, and variant 1 means
 * move-from-tree and carries a non-null ReposedReportPath; callers test with isNone or
 * isMoveFromTree and read the path with asMoveFromTree.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;


namespace genrap.logic.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
 	public class RRepNodeCmd : ImmObject {

	
	const int TYPE_HASH = -1014299027;

	
	int hash;

	/// <summary>
	/// Every createNone call returns this one instance, so none commands are also equal by
	/// reference.
	/// </summary>
	static readonly RRepNodeCmd CONST_NONE = new RRepNodeCmd(0);

	readonly int variant;
	readonly object value;

	
	RRepNodeCmd(int variant){
		this.variant = variant;
		this.value = null;
		hash = 0;
	}

	
	RRepNodeCmd(int variant, object value){
		this.variant = variant;
		SchemaException.ensure(value != null);
		this.value = value;
		hash = 0;
	}


	
	public static RRepNodeCmd createNone(){
		return CONST_NONE;
	}

	public static RRepNodeCmd createMoveFromTree(genrap.reportschema.document.ReposedReportPath value){
		return new RRepNodeCmd(1, value);
	}




	
	public virtual bool isNone(){ return variant == 0;}
	
	public virtual bool isMoveFromTree(){ return variant == 1;}



	public virtual genrap.reportschema.document.ReposedReportPath asMoveFromTree() {
		SchemaException.ensure(isMoveFromTree());
		return (genrap.reportschema.document.ReposedReportPath)this.value;
	}


	public virtual void match() {
		if(isNone()) {
			return;
		}
		if(isMoveFromTree()) {
			return;
		}
		throw Err.errM(this);
	}
	/// <summary>
	/// Unlike match, it also calls asMoveFromTree in the second case, so its check and cast run;
	/// either method throws only for a variant the shown factories never create.
	/// </summary>
	public virtual void matchUnpack() {
		if(isNone()) return;
		if(isMoveFromTree()) { asMoveFromTree(); return; }
		throw Err.errM(this);
	}



	public override System.String ToString(){
		if(isNone()) return "none";
		if(isMoveFromTree()) return "moveFromTree(" + asMoveFromTree() + ")";
		throw SchemaException.err();
	}


public virtual bool eq(RRepNodeCmd obj) {
	if(obj == null) return false;
		if(this == obj) return true;
		return 
		variant == obj.variant
		&& (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))		
		;
	}


	
	public override bool Equals(object obj){
		return obj is RRepNodeCmd && 
		eq((RRepNodeCmd)obj)
		;
	}

	
	/// <summary>
	/// Computed once and cached in hash, where 0 means not yet computed, so a result of 0 is
	/// replaced by TYPE_HASH; for variant 1 the seed is 1 * (1 - 79) + 1601 = 1523, then XORed with
	/// the path's hash.
	/// </summary>
	public override int GetHashCode(){
		if(hash == 0){
			int h = variant * (variant - 79) + 1601;
			if(value != null) {
				h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
			} else {
				h ^= TYPE_HASH;
			}
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}






	 	}

}
