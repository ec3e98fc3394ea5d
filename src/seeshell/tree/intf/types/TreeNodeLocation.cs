/*
 * Binds a node pointer to a screen point as an immutable value. Both fields are required at create
 * and in each setter, and the setters return new instances. Equality and hashing are built from
 * the pointer and the Point, with the hash computed once and then reused.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace seeshell.tree.intf.types{
/// <summary>
/// The location of a node in a tree.
/// <param name="nodePtr">The node ptr.</param>
/// <param name="location">The location on screen.</param>
/// </summary>
public class TreeNodeLocation : ImmObject {
/// <summary>
/// Starting value for the hash, used again if folding yields zero.
/// </summary>
private const int TYPE_HASH = -2048385355;

/// <summary>
/// Lazily computed hash; zero marks it as not yet computed.
/// </summary>
private int hash;



private readonly TreeNodePtr nodePtr;
private readonly seeshell.types.Point location;
private TreeNodeLocation (TreeNodePtr nodePtr,seeshell.types.Point location){
	//NOTE - keep constructor private
	this.hash = 0;
	this.nodePtr = nodePtr;
	this.location = location;
}

/// <summary>
/// Rejects a null pointer or a null location through SchemaException.ensure.
/// </summary>
public static TreeNodeLocation create (TreeNodePtr nodePtr ,seeshell.types.Point location ){
	SchemaException.ensure(nodePtr != null);
	SchemaException.ensure(location != null);
	return (new TreeNodeLocation(nodePtr, location));
}

public virtual TreeNodePtr getNodePtr (){
	return (nodePtr);
}

public virtual seeshell.types.Point getLocation (){
	return (location);
}

public virtual TreeNodeLocation setNodePtr (TreeNodePtr nodePtr ){
	SchemaException.ensure(nodePtr != null);
	return (new TreeNodeLocation(nodePtr, location));
}

/// <summary>
/// A new point means a new value built here; the old value keeps its point.
/// </summary>
public virtual TreeNodeLocation setLocation (seeshell.types.Point location ){
	SchemaException.ensure(location != null);
	return (new TreeNodeLocation(nodePtr, location));
}

public override bool Equals (object obj ){
	return (obj is TreeNodeLocation && this.eq(((TreeNodeLocation)obj)));
}

/// <summary>
/// Compares the pointer and then the point, each through its own eq. Null yields false and the same
/// reference yields true at once.
/// </summary>
public virtual bool eq (TreeNodeLocation obj ){
	if (obj == null) return (false);
	if (this == obj) return (true);
	return (
		 	eqNodePtr (this, obj) &&
		 	eqLocation (this, obj));
}




private static bool eqNodePtr (TreeNodeLocation o1, TreeNodeLocation o2){
	TreeNodePtr f1 = o1.getNodePtr();
	TreeNodePtr f2 = o2.getNodePtr();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}




private static bool eqLocation (TreeNodeLocation o1, TreeNodeLocation o2){
	seeshell.types.Point f1 = o1.getLocation();
	seeshell.types.Point f2 = o2.getLocation();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}



/// <summary>
/// Produces {nodePtr=..., location=...}, with each part rendered by that type's own string form.
/// </summary>
public override string ToString (){
	java.lang.StringBuffer buf = new java.lang.StringBuffer();
	buf.append("{");
	buf.append("nodePtr=");
	buf.append(getNodePtr() as object);
	buf.append(", ");
	buf.append("location=");
	buf.append(getLocation() as object);
	buf.append("}");
	return (buf.ToString());
}

/// <summary>
/// Cached after the first call. As an example of the zero rule, if XORing TYPE_HASH with both field
/// terms gave 0, TYPE_HASH would be stored and returned instead.
/// </summary>
public override int GetHashCode (){
	if (0 != this.hash) return (this.hash);
	int hash = TYPE_HASH;
	hash ^= this.nodePtr.GetHashCode() + -289237444;
	hash ^= this.location.GetHashCode() + 401659141;
	if (0 == hash) return (this.hash = TYPE_HASH);
	else return (this.hash = hash);
}

}
}
