/*
 * Enumerates three token kinds, space, newline and text, selected by an int variant of 0, 1 or 2.
 * The factories return one shared instance per kind. There is no payload, so equality is just
 * equal variants, and the hash is recomputed on each call instead of being cached.
 */
using com.ms.vjsharp.cor;using com.ms.vjsharp.lang;
using genrap.geom.layout;
using genrap.geom;
using genrap.geom.layout.types;
using genrap.reportschema;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;

namespace genrap.geom.layout.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TokenKind: ImmObject {
    private const int TYPE_HASH=2145182989;

    /// <summary>
    /// One instance per kind, which the create* methods return.
    /// </summary>
    private static readonly genrap.geom.layout.types.TokenKind CONST_SPACE = new TokenKind(0);

    private static readonly genrap.geom.layout.types.TokenKind CONST_NEWLINE = new TokenKind(1);

    private static readonly genrap.geom.layout.types.TokenKind CONST_TEXT = new TokenKind(2);

    private readonly int variant;

    private TokenKind(int variant) {
        this.variant=variant;

    }			
    public static genrap.geom.layout.types.TokenKind createSpace() {
        return CONST_SPACE;

    }
    
    public static genrap.geom.layout.types.TokenKind createNewline() {
        return CONST_NEWLINE;

    }
    
    public static genrap.geom.layout.types.TokenKind createText() {
        return CONST_TEXT;

    }			
    /// <summary>
    /// Checks that the variant is one of the three kinds and throws Err.errM otherwise.
    /// </summary>
    public virtual void match() {
        if (isSpace()) { return; }
        if (isNewline()) { return; }
        if (isText()) { return; }
        throw Err.errM(this);
    
    }			
    public virtual bool isSpace() {
        return variant==0;

    }
    
    public virtual bool isNewline() {
        return (variant==1);

    }
    
    public virtual bool isText() {
        return (variant==2);

    }			
    public override string ToString() {
        if (isSpace()) { return "space"; }
        if (isNewline()) { return "newline"; }
        if (isText()) { return "text"; }
        throw SchemaException.err();

    }			
    /// <summary>
    /// Equal variants alone decide, so a clone of a kind still equals the original even though it
    /// is a different instance.
    /// </summary>
    public virtual bool eq(genrap.geom.layout.types.TokenKind obj) {
        if (obj==null) return false;
        return  (variant==obj.variant);

    }
    
    public override bool Equals(object obj) {
        return obj is genrap.geom.layout.types.TokenKind&&eq((genrap.geom.layout.types.TokenKind)obj);

    }            
    public override int GetHashCode() {
        // Operator precedence makes this (variant*(variant-79)+1601) XOR the seed. Before the XOR,
        // space gives 1601, newline 1523 and text 1447, so the three kinds hash to different
        // values.
        return variant*(variant-79)+1601^2145182989;

    }
	
    /// <summary>
    /// Shallow copy, which equals the original because eq compares only the variant.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();

    }

}

}
