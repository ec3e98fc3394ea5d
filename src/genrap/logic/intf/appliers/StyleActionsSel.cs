/*
 * Immutable set of twelve boolean formatting flags: four alignments plus bold, italic, underline,
 * doubleStrike, shade, singleStrike, sub and sup. Instances come only from create or from a
 * setter, and each setter copies the other eleven flags into a fresh object with just one flag
 * replaced, so the receiver never changes. Equality compares the flags one by one through private
 * helpers that read the virtual getters. The hash is built from the fields on first request and
 * cached in the one field that is written after construction.
 */
namespace genrap.logic.intf.appliers;

using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StyleActionsSel : ImmObject
{
    /// <summary>
    /// Seed for the hash, and also the value stored when the XOR result comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 419301006;
    /// <summary>
    /// Cached hash; zero means it has not been computed yet, and only GetHashCode writes it.
    /// </summary>
    private int hash;
    private readonly bool alignCenter;
    private readonly bool alignLeft;
    private readonly bool alignRight;
    private readonly bool alignJustify;
    private readonly bool bold;
    private readonly bool italic;
    private readonly bool underline;
    private readonly bool doubleStrike;
    private readonly bool shade;
    private readonly bool singleStrike;
    private readonly bool sub;
    private readonly bool sup;
    
    /// <summary>
    /// Private, so every instance passes through create or a setter. All twelve parameters are
    /// positional bools, so a call that swaps two of them still compiles; each call site must keep
    /// exactly this order.
    /// </summary>
    private StyleActionsSel(bool alignCenter, bool alignLeft, bool alignRight, bool alignJustify, bool bold, bool italic, bool underline, bool doubleStrike, bool shade, bool singleStrike, bool sub, bool sup)
    {
        this.hash = 0;
        this.alignCenter = alignCenter;
        this.alignLeft = alignLeft;
        this.alignRight = alignRight;
        this.alignJustify = alignJustify;
        this.bold = bold;
        this.italic = italic;
        this.underline = underline;
        this.doubleStrike = doubleStrike;
        this.shade = shade;
        this.singleStrike = singleStrike;
        this.sub = sub;
        this.sup = sup;
    }
  
    /// <summary>
    /// Accepts any combination of flags, including several alignment flags at once or none at all;
    /// nothing here makes them exclusive. Example: create(false, true, false, false, true, false,
    /// false, false, false, false, false, false) gives a left-aligned, bold selection.
    /// </summary>
    public static StyleActionsSel create(bool alignCenter, bool alignLeft, bool alignRight, bool alignJustify, bool bold, bool italic, bool underline, bool doubleStrike, bool shade, bool singleStrike, bool sub, bool sup)
    {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
    
    /// <summary>
    /// Getters are virtual, and equality and ToString go through them, while GetHashCode reads the
    /// fields directly.
    /// </summary>
    public virtual bool getAlignCenter()
    {
        return this.alignCenter;
    }
  
    public virtual bool getAlignLeft()
    {
        return this.alignLeft;
    }
  
    public virtual bool getAlignRight()
    {
        return this.alignRight;
    }
  
    public virtual bool getAlignJustify()
    {
        return this.alignJustify;
    }
  
    public virtual bool getBold()
    {
        return this.bold;
    }
  
    public virtual bool getItalic()
    {
        return this.italic;
    }
  
    public virtual bool getUnderline()
    {
        return this.underline;
    }
  
    public virtual bool getDoubleStrike()
    {
        return this.doubleStrike;
    }
  
    public virtual bool getShade()
    {
        return this.shade;
    }
  
    public virtual bool getSingleStrike()
    {
        return this.singleStrike;
    }
  
    public virtual bool getSub()
    {
        return this.sub;
    }
  
    public virtual bool getSup()
    {
        return this.sup;
    }
  
    /// <summary>
    /// Like every setter below, this builds a new instance with only the named flag replaced.
    /// setAlignCenter(true) on an object whose alignLeft is true leaves alignLeft true as well, so
    /// moving from one alignment to another takes two calls.
    /// </summary>
    public virtual StyleActionsSel setAlignCenter(bool alignCenter)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setAlignLeft(bool alignLeft)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setAlignRight(bool alignRight)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setAlignJustify(bool alignJustify)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setBold(bool bold)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setItalic(bool italic)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setUnderline(bool underline)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setDoubleStrike(bool doubleStrike)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setShade(bool shade)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setSingleStrike(bool singleStrike)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setSub(bool sub)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    public virtual StyleActionsSel setSup(bool sup)
    {
        SchemaException.ensure(true);
        return new StyleActionsSel(alignCenter, alignLeft, alignRight, alignJustify, bold, italic, underline, doubleStrike, shade, singleStrike, sub, sup);
    }
  
    /// <summary>
    /// The type check rejects null and objects of other classes before eq runs, so eq receives only
    /// a StyleActionsSel.
    /// </summary>
    public override bool Equals(object obj)
    {
        return (obj is StyleActionsSel) && eq((StyleActionsSel) obj);
    }
  
    /// <summary>
    /// Null gives false, and the same reference gives true without reading any flags.
    /// </summary>
    public virtual bool eq(StyleActionsSel obj)
    {
        if (obj == null)
        {
            return false;
        }
        
        if (this == (object) obj)
        {
            return true;
        }
        
        // All twelve flags must match; && stops at the first mismatch, in declaration order.
        return (eqAlignCenter(this, obj) && eqAlignLeft(this, obj) && eqAlignRight(this, obj) && eqAlignJustify(this, obj) && eqBold(this, obj) && eqItalic(this, obj) && eqUnderline(this, obj) && eqDoubleStrike(this, obj) && eqShade(this, obj) && eqSingleStrike(this, obj) && eqSub(this, obj) && eqSup(this, obj));
    }
  
    /// <summary>
    /// Each helper compares one flag through the public getters, so a subclass that overrides a
    /// getter changes what equality sees for that flag.
    /// </summary>
    private static bool eqAlignCenter(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getAlignCenter();
        bool v = o2.getAlignCenter();
        return u == v;
    }
  
    private static bool eqAlignLeft(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getAlignLeft();
        bool v = o2.getAlignLeft();
        return u == v;
    }
  
    private static bool eqAlignRight(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getAlignRight();
        bool v = o2.getAlignRight();
        return u == v;
    }
  
    private static bool eqAlignJustify(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getAlignJustify();
        bool v = o2.getAlignJustify();
        return u == v;
    }
  
    private static bool eqBold(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getBold();
        bool v = o2.getBold();
        return u == v;
    }
  
    private static bool eqItalic(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getItalic();
        bool v = o2.getItalic();
        return u == v;
    }
  
    private static bool eqUnderline(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getUnderline();
        bool v = o2.getUnderline();
        return u == v;
    }
  
    private static bool eqDoubleStrike(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getDoubleStrike();
        bool v = o2.getDoubleStrike();
        return u == v;
    }
  
    private static bool eqShade(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getShade();
        bool v = o2.getShade();
        return u == v;
    }
  
    private static bool eqSingleStrike(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getSingleStrike();
        bool v = o2.getSingleStrike();
        return u == v;
    }
  
    private static bool eqSub(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getSub();
        bool v = o2.getSub();
        return u == v;
    }
  
    private static bool eqSup(StyleActionsSel o1, StyleActionsSel o2)
    {
        bool u = o1.getSup();
        bool v = o2.getSup();
        return u == v;
    }
    
    /// <summary>
    /// Lists all twelve flags in declaration order, for example "{alignCenter=true,
    /// alignLeft=false, ..., sup=false}", with StringBuffer.append(bool) supplying the true/false
    /// text.
    /// </summary>
    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();
        
        sb.append("{");
        sb.append("alignCenter=");
        sb.append(getAlignCenter());
        sb.append(", ");
        sb.append("alignLeft=");
        sb.append(getAlignLeft());
        sb.append(", ");
        sb.append("alignRight=");
        sb.append(getAlignRight());
        sb.append(", ");
        sb.append("alignJustify=");
        sb.append(getAlignJustify());
        sb.append(", ");
        sb.append("bold=");
        sb.append(getBold());
        sb.append(", ");
        sb.append("italic=");
        sb.append(getItalic());
        sb.append(", ");
        sb.append("underline=");
        sb.append(getUnderline());
        sb.append(", ");
        sb.append("doubleStrike=");
        sb.append(getDoubleStrike());
        sb.append(", ");
        sb.append("shade=");
        sb.append(getShade());
        sb.append(", ");
        sb.append("singleStrike=");
        sb.append(getSingleStrike());
        sb.append(", ");
        sb.append("sub=");
        sb.append(getSub());
        sb.append(", ");
        sb.append("sup=");
        sb.append(getSup());
        sb.append("}");
        
        return sb.ToString();
    }
    
    /// <summary>
    /// Computed once from the fields and then reused; two objects equal under eq have the same
    /// flags and therefore the same hash.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // Each flag XORs in one of two different fixed constants chosen by its value, so
            // flipping any single flag changes the XOR result.
            int u = TYPE_HASH;
            u ^= this.alignCenter ? 709771370 : -709771371;
            u ^= this.alignLeft ? -1764354724 : 1764354723;
            u ^= this.alignRight ? 1145239399 : -1145239400;
            u ^= this.alignJustify ? -1386645221 : 1386645220;
            u ^= this.bold ? -606169131 : 606169130;
            u ^= this.italic ? 1791722368 : -1791722369;
            u ^= this.underline ? -263242884 : 263242883;
            u ^= this.doubleStrike ? -1681525709 : 1681525708;
            u ^= this.shade ? -1595893027 : 1595893026;
            u ^= this.singleStrike ? -920221846 : 920221845;
            u ^= this.sub ? 1227388656 : -1227388657;
            u ^= this.sup ? 1227388670 : -1227388671;
            // A zero result is replaced by TYPE_HASH, because a stored zero would be read as "not
            // computed" and recomputed on every call.
            this.hash = u != 0 ? u : TYPE_HASH;
        }
        
        return this.hash;
    }
    
    /// <summary>
    /// The shallow copy is made only after ObjectImpl.clone returns; an exception from it stops the
    /// copy.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
}
