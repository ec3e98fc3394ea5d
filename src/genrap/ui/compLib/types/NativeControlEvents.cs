/*
 * Defines immutable value types for a UI component library: a list of native control events, a
 * two-valued orientation, a pen style, and point, rectangle, rename and colour records. Instances
 * come from static factories or shared constants. Every add, put, insert, remove, move or set call
 * returns a new instance rather than changing a field. Equals type-tests and then calls a typed eq
 * that compares field by field. GetHashCode folds the same fields together with XOR, and the
 * record types cache that result in a mutable hash field; ToString renders fields in braces or
 * list elements in brackets.
 */
using System;
using genrap.ui.compLib.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using seeshell.tree.intf.types;
namespace genrap.ui.compLib.types {
/// <summary>
/// Wraps an ObjectArray of NativeControlEvent elements. The arr field is readonly, so each edit
/// produces another wrapper around whatever array the ObjectArray call returns.
/// </summary>
public class NativeControlEvents: schema.runtime.datatypes.ImmObject {
/// <summary>
/// Shared empty list built on ObjectArray.ZERO; build a list by calling add on it, and keep each
/// returned instance.
/// </summary>
public static readonly NativeControlEvents EMPTY = new NativeControlEvents();
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
private NativeControlEvents(schema.runtime.@internal.datatypes.ObjectArray arr) {

    this.arr = arr;
}
public NativeControlEvents(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
}
/// <summary>
/// Compares the backing arrays with ObjectArray.Equals, so that method decides how order and
/// element equality count. obj must not be null, because obj.arr is read without a check.
/// </summary>
public virtual bool eq(genrap.ui.compLib.types.NativeControlEvents obj) {
    return arr.Equals(obj.arr);
}
/// <summary>
/// The is test is false for null and for other types, so eq only ever receives a non-null
/// NativeControlEvents from here.
/// </summary>
public override bool Equals(System.Object obj) {
    return obj is NativeControlEvents && eq((genrap.ui.compLib.types.NativeControlEvents)obj);
}
public virtual int size() {
    return arr.size();
}
/// <summary>
/// Rejects a null element through SchemaException.ensure before appending, so elements stored
/// through this method are never null when get casts them back.
/// </summary>
public virtual genrap.ui.compLib.types.NativeControlEvents add(genrap.ui.compLib.types.NativeControlEvent elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new NativeControlEvents(arr.add(elem));
}
/// <summary>
/// Replaces the element at index i, with the same non-null rule as add; handling of an out-of-range
/// i is left to ObjectArray.put.
/// </summary>
public virtual genrap.ui.compLib.types.NativeControlEvents put(int i, genrap.ui.compLib.types.NativeControlEvent elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new NativeControlEvents(arr.put(i, elem));
}
/// <summary>
/// Places elem at pos through ObjectArray.insert after the same null check as add and put.
/// </summary>
public virtual genrap.ui.compLib.types.NativeControlEvents insert(int pos, genrap.ui.compLib.types.NativeControlEvent elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new NativeControlEvents(arr.insert(pos, elem));
}
public virtual genrap.ui.compLib.types.NativeControlEvents remove(int index) {
    return new NativeControlEvents(arr.remove(index));
}
/// <summary>
/// Moves the element from oldpos to newpos as ObjectArray.move defines; no element is stored here,
/// so no null check is needed.
/// </summary>
public virtual genrap.ui.compLib.types.NativeControlEvents move(int oldpos, int newpos) {
    return new NativeControlEvents(arr.move(oldpos, newpos));
}
/// <summary>
/// Appends each element of obj in order by calling add repeatedly, so every step builds an
/// intermediate list. For this=[e1] and obj=[e2, e3], the loop yields [e1, e2] and then [e1, e2,
/// e3]. If obj is empty, this same instance is returned.
/// </summary>
public virtual genrap.ui.compLib.types.NativeControlEvents concat(genrap.ui.compLib.types.NativeControlEvents obj) {
    genrap.ui.compLib.types.NativeControlEvents result = this;
    int i = 0;
    while (i < obj.size()) {
        result = result.add(obj.get(i));
        i = i + 1;
    }
    return result;
}
/// <summary>
/// Casts the stored object back to NativeControlEvent; add, put and insert accept only that type.
/// </summary>
public virtual genrap.ui.compLib.types.NativeControlEvent get(int ix) {
    return (genrap.ui.compLib.types.NativeControlEvent)arr.get(ix);
}
/// <summary>
/// Delegates the search to ObjectArray.find, so the result for an absent element is whatever that
/// method returns.
/// </summary>
public virtual int find(genrap.ui.compLib.types.NativeControlEvent elem) {
    return arr.find(elem);
}
/// <summary>
/// Joins each element's text with ", " inside brackets, skipping the separator after the last
/// index. Two elements give [a, b] and an empty list gives [].
/// </summary>
public override System.String ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("[");
    int i = 0;
    while (i < this.size()) {
        sb.append(this.get(i));
        if (i < this.size() - 1) {
            sb.append(", ");
        }
        i = i + 1;
    }
    sb.append("]");
    return sb.ToString();
}
/// <summary>
/// Uses the backing array's hash, which matches eq comparing the arrays through ObjectArray.Equals.
/// </summary>
public override int GetHashCode() {
    return arr.GetHashCode();
}
/// <summary>
/// Hides Object.MemberwiseClone. ObjectImpl.clone runs first and its result is discarded, so any
/// exception it throws stops the copy before base.MemberwiseClone makes the shallow copy.
/// </summary>
public new virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}
}
namespace genrap.ui.compLib.types {
/// <summary>
/// Two-valued choice held as an int variant: 0 for vertical and 1 for horizontal. The private
/// constructor is called only for the two shared constants, and the create methods hand those out
/// instead of new objects.
/// </summary>
public class Orientation: schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = 228367792;
private static readonly genrap.ui.compLib.types.Orientation CONST_VERTICAL = new Orientation(0);
private static readonly genrap.ui.compLib.types.Orientation CONST_HORIZONTAL = new Orientation(1);
private readonly int variant;
private Orientation(int variant) {

    this.variant = variant;
}
public static genrap.ui.compLib.types.Orientation createVertical() {
    return CONST_VERTICAL;
}
public static genrap.ui.compLib.types.Orientation createHorizontal() {
    return CONST_HORIZONTAL;
}
/// <summary>
/// Checks that the variant is one of the two known values and throws the error built by Err.errM
/// for any other value.
/// </summary>
public virtual void match() {
    if (this.isVertical()) {
    }
    else if (this.isHorizontal()) {
    }
    else {
        throw ocean.common.Err.errM(this);
    }
}
public virtual bool isVertical() {
    return variant == 0;
}
public virtual bool isHorizontal() {
    return variant == 1;
}
/// <summary>
/// Returns "vertical" or "horizontal" by variant; any other variant throws SchemaException.err.
/// </summary>
public override System.String ToString() {
    if (this.isVertical()) {
        return "vertical";
    }
    if (this.isHorizontal()) {
        return "horizontal";
    }
    throw schema.runtime.err.SchemaException.err();
}
/// <summary>
/// Compares the variant numbers rather than references, so a clone of a constant still equals that
/// constant; null gives false.
/// </summary>
public virtual bool eq(genrap.ui.compLib.types.Orientation obj) {
    if (obj == null) {
        return false;
    }
    return variant == obj.variant;
}
public override bool Equals(System.Object obj) {
    return obj is Orientation && eq((genrap.ui.compLib.types.Orientation)obj);
}
/// <summary>
/// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH. Vertical
/// gives 1601 ^ TYPE_HASH, and horizontal gives 1*(-78)+1601 = 1523 ^ TYPE_HASH.
/// </summary>
public override int GetHashCode() {
    return variant * (variant - 79) + 1601 ^ TYPE_HASH;
}
/// <summary>
/// Follows the same clone path as the list type: ObjectImpl.clone runs first, then a shallow copy
/// of variant is made.
/// </summary>
public new virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}
}
namespace genrap.ui.compLib.types {
/// <summary>
/// Immutable pen description made of a dash style, an integer thickness and a colour; create and
/// the setters require dash and colour to be non-null.
/// </summary>
public class PenStyle: schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = 363898936;
/// <summary>
/// Cached hash. The value 0 means it has not been computed yet, which is why GetHashCode never
/// stores 0.
/// </summary>
private int hash;
private readonly genrap.ui.compLib.types.DashStyle dash;
private readonly int thickness;
private readonly genrap.ui.compLib.types.Color color;
private PenStyle(genrap.ui.compLib.types.DashStyle dash, int thickness, genrap.ui.compLib.types.Color color) {
    this.hash = 0;
    this.dash = dash;
    this.thickness = thickness;
    this.color = color;
}
/// <summary>
/// Only dash and color are checked for null. No check here depends on thickness, so its value is
/// stored as given.
/// </summary>
public static genrap.ui.compLib.types.PenStyle create(genrap.ui.compLib.types.DashStyle dash, int thickness, genrap.ui.compLib.types.Color color) {
    schema.runtime.err.SchemaException.ensure(dash != null);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(color != null);
    return new PenStyle(dash, thickness, color);
}
public virtual genrap.ui.compLib.types.DashStyle getDash() {
    return dash;
}
public virtual int getThickness() {
    return thickness;
}
public virtual genrap.ui.compLib.types.Color getColor() {
    return color;
}
/// <summary>
/// Returns a copy with the new dash and carries thickness and color over; the receiver's readonly
/// fields keep their values.
/// </summary>
public virtual genrap.ui.compLib.types.PenStyle setDash(genrap.ui.compLib.types.DashStyle dash) {
    schema.runtime.err.SchemaException.ensure(dash != null);
    return new PenStyle(dash, thickness, color);
}
/// <summary>
/// Builds a new PenStyle with the given thickness; no condition on its value is tested.
/// </summary>
public virtual genrap.ui.compLib.types.PenStyle setThickness(int thickness) {
    schema.runtime.err.SchemaException.ensure(true);
    return new PenStyle(dash, thickness, color);
}
public virtual genrap.ui.compLib.types.PenStyle setColor(genrap.ui.compLib.types.Color color) {
    schema.runtime.err.SchemaException.ensure(color != null);
    return new PenStyle(dash, thickness, color);
}
public override bool Equals(System.Object obj) {
    return obj is PenStyle && eq((genrap.ui.compLib.types.PenStyle)obj);
}
/// <summary>
/// Returns false for null and true at once for the same reference. Otherwise all three fields must
/// match, checked in dash, thickness, colour order, and &amp;&amp; stops at the first mismatch.
/// </summary>
public virtual bool eq(genrap.ui.compLib.types.PenStyle obj) {
    if (obj == null) {
        return false;
    }
    if (this == obj) {
        return true;
    }
    return eqDash(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
}
/// <summary>
/// Two null dashes count as equal, and null against non-null counts as unequal; otherwise
/// DashStyle.eq decides.
/// </summary>
private static bool eqDash(genrap.ui.compLib.types.PenStyle o1, genrap.ui.compLib.types.PenStyle o2) {
    genrap.ui.compLib.types.DashStyle t1 = o1.getDash();
    genrap.ui.compLib.types.DashStyle t2 = o2.getDash();
    if (t1 == null) {
        return t2 == null;
    }
    else if (t2 == null || !t1.eq(t2)) {
        return false;
    }
    else {
        return true;
    }
}
private static bool eqThickness(genrap.ui.compLib.types.PenStyle o1, genrap.ui.compLib.types.PenStyle o2) {
    int t1 = o1.getThickness();
    int t2 = o2.getThickness();
    return t1 == t2;
}
/// <summary>
/// Uses the same null rules as eqDash, with Color.eq deciding for two non-null colours.
/// </summary>
private static bool eqColor(genrap.ui.compLib.types.PenStyle o1, genrap.ui.compLib.types.PenStyle o2) {
    genrap.ui.compLib.types.Color t1 = o1.getColor();
    genrap.ui.compLib.types.Color t2 = o2.getColor();
    if (t1 == null) {
        return t2 == null;
    }
    else if (t2 == null || !t1.eq(t2)) {
        return false;
    }
    else {
        return true;
    }
}
/// <summary>
/// Renders the style as {dash=..., thickness=..., color=...}, using the text of each field.
/// </summary>
public override System.String ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("dash=");
    sb.append(this.getDash());
    sb.append(", ");
    sb.append("thickness=");
    sb.append(this.getThickness());
    sb.append(", ");
    sb.append("color=");
    sb.append(this.getColor());
    sb.append("}");
    return sb.ToString();
}
/// <summary>
/// Computed once and cached: TYPE_HASH is XORed with each field's hash plus a fixed per-field
/// offset. If the result is 0, TYPE_HASH is stored instead, because 0 marks the cache as empty and
/// would force a recompute on every call. dash.GetHashCode and color.GetHashCode rely on create and
/// the setters having rejected null.
/// </summary>
public override int GetHashCode() {
    if (hash == 0) {
        int result = TYPE_HASH;
        {
            result = result ^ (dash.GetHashCode() + -606122782);
        }
        {
            result = result ^ (thickness + -243831772);
        }
        {
            result = result ^ (color.GetHashCode() + -1610449901);
        }
        hash = result != 0 ? result : TYPE_HASH;
    }
    return hash;
}
/// <summary>
/// The shallow copy keeps the cached hash, which stays valid because the copied fields are
/// identical.
/// </summary>
public new virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}
}
namespace genrap.ui.compLib.types {
/// <summary>
/// Immutable integer point; setX and setY each return a new Point with one coordinate replaced.
/// </summary>
public class Point: schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = 77292912;
private int hash;
private readonly int x;
private readonly int y;
private Point(int x, int y) {
    this.hash = 0;
    this.x = x;
    this.y = y;
}
/// <summary>
/// Neither coordinate is tested against a condition, so negative and zero values are stored as
/// given.
/// </summary>
public static genrap.ui.compLib.types.Point create(int x, int y) {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    return new Point(x, y);
}
public virtual int getX() {
    return x;
}
public virtual int getY() {
    return y;
}
public virtual genrap.ui.compLib.types.Point setX(int x) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Point(x, y);
}
public virtual genrap.ui.compLib.types.Point setY(int y) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Point(x, y);
}
public override bool Equals(System.Object obj) {
    return obj is Point && eq((genrap.ui.compLib.types.Point)obj);
}
/// <summary>
/// Returns false for null and true for the same reference; otherwise x and then y are compared.
/// </summary>
public virtual bool eq(genrap.ui.compLib.types.Point obj) {
    if (obj == null) {
        return false;
    }
    if (this == obj) {
        return true;
    }
    return eqX(this, obj) && eqY(this, obj);
}
private static bool eqX(genrap.ui.compLib.types.Point o1, genrap.ui.compLib.types.Point o2) {
    int t1 = o1.getX();
    int t2 = o2.getX();
    return t1 == t2;
}
private static bool eqY(genrap.ui.compLib.types.Point o1, genrap.ui.compLib.types.Point o2) {
    int t1 = o1.getY();
    int t2 = o2.getY();
    return t1 == t2;
}
public override System.String ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("x=");
    sb.append(this.getX());
    sb.append(", ");
    sb.append("y=");
    sb.append(this.getY());
    sb.append("}");
    return sb.ToString();
}
/// <summary>
/// Uses the same cached XOR scheme as PenStyle. For x=0 and y=0, the result is TYPE_HASH ^
/// -874699480 ^ -874699479. A zero result is replaced by TYPE_HASH so the cache is never mistaken
/// for empty.
/// </summary>
public override int GetHashCode() {
    if (hash == 0) {
        int result = TYPE_HASH;
        {
            result = result ^ (x + -874699480);
        }
        {
            result = result ^ (y + -874699479);
        }
        hash = result != 0 ? result : TYPE_HASH;
    }
    return hash;
}
public new virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}
}
namespace genrap.ui.compLib.types {
/// <summary>
/// Immutable rectangle made of x, y, w and h integers; each setter replaces one of the four values
/// and keeps the other three.
/// </summary>
public class Rect: schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = 2543108;
private int hash;
private readonly int x;
private readonly int y;
private readonly int w;
private readonly int h;
private Rect(int x, int y, int w, int h) {
    this.hash = 0;
    this.x = x;
    this.y = y;
    this.w = w;
    this.h = h;
}
/// <summary>
/// None of the four values is tested against a condition, so a zero or negative width and height
/// are stored as given.
/// </summary>
public static genrap.ui.compLib.types.Rect create(int x, int y, int w, int h) {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
}
public virtual int getX() {
    return x;
}
public virtual int getY() {
    return y;
}
public virtual int getW() {
    return w;
}
public virtual int getH() {
    return h;
}
public virtual genrap.ui.compLib.types.Rect setX(int x) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
}
public virtual genrap.ui.compLib.types.Rect setY(int y) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
}
public virtual genrap.ui.compLib.types.Rect setW(int w) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
}
public virtual genrap.ui.compLib.types.Rect setH(int h) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
}
public override bool Equals(System.Object obj) {
    return obj is Rect && eq((genrap.ui.compLib.types.Rect)obj);
}
/// <summary>
/// After the null and same-reference shortcuts, compares x, y, w and h in that order and stops at
/// the first difference.
/// </summary>
public virtual bool eq(genrap.ui.compLib.types.Rect obj) {
    if (obj == null) {
        return false;
    }
    if (this == obj) {
        return true;
    }
    return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj);
}
private static bool eqX(genrap.ui.compLib.types.Rect o1, genrap.ui.compLib.types.Rect o2) {
    int t1 = o1.getX();
    int t2 = o2.getX();
    return t1 == t2;
}
private static bool eqY(genrap.ui.compLib.types.Rect o1, genrap.ui.compLib.types.Rect o2) {
    int t1 = o1.getY();
    int t2 = o2.getY();
    return t1 == t2;
}
private static bool eqW(genrap.ui.compLib.types.Rect o1, genrap.ui.compLib.types.Rect o2) {
    int t1 = o1.getW();
    int t2 = o2.getW();
    return t1 == t2;
}
private static bool eqH(genrap.ui.compLib.types.Rect o1, genrap.ui.compLib.types.Rect o2) {
    int t1 = o1.getH();
    int t2 = o2.getH();
    return t1 == t2;
}
/// <summary>
/// Renders the rectangle as {x=..., y=..., w=..., h=...}.
/// </summary>
public override System.String ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("x=");
    sb.append(this.getX());
    sb.append(", ");
    sb.append("y=");
    sb.append(this.getY());
    sb.append(", ");
    sb.append("w=");
    sb.append(this.getW());
    sb.append(", ");
    sb.append("h=");
    sb.append(this.getH());
    sb.append("}");
    return sb.ToString();
}
/// <summary>
/// x and y use the same offsets as in Point, but TYPE_HASH differs, and w and h are folded in with
/// their own offsets. A zero result is replaced by TYPE_HASH.
/// </summary>
public override int GetHashCode() {
    if (hash == 0) {
        int result = TYPE_HASH;
        {
            result = result ^ (x + -874699480);
        }
        {
            result = result ^ (y + -874699479);
        }
        {
            result = result ^ (w + -874699481);
        }
        {
            result = result ^ (h + -874699496);
        }
        hash = result != 0 ? result : TYPE_HASH;
    }
    return hash;
}
/// <summary>
/// The copy carries over the cached hash along with the four coordinates.
/// </summary>
public new virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}
}
namespace genrap.ui.compLib.types {
/// <summary>
/// Pairs a text with a TreeNodePtr; create and each setter require both to be non-null.
/// </summary>
public class Rename: schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = -1850727586;
private int hash;
private readonly System.String text;
private readonly seeshell.tree.intf.types.TreeNodePtr ptr;
private Rename(System.String text, seeshell.tree.intf.types.TreeNodePtr ptr) {
    this.hash = 0;
    this.text = text;
    this.ptr = ptr;
}
/// <summary>
/// Checks text before ptr, so if both are null the failure comes from the text check.
/// </summary>
public static genrap.ui.compLib.types.Rename create(System.String text, seeshell.tree.intf.types.TreeNodePtr ptr) {
    schema.runtime.err.SchemaException.ensure(text != null);
    schema.runtime.err.SchemaException.ensure(ptr != null);
    return new Rename(text, ptr);
}
public virtual System.String getText() {
    return text;
}
public virtual seeshell.tree.intf.types.TreeNodePtr getPtr() {
    return ptr;
}
public virtual genrap.ui.compLib.types.Rename setText(System.String text) {
    schema.runtime.err.SchemaException.ensure(text != null);
    return new Rename(text, ptr);
}
public virtual genrap.ui.compLib.types.Rename setPtr(seeshell.tree.intf.types.TreeNodePtr ptr) {
    schema.runtime.err.SchemaException.ensure(ptr != null);
    return new Rename(text, ptr);
}
public override bool Equals(System.Object obj) {
    return obj is Rename && eq((genrap.ui.compLib.types.Rename)obj);
}
/// <summary>
/// Returns false for null and true for the same reference; otherwise text is compared first, then
/// ptr.
/// </summary>
public virtual bool eq(genrap.ui.compLib.types.Rename obj) {
    if (obj == null) {
        return false;
    }
    if (this == obj) {
        return true;
    }
    return eqText(this, obj) && eqPtr(this, obj);
}
/// <summary>
/// Compares string contents through StringImpl.equals rather than references; null matches only
/// null.
/// </summary>
private static bool eqText(genrap.ui.compLib.types.Rename o1, genrap.ui.compLib.types.Rename o2) {
    System.String t1 = o1.getText();
    System.String t2 = o2.getText();
    if (t1 == null) {
        return t2 == null;
    }
    else if (t2 == null || !com.ms.vjsharp.lang.StringImpl.equals(t1, t2)) {
        return false;
    }
    else {
        return true;
    }
}
/// <summary>
/// Uses TreeNodePtr.eq for two non-null pointers; null matches only null.
/// </summary>
private static bool eqPtr(genrap.ui.compLib.types.Rename o1, genrap.ui.compLib.types.Rename o2) {
    seeshell.tree.intf.types.TreeNodePtr t1 = o1.getPtr();
    seeshell.tree.intf.types.TreeNodePtr t2 = o2.getPtr();
    if (t1 == null) {
        return t2 == null;
    }
    else if (t2 == null || !t1.eq(t2)) {
        return false;
    }
    else {
        return true;
    }
}
public override System.String ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("text=");
    sb.append(this.getText());
    sb.append(", ");
    sb.append("ptr=");
    sb.append(this.getPtr());
    sb.append("}");
    return sb.ToString();
}
/// <summary>
/// Folds the text hash from StringImpl.hashCode and the pointer's GetHashCode into TYPE_HASH, each
/// with its own constant offset. This relies on create and the setters having rejected null text
/// and ptr.
/// </summary>
public override int GetHashCode() {
    if (hash == 0) {
        int result = TYPE_HASH;
        {
            result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115);
        }
        {
            result = result ^ (ptr.GetHashCode() + 1227385758);
        }
        hash = result != 0 ? result : TYPE_HASH;
    }
    return hash;
}
/// <summary>
/// The shallow copy shares the same text and ptr references as the original.
/// </summary>
public new virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}
}
namespace genrap.ui.compLib.types {
/// <summary>
/// Three-integer colour record; create and the setters test no condition on r, g or b, so any int
/// values are kept.
/// </summary>
public class RGB: schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = 81069;
private int hash;
private readonly int r;
private readonly int g;
private readonly int b;
private RGB(int r, int g, int b) {
    this.hash = 0;
    this.r = r;
    this.g = g;
    this.b = b;
}
public static genrap.ui.compLib.types.RGB create(int r, int g, int b) {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    return new RGB(r, g, b);
}
public virtual int getR() {
    return r;
}
public virtual int getG() {
    return g;
}
public virtual int getB() {
    return b;
}
public virtual genrap.ui.compLib.types.RGB setR(int r) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGB(r, g, b);
}
public virtual genrap.ui.compLib.types.RGB setG(int g) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGB(r, g, b);
}
public virtual genrap.ui.compLib.types.RGB setB(int b) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGB(r, g, b);
}
/// <summary>
/// The is test keeps RGB and RGBColor apart, so instances of these two types with the same r, g and
/// b never equal each other.
/// </summary>
public override bool Equals(System.Object obj) {
    return obj is RGB && eq((genrap.ui.compLib.types.RGB)obj);
}
public virtual bool eq(genrap.ui.compLib.types.RGB obj) {
    if (obj == null) {
        return false;
    }
    if (this == obj) {
        return true;
    }
    return eqR(this, obj) && eqG(this, obj) && eqB(this, obj);
}
private static bool eqR(genrap.ui.compLib.types.RGB o1, genrap.ui.compLib.types.RGB o2) {
    int t1 = o1.getR();
    int t2 = o2.getR();
    return t1 == t2;
}
private static bool eqG(genrap.ui.compLib.types.RGB o1, genrap.ui.compLib.types.RGB o2) {
    int t1 = o1.getG();
    int t2 = o2.getG();
    return t1 == t2;
}
private static bool eqB(genrap.ui.compLib.types.RGB o1, genrap.ui.compLib.types.RGB o2) {
    int t1 = o1.getB();
    int t2 = o2.getB();
    return t1 == t2;
}
/// <summary>
/// Renders the colour as {r=..., g=..., b=...}.
/// </summary>
public override System.String ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("r=");
    sb.append(this.getR());
    sb.append(", ");
    sb.append("g=");
    sb.append(this.getG());
    sb.append(", ");
    sb.append("b=");
    sb.append(this.getB());
    sb.append("}");
    return sb.ToString();
}
/// <summary>
/// Uses the same per-channel offsets as RGBAColor and RGBColor, so for equal channels only
/// TYPE_HASH separates their hashes. A zero result falls back to TYPE_HASH.
/// </summary>
public override int GetHashCode() {
    if (hash == 0) {
        int result = TYPE_HASH;
        {
            result = result ^ (r + -874699486);
        }
        {
            result = result ^ (g + -874699497);
        }
        {
            result = result ^ (b + -874699502);
        }
        hash = result != 0 ? result : TYPE_HASH;
    }
    return hash;
}
public new virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}
}
namespace genrap.ui.compLib.types {
/// <summary>
/// Four-integer colour record with a fourth channel a alongside r, g and b; no condition is tested
/// on any of them.
/// </summary>
public class RGBAColor: schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = 1669957263;
private int hash;
private readonly int r;
private readonly int g;
private readonly int b;
private readonly int a;
private RGBAColor(int r, int g, int b, int a) {
    this.hash = 0;
    this.r = r;
    this.g = g;
    this.b = b;
    this.a = a;
}
public static genrap.ui.compLib.types.RGBAColor create(int r, int g, int b, int a) {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    return new RGBAColor(r, g, b, a);
}
public virtual int getR() {
    return r;
}
public virtual int getG() {
    return g;
}
public virtual int getB() {
    return b;
}
public virtual int getA() {
    return a;
}
public virtual genrap.ui.compLib.types.RGBAColor setR(int r) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGBAColor(r, g, b, a);
}
public virtual genrap.ui.compLib.types.RGBAColor setG(int g) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGBAColor(r, g, b, a);
}
public virtual genrap.ui.compLib.types.RGBAColor setB(int b) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGBAColor(r, g, b, a);
}
public virtual genrap.ui.compLib.types.RGBAColor setA(int a) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGBAColor(r, g, b, a);
}
public override bool Equals(System.Object obj) {
    return obj is RGBAColor && eq((genrap.ui.compLib.types.RGBAColor)obj);
}
/// <summary>
/// Returns false for null and true for the same reference; otherwise compares r, g, b and then a.
/// </summary>
public virtual bool eq(genrap.ui.compLib.types.RGBAColor obj) {
    if (obj == null) {
        return false;
    }
    if (this == obj) {
        return true;
    }
    return eqR(this, obj) && eqG(this, obj) && eqB(this, obj) && eqA(this, obj);
}
private static bool eqR(genrap.ui.compLib.types.RGBAColor o1, genrap.ui.compLib.types.RGBAColor o2) {
    int t1 = o1.getR();
    int t2 = o2.getR();
    return t1 == t2;
}
private static bool eqG(genrap.ui.compLib.types.RGBAColor o1, genrap.ui.compLib.types.RGBAColor o2) {
    int t1 = o1.getG();
    int t2 = o2.getG();
    return t1 == t2;
}
private static bool eqB(genrap.ui.compLib.types.RGBAColor o1, genrap.ui.compLib.types.RGBAColor o2) {
    int t1 = o1.getB();
    int t2 = o2.getB();
    return t1 == t2;
}
private static bool eqA(genrap.ui.compLib.types.RGBAColor o1, genrap.ui.compLib.types.RGBAColor o2) {
    int t1 = o1.getA();
    int t2 = o2.getA();
    return t1 == t2;
}
/// <summary>
/// Renders the colour as {r=..., g=..., b=..., a=...}.
/// </summary>
public override System.String ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("r=");
    sb.append(this.getR());
    sb.append(", ");
    sb.append("g=");
    sb.append(this.getG());
    sb.append(", ");
    sb.append("b=");
    sb.append(this.getB());
    sb.append(", ");
    sb.append("a=");
    sb.append(this.getA());
    sb.append("}");
    return sb.ToString();
}
/// <summary>
/// a gets its own offset and is folded in after the three colour channels; a zero result falls back
/// to TYPE_HASH.
/// </summary>
public override int GetHashCode() {
    if (hash == 0) {
        int result = TYPE_HASH;
        {
            result = result ^ (r + -874699486);
        }
        {
            result = result ^ (g + -874699497);
        }
        {
            result = result ^ (b + -874699502);
        }
        {
            result = result ^ (a + -874699503);
        }
        hash = result != 0 ? result : TYPE_HASH;
    }
    return hash;
}
/// <summary>
/// The copy includes the cached hash, which stays valid for the identical channel values.
/// </summary>
public new virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}
}
namespace genrap.ui.compLib.types {
/// <summary>
/// Has the same fields and behaviour as RGB, but as its own type with a different TYPE_HASH, so it
/// is never equal to an RGB.
/// </summary>
public class RGBColor: schema.runtime.datatypes.ImmObject {
private const int TYPE_HASH = 1719592630;
private int hash;
private readonly int r;
private readonly int g;
private readonly int b;
private RGBColor(int r, int g, int b) {
    this.hash = 0;
    this.r = r;
    this.g = g;
    this.b = b;
}
public static genrap.ui.compLib.types.RGBColor create(int r, int g, int b) {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    return new RGBColor(r, g, b);
}
public virtual int getR() {
    return r;
}
public virtual int getG() {
    return g;
}
public virtual int getB() {
    return b;
}
public virtual genrap.ui.compLib.types.RGBColor setR(int r) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGBColor(r, g, b);
}
public virtual genrap.ui.compLib.types.RGBColor setG(int g) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGBColor(r, g, b);
}
public virtual genrap.ui.compLib.types.RGBColor setB(int b) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RGBColor(r, g, b);
}
public override bool Equals(System.Object obj) {
    return obj is RGBColor && eq((genrap.ui.compLib.types.RGBColor)obj);
}
/// <summary>
/// Returns false for null and true for the same reference; otherwise r, g and b are compared in
/// order.
/// </summary>
public virtual bool eq(genrap.ui.compLib.types.RGBColor obj) {
    if (obj == null) {
        return false;
    }
    if (this == obj) {
        return true;
    }
    return eqR(this, obj) && eqG(this, obj) && eqB(this, obj);
}
private static bool eqR(genrap.ui.compLib.types.RGBColor o1, genrap.ui.compLib.types.RGBColor o2) {
    int t1 = o1.getR();
    int t2 = o2.getR();
    return t1 == t2;
}
private static bool eqG(genrap.ui.compLib.types.RGBColor o1, genrap.ui.compLib.types.RGBColor o2) {
    int t1 = o1.getG();
    int t2 = o2.getG();
    return t1 == t2;
}
private static bool eqB(genrap.ui.compLib.types.RGBColor o1, genrap.ui.compLib.types.RGBColor o2) {
    int t1 = o1.getB();
    int t2 = o2.getB();
    return t1 == t2;
}
public override System.String ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("r=");
    sb.append(this.getR());
    sb.append(", ");
    sb.append("g=");
    sb.append(this.getG());
    sb.append(", ");
    sb.append("b=");
    sb.append(this.getB());
    sb.append("}");
    return sb.ToString();
}
/// <summary>
/// Cached the same way as RGB's hash, with the same channel offsets and a different TYPE_HASH.
/// </summary>
public override int GetHashCode() {
    if (hash == 0) {
        int result = TYPE_HASH;
        {
            result = result ^ (r + -874699486);
        }
        {
            result = result ^ (g + -874699497);
        }
        {
            result = result ^ (b + -874699502);
        }
        hash = result != 0 ? result : TYPE_HASH;
    }
    return hash;
}
public new virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
}
}
}
