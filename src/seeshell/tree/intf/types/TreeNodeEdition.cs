/*
 * Pairs a pointer to the node being edited with the current content of its input field, as an
 * immutable value. create and both set methods reject null, and the set methods return a modified
 * copy. Equality and hashing combine the two fields, and the hash is cached after it is first
 * computed.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace seeshell.tree.intf.types{
/// <summary>
/// The edition of a tree node.
/// <param name="node">The ptr of the node being edited.</param>
/// <param name="editText">The current node text + edition input state.</param>
/// </summary>
public class TreeNodeEdition : ImmObject {
/// <summary>
/// Hash seed, also substituted when the folded hash is zero.
/// </summary>
private const int TYPE_HASH = 1448318654;

/// <summary>
/// Cached hash, zero until GetHashCode first runs.
/// </summary>
private int hash;



private readonly TreeNodePtr node;
private readonly seeshell.textbox.intf.types.InputFieldContent editText;
private TreeNodeEdition (TreeNodePtr node,seeshell.textbox.intf.types.InputFieldContent editText){
	//NOTE - keep constructor private
	this.hash = 0;
	this.node = node;
	this.editText = editText;
}

/// <summary>
/// Both arguments are required; a null fails SchemaException.ensure.
/// </summary>
public static TreeNodeEdition create (TreeNodePtr node ,seeshell.textbox.intf.types.InputFieldContent editText ){
	SchemaException.ensure(node != null);
	SchemaException.ensure(editText != null);
	return (new TreeNodeEdition(node, editText));
}

public virtual TreeNodePtr getNode (){
	return (node);
}

public virtual seeshell.textbox.intf.types.InputFieldContent getEditText (){
	return (editText);
}

/// <summary>
/// Returns a new edition that points at another node but keeps the same edit text; this instance is
/// not changed.
/// </summary>
public virtual TreeNodeEdition setNode (TreeNodePtr node ){
	SchemaException.ensure(node != null);
	return (new TreeNodeEdition(node, editText));
}

public virtual TreeNodeEdition setEditText (seeshell.textbox.intf.types.InputFieldContent editText ){
	SchemaException.ensure(editText != null);
	return (new TreeNodeEdition(node, editText));
}

public override bool Equals (object obj ){
	return (obj is TreeNodeEdition && this.eq(((TreeNodeEdition)obj)));
}

/// <summary>
/// Null gives false and the same reference gives true. Otherwise the node pointer and then the edit
/// text must both be equal by their eq methods.
/// </summary>
public virtual bool eq (TreeNodeEdition obj ){
	if (obj == null) return (false);
	if (this == obj) return (true);
	return (
		 	eqNode (this, obj) &&
		 	eqEditText (this, obj));
}




private static bool eqNode (TreeNodeEdition o1, TreeNodeEdition o2){
	TreeNodePtr f1 = o1.getNode();
	TreeNodePtr f2 = o2.getNode();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}




private static bool eqEditText (TreeNodeEdition o1, TreeNodeEdition o2){
	seeshell.textbox.intf.types.InputFieldContent f1 = o1.getEditText();
	seeshell.textbox.intf.types.InputFieldContent f2 = o2.getEditText();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}



public override string ToString (){
	java.lang.StringBuffer buf = new java.lang.StringBuffer();
	buf.append("{");
	buf.append("node=");
	buf.append(getNode() as object);
	buf.append(", ");
	buf.append("editText=");
	buf.append(getEditText() as object);
	buf.append("}");
	return (buf.ToString());
}

/// <summary>
/// Uses the cached value if it is nonzero. Otherwise it XORs each field's hash plus its constant
/// into TYPE_HASH, and stores TYPE_HASH instead of a zero result so zero still means uncomputed.
/// </summary>
public override int GetHashCode (){
	if (0 != this.hash) return (this.hash);
	int hash = TYPE_HASH;
	hash ^= this.node.GetHashCode() + -605811886;
	hash ^= this.editText.GetHashCode() + 102647719;
	if (0 == hash) return (this.hash = TYPE_HASH);
	else return (this.hash = hash);
}

}
}
