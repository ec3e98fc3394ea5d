/*
 * Holds three linked parts together as one immutable value: a scalar link path, an
 * attribute-or-expression, and an entity reference. The static create method and the three setters
 * all reject null parts before calling the private constructor. Because of that, eq and
 * GetHashCode can rely on every field being set. Each setter returns a new instance that keeps the
 * other two fields, so a chain such as setLinkPath(p).setEntityRef(e) builds a new value at each
 * step and leaves the original unchanged. Equality compares each part through that part's own eq
 * method.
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
/// Custom: ColSelSelectedAttr<br /><br />
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ColSelSelectedAttr: schema.runtime.datatypes.ImmObject
{

    #region Instance fields
    /// <summary>
    /// Lazily cached hash code. Zero marks it as not yet computed.
    /// </summary>
    private int hash = 0;
    private readonly genrap.odl.intf.types.query.ScalarLinkPath linkPath;
    private readonly genrap.ufn.intf.types.AttrOrExpr attrOrExpr;
    private readonly genrap.odl.intf.types.expr.EntityRef entityRef;
    #endregion




    #region Instance constructors
    /// <summary>
    /// This constructor does no checking of its own; the non-null rule is enforced by create and
    /// the setters, which are its only callers.
    /// </summary>
    private ColSelSelectedAttr(genrap.odl.intf.types.query.ScalarLinkPath linkPath, genrap.ufn.intf.types.AttrOrExpr attrOrExpr, genrap.odl.intf.types.expr.EntityRef entityRef)
    {
        this.linkPath = linkPath;
        this.attrOrExpr = attrOrExpr;
        this.entityRef = entityRef;
    }//ColSelSelectedAttr
    #endregion




    #region Static methods
    public static genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr create(genrap.odl.intf.types.query.ScalarLinkPath linkPath, genrap.ufn.intf.types.AttrOrExpr attrOrExpr, genrap.odl.intf.types.expr.EntityRef entityRef)
    {
        // All three parts are required; a null in any one of them fails its ensure check before
        // any object is built.
        schema.runtime.err.SchemaException.ensure(linkPath != null);
        schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
        schema.runtime.err.SchemaException.ensure(entityRef != null);
        return new ColSelSelectedAttr(linkPath, attrOrExpr, entityRef);
    }//create
    #endregion


    #region Constants
    private const System.Int32 TYPE_HASH = 343512870;
    #endregion

    #region Instance methods
    public virtual genrap.odl.intf.types.query.ScalarLinkPath getLinkPath()
    {
        return this.linkPath;
    }//getLinkPath

    public virtual genrap.ufn.intf.types.AttrOrExpr getAttrOrExpr()
    {
        return this.attrOrExpr;
    }//getAttrOrExpr

    public virtual genrap.odl.intf.types.expr.EntityRef getEntityRef()
    {
        return this.entityRef;
    }//getEntityRef

    /// <summary>
    /// Returns a copy with the link path replaced and the other two fields carried over; this
    /// instance is not modified.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr setLinkPath(genrap.odl.intf.types.query.ScalarLinkPath linkPath)
    {
        schema.runtime.err.SchemaException.ensure(linkPath != null);
        return new ColSelSelectedAttr(linkPath, this.attrOrExpr, this.entityRef);
    }//setLinkPath

    /// <summary>
    /// Same pattern as setLinkPath, applied to the attribute-or-expression field.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr setAttrOrExpr(genrap.ufn.intf.types.AttrOrExpr attrOrExpr)
    {
        schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
        return new ColSelSelectedAttr(this.linkPath, attrOrExpr, this.entityRef);
    }//setAttrOrExpr

    /// <summary>
    /// Same pattern as setLinkPath, applied to the entity reference field.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr setEntityRef(genrap.odl.intf.types.expr.EntityRef entityRef)
    {
        schema.runtime.err.SchemaException.ensure(entityRef != null);
        return new ColSelSelectedAttr(this.linkPath, this.attrOrExpr, entityRef);
    }//setEntityRef

    public override bool Equals(object obj)
    {
        return obj is ColSelSelectedAttr && this.eq((ColSelSelectedAttr)obj);
    }//Equals

    public virtual bool eq(ColSelSelectedAttr obj)
    {
        if (obj == null)
        {
            return false;
        }//if

        if (this == obj)
        {
            return true;
        }//if

        // The three field comparisons short-circuit in order: link path, then
        // attribute-or-expression, then entity reference. The first mismatch returns false without
        // checking the rest.
        if (!genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr.eqLinkPath(this, obj) || !genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr.eqAttrOrExpr(this, obj) || !genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr.eqEntityRef(this, obj))
        {
            return false;
        }//if

        return true;
    }//eq

    private static bool eqLinkPath(genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr o1, genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr o2)
    {
        genrap.odl.intf.types.query.ScalarLinkPath left = o1.getLinkPath();
        genrap.odl.intf.types.query.ScalarLinkPath right = o2.getLinkPath();
        // Two nulls count as equal and a single null as unequal. Otherwise the left value's own eq
        // decides, rather than Equals.
        if (left == null ? right != null : right == null || !left.eq(right))
        {
            return false;
        }//if

        return true;
    }//eqLinkPath

    /// <summary>
    /// Same null-aware comparison as eqLinkPath, applied to the attribute-or-expression field.
    /// </summary>
    private static bool eqAttrOrExpr(genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr o1, genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr o2)
    {
        genrap.ufn.intf.types.AttrOrExpr left = o1.getAttrOrExpr();
        genrap.ufn.intf.types.AttrOrExpr right = o2.getAttrOrExpr();
        if (left == null ? right != null : right == null || !left.eq(right))
        {
            return false;
        }//if

        return true;
    }//eqAttrOrExpr

    /// <summary>
    /// Same null-aware comparison as eqLinkPath, applied to the entity reference field.
    /// </summary>
    private static bool eqEntityRef(genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr o1, genrap.ui.appLogic.mgrs.types.ColSelSelectedAttr o2)
    {
        genrap.odl.intf.types.expr.EntityRef left = o1.getEntityRef();
        genrap.odl.intf.types.expr.EntityRef right = o2.getEntityRef();
        if (left == null ? right != null : right == null || !left.eq(right))
        {
            return false;
        }//if

        return true;
    }//eqEntityRef

    public override string ToString()
    {
        // Produces text of the form {linkPath=..., attrOrExpr=..., entityRef=...}, with each part
        // written by StringBuffer.append.
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("linkPath=");
        buffer.append(this.getLinkPath());
        buffer.append(", ");
        buffer.append("attrOrExpr=");
        buffer.append(this.getAttrOrExpr());
        buffer.append(", ");
        buffer.append("entityRef=");
        buffer.append(this.getEntityRef());
        buffer.append("}");
        return buffer.ToString();
    }//ToString

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // Starts from TYPE_HASH and XORs in each field's GetHashCode after adding a fixed
            // per-field offset. The offsets make a value differ depending on which field it sits
            // in. These calls need non-null fields, which create and the setters guarantee.
            int hash = TYPE_HASH;
            hash ^= this.linkPath.GetHashCode() + -305319793;
            hash ^= this.attrOrExpr.GetHashCode() + 1875149081;
            hash ^= this.entityRef.GetHashCode() + 23143008;
            // A computed zero is replaced by TYPE_HASH, since zero is reserved to mean the hash
            // has not been cached yet.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }//if

        return hash;
    }//GetHashCode

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // ObjectImpl.clone runs first and its result is dropped. The copy returned is the shallow
        // base.MemberwiseClone, which shares the three field objects.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }//MemberwiseClone
    #endregion
}//ColSelSelectedAttr
}
