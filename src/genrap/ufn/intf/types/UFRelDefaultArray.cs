/*
 * Wraps an ObjectArray as an immutable list of UFRelDefault elements. Every change method hands
 * the request to the wrapped array and wraps the array it returns in a new instance, leaving this
 * one unchanged. Adding, putting or inserting a null element is rejected before the array is
 * touched, and equality and hashing are delegated to the wrapped array.
 */
using System;

using Enum = com.ms.vjsharp.lang.EnumImpl;
using Integer = com.ms.vjsharp.lang.IntegerImpl;

namespace genrap.ufn.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFRelDefaultArray : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared instance built by the public constructor over ObjectArray.ZERO.
	/// </summary>
	public static /*final */UFRelDefaultArray EMPTY = new UFRelDefaultArray();
    private /*final */schema.runtime.@internal.datatypes.ObjectArray arr;


    private UFRelDefaultArray(schema.runtime.@internal.datatypes.ObjectArray arr)
{
        this.arr = arr;
    }


    public UFRelDefaultArray()
: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
    }


    public virtual bool eq(UFRelDefaultArray obj)
{
        // Expects a non-null argument; Equals does the null and type check before calling here.
        return this.arr.Equals(obj.arr);
    }


    public override /*virtual */bool Equals(System.Object/*java.lang.Object*/ obj)
{
        return obj != null && obj is UFRelDefaultArray && this.eq((UFRelDefaultArray)obj) ? true : false;
    }


    public virtual int size()
{
        return this.arr.size();
    }


    public virtual UFRelDefaultArray @add(UFRelDefault elem)
{
        schema.runtime.err.SchemaException.ensure((elem == null?0:1) != 0);
        return new UFRelDefaultArray(this.arr.@add(/*(System.Object)*/elem));
    }


    public virtual UFRelDefaultArray put(int i, UFRelDefault elem)
{
        schema.runtime.err.SchemaException.ensure((elem == null?0:1) != 0);
        return new UFRelDefaultArray(this.arr.put(i, /*(System.Object)*/elem));
    }


    public virtual UFRelDefaultArray insert(int pos, UFRelDefault elem)
{
        schema.runtime.err.SchemaException.ensure((elem == null?0:1) != 0);
        return new UFRelDefaultArray(this.arr.insert(pos, /*(System.Object)*/elem));
    }


    public virtual UFRelDefaultArray @remove(int/*java.lang.Integer*/ index)
{
        return new UFRelDefaultArray(this.arr.@remove(index));
    }


    public virtual UFRelDefaultArray move(int oldpos, int newpos)
{
        return new UFRelDefaultArray(this.arr.move(oldpos, newpos));
    }


    /// <summary>
    /// Appends obj's elements one by one through add, building a new instance for each element. For
    /// example, [a] concat [b, c] goes from [a] to [a, b] to [a, b, c], and an empty obj returns
    /// this same instance.
    /// </summary>
    public virtual UFRelDefaultArray concat(UFRelDefaultArray obj)
{
        UFRelDefaultArray result = this;
        for (int i = 0; i < obj.size(); i++)
        {
            result = result.@add(obj.@get(i));
        }
        return result;
    }


    public virtual UFRelDefault @get(int/*java.lang.Integer*/ ix)
{
        return (UFRelDefault)this.arr.@get(ix);
    }


    public virtual int find(UFRelDefault elem)
{
        return this.arr.find(/*(System.Object)*/elem);
    }

    public override /*virtual*/ System.String/*java.lang.String*/ ToString()
{
        java.lang.StringBuffer/*java.lang.StringBuffer*/ sb = new java.lang.StringBuffer/*java.lang.StringBuffer*/();
        sb.append(/*(System.Object)*/"[");
        int i = 0;
        // Separators go only between elements, so two elements print as [x, y] and an empty array
        // as [].
        for (; i < this.size(); i++)
        {
            sb.append(/*(System.Object)*/this.@get(i));

            if (i < this.size() - 1)
            {
                sb.append(/*(System.Object)*/", ");
            }
        }
        sb.append(/*(System.Object)*/"]");

        return sb.ToString();
    }


    public override /*virtual*/ int GetHashCode()
{
        return this.arr.GetHashCode();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
{
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}}
