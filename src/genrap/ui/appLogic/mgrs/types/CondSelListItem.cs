/*
 * Pairs an integer with a non-null label string as an immutable record for use in a condition
 * selection list. Instances come from create, and setI or setLabel return copies with one field
 * replaced. Equality compares the integer exactly and the label through StringImpl.equals. The
 * hash is computed once and cached.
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
/// Custom: CondSelListItem<br />
/// {<br />
/// "i" : i: Int,<br />
/// "label" : label: String<br />
/// }<br />
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CondSelListItem: schema.runtime.datatypes.ImmObject
{

    #region Instance fields
    /// <summary>
    /// Lazily cached hash code, where zero means not computed yet.
    /// </summary>
    private int hash = 0;
    private readonly int i;
    private readonly string label;
    #endregion




    #region Instance constructors
    private CondSelListItem(int i, string label)
    {
        this.i = i;
        this.label = label;
    }//CondSelListItem
    #endregion




    #region Static methods
    public static genrap.ui.appLogic.mgrs.types.CondSelListItem create(int i, string label)
    {
        schema.runtime.err.SchemaException.ensure(true);
        // The label must not be null; the integer accepts any value.
        schema.runtime.err.SchemaException.ensure(label != null);
        return new CondSelListItem(i, label);
    }//create
    #endregion


    #region Constants
    private const System.Int32 TYPE_HASH = 2035388073;
    #endregion

    #region Instance methods
    public virtual int getI()
    {
        return this.i;
    }//getI

    public virtual string getLabel()
    {
        return this.label;
    }//getLabel

    /// <summary>
    /// Returns a new item with i replaced and the same label; this instance is not modified.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.CondSelListItem setI(int i)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new CondSelListItem(i, this.label);
    }//setI

    /// <summary>
    /// Returns a new item with the label replaced; a null label fails the ensure check.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.CondSelListItem setLabel(string label)
    {
        schema.runtime.err.SchemaException.ensure(label != null);
        return new CondSelListItem(this.i, label);
    }//setLabel

    public override bool Equals(object obj)
    {
        return obj is CondSelListItem && this.eq((CondSelListItem)obj);
    }//Equals

    public virtual bool eq(CondSelListItem obj)
    {
        if (obj == null)
        {
            return false;
        }//if

        if (this == obj)
        {
            return true;
        }//if

        // The integer is compared first, and a mismatch there skips the label comparison.
        if (!genrap.ui.appLogic.mgrs.types.CondSelListItem.eqI(this, obj) || !genrap.ui.appLogic.mgrs.types.CondSelListItem.eqLabel(this, obj))
        {
            return false;
        }//if

        return true;
    }//eq

    private static bool eqI(genrap.ui.appLogic.mgrs.types.CondSelListItem o1, genrap.ui.appLogic.mgrs.types.CondSelListItem o2)
    {
        int left = o1.getI();
        int right = o2.getI();
        if (left == right)
        {
            return true;
        }//if

        return false;
    }//eqI

    private static bool eqLabel(genrap.ui.appLogic.mgrs.types.CondSelListItem o1, genrap.ui.appLogic.mgrs.types.CondSelListItem o2)
    {
        string left = o1.getLabel();
        string right = o2.getLabel();
        // Labels are compared through StringImpl.equals, with two nulls treated as equal and a
        // single null as unequal.
        if (left == null ? right != null : right == null || !StringImpl.equals(left, right))
        {
            return false;
        }//if

        return true;
    }//eqLabel

    public override string ToString()
    {
        // An item with i 3 and label "Name" prints as {i=3, label=Name}.
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("i=");
        buffer.append(this.getI());
        buffer.append(", ");
        buffer.append("label=");
        buffer.append(this.getLabel());
        buffer.append("}");
        return buffer.ToString();
    }//ToString

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int hash = TYPE_HASH;
            // The integer and the label hash each get a fixed offset before being XORed into
            // TYPE_HASH. The additions wrap on overflow in C#'s default unchecked context instead
            // of throwing.
            hash ^= this.i + -874699495;
            hash ^= StringImpl.hashCode(this.label) + -1602565212;
            // A computed zero is replaced by TYPE_HASH so that the cache check above still works.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }//if

        return hash;
    }//GetHashCode

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        // ObjectImpl.clone runs first and its result is dropped. The copy comes from the shallow
        // base.MemberwiseClone and shares the label string.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }//MemberwiseClone
    #endregion
}//CondSelListItem
}
