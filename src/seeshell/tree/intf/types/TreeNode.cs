/*
 * Holds one tree node as an immutable value: key, display text, edit option, view, optional
 * tooltip and checkbox, and the child list. Instances come only from create, which rejects null
 * for the five required fields. Each set method returns a fresh copy with one field replaced. eq
 * compares the fields one by one through the private helpers, and GetHashCode folds the per-field
 * hashes into one value that it caches in the hash field after the first call.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace seeshell.tree.intf.types{
/// <summary>
/// A generic node in the tree.
/// <param name="key">The identifier of the node, also the key in the map of nodes.</param>
/// <param name="text">The text of the node.</param>
/// <param name="editable">An EditOption that shows whether the node can be edited.</param>
/// <param name="view">The view of the node.</param>
/// <param name="toolTip">The full tooltip content, optional.</param>
/// <param name="checkBox">The checkbox characteristics of the node, optional.</param>
/// <param name="children">The ordered list of children.</param>
/// </summary>
public class TreeNode : ImmObject {
/// <summary>
/// Seed for the hash, and also the value stored when the folded hash comes out as zero.
/// </summary>
private const int TYPE_HASH = 1450638048;

/// <summary>
/// Cached hash, where zero means not yet computed. It is not readonly because GetHashCode writes it
/// on first use, and each new instance starts at zero.
/// </summary>
private int hash;



private readonly string key;
private readonly string text;
private readonly EditOption editable;
private readonly TreeNodeView view;
private readonly string toolTip;
private readonly seeshell.types.BoolOption checkBox;
private readonly TreeChildren children;
/// <summary>
/// Performs no checks itself; create and the set methods guard the required fields before calling
/// it.
/// </summary>
private TreeNode (string key,string text,EditOption editable,TreeNodeView view,string toolTip,seeshell.types.BoolOption checkBox,TreeChildren children){
	//NOTE - keep constructor private
	this.hash = 0;
	this.key = key;
	this.text = text;
	this.editable = editable;
	this.view = view;
	this.toolTip = toolTip;
	this.checkBox = checkBox;
	this.children = children;
}

/// <summary>
/// Only public way to build a node. key, text, editable, view and children must be non-null or
/// SchemaException.ensure fails, while the tooltip and checkbox may be null to mean absent.
/// </summary>
public static TreeNode create (string key ,string text ,EditOption editable ,TreeNodeView view ,string toolTipOrNull ,seeshell.types.BoolOption checkBoxOrNull ,TreeChildren children ){
	SchemaException.ensure(key != null);
	SchemaException.ensure(text != null);
	SchemaException.ensure(editable != null);
	SchemaException.ensure(view != null);
	SchemaException.ensure(children != null);
	return (new TreeNode(key, text, editable, view, toolTipOrNull, checkBoxOrNull, children));
}

public virtual string getKey (){
	return (key);
}

public virtual string getText (){
	return (text);
}

public virtual EditOption getEditable (){
	return (editable);
}

public virtual TreeNodeView getView (){
	return (view);
}

/// <summary>
/// May return null, since create and setToolTip both accept null for this field.
/// </summary>
public virtual string tryGetToolTip (){
	return (toolTip);
}

public virtual seeshell.types.BoolOption tryGetCheckBox (){
	return (checkBox);
}

public virtual TreeChildren getChildren (){
	return (children);
}

/// <summary>
/// Each set method builds a new node with one field replaced and leaves this one unchanged; the
/// copy starts with an uncomputed hash.
/// </summary>
public virtual TreeNode setKey (string key ){
	SchemaException.ensure(key != null);
	return (new TreeNode(key, text, editable, view, toolTip, checkBox, children));
}

public virtual TreeNode setText (string text ){
	SchemaException.ensure(text != null);
	return (new TreeNode(key, text, editable, view, toolTip, checkBox, children));
}

public virtual TreeNode setEditable (EditOption editable ){
	SchemaException.ensure(editable != null);
	return (new TreeNode(key, text, editable, view, toolTip, checkBox, children));
}

public virtual TreeNode setView (TreeNodeView view ){
	SchemaException.ensure(view != null);
	return (new TreeNode(key, text, editable, view, toolTip, checkBox, children));
}

/// <summary>
/// No null check here, so passing null removes the tooltip; setCheckBox below works the same way
/// for the checkbox.
/// </summary>
public virtual TreeNode setToolTip (string toolTipOrNull ){
	return (new TreeNode(key, text, editable, view, toolTipOrNull, checkBox, children));
}

public virtual TreeNode setCheckBox (seeshell.types.BoolOption checkBoxOrNull ){
	return (new TreeNode(key, text, editable, view, toolTip, checkBoxOrNull, children));
}

public virtual TreeNode setChildren (TreeChildren children ){
	SchemaException.ensure(children != null);
	return (new TreeNode(key, text, editable, view, toolTip, checkBox, children));
}

public override bool Equals (object obj ){
	return (obj is TreeNode && this.eq(((TreeNode)obj)));
}

/// <summary>
/// Returns false for null and true for the same reference without looking at fields. Otherwise it
/// compares the fields in declaration order and stops at the first mismatch.
/// </summary>
public virtual bool eq (TreeNode obj ){
	if (obj == null) return (false);
	if (this == obj) return (true);
	return (
		 	eqKey (this, obj) &&
		 	eqText (this, obj) &&
		 	eqEditable (this, obj) &&
		 	eqView (this, obj) &&
		 	eqToolTip (this, obj) &&
		 	eqCheckBox (this, obj) &&
		 	eqChildren (this, obj));
}




/// <summary>
/// Each eq helper treats two nulls as equal and one null as unequal. Strings are compared by
/// content through StringImpl.equals, and the other fields through their own eq methods.
/// </summary>
private static bool eqKey (TreeNode o1, TreeNode o2){
	string f1 = o1.getKey();
	string f2 = o2.getKey();
	return (f1 == null ? f2 == null : f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, f2));
}




private static bool eqText (TreeNode o1, TreeNode o2){
	string f1 = o1.getText();
	string f2 = o2.getText();
	return (f1 == null ? f2 == null : f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, f2));
}




private static bool eqEditable (TreeNode o1, TreeNode o2){
	EditOption f1 = o1.getEditable();
	EditOption f2 = o2.getEditable();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}




private static bool eqView (TreeNode o1, TreeNode o2){
	TreeNodeView f1 = o1.getView();
	TreeNodeView f2 = o2.getView();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}




private static bool eqToolTip (TreeNode o1, TreeNode o2){
	string f1 = o1.tryGetToolTip();
	string f2 = o2.tryGetToolTip();
	return (f1 == null ? f2 == null : f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, f2));
}




private static bool eqCheckBox (TreeNode o1, TreeNode o2){
	seeshell.types.BoolOption f1 = o1.tryGetCheckBox();
	seeshell.types.BoolOption f2 = o2.tryGetCheckBox();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}




private static bool eqChildren (TreeNode o1, TreeNode o2){
	TreeChildren f1 = o1.getChildren();
	TreeChildren f2 = o2.getChildren();
	return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
}



/// <summary>
/// Renders all seven fields in declaration order as {key=..., text=..., ...}, and includes the
/// optional fields even when they are absent.
/// </summary>
public override string ToString (){
	java.lang.StringBuffer buf = new java.lang.StringBuffer();
	buf.append("{");
	buf.append("key=");
	buf.append(getKey());
	buf.append(", ");
	buf.append("text=");
	buf.append(getText());
	buf.append(", ");
	buf.append("editable=");
	buf.append(getEditable() as object);
	buf.append(", ");
	buf.append("view=");
	buf.append(getView() as object);
	buf.append(", ");
	buf.append("toolTip=");
	buf.append(tryGetToolTip());
	buf.append(", ");
	buf.append("checkBox=");
	buf.append(tryGetCheckBox() as object);
	buf.append(", ");
	buf.append("children=");
	buf.append(getChildren() as object);
	buf.append("}");
	return (buf.ToString());
}

/// <summary>
/// Returns the cached value when it is set. Otherwise it starts from TYPE_HASH and XORs in each
/// field's hash plus a per-field constant. An absent tooltip or checkbox contributes only its
/// constant.
/// </summary>
public override int GetHashCode (){
	if (0 != this.hash) return (this.hash);
	int hash = TYPE_HASH;
	hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495;
	hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + -605642115;
	hash ^= this.editable.GetHashCode() + 103031732;
	hash ^= this.view.GetHashCode() + -605579275;
	hash ^= (this.toolTip != null) ? com.ms.vjsharp.lang.StringImpl.hashCode(this.toolTip) + 751188115 :  751188115;
	hash ^= (this.checkBox != null) ? this.checkBox.GetHashCode() + 37476595 :  37476595;
	hash ^= this.children.GetHashCode() + 160142159;
	// A folded result of zero is replaced by TYPE_HASH, so the cache never holds zero after a
	// call; otherwise every later call would recompute.
	if (0 == hash) return (this.hash = TYPE_HASH);
	else return (this.hash = hash);
}

}
}
