/*
 * Pairs a text string with an IntArray of paragraph-element pointers as one immutable value.
 * create and the two setters require both parts to be non-null, and each returns a new object. A
 * setter carries the other field over unchanged. Equality compares the text with StringImpl.equals
 * and the arrays with IntArray.eq. The hash is computed once from both parts and cached.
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
public class TextWithParElemPtrs: ImmObject {
    private const int TYPE_HASH=-1856460414;
	
    /// <summary>
    /// 0 means the hash is not yet computed.
    /// </summary>
    private int hash=0;
	
    private readonly string text;
    
    private readonly genrap.geom.layout.types.IntArray parElemPtrs;
    
    private TextWithParElemPtrs(string text,genrap.geom.layout.types.IntArray parElemPtrs) {
        this.text=text;
        this.parElemPtrs=parElemPtrs;
    
    }			
    
    /// <summary>
    /// Only null is rejected, so an empty text and an empty IntArray are both accepted. Nothing
    /// here ties the array length to the text length.
    /// </summary>
    public static genrap.geom.layout.types.TextWithParElemPtrs create(string text,genrap.geom.layout.types.IntArray parElemPtrs) {
        SchemaException.ensure(text!=null);
        SchemaException.ensure(parElemPtrs!=null);
        return new genrap.geom.layout.types.TextWithParElemPtrs(text,        parElemPtrs);

    }			
    public virtual string getText() {
        return text;
    
    }
    
    public virtual genrap.geom.layout.types.IntArray getParElemPtrs() {
        return parElemPtrs;
    
    }
    
    /// <summary>
    /// Returns a new object with the new text and the same parElemPtrs reference, leaving the
    /// receiver unchanged.
    /// </summary>
    public virtual genrap.geom.layout.types.TextWithParElemPtrs setText(string text) {
        SchemaException.ensure(text!=null);
        return new genrap.geom.layout.types.TextWithParElemPtrs(text,        parElemPtrs);
    
    }
    
    public virtual genrap.geom.layout.types.TextWithParElemPtrs setParElemPtrs(genrap.geom.layout.types.IntArray parElemPtrs) {
        SchemaException.ensure(parElemPtrs!=null);
        return new genrap.geom.layout.types.TextWithParElemPtrs(text,        parElemPtrs);
    
    }			
    public override bool Equals(object obj) {
        return obj is genrap.geom.layout.types.TextWithParElemPtrs&&eq((genrap.geom.layout.types.TextWithParElemPtrs)obj);

    }			
    public virtual bool eq(genrap.geom.layout.types.TextWithParElemPtrs obj) {
        if (obj==null) return false;
        if (this==obj) return true;
        return  eqText(this,obj)&&        eqParElemPtrs(this,obj);

    }			
    private static bool eqText(genrap.geom.layout.types.TextWithParElemPtrs o1,genrap.geom.layout.types.TextWithParElemPtrs o2) {
        string x1=o1.getText();
        string x2=o2.getText();
        // Compares string content through StringImpl.equals rather than by reference.
        return x1==null?x2==null:x2!=null&&StringImpl.equals(x1,x2);
    
    }
    
    /// <summary>
    /// IntArray.eq decides. The null branches only matter for objects whose parts were never
    /// checked, because create and the setters require non-null parts.
    /// </summary>
    private static bool eqParElemPtrs(genrap.geom.layout.types.TextWithParElemPtrs o1,genrap.geom.layout.types.TextWithParElemPtrs o2) {
        genrap.geom.layout.types.IntArray x1=o1.getParElemPtrs();
        genrap.geom.layout.types.IntArray x2=o2.getParElemPtrs();
        return x1==null?x2==null:x2!=null&&x1.eq(x2);
    
    }
	
    /// <summary>
    /// The text is appended as it is, without quotes or escaping, giving {text=...,
    /// parElemPtrs=...}.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer b=new java.lang.StringBuffer();
        b.append("{");
        b.append("text=");b.append(getText());
        b.append(", ");
        b.append("parElemPtrs=");b.append((object)getParElemPtrs());
        b.append("}");
        return b.ToString();
    
    }
    
    /// <summary>
    /// XORs into the seed the text's StringImpl hash and the array's hash, each offset by its own
    /// constant. A result of 0 is replaced by the seed so the cache marker stays distinct.
    /// </summary>
    public override int GetHashCode() {
        if (hash==0) {
            int h=-1856460414;
            h^=StringImpl.hashCode(text)+-605642115;
            h^=parElemPtrs.GetHashCode()+-1616365595;
            hash=(h==0)?-1856460414:h;
        }
        return hash;
    
    }
	
    /// <summary>
    /// Returns a shallow copy that shares the text and the array with the original.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    
    }
    
}

}
