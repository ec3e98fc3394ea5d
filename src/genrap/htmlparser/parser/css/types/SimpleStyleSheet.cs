/*
 * Holds an immutable, ordered list of SimpleRule values on top of an ObjectArray. Every edit
 * returns a new SimpleStyleSheet around the array the edit produces and leaves the receiver
 * unchanged, so a sheet is built by chaining from EMPTY, e.g. EMPTY.add(r1).add(r2). add, put and
 * insert refuse null rules. Equality and hashing come from the backing array, and ToString lists
 * each rule's own text in brackets.
 */
using schema.runtime;
using ocean.common;

namespace genrap.htmlparser.parser.css.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SimpleStyleSheet : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly genrap.htmlparser.parser.css.types.SimpleStyleSheet EMPTY = new genrap.htmlparser.parser.css.types.SimpleStyleSheet();
    /// <summary>
    /// Backing store, readonly and assigned only through the private constructor.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    private SimpleStyleSheet(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }
    public SimpleStyleSheet() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }
    /// <summary>
    /// Needs a non-null argument since it reads obj.arr directly; Equals guards against null and
    /// other types with its type test.
    /// </summary>
    public virtual bool eq(genrap.htmlparser.parser.css.types.SimpleStyleSheet obj) {
        return arr.Equals((object)obj.arr);
    }
    public override bool Equals(object obj) {
        return obj is genrap.htmlparser.parser.css.types.SimpleStyleSheet && eq((genrap.htmlparser.parser.css.types.SimpleStyleSheet)obj);
    }
    public virtual int size() {
        return arr.size();
    }
    /// <summary>
    /// The null check runs before the array is touched, and the receiver stays as it was whether
    /// the check passes or fails.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.SimpleStyleSheet @add(genrap.htmlparser.parser.css.types.SimpleRule elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new genrap.htmlparser.parser.css.types.SimpleStyleSheet(arr.@add((object)elem));
    }
    public virtual genrap.htmlparser.parser.css.types.SimpleStyleSheet put(int i, genrap.htmlparser.parser.css.types.SimpleRule elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new genrap.htmlparser.parser.css.types.SimpleStyleSheet(arr.put(i, (object)elem));
    }
    public virtual genrap.htmlparser.parser.css.types.SimpleStyleSheet insert(int pos, genrap.htmlparser.parser.css.types.SimpleRule elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new genrap.htmlparser.parser.css.types.SimpleStyleSheet(arr.insert(pos, (object)elem));
    }
    public virtual genrap.htmlparser.parser.css.types.SimpleStyleSheet @remove(int index) {
        return new genrap.htmlparser.parser.css.types.SimpleStyleSheet(arr.@remove(index));
    }
    public virtual genrap.htmlparser.parser.css.types.SimpleStyleSheet move(int oldpos, int newpos) {
        return new genrap.htmlparser.parser.css.types.SimpleStyleSheet(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Adds obj's rules one at a time through add, so [r1].concat([r2]) gives [r1, r2]; an empty
    /// obj returns this itself.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.SimpleStyleSheet concat(genrap.htmlparser.parser.css.types.SimpleStyleSheet obj) {
        genrap.htmlparser.parser.css.types.SimpleStyleSheet result = this;
        for (int i = 0; i < obj.size(); ++i)
            result = result.@add(obj.@get(i));
        return result;
    }
    /// <summary>
    /// The cast holds because rules only enter through add, put and insert, which take SimpleRule.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.SimpleRule @get(int ix) {
        genrap.htmlparser.parser.css.types.SimpleRule result = (genrap.htmlparser.parser.css.types.SimpleRule
        )arr.@get(ix);
        return result;
    }
    public virtual int find(genrap.htmlparser.parser.css.types.SimpleRule elem) {
        return arr.find((object)elem);
    }
    /// <summary>
    /// Separators go only between rules: with two rules the output is "[x, y]", where x and y are
    /// each rule's text, and an empty sheet gives "[]".
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for (int i = 0; i < size(); ++i) {
            sb.append((object)@get(i));
            if (i < size() - 1)
                sb.append(", ");
        }
        sb.append("]");
        return sb.ToString();
    }
    public override int GetHashCode() {
        return arr.GetHashCode();
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        // Calls ObjectImpl.clone and discards its result, then returns a shallow copy from the
        // base that shares arr.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
