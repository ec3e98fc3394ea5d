/*
 * Wraps an ObjectArray so that each edit (add, put, insert, remove, move) puts the array returned
 * by the backing call into a new StringArray, while the receiver's own field is never reassigned.
 * Reads such as size, get and find go straight to the backing array. Equality and hashing are both
 * delegated to that array, so they stay consistent with each other.
 */
using schema.runtime;
using ocean.common;

namespace genrap.htmlparser.parser.css.types
{

/// <summary>
/// Immutable ordered list of non-null strings.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StringArray : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly genrap.htmlparser.parser.css.types.StringArray EMPTY = new genrap.htmlparser.parser.css.types.StringArray();
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }
    /// <summary>
    /// EMPTY is built through this constructor, so the shared empty value wraps ObjectArray.ZERO.
    /// </summary>
    public StringArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }
    public virtual bool eq(genrap.htmlparser.parser.css.types.StringArray obj) {
        // obj.arr is read without a null test, so a null argument throws; Equals reaches here only
        // after its type test has ruled out null.
        return arr.Equals((object)obj.arr);
    }
    public override bool Equals(object obj) {
        return obj is genrap.htmlparser.parser.css.types.StringArray && eq((genrap.htmlparser.parser.css.types.StringArray)obj);
    }
    public virtual int size() {
        return arr.size();
    }
    /// <summary>
    /// Null strings are refused here, as in put and insert.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.StringArray @add(string elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new genrap.htmlparser.parser.css.types.StringArray(arr.@add((object)elem));
    }
    public virtual genrap.htmlparser.parser.css.types.StringArray put(int i, string elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        // The index is not checked here; ObjectArray.put decides what an out-of-range index does.
        return new genrap.htmlparser.parser.css.types.StringArray(arr.put(i, (object)elem));
    }
    public virtual genrap.htmlparser.parser.css.types.StringArray insert(int pos, string elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new genrap.htmlparser.parser.css.types.StringArray(arr.insert(pos, (object)elem));
    }
    public virtual genrap.htmlparser.parser.css.types.StringArray @remove(int index) {
        return new genrap.htmlparser.parser.css.types.StringArray(arr.@remove(index));
    }
    public virtual genrap.htmlparser.parser.css.types.StringArray move(int oldpos, int newpos) {
        return new genrap.htmlparser.parser.css.types.StringArray(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Keeps the order: this list's strings first, then the other's; an empty argument returns this
    /// instance.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.StringArray concat(genrap.htmlparser.parser.css.types.StringArray obj) {
        genrap.htmlparser.parser.css.types.StringArray result = this;
        // Each pass goes through add, so its null check applies and one new instance is made per
        // element: ["a"] concat ["b","c"] builds ["a","b"], then ["a","b","c"].
        for (int i = 0; i < obj.size(); ++i)
            result = result.@add(obj.@get(i));
        return result;
    }
    public virtual string @get(int ix) {
        // The cast holds because add, put and insert store only the strings they are given.
        string result = (string
        )arr.@get(ix);
        return result;
    }
    /// <summary>
    /// Looks up by the backing array's own matching rule.
    /// </summary>
    public virtual int find(string elem) {
        return arr.find((object)elem);
    }
    /// <summary>
    /// Strings are printed unquoted, so ["a, b"] and ["a", "b"] give the same text.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for (int i = 0; i < size(); ++i) {
            sb.append(@get(i));
            // The separator is skipped after the last element, so ["a","b"] prints as "[a, b]" and
            // an empty list as "[]".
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
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        // The value from ObjectImpl.clone is dropped; the copy returned is the shallow one from
        // base.MemberwiseClone, which shares arr with this instance.
        return base.MemberwiseClone();
    }
}
}
