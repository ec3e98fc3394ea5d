/*
 * Represents a path of node keys as an immutable list of strings backed by an ObjectArray. Each
 * edit (add, put, insert, remove, move) wraps the array operation's result in a new pointer and
 * leaves this one unchanged. add, put and insert refuse null strings. Equality and hashing defer
 * to the underlying array.
 */
using System;


using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace seeshell.tree.intf.types{
/// <summary>
/// A pointer to nodes in a tree.
/// </summary>
public class TreeNodePtr : ImmObject {






/// <summary>
/// Holds the key strings; only strings are added through this class, which the cast in get relies
/// on.
/// </summary>
private readonly ObjectArray arr;


private TreeNodePtr (ObjectArray arr){
	//NOTE - keep constructor private
	this.arr = arr;

}

/// <summary>
/// The public constructor gives an empty pointer, and EMPTY is a shared instance of it.
/// </summary>
public TreeNodePtr (): this (ObjectArray.ZERO) {
}
public static readonly TreeNodePtr EMPTY = new TreeNodePtr();

public virtual bool eq (TreeNodePtr obj ){
	return (arr.Equals(obj.arr));
}

public override bool Equals (object obj ){
	return (obj is TreeNodePtr && this.eq(((TreeNodePtr)obj)));
}

public virtual int size (){
	return (arr.size());
}

public virtual TreeNodePtr add (string elem ){
	SchemaException.ensure(elem != null);
	return (new TreeNodePtr(arr.add(elem)));
}

public virtual TreeNodePtr put (int i ,string elem ){
	SchemaException.ensure(elem != null);
	return (new TreeNodePtr(arr.put(i, elem)));
}

public virtual TreeNodePtr insert (int pos ,string elem ){
	SchemaException.ensure(elem != null);
	return (new TreeNodePtr(arr.insert(pos, elem)));
}

public virtual TreeNodePtr remove (int index ){
	return (new TreeNodePtr(arr.remove(index)));
}

public virtual TreeNodePtr move (int oldpos ,int newpos ){
	return (new TreeNodePtr(arr.move(oldpos, newpos)));
}

/// <summary>
/// Appends obj's keys one at a time through add, so each step makes a new pointer; with an empty
/// obj the result is this same instance. For example, [a, b] concat [c] gives [a, b, c].
/// </summary>
public virtual TreeNodePtr concat (TreeNodePtr obj ){
	TreeNodePtr res = this;
	for (int i = 0; i < obj.size(); i++){
		res = res.add(obj.get(i));
	}
	return (res);
}


public virtual string get (int ix ){
	string val = (string)arr.get(ix);
	return (val);
}
public virtual int find(string elem ){
	return (arr.find(elem));
}
/// <summary>
/// Lists the keys separated by a comma and a space, for example [root, child]; an empty pointer
/// prints as [].
/// </summary>
public override string ToString (){
	java.lang.StringBuffer b = new java.lang.StringBuffer();
	b.append("[");
	for (int i = 0; i < size(); i++){
		b.append(get(i));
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
