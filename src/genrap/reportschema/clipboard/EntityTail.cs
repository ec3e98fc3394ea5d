/*
 * Immutable record of eight tail settings: kind, ident, tail entity type, cut path, root path,
 * maximum quantity, an iteration-group flag and an optional name. Instances come from create,
 * which rejects null for the six object fields other than the name. Each set* method copies every
 * field except the one it replaces. Equality compares all fields in turn through null-tolerant
 * helpers. The hash code is computed once and cached.
 */
using System;
using N = genrap.reportschema.clipboard;
using genrap.odl.intf.types.expr;
using F = genrap.reportschema.clipboard.EntityTail;
using E = schema.runtime.err.SchemaException;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using StringBuffer = java.lang.StringBuffer;
namespace genrap.reportschema.clipboard
{
	public class EntityTail : global::schema.runtime.datatypes.ImmObject
	{
    const int TYPE_HASH=(int)510443251;
      /// <summary>
      /// Lazily filled hash cache; zero means not computed yet.
      /// </summary>
      int hash;
      readonly N.TailKind kind;
      readonly N.TailIdent ident;
      readonly EntityRef tailType;
      readonly LinkPath cutPath;
      readonly LinkPath rootPath;
      readonly Qty maxTailQty;
      readonly bool allowIterGroup;
      readonly String ufname;
        /// <summary>
        /// Performs no checks itself, so create and the set* methods must validate arguments before
        /// calling it.
        /// </summary>
        EntityTail(N.TailKind kind,N.TailIdent ident,EntityRef tailType,LinkPath cutPath,
                LinkPath rootPath,Qty maxTailQty,bool allowIterGroup,String ufname) { this.hash = 0;
            this.kind=kind;
            this.ident=ident;
            this.tailType=tailType;
            this.cutPath=cutPath;
            this.rootPath=rootPath;
            this.maxTailQty=maxTailQty;
            this.allowIterGroup=allowIterGroup;
            this.ufname=ufname;
        }
        /// <summary>
        /// The six object fields other than ufname must be non-null; ufnameOrNull may be null and
        /// is stored as given.
        /// </summary>
        public static N.EntityTail create(N.TailKind kind,N.TailIdent ident,EntityRef tailType,
                LinkPath cutPath,LinkPath rootPath,Qty maxTailQty,bool allowIterGroup,
                String ufnameOrNull) {
            E.ensure(kind!=null);
            E.ensure(ident!=null);
            E.ensure(tailType!=null);
            E.ensure(cutPath!=null);
            E.ensure(rootPath!=null);
            E.ensure(maxTailQty!=null);
            E.ensure(true);
            return new F(kind,ident,tailType,cutPath,rootPath,maxTailQty,allowIterGroup,ufnameOrNull
                    );
        }
        public virtual N.TailKind getKind() { return this.kind; }
        public virtual N.TailIdent getIdent() { return this.ident; }
        public virtual EntityRef getTailType() { return this.tailType; }
        public virtual LinkPath getCutPath() { return this.cutPath; }
        public virtual LinkPath getRootPath() { return this.rootPath; }
        public virtual Qty getMaxTailQty() { return this.maxTailQty; }
        public virtual bool getAllowIterGroup() { return this.allowIterGroup; }
        /// <summary>
        /// Returns null when the tail was created without a name.
        /// </summary>
        public virtual String tryGetUfname() { return this.ufname; }
        /// <summary>
        /// Never mutates this instance: it returns a new tail with only kind replaced, after the
        /// same non-null check create applies.
        /// </summary>
        public virtual N.EntityTail setKind(N.TailKind kind) { E.ensure(kind!=null);return new F(kind,this.ident,this.tailType,
                this.cutPath,this.rootPath,this.maxTailQty,this.allowIterGroup,this.ufname); }
        public virtual N.EntityTail setIdent(N.TailIdent ident) { E.ensure(ident!=null);return new F(this.kind,ident,this.tailType,
                this.cutPath,this.rootPath,this.maxTailQty,this.allowIterGroup,this.ufname); }
        public virtual N.EntityTail setTailType(EntityRef tailType) { E.ensure(tailType!=null);return new F(this.kind,this.ident,tailType,
                this.cutPath,this.rootPath,this.maxTailQty,this.allowIterGroup,this.ufname); }
        public virtual N.EntityTail setCutPath(LinkPath cutPath) { E.ensure(cutPath!=null);return new F(this.kind,this.ident,this.tailType,cutPath,
                this.rootPath,this.maxTailQty,this.allowIterGroup,this.ufname); }
        public virtual N.EntityTail setRootPath(LinkPath rootPath) { E.ensure(rootPath!=null);return new F(this.kind,this.ident,this.tailType,
                this.cutPath,rootPath,this.maxTailQty,this.allowIterGroup,this.ufname); }
        public virtual N.EntityTail setMaxTailQty(Qty maxTailQty) { E.ensure(maxTailQty!=null);return new F(this.kind,this.ident,this.tailType,
                this.cutPath,this.rootPath,maxTailQty,this.allowIterGroup,this.ufname); }
        public virtual N.EntityTail setAllowIterGroup(bool allowIterGroup) { E.ensure(true);return new F(this.kind,this.ident,this.tailType,
                this.cutPath,this.rootPath,this.maxTailQty,allowIterGroup,this.ufname); }
        /// <summary>
        /// The name stays optional, so null is accepted and clears it in the copy.
        /// </summary>
        public virtual N.EntityTail setUfname(String ufnameOrNull) { return new F(this.kind,this.ident,this.tailType,this.cutPath,
                this.rootPath,this.maxTailQty,this.allowIterGroup,ufnameOrNull); }
        public override bool Equals(Object obj) {
            if(!(obj is N.EntityTail)) return false;
            else { if(!eq(((N.EntityTail)obj))) return false;
                else return true; }}
        /// <summary>
        /// Returns false on null, true on the same reference, and otherwise stops at the first
        /// field that differs, in declaration order.
        /// </summary>
        public virtual bool eq(N.EntityTail obj) {
            if(obj==null) return false;
            else { if(object.ReferenceEquals(this,obj)) return true;
                else { if(!eqKind(this,obj)||!eqIdent(this,obj)||!eqTailType(this,obj)||!eqCutPath(this,obj)
                            ||!eqRootPath(this,obj)||!eqMaxTailQty(this,obj)||!eqAllowIterGroup(this,obj
                            )||!eqUfname(this,obj)) return false;
                    else return true;}}}
        /// <summary>
        /// Two nulls count as equal, and exactly one null as unequal. Otherwise TailKind.eq
        /// decides. For example, a null and b non-null returns false at the first test.
        /// </summary>
        static bool eqKind(N.EntityTail o1,N.EntityTail o2) {
            N.TailKind a=o1.getKind();
            N.TailKind b=o2.getKind();
            if(a==null)if(b!=null) return false;
            else {}else if(b==null||!a.eq(b)) return false;
            else return true;return true;
        }
        static bool eqIdent(N.EntityTail o1,N.EntityTail o2) {
            N.TailIdent a=o1.getIdent();
            N.TailIdent b=o2.getIdent();
            if(a==null)if(b!=null) return false;
            else {}else if(b==null||!a.eq(b)) return false;
            else return true;return true;
        }
        static bool eqTailType(N.EntityTail o1,N.EntityTail o2) {
            EntityRef a=o1.getTailType();
            EntityRef b=o2.getTailType();
            if(a==null)if(b!=null) return false;
            else {}else if(b==null||!a.eq(b)) return false;
            else return true;return true;
        }
        static bool eqCutPath(N.EntityTail o1,N.EntityTail o2) {
            LinkPath a=o1.getCutPath();
            LinkPath b=o2.getCutPath();
            if(a==null)if(b!=null) return false;
            else {}else if(b==null||!a.eq(b)) return false;
            else return true;return true;
        }
        static bool eqRootPath(N.EntityTail o1,N.EntityTail o2) {
            LinkPath a=o1.getRootPath();
            LinkPath b=o2.getRootPath();
            if(a==null)if(b!=null) return false;
            else {}else if(b==null||!a.eq(b)) return false;
            else return true;return true;
        }
        static bool eqMaxTailQty(N.EntityTail o1,N.EntityTail o2) {
            Qty a=o1.getMaxTailQty();
            Qty b=o2.getMaxTailQty();
            if(a==null)if(b!=null) return false;
            else {}else if(b==null||!a.eq(b)) return false;
            else return true;return true;
        }
        /// <summary>
        /// A plain value comparison, since a bool cannot be null.
        /// </summary>
        static bool eqAllowIterGroup(N.EntityTail o1,N.EntityTail o2) {
            bool a=o1.getAllowIterGroup();
            bool b=o2.getAllowIterGroup();
            return a==b; }
        /// <summary>
        /// Same null rule as the other helpers, with StringImpl.equals comparing the names'
        /// contents.
        /// </summary>
        static bool eqUfname(N.EntityTail o1,N.EntityTail o2) {
            String a=o1.tryGetUfname();
            String b=o2.tryGetUfname();
            if(a==null)if(b!=null) return false;
            else {}else if(b==null||!StringImpl.equals(a,(Object)b)) return false;
            else return true;return true;
        }
        /// <summary>
        /// Produces text such as {kind=..., ident=..., ..., ufname=...}, with the fields in
        /// declaration order. A missing name is appended as null.
        /// </summary>
        public override String ToString() {
            StringBuffer sb=new StringBuffer();
            sb.append("{");
            sb.append("kind=");
            sb.append((Object)this.getKind());
            sb.append(", ");
            sb.append("ident=");
            sb.append((Object)this.getIdent());
            sb.append(", ");
            sb.append("tailType=");
            sb.append((Object)this.getTailType());
            sb.append(", ");
            sb.append("cutPath=");
            sb.append((Object)this.getCutPath());
            sb.append(", ");
            sb.append("rootPath=");
            sb.append((Object)this.getRootPath());
            sb.append(", ");
            sb.append("maxTailQty=");
            sb.append((Object)this.getMaxTailQty());
            sb.append(", ");
            sb.append("allowIterGroup=");
            sb.append(this.getAllowIterGroup());
            sb.append(", ");
            sb.append("ufname=");
            sb.append(this.tryGetUfname());
            sb.append("}");
            return sb.ToString();
        }
        /// <summary>
        /// Starts from a seed and XORs in each field's hash plus a per-field offset, so equal
        /// values in different fields shift the result differently.
        /// </summary>
        public override int GetHashCode() {
            if(hash==0) {
                int h=510443251;
                // kind, ident, tailType, cutPath, rootPath and maxTailQty are read without null
                // checks because create and the setters keep them non-null.
                h^=this.kind.GetHashCode()+-605906716;
                h^=this.ident.GetHashCode()+-1605243232;
                h^=this.tailType.GetHashCode()+2100086010;
                h^=this.cutPath.GetHashCode()+-1275901385;
                h^=this.rootPath.GetHashCode()+-1666364041;
                h^=this.maxTailQty.GetHashCode()+1827988370;
                // Each flag value contributes its own fixed constant.
                h^=((!this.allowIterGroup)?(int)-732877391:(int)732877390);
                // A missing name contributes only its offset, so null and a name whose hash is
                // zero give the same term.
                h^=((this.ufname!=null)?StringImpl.hashCode(this.ufname)+2122719724:(int)2122719724);
                // Zero is swapped for TYPE_HASH because zero marks an empty cache.
                hash=h!=0?h:TYPE_HASH;}
            return hash;
        }
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();}}
}
