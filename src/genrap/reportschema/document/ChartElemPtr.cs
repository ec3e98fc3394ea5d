/*
 * Represents one addressable part of a chart as a tagged value. An int variant from 0 to 15
 * selects the part, and only variants 1 and 15 carry a payload: a serie number or a BorderPlace.
 * Callers get instances from the create* factories, test them with the is* predicates, and read
 * payloads with asSerie or asBorder, which check the variant first. The fourteen payload-free
 * variants are shared static singletons, but createSerie and createBorder allocate a new instance
 * on each call, so comparisons must go through eq or Equals rather than reference identity.
 * ToString, match and matchUnpack all walk the variants in the same 0..15 order.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.reportschema.document {
public class ChartElemPtr
    : ImmObject
{
    /// <summary>
    /// Mixed into GetHashCode for the payload-free variants. It is also stored in place of a
    /// computed hash of zero, so the cached field never keeps the 0 that means not yet computed.
    /// </summary>
    private const int TYPE_HASH = 685240129;
    /// <summary>
    /// Lazily cached hash, where 0 means not computed yet. It is not readonly because GetHashCode
    /// fills it on first use; recomputing from the readonly fields gives the same value.
    /// </summary>
    private int hash;
    public static ChartElemPtr createTitle()
    {
        return CONST_TITLE;
    }
    public static ChartElemPtr createSerie(int value)
    {
        // The int is boxed to fit the Object payload. Each call returns a new instance, so two
        // serie pointers with the same number are equal by eq but not by reference.
        return new ChartElemPtr(1, (System.Object) value);
    }
    public static ChartElemPtr createXValueLabels()
    {
        return CONST_XVALUELABELS;
    }
    public static ChartElemPtr createYValueLabels()
    {
        return CONST_YVALUELABELS;
    }
    public static ChartElemPtr createBackground()
    {
        return CONST_BACKGROUND;
    }
    public static ChartElemPtr createDataArea()
    {
        return CONST_DATAAREA;
    }
    public static ChartElemPtr createHGridStyle()
    {
        return CONST_HGRIDSTYLE;
    }
    public static ChartElemPtr createVGridStyle()
    {
        return CONST_VGRIDSTYLE;
    }
    public static ChartElemPtr createLegend()
    {
        return CONST_LEGEND;
    }
    public static ChartElemPtr createAxeX()
    {
        return CONST_AXEX;
    }
    public static ChartElemPtr createAxeY()
    {
        return CONST_AXEY;
    }
    public static ChartElemPtr createAxeXLabel()
    {
        return CONST_AXEXLABEL;
    }
    public static ChartElemPtr createAxeYLabel()
    {
        return CONST_AXEYLABEL;
    }
    public static ChartElemPtr createHGridWall()
    {
        return CONST_HGRIDWALL;
    }
    public static ChartElemPtr createVGridWall()
    {
        return CONST_VGRIDWALL;
    }
    public static ChartElemPtr createBorder(BorderPlace value)
    {
        // Variant 15; a null BorderPlace fails the non-null check in the two-argument constructor.
        return new ChartElemPtr(15, value);
    }
        
    /// <summary>
    /// Tag that selects the chart part. The numbers match the is* predicates below, from 0 for
    /// title through 15 for border.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Payload for serie (a boxed int) and border (a BorderPlace); null for every other variant.
    /// </summary>
    private readonly Object value;
    private ChartElemPtr(int variant)
    {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }
    private ChartElemPtr(int variant, System.Object value)
    {
        this.hash = 0;
        // Payload-carrying variants never hold null, so eq and GetHashCode see a null value only
        // for the singleton variants.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    /// <summary>
    /// The static readonly singletons are built once at type initialization, and the one-argument
    /// constructor leaves their value null.
    /// </summary>
    private static readonly ChartElemPtr CONST_TITLE = new ChartElemPtr(0);
    public virtual bool isTitle()
    {
        return variant == 0;
    }
    public virtual bool isSerie()
    {
        return variant == 1;
    }
    public virtual int asSerie()
    {
        // Fails with a SchemaException on any other variant before the unboxing cast is attempted.
        SchemaException.ensure(this.isSerie());
        int result = (System.Int32) value;
        return result;
    }
    private static readonly ChartElemPtr CONST_XVALUELABELS = new ChartElemPtr(2);
    public virtual bool isXValueLabels()
    {
        return variant == 2;
    }
    private static readonly ChartElemPtr CONST_YVALUELABELS = new ChartElemPtr(3);
    public virtual bool isYValueLabels()
    {
        return variant == 3;
    }
    private static readonly ChartElemPtr CONST_BACKGROUND = new ChartElemPtr(4);
    public virtual bool isBackground()
    {
        return variant == 4;
    }
    private static readonly ChartElemPtr CONST_DATAAREA = new ChartElemPtr(5);
    public virtual bool isDataArea()
    {
        return variant == 5;
    }
    private static readonly ChartElemPtr CONST_HGRIDSTYLE = new ChartElemPtr(6);
    public virtual bool isHGridStyle()
    {
        return variant == 6;
    }
    private static readonly ChartElemPtr CONST_VGRIDSTYLE = new ChartElemPtr(7);
    public virtual bool isVGridStyle()
    {
        return variant == 7;
    }
    private static readonly ChartElemPtr CONST_LEGEND = new ChartElemPtr(8);
    public virtual bool isLegend()
    {
        return variant == 8;
    }
    private static readonly ChartElemPtr CONST_AXEX = new ChartElemPtr(9);
    public virtual bool isAxeX()
    {
        return variant == 9;
    }
    private static readonly ChartElemPtr CONST_AXEY = new ChartElemPtr(10);
    public virtual bool isAxeY()
    {
        return variant == 10;
    }
    private static readonly ChartElemPtr CONST_AXEXLABEL = new ChartElemPtr(11);
    public virtual bool isAxeXLabel()
    {
        return variant == 11;
    }
    private static readonly ChartElemPtr CONST_AXEYLABEL = new ChartElemPtr(12);
    public virtual bool isAxeYLabel()
    {
        return variant == 12;
    }
    private static readonly ChartElemPtr CONST_HGRIDWALL = new ChartElemPtr(13);
    public virtual bool isHGridWall()
    {
        return variant == 13;
    }
    private static readonly ChartElemPtr CONST_VGRIDWALL = new ChartElemPtr(14);
    public virtual bool isVGridWall()
    {
        return variant == 14;
    }
    public virtual bool isBorder()
    {
        return variant == 15;
    }
    public virtual BorderPlace asBorder()
    {
        // Same guard as asSerie; the cast then depends on the payload stored by createBorder.
        SchemaException.ensure(this.isBorder());
        return (BorderPlace) value;
    }
        
    /// <summary>
    /// Dispatch skeleton over all sixteen variants. The branches do nothing, and the final else
    /// throws Err.errM when none of the predicates accepts the variant.
    /// </summary>
    public virtual void match()
    {
        if (isTitle())
        {
        }
        else if (isSerie())
        {
        }
        else if (isXValueLabels())
        {
        }
        else if (isYValueLabels())
        {
        }
        else if (isBackground())
        {
        }
        else if (isDataArea())
        {
        }
        else if (isHGridStyle())
        {
        }
        else if (isVGridStyle())
        {
        }
        else if (isLegend())
        {
        }
        else if (isAxeX())
        {
        }
        else if (isAxeY())
        {
        }
        else if (isAxeXLabel())
        {
        }
        else if (isAxeYLabel())
        {
        }
        else if (isHGridWall())
        {
        }
        else if (isVGridWall())
        {
        }
        else if (isBorder())
        {
        }
        else
        {
            throw Err.errM(this);
        }
    }
    /// <summary>
    /// Like match, but the serie and border branches call asSerie and asBorder, so each payload is
    /// fetched through its checked accessor and its cast is exercised.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (isTitle())
        {
        }
        else if (isSerie())
        {
            this.asSerie();
        }
        else if (isXValueLabels())
        {
        }
        else if (isYValueLabels())
        {
        }
        else if (isBackground())
        {
        }
        else if (isDataArea())
        {
        }
        else if (isHGridStyle())
        {
        }
        else if (isVGridStyle())
        {
        }
        else if (isLegend())
        {
        }
        else if (isAxeX())
        {
        }
        else if (isAxeY())
        {
        }
        else if (isAxeXLabel())
        {
        }
        else if (isAxeYLabel())
        {
        }
        else if (isHGridWall())
        {
        }
        else if (isVGridWall())
        {
        }
        else if (isBorder())
        {
            this.asBorder();
        }
        else
        {
            throw Err.errM(this);
        }
    }
        
    /// <summary>
    /// Renders the variant name and adds the payload for the two payload variants; for example,
    /// createSerie(3) gives serie(3).
    /// </summary>
    public override System.String ToString()
    {
        if (isTitle())
        {
            return "title";
        }
        else if (isSerie())
        {
            return "serie" + "(" + asSerie() + ")";
        }
        else if (isXValueLabels())
        {
            return "xValueLabels";
        }
        else if (isYValueLabels())
        {
            return "yValueLabels";
        }
        else if (isBackground())
        {
            return "background";
        }
        else if (isDataArea())
        {
            return "dataArea";
        }
        else if (isHGridStyle())
        {
            return "hGridStyle";
        }
        else if (isVGridStyle())
        {
            return "vGridStyle";
        }
        else if (isLegend())
        {
            return "legend";
        }
        else if (isAxeX())
        {
            return "axeX";
        }
        else if (isAxeY())
        {
            return "axeY";
        }
        else if (isAxeXLabel())
        {
            return "axeXLabel";
        }
        else if (isAxeYLabel())
        {
            return "axeYLabel";
        }
        else if (isHGridWall())
        {
            return "hGridWall";
        }
        else if (isVGridWall())
        {
            return "vGridWall";
        }
        else if (isBorder())
        {
            return "border" + "(" + asBorder() + ")";
        }
        else
        {
            // Reached only if no predicate matches; unlike match, this path throws
            // SchemaException.err rather than Err.errM.
            throw SchemaException.err();
        }
    }
    /// <summary>
    /// Null is never equal, and identical references short-circuit, which covers the shared
    /// singletons. Otherwise the variants must match and the payloads compare by Equals, so two
    /// separately boxed 3s from createSerie are equal.
    /// </summary>
    public virtual bool eq(ChartElemPtr obj)
    {
        if (obj == null)
        {
            return false;
        }
        else if (this == obj)
        {
            return true;
        }
        else if (variant == obj.variant)
        {
            return value == null ? obj.value == null : value.Equals(obj.value);
        }
        return false;
    }
    public  override bool Equals(System.Object obj)
    {
        return obj is ChartElemPtr && eq((ChartElemPtr) obj);
    }
    /// <summary>
    /// Seeds from variant*(variant-79)+1601, then XORs in the payload hash or TYPE_HASH. Title:
    /// 0*(-79)+1601 = 1601, XOR TYPE_HASH. Serie: 1*(-78)+1601 = 1523, XOR the boxed int's hash.
    /// Border: 15*(-64)+1601 = 641, XOR the BorderPlace hash.
    /// </summary>
    public  override int GetHashCode()
    {
        if (hash == 0)
        {
            int sum = variant * (variant - 79) + 1601;
            if (value != null)
            {
                // String payloads hash through StringImpl.hashCode; the boxed int and BorderPlace
                // payloads built by the factories take the GetHashCode branch.
                sum = sum ^ ((value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : ((System.Object) value).GetHashCode());
            }
            else
            {
                sum = sum ^ TYPE_HASH;
            }
            // A sum of 0 is replaced with TYPE_HASH so the cache check above does not recompute on
            // every call.
            this.hash = sum != 0 ? sum : TYPE_HASH;
        }
        return hash;
    }
    /// <summary>
    /// Public virtual wrapper over the protected Object.MemberwiseClone. It calls
    /// ObjectImpl.clone(this) and then returns a shallow copy that shares the payload and carries
    /// the cached hash.
    /// </summary>
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

} // namespace genrap.reportschema.document
