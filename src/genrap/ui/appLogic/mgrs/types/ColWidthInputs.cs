/*
 * Provides an immutable list of StringInput elements backed by an ObjectArray. Every change,
 * whether add, put, insert, remove or move, wraps the ObjectArray returned by the matching
 * operation in a new ColWidthInputs and leaves this instance untouched. Only add, put and insert
 * take an element, and they reject a null one. Equality and hashing are passed straight to the
 * backing array.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using Math = System.Math;
using ocean.common;
using genrap.ui;
using genrap.ui.appLogic;
using genrap.ui.appLogic.dialog;
using java.lang;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;

namespace genrap.ui.appLogic.mgrs.types{
/// <summary>
/// Custom: ColWidthInputs<br /><br />
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ColWidthInputs: schema.runtime.datatypes.ImmObject
{
    #region Constants
    /// <summary>
    /// Shared empty list, built on ObjectArray.ZERO through the public constructor.
    /// </summary>
    public static readonly genrap.ui.appLogic.mgrs.types.ColWidthInputs EMPTY = new genrap.ui.appLogic.mgrs.types.ColWidthInputs();
    #endregion

    #region Instance fields

    /// <summary>
    /// Backing storage; elements are stored as objects and cast back to StringInput in get.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    #endregion




    #region Instance constructors
    private ColWidthInputs(schema.runtime.@internal.datatypes.ObjectArray arr)
    {
        this.arr = arr;
    }//ColWidthInputs

    public ColWidthInputs(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }//ColWidthInputs
    #endregion

    #region Instance methods

    /// <summary>
    /// Compares the backing arrays with Equals. The argument is dereferenced without a null check.
    /// </summary>
    public virtual bool eq(ColWidthInputs obj)
    {
        return arr.Equals(obj.arr);
    }//eq

    public override bool Equals(object obj)
    {
        return obj is ColWidthInputs && this.eq((ColWidthInputs)obj);
    }//Equals

    public virtual int size()
    {
        return arr.size();
    }//size

    /// <summary>
    /// The element is checked for null here, before the backing array is asked for its updated
    /// copy.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.ColWidthInputs add(genrap.ui.appLogic.dialog.types.StringInput elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ColWidthInputs(arr.add(elem));
    }//add

    public virtual genrap.ui.appLogic.mgrs.types.ColWidthInputs put(int i, genrap.ui.appLogic.dialog.types.StringInput elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ColWidthInputs(arr.put(i, elem));
    }//put

    public virtual genrap.ui.appLogic.mgrs.types.ColWidthInputs insert(int pos, genrap.ui.appLogic.dialog.types.StringInput elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ColWidthInputs(arr.insert(pos, elem));
    }//insert

    public virtual genrap.ui.appLogic.mgrs.types.ColWidthInputs remove(int index)
    {
        return new ColWidthInputs(arr.remove(index));
    }//remove

    /// <summary>
    /// Both positions are passed unchanged to ObjectArray.move.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.ColWidthInputs move(int oldpos, int newpos)
    {
        return new ColWidthInputs(arr.move(oldpos, newpos));
    }//move

    /// <summary>
    /// Feeds each element of obj, in index order from 0, through add, creating one intermediate
    /// list per element. An empty obj returns this same instance.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.ColWidthInputs concat(genrap.ui.appLogic.mgrs.types.ColWidthInputs obj)
    {
        genrap.ui.appLogic.mgrs.types.ColWidthInputs result = this;
        for (int i = 0; i < obj.size(); i++)
        {
            result = result.add(obj.get(i));
        }//for
        return result;
    }//concat

    public virtual genrap.ui.appLogic.dialog.types.StringInput get(int ix)
    {
        // The cast assumes every stored element is a StringInput, which holds as long as elements
        // enter only through add, put or insert.
        genrap.ui.appLogic.dialog.types.StringInput val = (genrap.ui.appLogic.dialog.types.StringInput)arr.get(ix);

        return val;
    }//get

    public virtual int find(genrap.ui.appLogic.dialog.types.StringInput elem)
    {
        return arr.find(elem);
    }//find

    /// <summary>
    /// Elements are joined with ", " inside brackets, so an empty list prints as [] and two
    /// elements print as [a, b].
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("[");
        for (int i = 0; i < size(); i++)
        {
            buffer.append(this.get(i));
            if (i < size() - 1)
            {
                buffer.append(", ");
            }//if
        }//for
        buffer.append("]");
        return buffer.ToString();
    }//ToString

    public override int GetHashCode()
    {
        // Not cached; each call asks the backing array for its hash.
        return arr.GetHashCode();
    }//GetHashCode

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // ObjectImpl.clone runs first and its result is dropped. The shallow base.MemberwiseClone
        // shares the same backing array, which is never modified in place.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }//MemberwiseClone
    #endregion
}//ColWidthInputs
}
