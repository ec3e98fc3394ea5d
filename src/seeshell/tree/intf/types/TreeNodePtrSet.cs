/*
 * Immutable value types that describe tree state: a keyed set of node-pointer elements that nests
 * through each element's children, an ordered node list, optional per-node display settings, two
 * tagged unions (a pointer that is either none or a node location, and a selection that is either
 * an edit in progress or a set of node pointers), and a selection-move command record. None of
 * these types has a mutator. Each setter, put, remove or add returns a new instance and leaves the
 * receiver's fields as they were. Equality is structural through a typed eq method, which Equals
 * forwards to. Most types cache their hash in a field where 0 means "not computed yet".
 */
using seeshell.tree.intf.types;
using System;

using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;

namespace seeshell.tree.intf.types {
   /// <summary>
   /// Set of TreeNodePtrSetElem values stored in an ObjectRecord under each element's own getKey(),
   /// so a set holds at most one element per key.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class TreeNodePtrSet : ImmObject {
      /// <summary>
      /// Shared empty instance backed by ObjectRecord.ZERO. create() hands out this same reference,
      /// so eq on two sets made by create() succeeds on its identity check.
      /// </summary>
      public static readonly TreeNodePtrSet EMPTY = new TreeNodePtrSet();
      /// <summary>
      /// Substituted when the XOR of all element hashes is 0, which is always the case for the
      /// empty set, so a stored hash is never 0.
      /// </summary>
      private static readonly int TYPE_HASH = -731725420;
      private readonly ObjectRecord map;
      /// <summary>
      /// Lazily filled by GetHashCode. The value 0 marks "not computed", which is why GetHashCode
      /// never stores 0.
      /// </summary>
      private int hash;
      /// <summary>
      /// Private: sets come only from EMPTY, put and remove, so every stored value is an element
      /// that was filed under its own key.
      /// </summary>
      private TreeNodePtrSet(ObjectRecord map) {
         this.hash = 0;
         this.map = map;
      }

      /// <summary>
      /// Builds the empty set that EMPTY holds.
      /// </summary>
      private TreeNodePtrSet() : this(ObjectRecord.ZERO) {
      }

      [com.ms.vjsharp.cor.JavaFlags(25)]
      public static TreeNodePtrSet create() {
         return TreeNodePtrSet.EMPTY;
      }

      /// <summary>
      /// Compares the two sets as key-to-element maps. A null argument gives false and the same
      /// reference gives true. Different sizes give false before any element is inspected.
      /// Otherwise each element of this set is looked up by its key in obj and compared with
      /// eqElem. Equal sizes plus a match for every key of this set mean obj has no extra keys.
      /// Example: {a, b} against {a, c} has equal sizes, but looking up b in obj returns null, so
      /// the result is false.
      /// </summary>
      public virtual bool eq(TreeNodePtrSet obj) {
         if (obj == null) {
            return false;
         } else if ((object)this == (object)obj) {
            return true;
         } else if (this.map.size() != obj.map.size()) {
            return false;
         } else {
            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext()) {
               // The entry's value is the element, and its key is read back from the element
               // itself through getKey.
               object other = ((ObjectRecord.Entry)(object)iter.next()).value;
               TreeNodePtrSetElem elem = TreeNodePtrSet.castElem(other);
               TreeNodePtrSetElem obj2 = obj.tryGet(this.getKey(elem));
               // A missing key in the other set returns null here, which settles inequality.
               if (obj2 == null) {
                  return false;
               }
               if (!TreeNodePtrSet.eqElem(elem, obj2)) {
                  return false;
               }
            }

            return true;
         }
      }

      /// <summary>
      /// Null-tolerant element comparison: two nulls are equal, and one null alone is not.
      /// </summary>
      private static bool eqElem(TreeNodePtrSetElem o1, TreeNodePtrSetElem o2) {
         return o1 == null ? o2 == null : (o2 != null && o1.eq(o2));
      }

      /// <summary>
      /// Any argument that is not a TreeNodePtrSet, including null, is unequal.
      /// </summary>
      public override bool Equals(object obj) {
         return obj is TreeNodePtrSet && this.eq((TreeNodePtrSet)obj);
      }

      /// <summary>
      /// Reports whether the underlying record has an entry under this key.
      /// </summary>
      public virtual bool hasKey(string key) {
         return this.map.hasField(key);
      }

      private static TreeNodePtrSetElem castElem(object obj) {
         return (TreeNodePtrSetElem)obj;
      }

      /// <summary>
      /// Returns whatever ObjectRecord.get yields for the key, cast to an element. eq relies on a
      /// null result meaning that the key is absent.
      /// </summary>
      public virtual TreeNodePtrSetElem tryGet(string key) {
         return (TreeNodePtrSetElem)this.map.@get(key);
      }

      /// <summary>
      /// Copies the elements into a new array sized from the map, in the map's iteration order.
      /// Callers may change the array without affecting the set.
      /// </summary>
      public virtual TreeNodePtrSetElem[] getAll() {
         TreeNodePtrSetElem[] result = new TreeNodePtrSetElem[this.map.size()];
         int i = 0;
         java.util.Iterator iter = this.map.iterator();
         while (iter.hasNext()) {
            object other = ((ObjectRecord.Entry)(object)iter.next()).value;
            result[i++] = TreeNodePtrSet.castElem(other);
         }

         return result;
      }

      public virtual int size() {
         return this.map.size();
      }

      /// <summary>
      /// Both the element and its key must be non-null or the ensure check fails. The result wraps
      /// the record that map.put returns for that key, so an element whose key is already present
      /// takes that key's slot.
      /// </summary>
      public virtual TreeNodePtrSet put(TreeNodePtrSetElem elem) {
         SchemaException.ensure(elem != null && this.getKey(elem) != null);
         return new TreeNodePtrSet(this.map.put(this.getKey(elem), elem));
      }

      private string getKey(TreeNodePtrSetElem elem) {
         return elem.getKey();
      }

      /// <summary>
      /// A null key fails the ensure check. The result wraps the record that removeKey returns.
      /// </summary>
      public virtual TreeNodePtrSet remove(string key) {
         SchemaException.ensure(key != null);
         return new TreeNodePtrSet(this.map.removeKey(key));
      }

      /// <summary>
      /// Renders the elements in iteration order, for example "[{key=a, containsThis=true,
      /// children=[]}]". An empty set renders as "[]".
      /// </summary>
      public override string ToString() {
         TreeNodePtrSetElem[] elems = this.getAll();
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("[");
         for (int i = 0; i < elems.Length; i++) {
            buf.append((object)elems[i]);
            // size() equals elems.Length here, so the separator is omitted only after the last
            // element.
            if (i < this.size() - 1) {
               buf.append(", ");
            }
         }
         buf.append("]");
         return buf.ToString();
      }

      /// <summary>
      /// XOR of element hashes ignores order, so two sets with the same elements hash alike
      /// whatever order their maps iterate in. Element hashes recurse into each element's children.
      /// </summary>
      public override int GetHashCode() {
         if (this.hash == 0) {
            // The local starts from the cached field, which is 0 inside this branch, so the fold
            // starts from 0.
            int hash = this.hash;
            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext()) {
               object other = ((ObjectRecord.Entry)(object)iter.next()).value;
               // String values are hashed through StringImpl, and every other value through
               // ObjectImpl.
               hash ^= !(other is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(other) : com.ms.vjsharp.lang.StringImpl.hashCode((string)other);
            }

            // A fold that yields 0 is replaced by TYPE_HASH so the cache counts as filled.
            this.hash = hash != 0 ? hash : TYPE_HASH;
         }
         return this.hash;
      }

      /// <summary>
      /// Shallow copy. The attribute declares CloneNotSupportedException as thrown, and
      /// ObjectImpl.clone is called on this before the base copy is made.
      /// </summary>
      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }

   /// <summary>
   /// One node pointer in a set: a required key, a containsThis flag, and a required child set of
   /// the same kind. Together these form a tree of arbitrary depth.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class TreeNodePtrSetElem : ImmObject {
      private static readonly int TYPE_HASH = 2069944131;
      private int hash;
      private readonly string key;
      private readonly bool containsThis;
      private readonly TreeNodePtrSet children;
      /// <summary>
      /// Private: instances come only from create and the setters, all of which keep key and
      /// children non-null.
      /// </summary>
      private TreeNodePtrSetElem(string key, bool containsThis, TreeNodePtrSet children) {
         this.hash = 0;
         this.key = key;
         this.containsThis = containsThis;
         this.children = children;
      }

      /// <summary>
      /// Rejects a null key or null children. containsThis is a plain bool, so it needs no check.
      /// </summary>
      public static TreeNodePtrSetElem create(string key, bool containsThis, TreeNodePtrSet children) {
         SchemaException.ensure(key != null);
         SchemaException.ensure(true);
         SchemaException.ensure(children != null);
         return new TreeNodePtrSetElem(key, containsThis, children);
      }

      public virtual string getKey() {
         return this.key;
      }

      public virtual bool getContainsThis() {
         return this.containsThis;
      }

      public virtual TreeNodePtrSet getChildren() {
         return this.children;
      }

      /// <summary>
      /// Returns a copy with a new key. A set that already holds this element still files it under
      /// the old key, so to re-key it inside a set, remove the old key and put the copy.
      /// </summary>
      public virtual TreeNodePtrSetElem setKey(string key) {
         SchemaException.ensure(key != null);
         return new TreeNodePtrSetElem(key, this.containsThis, this.children);
      }

      /// <summary>
      /// Returns a copy that differs only in containsThis.
      /// </summary>
      public virtual TreeNodePtrSetElem setContainsThis(bool containsThis) {
         SchemaException.ensure(true);
         return new TreeNodePtrSetElem(this.key, containsThis, this.children);
      }

      /// <summary>
      /// Returns a copy with a different child set. A null child set fails the ensure check.
      /// </summary>
      public virtual TreeNodePtrSetElem setChildren(TreeNodePtrSet children) {
         SchemaException.ensure(children != null);
         return new TreeNodePtrSetElem(this.key, this.containsThis, children);
      }

      public override bool Equals(object obj) {
         return obj is TreeNodePtrSetElem && this.eq((TreeNodePtrSetElem)obj);
      }

      /// <summary>
      /// Compares in order: key, then containsThis, then children, stopping at the first
      /// difference. Null gives false, and the same reference gives true without a field walk.
      /// </summary>
      public virtual bool eq(TreeNodePtrSetElem obj) {
         return obj == null ? false : ((object)this == (object)obj ? true : TreeNodePtrSetElem.eqKey(this, obj) && TreeNodePtrSetElem.eqContainsThis(this, obj) && TreeNodePtrSetElem.eqChildren(this, obj));
      }

      private static bool eqKey(TreeNodePtrSetElem o1, TreeNodePtrSetElem o2) {
         string a = o1.getKey();
         string b = o2.getKey();
         // Keys are compared by string value, not by reference.
         return a == null ? b == null : (b != null && a.Equals(b));
      }

      private static bool eqContainsThis(TreeNodePtrSetElem o1, TreeNodePtrSetElem o2) {
         bool a = o1.getContainsThis();
         bool b = o2.getContainsThis();
         return a == b;
      }

      /// <summary>
      /// Calls TreeNodePtrSet.eq, which calls back into eqElem for each child, so equality walks
      /// the whole subtree.
      /// </summary>
      private static bool eqChildren(TreeNodePtrSetElem o1, TreeNodePtrSetElem o2) {
         TreeNodePtrSet a = o1.getChildren();
         TreeNodePtrSet b = o2.getChildren();
         return a == null ? b == null : (b != null && a.eq(b));
      }

      /// <summary>
      /// Produces "{key=..., containsThis=..., children=[...]}". The children part recurses through
      /// TreeNodePtrSet.ToString.
      /// </summary>
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("key=");
         buf.append(this.getKey());
         buf.append(", ");
         buf.append("containsThis=");
         buf.append(this.getContainsThis());
         buf.append(", ");
         buf.append("children=");
         buf.append((object)this.getChildren());
         buf.append("}");
         return buf.ToString();
      }

      /// <summary>
      /// Starts from TYPE_HASH and XORs in each field's hash plus a per-field constant. The key and
      /// children need no null checks because create and the setters forbid null for both.
      /// </summary>
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495;
            // true and false map to two different fixed values.
            hash ^= this.containsThis ? -574284115 : 574284114;
            // Recursive: this computes, and caches, the whole child set's hash.
            hash ^= this.children.GetHashCode() + 160142159;
            // A 0 result is replaced by TYPE_HASH so the cache test at the top works.
            this.hash = hash != 0 ? hash : TYPE_HASH;
         }
         return this.hash;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }

   /// <summary>
   /// Ordered list of TreeNode values wrapping a ListObjectArray. Instances are never modified, and
   /// add returns a new list.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class TreeNodes : ImmObject {
      /// <summary>
      /// Shared empty list. The public constructor builds another list backed by the same ZERO
      /// array, which is a different reference but eq-equal to EMPTY.
      /// </summary>
      public static readonly TreeNodes EMPTY = new TreeNodes();
      private readonly ListObjectArray arr;
      private TreeNodes(ListObjectArray arr) {
         this.arr = arr;
      }

      public TreeNodes() : this(ListObjectArray.ZERO) {
      }

      /// <summary>
      /// Null gives false and the same reference gives true. Otherwise the result is whatever
      /// ListObjectArray.Equals decides for the two backing arrays.
      /// </summary>
      public virtual bool eq(TreeNodes obj) {
         if (obj == null) {
            return false;
         } else {
            return (object)this == (object)obj ? true : this.arr.Equals(obj.arr);
         }
      }

      public override bool Equals(object obj) {
         return obj is TreeNodes && this.eq((TreeNodes)obj);
      }

      public virtual int size() {
         return this.arr.size();
      }

      /// <summary>
      /// A null node fails the ensure check. The result wraps the array that ListObjectArray.add
      /// returns.
      /// </summary>
      public virtual TreeNodes add(TreeNode elem) {
         SchemaException.ensure(elem != null);
         return new TreeNodes(this.arr.add(elem));
      }

      /// <summary>
      /// Casts the stored object to TreeNode. ListObjectArray decides what happens for an index out
      /// of range.
      /// </summary>
      public virtual TreeNode get(int ix) {
         return (TreeNode)this.arr.get(ix);
      }

      /// <summary>
      /// Renders the nodes in index order, for example "[n0, n1]", or "[]" when the list is empty.
      /// </summary>
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("[");
         for (int i = 0; i < this.size(); i++) {
            buf.append((object)this.get(i));
            if (i < this.size() - 1) {
               buf.append(", ");
            }
         }
         buf.append("]");
         return buf.ToString();
      }

      /// <summary>
      /// Not cached. The hash is recomputed from the backing array on every call, which keeps it
      /// consistent with eq because both use arr.
      /// </summary>
      public override int GetHashCode() {
         return this.arr.GetHashCode();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }

   /// <summary>
   /// Optional display settings for a node: icons for its expanded and collapsed states and a font
   /// modifier. Any of the three may be null.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class TreeNodeView : ImmObject {
      private static readonly int TYPE_HASH = -85509723;
      private int hash;
      private readonly string expandedIcon;
      private readonly string collapsedIcon;
      private readonly seeshell.types.SSFontMod font;
      private TreeNodeView(string expandedIcon, string collapsedIcon, seeshell.types.SSFontMod font) {
         this.hash = 0;
         this.expandedIcon = expandedIcon;
         this.collapsedIcon = collapsedIcon;
         this.font = font;
      }

      /// <summary>
      /// Performs no checks, so any mix of nulls is allowed.
      /// </summary>
      public static TreeNodeView create(string expandedIconOrNull, string collapsedIconOrNull, seeshell.types.SSFontMod fontOrNull) {
         return new TreeNodeView(expandedIconOrNull, collapsedIconOrNull, fontOrNull);
      }

      public virtual string tryGetExpandedIcon() {
         return this.expandedIcon;
      }

      public virtual string tryGetCollapsedIcon() {
         return this.collapsedIcon;
      }

      public virtual seeshell.types.SSFontMod tryGetFont() {
         return this.font;
      }

      /// <summary>
      /// Each setter copies the other two fields and accepts null to clear its own field.
      /// </summary>
      public virtual TreeNodeView setExpandedIcon(string expandedIconOrNull) {
         return new TreeNodeView(expandedIconOrNull, this.collapsedIcon, this.font);
      }

      public virtual TreeNodeView setCollapsedIcon(string collapsedIconOrNull) {
         return new TreeNodeView(this.expandedIcon, collapsedIconOrNull, this.font);
      }

      public virtual TreeNodeView setFont(seeshell.types.SSFontMod fontOrNull) {
         return new TreeNodeView(this.expandedIcon, this.collapsedIcon, fontOrNull);
      }

      public override bool Equals(object obj) {
         return obj is TreeNodeView && this.eq((TreeNodeView)obj);
      }

      /// <summary>
      /// Field-by-field comparison: the icons by string value and the font by SSFontMod.eq. Null
      /// fields count as equal only to null.
      /// </summary>
      public virtual bool eq(TreeNodeView obj) {
         return obj == null ? false : ((object)this == (object)obj ? true : TreeNodeView.eqExpandedIcon(this, obj) && TreeNodeView.eqCollapsedIcon(this, obj) && TreeNodeView.eqFont(this, obj));
      }

      private static bool eqExpandedIcon(TreeNodeView o1, TreeNodeView o2) {
         string a = o1.tryGetExpandedIcon();
         string b = o2.tryGetExpandedIcon();
         return a == null ? b == null : (b != null && a.Equals(b));
      }

      private static bool eqCollapsedIcon(TreeNodeView o1, TreeNodeView o2) {
         string a = o1.tryGetCollapsedIcon();
         string b = o2.tryGetCollapsedIcon();
         return a == null ? b == null : (b != null && a.Equals(b));
      }

      private static bool eqFont(TreeNodeView o1, TreeNodeView o2) {
         seeshell.types.SSFontMod a = o1.tryGetFont();
         seeshell.types.SSFontMod b = o2.tryGetFont();
         return a == null ? b == null : (b != null && a.eq(b));
      }

      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("expandedIcon=");
         buf.append(this.tryGetExpandedIcon());
         buf.append(", ");
         buf.append("collapsedIcon=");
         buf.append(this.tryGetCollapsedIcon());
         buf.append(", ");
         buf.append("font=");
         buf.append((object)this.tryGetFont());
         buf.append("}");
         return buf.ToString();
      }

      /// <summary>
      /// Each field contributes its own hash plus a field-specific constant, or the bare constant
      /// when the field is null. A view with all fields null therefore still hashes to a fixed,
      /// non-trivial value.
      /// </summary>
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            hash ^= this.expandedIcon != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.expandedIcon) + 1047356962 : 1047356962;
            hash ^= this.collapsedIcon != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.collapsedIcon) + -681534432 : -681534432;
            hash ^= this.font != null ? this.font.GetHashCode() + -606049889 : -606049889;
            // A 0 result is replaced by TYPE_HASH so the cached value is never mistaken for "not
            // computed".
            this.hash = hash != 0 ? hash : TYPE_HASH;
         }
         return this.hash;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }

   /// <summary>
   /// Two-case tagged union. Variant 0 is "none" with no payload, and variant 1 is "node" carrying
   /// a TreeNodeLoc.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class TreePtr : ImmObject {
      private static readonly int TYPE_HASH = 600986192;
      private int hash;
      /// <summary>
      /// Single shared instance for the none case, so every none pointer is this reference.
      /// </summary>
      private static readonly TreePtr CONST_NONE = new TreePtr(0);
      private readonly int variant;
      private readonly object value;
      /// <summary>
      /// Used only for the payload-free none variant. value stays null.
      /// </summary>
      private TreePtr(int variant) {
         this.hash = 0;
         this.variant = variant;
         this.value = null;
      }

      /// <summary>
      /// Every payload-carrying variant must have a non-null value.
      /// </summary>
      private TreePtr(int variant, object value) {
         this.hash = 0;
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }

      public static TreePtr createNone() {
         return TreePtr.CONST_NONE;
      }

      public static TreePtr createNode(TreeNodeLoc value) {
         return new TreePtr(1, value);
      }

      /// <summary>
      /// Builds a TreeNodeLoc from a node pointer and its kind, then wraps it as the node variant.
      /// </summary>
      public static TreePtr mkNode(TreeNodePtr node, NodeKind kind) {
         return TreePtr.createNode(TreeNodeLoc.create(node, kind));
      }

      public virtual bool isNone() {
         return this.variant == 0;
      }

      public virtual bool isNode() {
         return this.variant == 1;
      }

      /// <summary>
      /// Fails the ensure check unless this is the node variant. Callers should test isNode first.
      /// </summary>
      public virtual TreeNodeLoc asNode() {
         SchemaException.ensure(this.isNode());
         return (TreeNodeLoc)this.value;
      }

      /// <summary>
      /// Checks only that the variant is one this type knows. It does nothing for either case and
      /// throws Err.errM for any other variant.
      /// </summary>
      public virtual void match() {
         if (this.isNone()) {
         } else if (this.isNode()) {
         } else {
            throw ocean.common.Err.errM(this);
         }
      }

      /// <summary>
      /// Like match, but it also calls asNode, so a node variant whose payload is not a TreeNodeLoc
      /// fails at the cast.
      /// </summary>
      public virtual void matchUnpack() {
         if (this.isNone()) {
         } else if (this.isNode()) {
            this.asNode();
         } else {
            throw ocean.common.Err.errM(this);
         }
      }

      /// <summary>
      /// Renders "none" or "node(&lt;location&gt;)". Any other variant throws
      /// SchemaException.err().
      /// </summary>
      public override string ToString() {
         if (this.isNone()) {
            return "none";
         } else if (this.isNode()) {
            return new java.lang.StringBuffer().append("node(").append((object)this.asNode()).append(")").ToString();
         } else {
            throw SchemaException.err();
         }
      }

      /// <summary>
      /// Equal only when the variants match and the payloads are equal by Equals. For two none
      /// pointers both payloads are null, which counts as equal.
      /// </summary>
      public virtual bool eq(TreePtr obj) {
         if (obj == null) {
            return false;
         } else if ((object)this == (object)obj) {
            return true;
         } else {
            return this.variant != obj.variant || !(this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value))) ? false : true;
         }
      }

      public override bool Equals(object obj) {
         return obj is TreePtr && this.eq((TreePtr)obj);
      }

      public override int GetHashCode() {
         if (this.hash == 0) {
            // Per-variant seed: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
            // 1*(1-79)+1601 = 1523.
            int hash = this.variant * (this.variant - 79) + 1601;
            if (this.value != null) {
               hash ^= !(this.value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value);
            } else {
               // The none variant has no payload, so TYPE_HASH is XORed in in its place.
               hash ^= TreePtr.TYPE_HASH;
            }
            // A 0 result is replaced by TYPE_HASH so the cache check at the top stays valid.
            this.hash = hash != 0 ? hash : TreePtr.TYPE_HASH;
         }
         return this.hash;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }

   /// <summary>
   /// Two-case tagged union, and both cases carry a payload. Variant 0 is an edition (a
   /// TreeNodeEdition) and variant 1 is a set of node pointers (a TreeNodePtrs).
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class TreeSelection : ImmObject {
      private static readonly int TYPE_HASH = -528973970;
      private int hash;
      private readonly int variant;
      private readonly object value;
      /// <summary>
      /// The value must be non-null for every variant. Only the two create methods call this
      /// constructor.
      /// </summary>
      private TreeSelection(int variant, object value) {
         this.hash = 0;
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }

      public static TreeSelection createEdition(TreeNodeEdition value) {
         return new TreeSelection(0, value);
      }

      public static TreeSelection createNodes(TreeNodePtrs value) {
         return new TreeSelection(1, value);
      }

      /// <summary>
      /// Builds a TreeNodeEdition from the node being edited and its input field content, then
      /// wraps it as the edition variant.
      /// </summary>
      public static TreeSelection mkEdition(TreeNodePtr node, seeshell.textbox.intf.types.InputFieldContent editText) {
         return TreeSelection.createEdition(TreeNodeEdition.create(node, editText));
      }

      public virtual bool isEdition() {
         return this.variant == 0;
      }

      /// <summary>
      /// Fails the ensure check unless this is the edition variant.
      /// </summary>
      public virtual TreeNodeEdition asEdition() {
         SchemaException.ensure(this.isEdition());
         return (TreeNodeEdition)this.value;
      }

      public virtual bool isNodes() {
         return this.variant == 1;
      }

      /// <summary>
      /// Fails the ensure check unless this is the nodes variant.
      /// </summary>
      public virtual TreeNodePtrs asNodes() {
         SchemaException.ensure(this.isNodes());
         return (TreeNodePtrs)this.value;
      }

      /// <summary>
      /// Validates the variant only. Any value other than 0 or 1 throws Err.errM.
      /// </summary>
      public virtual void match() {
         if (this.isEdition()) {
         } else if (this.isNodes()) {
         } else {
            throw ocean.common.Err.errM(this);
         }
      }

      /// <summary>
      /// Also casts the payload for whichever variant is present, so a payload of the wrong type
      /// surfaces as a cast failure.
      /// </summary>
      public virtual void matchUnpack() {
         if (this.isEdition()) {
            this.asEdition();
         } else if (this.isNodes()) {
            this.asNodes();
         } else {
            throw ocean.common.Err.errM(this);
         }
      }

      /// <summary>
      /// Renders "edition(...)" or "nodes(...)" around the payload's own text.
      /// </summary>
      public override string ToString() {
         if (this.isEdition()) {
            return new java.lang.StringBuffer().append("edition(").append((object)this.asEdition()).append(")").ToString();
         } else if (this.isNodes()) {
            return new java.lang.StringBuffer().append("nodes(").append((object)this.asNodes()).append(")").ToString();
         } else {
            throw SchemaException.err();
         }
      }

      /// <summary>
      /// Same rule as TreePtr.eq: the variants must match and the payloads must be equal by Equals.
      /// </summary>
      public virtual bool eq(TreeSelection obj) {
         if (obj == null) {
            return false;
         } else if ((object)this == (object)obj) {
            return true;
         } else {
            return this.variant != obj.variant || !(this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value))) ? false : true;
         }
      }

      public override bool Equals(object obj) {
         return obj is TreeSelection && this.eq((TreeSelection)obj);
      }

      public override int GetHashCode() {
         if (this.hash == 0) {
            // Same seeds as TreePtr: 1601 for the edition variant and 1523 for the nodes variant.
            // The payload's hash is then XORed in.
            int hash = this.variant * (this.variant - 79) + 1601;
            if (this.value != null) {
               hash ^= !(this.value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value);
            } else {
               hash ^= TreeSelection.TYPE_HASH;
            }
            this.hash = hash != 0 ? hash : TreeSelection.TYPE_HASH;
         }
         return this.hash;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }

   /// <summary>
   /// Command record for moving a tree selection: two flags, a Drag value and a Direction. The last
   /// two are required.
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class TreeSelectionMoveCmd : ImmObject {
      private static readonly int TYPE_HASH = 769880155;
      private int hash;
      private readonly bool expandSelections;
      private readonly bool focusOnly;
      private readonly seeshell.types.Drag setDragStart;
      private readonly Direction direction;
      private TreeSelectionMoveCmd(bool expandSelections, bool focusOnly, seeshell.types.Drag setDragStart, Direction direction) {
         this.hash = 0;
         this.expandSelections = expandSelections;
         this.focusOnly = focusOnly;
         this.setDragStart = setDragStart;
         this.direction = direction;
      }

      /// <summary>
      /// Rejects a null Drag or a null Direction. The two bool parameters need no check.
      /// </summary>
      public static TreeSelectionMoveCmd create(bool expandSelections, bool focusOnly, seeshell.types.Drag setDragStart, Direction direction) {
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         SchemaException.ensure(setDragStart != null);
         SchemaException.ensure(direction != null);
         return new TreeSelectionMoveCmd(expandSelections, focusOnly, setDragStart, direction);
      }

      public virtual bool getExpandSelections() {
         return this.expandSelections;
      }

      public virtual bool getFocusOnly() {
         return this.focusOnly;
      }

      public virtual seeshell.types.Drag getSetDragStart() {
         return this.setDragStart;
      }

      public virtual Direction getDirection() {
         return this.direction;
      }

      /// <summary>
      /// Each setter returns a copy with one field replaced. setSetDragStart and setDirection
      /// repeat the non-null checks from create.
      /// </summary>
      public virtual TreeSelectionMoveCmd setExpandSelections(bool expandSelections) {
         SchemaException.ensure(true);
         return new TreeSelectionMoveCmd(expandSelections, this.focusOnly, this.setDragStart, this.direction);
      }

      public virtual TreeSelectionMoveCmd setFocusOnly(bool focusOnly) {
         SchemaException.ensure(true);
         return new TreeSelectionMoveCmd(this.expandSelections, focusOnly, this.setDragStart, this.direction);
      }

      public virtual TreeSelectionMoveCmd setSetDragStart(seeshell.types.Drag setDragStart) {
         SchemaException.ensure(setDragStart != null);
         return new TreeSelectionMoveCmd(this.expandSelections, this.focusOnly, setDragStart, this.direction);
      }

      public virtual TreeSelectionMoveCmd setDirection(Direction direction) {
         SchemaException.ensure(direction != null);
         return new TreeSelectionMoveCmd(this.expandSelections, this.focusOnly, this.setDragStart, direction);
      }

      public override bool Equals(object obj) {
         return obj is TreeSelectionMoveCmd && this.eq((TreeSelectionMoveCmd)obj);
      }

      /// <summary>
      /// Compares the two flags first, then the Drag and the Direction through their own eq,
      /// stopping at the first difference.
      /// </summary>
      public virtual bool eq(TreeSelectionMoveCmd obj) {
         return obj == null ? false : ((object)this == (object)obj ? true : TreeSelectionMoveCmd.eqExpandSelections(this, obj) && TreeSelectionMoveCmd.eqFocusOnly(this, obj) && TreeSelectionMoveCmd.eqSetDragStart(this, obj) && TreeSelectionMoveCmd.eqDirection(this, obj));
      }

      private static bool eqExpandSelections(TreeSelectionMoveCmd o1, TreeSelectionMoveCmd o2) {
         bool a = o1.getExpandSelections();
         bool b = o2.getExpandSelections();
         return a == b;
      }

      private static bool eqFocusOnly(TreeSelectionMoveCmd o1, TreeSelectionMoveCmd o2) {
         bool a = o1.getFocusOnly();
         bool b = o2.getFocusOnly();
         return a == b;
      }

      private static bool eqSetDragStart(TreeSelectionMoveCmd o1, TreeSelectionMoveCmd o2) {
         seeshell.types.Drag a = o1.getSetDragStart();
         seeshell.types.Drag b = o2.getSetDragStart();
         return a == null ? b == null : (b != null && a.eq(b));
      }

      private static bool eqDirection(TreeSelectionMoveCmd o1, TreeSelectionMoveCmd o2) {
         Direction a = o1.getDirection();
         Direction b = o2.getDirection();
         return a == null ? b == null : (b != null && a.eq(b));
      }

      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("expandSelections=");
         buf.append(this.getExpandSelections());
         buf.append(", ");
         buf.append("focusOnly=");
         buf.append(this.getFocusOnly());
         buf.append(", ");
         buf.append("setDragStart=");
         buf.append((object)this.getSetDragStart());
         buf.append(", ");
         buf.append("direction=");
         buf.append((object)this.getDirection());
         buf.append("}");
         return buf.ToString();
      }

      /// <summary>
      /// Starts from TYPE_HASH. Each flag contributes one of two fixed values, and the Drag and
      /// Direction hashes are each offset by a constant. Neither object field can be null, so they
      /// are hashed directly.
      /// </summary>
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            hash ^= this.expandSelections ? -807049231 : 807049230;
            hash ^= this.focusOnly ? -1902759596 : 1902759595;
            hash ^= this.setDragStart.GetHashCode() + -1510996324;
            hash ^= this.direction.GetHashCode() + -198869969;
            // A 0 result is replaced by TYPE_HASH so the lazy cache never holds 0.
            this.hash = hash != 0 ? hash : TYPE_HASH;
         }
         return this.hash;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
