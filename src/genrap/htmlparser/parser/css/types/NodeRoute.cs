/*
 * Holds an immutable, ordered list of int values, stored boxed as java.lang.Integer in an
 * ObjectArray. Every edit returns a new NodeRoute built on the array the edit yields and leaves
 * the receiver unchanged. get unboxes on the way out, and find boxes its argument the same way add
 * does, so lookups compare Integer objects. Equality and the hash come from the wrapped array.
 */
using schema.runtime;
using ocean.common;

namespace genrap.htmlparser.parser.css.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NodeRoute : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly genrap.htmlparser.parser.css.types.NodeRoute EMPTY = new genrap.htmlparser.parser.css.types.NodeRoute();
    /// <summary>
    /// Backing store of boxed Integer objects; readonly and set only by the private constructor.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    private NodeRoute(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }
    public NodeRoute() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }
    /// <summary>
    /// Needs a non-null argument since it reads obj.arr directly; Equals filters null through its
    /// type test.
    /// </summary>
    public virtual bool eq(genrap.htmlparser.parser.css.types.NodeRoute obj) {
        return arr.Equals((object)obj.arr);
    }
    public override bool Equals(object obj) {
        return obj is genrap.htmlparser.parser.css.types.NodeRoute && eq((genrap.htmlparser.parser.css.types.NodeRoute)obj);
    }
    public virtual int size() {
        return arr.size();
    }
    /// <summary>
    /// Boxes elem into a new Integer; add, put and insert all store Integer, which the cast in get
    /// depends on.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.NodeRoute @add(int elem) {
        schema.runtime.err.SchemaException.ensure(true);
        return new genrap.htmlparser.parser.css.types.NodeRoute(arr.@add((object)new java.lang.Integer(elem))
        );
    }
    public virtual genrap.htmlparser.parser.css.types.NodeRoute put(int i, int elem) {
        schema.runtime.err.SchemaException.ensure(true);
        return new genrap.htmlparser.parser.css.types.NodeRoute(arr.put(i, (object)new java.lang.Integer(elem))
        );
    }
    public virtual genrap.htmlparser.parser.css.types.NodeRoute insert(int pos, int elem) {
        schema.runtime.err.SchemaException.ensure(true);
        return new genrap.htmlparser.parser.css.types.NodeRoute(arr.insert(pos, (object)new java.lang.Integer(elem))
        );
    }
    public virtual genrap.htmlparser.parser.css.types.NodeRoute @remove(int index) {
        return new genrap.htmlparser.parser.css.types.NodeRoute(arr.@remove(index));
    }
    public virtual genrap.htmlparser.parser.css.types.NodeRoute move(int oldpos, int newpos) {
        return new genrap.htmlparser.parser.css.types.NodeRoute(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends obj's ints one by one, e.g. [1, 2].concat([3]) gives [1, 2, 3]; an empty obj returns
    /// this unchanged.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.NodeRoute concat(genrap.htmlparser.parser.css.types.NodeRoute obj) {
        genrap.htmlparser.parser.css.types.NodeRoute result = this;
        for (int i = 0; i < obj.size(); ++i)
            result = result.@add(obj.@get(i));
        return result;
    }
    /// <summary>
    /// Unboxes the stored Integer back to an int after the cast.
    /// </summary>
    public virtual int @get(int ix) {
        java.lang.Integer result = (java.lang.Integer
        )arr.@get(ix);
        return result.intValue();
    }
    public virtual int find(int elem) {
        return arr.find((object)new java.lang.Integer(elem));
    }
    /// <summary>
    /// Appends each int directly, so the route 0, 2 prints as "[0, 2]" and an empty route as "[]".
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for (int i = 0; i < size(); ++i) {
            sb.append(@get(i));
            if (i < size() - 1)
                sb.append(", ");
        }
        sb.append("]");
        return sb.ToString();
    }
    public override int GetHashCode() {
        return arr.GetHashCode();
    }
    [com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
