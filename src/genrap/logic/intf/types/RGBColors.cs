/*
 * An immutable list of RGBColor values layered over an ObjectArray: each editing method wraps the
 * array returned by the matching ObjectArray call in a new RGBColors, and equality, hashing and
 * size all defer to that array.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;
using System.Text;


namespace genrap.logic.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
 	public class RGBColors : ImmObject {

	/// <summary>
	/// Shared instance around ObjectArray.ZERO, the same array the public constructor uses.
	/// </summary>
	public static readonly RGBColors EMPTY = new RGBColors();

	readonly ObjectArray arr;

	
	RGBColors(ObjectArray arr){
		this.arr = arr;
	}
	public RGBColors() : this(ObjectArray.ZERO){}


	
	public virtual bool eq(RGBColors obj){
		return this.arr.Equals(obj.arr);
	}

	

	public override bool Equals(object obj){
		return obj is RGBColors && eq((RGBColors)obj);
	}


	
	public virtual int size(){
		return this.arr.size();
	}


	
	/// <summary>
	/// add, put and insert pass the non-null condition on elem to SchemaException.ensure before
	/// touching the array; remove and move make no such check.
	/// </summary>
	public virtual RGBColors add(RGBColor elem){
		SchemaException.ensure(elem != null);
		return new RGBColors(this.arr.add(elem));
	}


	
	public virtual RGBColors put(int i, RGBColor elem){
		SchemaException.ensure(elem != null);
		return new RGBColors(this.arr.put(i, elem));
	}


	
	public virtual RGBColors insert(int pos, RGBColor elem){
		SchemaException.ensure(elem != null);
		return new RGBColors(this.arr.insert(pos, elem));
	}


	
	public virtual RGBColors remove(int index){
		return new RGBColors(this.arr.remove(index));
	}


	
	public virtual RGBColors move(int oldpos, int newpos){
		return new RGBColors(this.arr.move(oldpos, newpos));
	}


	
	/// <summary>
	/// Appends obj's elements one at a time, creating an intermediate RGBColors per element; [a]
	/// concat [b, c] gives [a, b, c], and an empty obj returns this same instance.
	/// </summary>
	public virtual RGBColors concat(RGBColors obj){
		RGBColors res = this;
		for(int i = 0; i < obj.size(); i++) {
			res = res.add(obj.get(i));
		}
		return res;
	}


	
	public virtual RGBColor get(int ix){
		return 
				(RGBColor)this.arr.get(ix);
	}


	
	public virtual int find(RGBColor elem){
		return this.arr.find(elem);
	}


	
	public override System.String ToString(){
		StringBuilder sb = new StringBuilder();
		sb.Append("[");
		for(int i = 0; i < size(); i++){
			sb.Append(this.get(i));
			if(i < size()-1) sb.Append(", ");
		}
		sb.Append("]");
		return sb.ToString();
	}

	
	public override int GetHashCode(){
		return this.arr.GetHashCode();
	}






	 	}

}
