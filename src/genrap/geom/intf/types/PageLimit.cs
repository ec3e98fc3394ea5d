/*
 * Pairs an LBreak, next, with a HeadersLimit into one immutable value. PageLimits stores these as
 * its elements, and PageWithNextBreak carries one as its limit. Construction goes only through
 * create, which rejects null for either part, and setNext and setHeadersLimit return new
 * instances. Equality and hashing work by value over both parts, and the hash is computed once and
 * then cached.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.intf.types{
public class PageLimit: ImmObject{
        private const int TYPE_HASH=-1424991668;
        private int hash;private readonly LBreak next;private readonly HeadersLimit headersLimit;private PageLimit (LBreak next,HeadersLimit headersLimit){this.next=next;this.headersLimit=headersLimit;}public  static PageLimit create (LBreak next,HeadersLimit headersLimit){
            // Non-null parts are a precondition for GetHashCode, which calls GetHashCode on both
            // fields without a null test.
            SchemaException.ensure(next!=null);
            SchemaException.ensure(headersLimit!=null);
            return new PageLimit(next,headersLimit);
        }
public virtual LBreak getNext (){return next;}
public virtual HeadersLimit getHeadersLimit (){return headersLimit;}
public virtual PageLimit setNext (LBreak next){
            SchemaException.ensure(next!=null);
            return new PageLimit(next,headersLimit);
        }
public virtual PageLimit setHeadersLimit (HeadersLimit headersLimit){
            SchemaException.ensure(headersLimit!=null);
            return new PageLimit(next,headersLimit);
        }
public override bool Equals (object obj){return obj is PageLimit && eq((PageLimit)obj);}
public virtual bool eq (PageLimit obj){
        if(ReferenceComparer.StaticEquals(null,obj))return false;
        if(ReferenceComparer.StaticEquals(this,obj))return true;
        // next is compared before headersLimit; if next differs, the second comparison is skipped.
        return eqNext(this,obj)&& eqHeadersLimit(this,obj);
        }
private static bool eqNext (PageLimit o1,PageLimit o2){
        LBreak first=o1.getNext();
        LBreak second=o2.getNext();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
private static bool eqHeadersLimit (PageLimit o1,PageLimit o2){
        HeadersLimit first=o1.getHeadersLimit();
        HeadersLimit second=o2.getHeadersLimit();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
public override String ToString (){
        StringBuilder sb=new StringBuilder();
        sb.Append("{");
        // Output has the form {next=..., headersLimit=...}, with each part rendered by its own
        // ToString.
        sb.Append("next=");
        sb.Append(getNext());
        sb.Append(", ");
        sb.Append("headersLimit=");
        sb.Append(getHeadersLimit());
        sb.Append("}");
        return sb.ToString();
    }
public override int GetHashCode (){
        if(hash==0){
            int h=TYPE_HASH;
            h^=next.GetHashCode()-605820861;
            h^=headersLimit.GetHashCode()+156613925;
            // If the XOR of TYPE_HASH with the two offset part hashes comes to 0, TYPE_HASH is
            // cached instead, which keeps 0 free as the "not computed" marker.
            hash=h!=0?h:TYPE_HASH;
        }
        return hash;
    }
}
}
