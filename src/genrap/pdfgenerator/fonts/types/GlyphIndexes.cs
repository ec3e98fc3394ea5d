/*
 * Holds a list of `int` glyph indexes as an immutable value, backed by an `ObjectArray` of boxed
 * `Integer`. Every change method (`add`, `put`, `insert`, `remove`, `move`) applies the matching
 * `ObjectArray` operation. It then wraps the returned array in a new `GlyphIndexes`, so callers
 * must keep the returned object. Reads unbox through `get`. Equality and hashing are left to the
 * backing array.
 */
namespace genrap.pdfgenerator.fonts.types
{

using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] 
public class GlyphIndexes : ImmObject
{

    /// <summary>
    /// A shared empty list, built the same way as the public constructor on `ObjectArray.ZERO`.
    /// </summary>
    public static readonly GlyphIndexes EMPTY = new GlyphIndexes();

    private readonly ObjectArray arr;

    private GlyphIndexes(ObjectArray arr)
    {
        this.arr = arr;
    }

    public GlyphIndexes() : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(GlyphIndexes obj)
    {
        return this.arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj)
    {
        return obj is GlyphIndexes && this.eq((GlyphIndexes)obj);
    }

    public virtual int size()
    {
        return this.arr.size();
    }

    public virtual GlyphIndexes add(int elem)
    {
        SchemaException.ensure(true);
        // Each `int` is boxed into a `java.lang.Integer` so it can be stored in `ObjectArray`;
        // `get` reverses this.
        return new GlyphIndexes(this.arr.add(new Integer(elem)));
    }

    public virtual GlyphIndexes put(int i, int elem)
    {
        SchemaException.ensure(true);
        return new GlyphIndexes(this.arr.put(i, new Integer(elem)));
    }

    public virtual GlyphIndexes insert(int pos, int elem)
    {
        SchemaException.ensure(true);
        return new GlyphIndexes(this.arr.insert(pos, new Integer(elem)));
    }

    public virtual GlyphIndexes remove(int index)
    {
        return new GlyphIndexes(this.arr.remove(index));
    }

    public virtual GlyphIndexes move(int oldpos, int newpos)
    {
        return new GlyphIndexes(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends `obj`'s elements one by one, each `add` producing a new instance. For example, `[1,
    /// 2].concat([3])` steps to `[1, 2, 3]`. If `obj` is empty, this instance itself is returned.
    /// </summary>
    public virtual GlyphIndexes concat(GlyphIndexes obj)
    {
        GlyphIndexes glyphIndexes = this;
        for (int i = 0; i < obj.size(); i++)
        {
            glyphIndexes = glyphIndexes.add(obj.get(i));
        }
        return glyphIndexes;
    }

    public virtual int get(int ix)
    {
        // The cast relies on every stored element being an `Integer`, which holds because `add`,
        // `put` and `insert` all box an `int`.
        Integer value = (Integer)this.arr.get(ix);
        return value.intValue();
    }

    /// <summary>
    /// Searches with a boxed value, so the match depends on `Integer` equality inside
    /// `ObjectArray.find`.
    /// </summary>
    public virtual int find(int elem)
    {
        return this.arr.find(new Integer(elem));
    }

    public override String ToString()
    {
        StringBuffer buf = new StringBuffer();
        buf.append("[");
        for (int i = 0; i < this.size(); i++)
        {
            buf.append(this.get(i));
            // Puts the separator only between elements, giving `[1, 2, 3]`; an empty list prints
            // as `[]`.
            if (i < this.size() - 1)
            {
                buf.append(", ");
            }
        }
        buf.append("]");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        return this.arr.GetHashCode();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
    [JavaFlags(0x408005)]
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}

}
