/*
 * Identifies a tree node by its pointer together with its NodeKind, as an immutable value with
 * both fields required. New values come from create or from the set methods, which return copies.
 * eq, Equals and GetHashCode all use both fields, and the hash is cached after the first call.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace seeshell.tree.intf.types{
/// <summary>
/// The coordinates of a node in a tree.
/// <param name="node">The identifier of the node.</param>
/// <param name="kind">The kind of node.</param>
/// </summary>
public class TreeNodeLoc : ImmObject {
/// <summary>
/// Seed of the hash and replacement for a zero result.
/// </summary>
private const int TYPE_HASH = -2767808;

private int hash;



private readonly TreeNodePtr node;
private readonly NodeKind kind;
private TreeNodeLoc (TreeNodePtr node,NodeKind kind){
	//NOTE - keep constructor private
	this.hash = 0;
	this.node = node;
	this.kind = kind;
}

/// <summary>
/// Fails through SchemaException.ensure if either argument is null.
/// </summary>
public static TreeNodeLoc create (TreeNodePtr node ,NodeKind kind ){
	SchemaException.ensure(node != null);
	SchemaException.ensure(kind != null);
	return (new TreeNodeLoc(node, kind));
}

public virtual TreeNodePtr getNode (){
	return (node);
}

public virtual NodeKind getKind (){
	return (kind);
}

public virtual TreeNodeLoc setNode (TreeNodePtr node ){
	SchemaException.ensure(node != null);
	return (new TreeNodeLoc(node, kind));
}

public virtual TreeNodeLoc setKind (NodeKind kind ){
	SchemaException.ensure(kind != null);
	return (new TreeNodeLoc(node, kind));
}

public override bool Equals (object obj ){
	return (obj is TreeNodeLoc && this.eq(((TreeNodeLoc)obj)));
}

/// <summary>
/// Two values are equal when both pointer and kind are equal. The pointer is compared first, and a
/// mismatch there skips the kind check.
/// </summary>
public virtual bool eq (TreeNodeLoc obj ){
	if (obj == null) return (false);
	if (this == obj) return (true);
	return (
		 	eqNode (this, obj) &&
		 	eqKind (this, obj));
}




private static bool eqNode (TreeNodeLoc o1, TreeNodeLoc o2){
	TreeNodePtr f1 = o1.getNode();
	TreeNodePtr f2 = o2.getNode();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}




private static bool eqKind (TreeNodeLoc o1, TreeNodeLoc o2){
	NodeKind f1 = o1.getKind();
	NodeKind f2 = o2.getKind();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}



public override string ToString (){
	java.lang.StringBuffer buf = new java.lang.StringBuffer();
	buf.append("{");
	buf.append("node=");
	buf.append(getNode() as object);
	buf.append(", ");
	buf.append("kind=");
	buf.append(getKind() as object);
	buf.append("}");
	return (buf.ToString());
}

/// <summary>
/// Once computed, the hash is stored. A zero result is mapped to TYPE_HASH so that zero keeps
/// meaning not yet computed.
/// </summary>
public override int GetHashCode (){
	if (0 != this.hash) return (this.hash);
	int hash = TYPE_HASH;
	hash ^= this.node.GetHashCode() + -605811886;
	hash ^= this.kind.GetHashCode() + -605906716;
	if (0 == hash) return (this.hash = TYPE_HASH);
	else return (this.hash = hash);
}
}
}
