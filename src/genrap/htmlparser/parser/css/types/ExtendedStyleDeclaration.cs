/*
 * Holds an immutable, ordered list of ExtendedProperty values on top of an ObjectArray. The
 * editing methods (add, put, insert, remove, move, concat) never change the receiver. Each one
 * returns a new ExtendedStyleDeclaration around the array that the edit produces, so callers must
 * keep the returned value. add, put and insert reject null elements through
 * SchemaException.ensure. Equality and hashing defer to the wrapped array, and EMPTY is a shared
 * starting point for building lists.
 */
using schema.runtime;
using ocean.common;

namespace genrap.htmlparser.parser.css.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExtendedStyleDeclaration : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration EMPTY = new genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration();
    /// <summary>
    /// Backing store, readonly and assigned only in the private constructor, so an instance never
    /// changes after it is built.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    private ExtendedStyleDeclaration(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }
    /// <summary>
    /// Starts from ObjectArray.ZERO, the same array EMPTY is built on.
    /// </summary>
    public ExtendedStyleDeclaration() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }
    /// <summary>
    /// Needs a non-null argument because it reads obj.arr directly; Equals screens out null and
    /// other types with its type test first.
    /// </summary>
    public virtual bool eq(genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration obj) {
        return arr.Equals((object)obj.arr);
    }
    public override bool Equals(object obj) {
        return obj is genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration && eq((genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration)obj);
    }
    public virtual int size() {
        return arr.size();
    }
    /// <summary>
    /// The null check runs before the array is touched, so a rejected element leaves nothing
    /// half-built.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration @add(genrap.htmlparser.parser.css.types.ExtendedProperty elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration(arr.@add((object)elem));
    }
    public virtual genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration put(int i, genrap.htmlparser.parser.css.types.ExtendedProperty elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration(arr.put(i, (object)elem));
    }
    public virtual genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration insert(int pos, genrap.htmlparser.parser.css.types.ExtendedProperty elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration(arr.insert(pos, (object)elem));
    }
    public virtual genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration @remove(int index) {
        return new genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration(arr.@remove(index));
    }
    public virtual genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration move(int oldpos, int newpos) {
        return new genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Adds the elements of obj one at a time through add, making a new instance per step, so
    /// [a].concat([b, c]) gives [a, b, c]; an empty obj returns this itself.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration concat(genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration obj) {
        genrap.htmlparser.parser.css.types.ExtendedStyleDeclaration result = this;
        for (int i = 0; i < obj.size(); ++i)
            result = result.@add(obj.@get(i));
        return result;
    }
    /// <summary>
    /// The cast holds because elements only enter through add, put and insert, which take
    /// ExtendedProperty.
    /// </summary>
    public virtual genrap.htmlparser.parser.css.types.ExtendedProperty @get(int ix) {
        genrap.htmlparser.parser.css.types.ExtendedProperty result = (genrap.htmlparser.parser.css.types.ExtendedProperty
        )arr.@get(ix);
        return result;
    }
    public virtual int find(genrap.htmlparser.parser.css.types.ExtendedProperty elem) {
        return arr.find((object)elem);
    }
    /// <summary>
    /// Separators go only between elements: two elements a and b give "[a, b]", and an empty list
    /// gives "[]".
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
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
