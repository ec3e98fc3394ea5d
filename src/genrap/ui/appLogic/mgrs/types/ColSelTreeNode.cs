/*
 * Represents a node in a column-selection tree as an immutable tagged value with five kinds: an
 * attribute-or-expression, an aggregate function, a single relation, a multiple relation, or a
 * folder. Each kind has a factory that fixes its variant code, from 0 to 4, and stores a payload
 * that must not be null. Callers check the kind with an is method and then read the payload with
 * the matching as method, which fails its ensure check on any other kind. The single and multi
 * relation kinds carry the same ToEntityRel type and are told apart only by the variant code.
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
/// Custom: ColSelTreeNode<br /><br />
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ColSelTreeNode: schema.runtime.datatypes.ImmObject
{

    #region Instance fields
    /// <summary>
    /// Lazily cached hash code, where zero means not computed yet.
    /// </summary>
    private int hash = 0;
    /// <summary>
    /// Variant codes: 0 attrOrExpr, 1 aggr, 2 singleRel, 3 multiRel, 4 folder.
    /// </summary>
    private readonly int variant;
    private readonly object value;
    #endregion




    #region Instance constructors
    /// <summary>
    /// This is the only constructor, so every node carries a non-null payload; a null fails the
    /// ensure check.
    /// </summary>
    private ColSelTreeNode(int variant, object value)
    {
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }//ColSelTreeNode
    #endregion




    #region Static methods
    public static genrap.ui.appLogic.mgrs.types.ColSelTreeNode createAttrOrExpr(genrap.ufn.intf.types.AttrOrExpr value)
    {
        return new ColSelTreeNode(0, value);
    }//createAttrOrExpr

    public static genrap.ui.appLogic.mgrs.types.ColSelTreeNode createAggr(genrap.odl.intf.types.expr.AggrFunction value)
    {
        return new ColSelTreeNode(1, value);
    }//createAggr

    public static genrap.ui.appLogic.mgrs.types.ColSelTreeNode createSingleRel(genrap.ui.appLogic.erschema.types.ToEntityRel value)
    {
        // Single and multi relations both wrap a ToEntityRel, so the variant code passed here, 2
        // versus 3 in createMultiRel, is the only thing that separates them.
        return new ColSelTreeNode(2, value);
    }//createSingleRel

    public static genrap.ui.appLogic.mgrs.types.ColSelTreeNode createMultiRel(genrap.ui.appLogic.erschema.types.ToEntityRel value)
    {
        return new ColSelTreeNode(3, value);
    }//createMultiRel

    public static genrap.ui.appLogic.mgrs.types.ColSelTreeNode createFolder(genrap.ufn.intf.types.UFFolder value)
    {
        return new ColSelTreeNode(4, value);
    }//createFolder
    #endregion


    #region Constants
    private const System.Int32 TYPE_HASH = 1363328954;
    #endregion

    #region Instance methods
    public virtual bool isAttrOrExpr()
    {
        return variant == 0;
    }//isAttrOrExpr

    public virtual genrap.ufn.intf.types.AttrOrExpr asAttrOrExpr()
    {
        schema.runtime.err.SchemaException.ensure(isAttrOrExpr());
        return (genrap.ufn.intf.types.AttrOrExpr)value;
    }//asAttrOrExpr

    public virtual bool isAggr()
    {
        return variant == 1;
    }//isAggr

    public virtual genrap.odl.intf.types.expr.AggrFunction asAggr()
    {
        schema.runtime.err.SchemaException.ensure(isAggr());
        return (genrap.odl.intf.types.expr.AggrFunction)value;
    }//asAggr

    public virtual bool isSingleRel()
    {
        return variant == 2;
    }//isSingleRel

    /// <summary>
    /// Calling this on a multi relation node fails the ensure check, even though the payload type
    /// is the same.
    /// </summary>
    public virtual genrap.ui.appLogic.erschema.types.ToEntityRel asSingleRel()
    {
        schema.runtime.err.SchemaException.ensure(isSingleRel());
        return (genrap.ui.appLogic.erschema.types.ToEntityRel)value;
    }//asSingleRel

    public virtual bool isMultiRel()
    {
        return variant == 3;
    }//isMultiRel

    public virtual genrap.ui.appLogic.erschema.types.ToEntityRel asMultiRel()
    {
        schema.runtime.err.SchemaException.ensure(isMultiRel());
        return (genrap.ui.appLogic.erschema.types.ToEntityRel)value;
    }//asMultiRel

    public virtual bool isFolder()
    {
        return variant == 4;
    }//isFolder

    public virtual genrap.ufn.intf.types.UFFolder asFolder()
    {
        schema.runtime.err.SchemaException.ensure(isFolder());
        return (genrap.ufn.intf.types.UFFolder)value;
    }//asFolder

    /// <summary>
    /// Dispatches over the five variants with empty branches. The final else throws Err.errM with
    /// this object for any code outside 0 to 4.
    /// </summary>
    public virtual void match()
    {
        if (isAttrOrExpr())
        {
        }//if
        else if (isAggr())
        {
        }//if
        else if (isSingleRel())
        {
        }//if
        else if (isMultiRel())
        {
        }//if
        else if (isFolder())
        {
        }//if
        else
        {
            throw ocean.common.Err.errM(this);
        }//if
    }//match

    /// <summary>
    /// Each branch calls the matching as method, so that variant's ensure check runs; the unpacked
    /// payloads are discarded.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (isAttrOrExpr())
        {
            this.asAttrOrExpr();
        }//if
        else if (isAggr())
        {
            this.asAggr();
        }//if
        else if (isSingleRel())
        {
            this.asSingleRel();
        }//if
        else if (isMultiRel())
        {
            this.asMultiRel();
        }//if
        else if (isFolder())
        {
            this.asFolder();
        }//if
        else
        {
            throw ocean.common.Err.errM(this);
        }//if
    }//matchUnpack

    public override string ToString()
    {
        if (this.isAttrOrExpr())
        {
            return new java.lang.StringBuffer().append("attrOrExpr(").append(this.asAttrOrExpr()).append(")").ToString();
        }//if

        if (this.isAggr())
        {
            return new java.lang.StringBuffer().append("aggr(").append(this.asAggr()).append(")").ToString();
        }//if

        if (this.isSingleRel())
        {
            // A single relation prints as singleRel(...) and a multi relation as multiRel(...), so
            // the two stay distinguishable in text even with an equal payload.
            return new java.lang.StringBuffer().append("singleRel(").append(this.asSingleRel()).append(")").ToString();
        }//if

        if (this.isMultiRel())
        {
            return new java.lang.StringBuffer().append("multiRel(").append(this.asMultiRel()).append(")").ToString();
        }//if

        if (this.isFolder())
        {
            return new java.lang.StringBuffer().append("folder(").append(this.asFolder()).append(")").ToString();
        }//if

        throw schema.runtime.err.SchemaException.err();
    }//ToString

    public virtual bool eq(ColSelTreeNode obj)
    {
        if (obj == null)
        {
            return false;
        }//if

        if (this == obj)
        {
            return true;
        }//if

        // The variant must match before payloads are compared by Equals. For example,
        // createSingleRel(r) and createMultiRel(r) are unequal because their codes are 2 and 3.
        if (this.variant == obj.variant)
        {
            if (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))
            {
                return true;
            }//if
        }//if

        return false;
    }//eq

    public override bool Equals(object obj)
    {
        return obj is ColSelTreeNode && this.eq((ColSelTreeNode)obj);
    }//Equals

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // The seed depends only on the variant, for example 3*(3-79)+1601 = 1373 for multiRel
            // and 4*(4-79)+1601 = 1301 for folder. The payload's hash is XORed into that seed.
            int hash = this.variant * (this.variant - 79) + 1601;
            if (this.value != null)
            {
                // String payloads are hashed through StringImpl.hashCode and all other payloads
                // through ObjectImpl.hashCode.
                hash ^= this.value is string ? StringImpl.hashCode(((string)this.value)) : ObjectImpl.hashCode(this.value);
            }//if
            else
            {
                hash ^= TYPE_HASH;
            }//if

            // A computed zero is replaced by TYPE_HASH so that the zero check above still means
            // "not cached".
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }//if

        return hash;
    }//GetHashCode

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // ObjectImpl.clone runs first and its result is dropped. The shallow base.MemberwiseClone
        // provides the copy, which shares the payload.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }//MemberwiseClone
    #endregion
}//ColSelTreeNode
}
