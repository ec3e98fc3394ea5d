/*
 * An immutable ordered list of TreeNodePtr values, stored in an ObjectArray. Each modifying method
 * returns a new list that wraps the array's result; add, put and insert refuse null elements.
 * size, get and find read from the array, and equality and hashing are those of the array.
 */
using System;


using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace seeshell.tree.intf.types{
/// <summary>
/// Node pointers in the tree.
/// </summary>
public class TreeNodePtrs : ImmObject {






private readonly ObjectArray arr;


private TreeNodePtrs (ObjectArray arr){
	//NOTE - keep constructor private
	this.arr = arr;

}

/// <summary>
/// Creates an empty list, and EMPTY shares one such instance.
/// </summary>
public TreeNodePtrs (): this (ObjectArray.ZERO) {
}
public static readonly TreeNodePtrs EMPTY = new TreeNodePtrs();

public virtual bool eq (TreeNodePtrs obj ){
	return (arr.Equals(obj.arr));
}

public override bool Equals (object obj ){
	return (obj is TreeNodePtrs && this.eq(((TreeNodePtrs)obj)));
}

public virtual int size (){
	return (arr.size());
}

/// <summary>
/// Null pointers are rejected here and in put and insert, so every element added through this class
/// is non-null.
/// </summary>
public virtual TreeNodePtrs add (TreeNodePtr elem ){
	SchemaException.ensure(elem != null);
	return (new TreeNodePtrs(arr.add(elem)));
}

public virtual TreeNodePtrs put (int i ,TreeNodePtr elem ){
	SchemaException.ensure(elem != null);
	return (new TreeNodePtrs(arr.put(i, elem)));
}

public virtual TreeNodePtrs insert (int pos ,TreeNodePtr elem ){
	SchemaException.ensure(elem != null);
	return (new TreeNodePtrs(arr.insert(pos, elem)));
}

public virtual TreeNodePtrs remove (int index ){
	return (new TreeNodePtrs(arr.remove(index)));
}

public virtual TreeNodePtrs move (int oldpos ,int newpos ){
	return (new TreeNodePtrs(arr.move(oldpos, newpos)));
}

/// <summary>
/// Builds the result by adding each of obj's pointers in order, making one new list per element; if
/// obj is empty, this list itself is returned.
/// </summary>
public virtual TreeNodePtrs concat (TreeNodePtrs obj ){
	TreeNodePtrs res = this;
	for (int i = 0; i < obj.size(); i++){
		res = res.add(obj.get(i));
	}
	return (res);
}


public virtual TreeNodePtr get (int ix ){
	TreeNodePtr val = (TreeNodePtr)arr.get(ix);
	return (val);
}
/// <summary>
/// Searches with the array's own find, so the match rule and the not-found value are those of
/// ObjectArray.
/// </summary>
public virtual int find(TreeNodePtr elem ){
	return (arr.find(elem));
}
/// <summary>
/// Prints each pointer with its own ToString, so a list of two pointers looks like [[a, b], [a,
/// c]].
/// </summary>
public override string ToString (){
	java.lang.StringBuffer b = new java.lang.StringBuffer();
	b.append("[");
	for (int i = 0; i < size(); i++){
		b.append(get(i) as object);
		if (i < size() - 1) b.append(", ");
	}
	b.append("]");
	return (b.ToString());
}

public override int GetHashCode (){
	return (arr.GetHashCode());
}
}
}
