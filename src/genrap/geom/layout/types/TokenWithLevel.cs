/*
 * Attaches an int level to a Token from the geometry document as one immutable pair. create and
 * setToken require a non-null token, while the level accepts any int, including negatives. Each
 * setter returns a new object. Equality compares the token with Token.eq and the levels by value,
 * and the hash is computed once and cached.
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
public class TokenWithLevel: ImmObject {
    private const int TYPE_HASH=560324741;
	
    /// <summary>
    /// 0 marks a hash that is not yet computed.
    /// </summary>
    private int hash=0;
	
    private readonly genrap.geom.geom_doc.Token token;
    
    private readonly int level;
    
    private TokenWithLevel(genrap.geom.geom_doc.Token token,int level) {
        this.token=token;
        this.level=level;
    
    }			
    
    /// <summary>
    /// The second ensure is always true, so no range is imposed on level.
    /// </summary>
    public static genrap.geom.layout.types.TokenWithLevel create(genrap.geom.geom_doc.Token token,int level) {
        SchemaException.ensure(token!=null);
        SchemaException.ensure(true);
        return new genrap.geom.layout.types.TokenWithLevel(token,        level);

    }			
    public virtual genrap.geom.geom_doc.Token getToken() {
        return token;
    
    }
    
    public virtual int getLevel() {
        return level;
    
    }
    
    public virtual genrap.geom.layout.types.TokenWithLevel setToken(genrap.geom.geom_doc.Token token) {
        SchemaException.ensure(token!=null);
        return new genrap.geom.layout.types.TokenWithLevel(token,        level);
    
    }
    
    /// <summary>
    /// Returns a new pair with the same token reference and the given level.
    /// </summary>
    public virtual genrap.geom.layout.types.TokenWithLevel setLevel(int level) {
        SchemaException.ensure(true);
        return new genrap.geom.layout.types.TokenWithLevel(token,        level);
    
    }			
    public override bool Equals(object obj) {
        return obj is genrap.geom.layout.types.TokenWithLevel&&eq((genrap.geom.layout.types.TokenWithLevel)obj);

    }			
    public virtual bool eq(genrap.geom.layout.types.TokenWithLevel obj) {
        if (obj==null) return false;
        if (this==obj) return true;
        return  eqToken(this,obj)&&        eqLevel(this,obj);

    }			
    /// <summary>
    /// Token.eq decides. The null branches only matter for objects whose token was never checked,
    /// because create and setToken require a non-null token.
    /// </summary>
    private static bool eqToken(genrap.geom.layout.types.TokenWithLevel o1,genrap.geom.layout.types.TokenWithLevel o2) {
        genrap.geom.geom_doc.Token x1=o1.getToken();
        genrap.geom.geom_doc.Token x2=o2.getToken();
        return x1==null?x2==null:x2!=null&&x1.eq(x2);
    
    }
    
    private static bool eqLevel(genrap.geom.layout.types.TokenWithLevel o1,genrap.geom.layout.types.TokenWithLevel o2) {
        int x1=o1.getLevel();
        int x2=o2.getLevel();
        return x1==x2;
    
    }
	
    /// <summary>
    /// Formats the pair as {token=..., level=n}, with the level appended as a number.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer b=new java.lang.StringBuffer();
        b.append("{");
        b.append("token=");b.append((object)getToken());
        b.append(", ");
        b.append("level=");b.append(getLevel());
        b.append("}");
        return b.ToString();
    
    }
    
    /// <summary>
    /// XORs into the seed the token hash plus a constant, and the level plus another constant. For
    /// level 0 the second term is just that constant. A result of 0 is swapped for the seed.
    /// </summary>
    public override int GetHashCode() {
        if (hash==0) {
            int h=560324741;
            h^=token.GetHashCode()+-1594751319;
            h^=level+-1602426828;
            hash=(h==0)?560324741:h;
        }
        return hash;
    
    }
	
    /// <summary>
    /// Shallow copy that shares the token and carries over the cached hash.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    
    }
    
}

}
