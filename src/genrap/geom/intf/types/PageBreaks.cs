/*
 * Bundles three values into one immutable value: an RSLinePtrs, a HeadersLimits and a
 * FirstDirtyPageNr. create is the only way to build one, and it refuses any null part. Each set
 * method returns a fresh PageBreaks with one part swapped, so a caller must keep the returned
 * object to see the change. Equality is checked part by part with each part's eq and stops at the
 * first difference. The hash combines the three part hashes with fixed offsets and is cached after
 * the first call.
 */
using System;
using System.Text;
using schema.runtime.err;
using genrap.reportschema;
using schema.runtime.datatypes;

namespace genrap.geom.intf.types{public class PageBreaks: ImmObject{private const int TYPE_HASH=-1503294749;private int hash;private readonly RSLinePtrs ptrs;private readonly HeadersLimits headersLimits;private readonly FirstDirtyPageNr firstDirty;private PageBreaks (RSLinePtrs ptrs,HeadersLimits headersLimits,FirstDirtyPageNr firstDirty){this.ptrs=ptrs;this.headersLimits=headersLimits;this.firstDirty=firstDirty;}public  static PageBreaks create (RSLinePtrs ptrs,HeadersLimits headersLimits,FirstDirtyPageNr firstDirty){
            // All three parts are checked before the object exists. That is why GetHashCode can
            // call GetHashCode on each field without a null test.
            SchemaException.ensure(ptrs!=null);
            SchemaException.ensure(headersLimits!=null);
            SchemaException.ensure(firstDirty!=null);
            return new PageBreaks(ptrs,headersLimits,firstDirty);
        }
public virtual RSLinePtrs getPtrs (){return ptrs;}
public virtual HeadersLimits getHeadersLimits (){return headersLimits;}
public virtual FirstDirtyPageNr getFirstDirty (){return firstDirty;}
public virtual PageBreaks setPtrs (RSLinePtrs ptrs){
            SchemaException.ensure(ptrs!=null);
            return new PageBreaks(ptrs,headersLimits,firstDirty);
        }
public virtual PageBreaks setHeadersLimits (HeadersLimits headersLimits){
            SchemaException.ensure(headersLimits!=null);
            return new PageBreaks(ptrs,headersLimits,firstDirty);
        }
public virtual PageBreaks setFirstDirty (FirstDirtyPageNr firstDirty){
            SchemaException.ensure(firstDirty!=null);
            return new PageBreaks(ptrs,headersLimits,firstDirty);
        }
/// <summary>
/// The is test makes null, or an object of another type, compare unequal, so eq is reached only
/// with a PageBreaks.
/// </summary>
public override bool Equals (object obj){return obj is PageBreaks && eq((PageBreaks)obj);}
public virtual bool eq (PageBreaks obj){
        if(ReferenceComparer.StaticEquals(null,obj))return false;
        if(ReferenceComparer.StaticEquals(this,obj))return true;
        return eqPtrs(this,obj)&& eqHeadersLimits(this,obj)&& eqFirstDirty(this,obj);
        }
private static bool eqPtrs (PageBreaks o1,PageBreaks o2){
        RSLinePtrs first=o1.getPtrs();
        RSLinePtrs second=o2.getPtrs();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
private static bool eqHeadersLimits (PageBreaks o1,PageBreaks o2){
        HeadersLimits first=o1.getHeadersLimits();
        HeadersLimits second=o2.getHeadersLimits();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
private static bool eqFirstDirty (PageBreaks o1,PageBreaks o2){
        FirstDirtyPageNr first=o1.getFirstDirty();
        FirstDirtyPageNr second=o2.getFirstDirty();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
public override String ToString (){
        StringBuilder sb=new StringBuilder();
        sb.Append("{");
        sb.Append("ptrs=");
        sb.Append(getPtrs());
        sb.Append(", ");
        sb.Append("headersLimits=");
        sb.Append(getHeadersLimits());
        sb.Append(", ");
        sb.Append("firstDirty=");
        // Each part is appended through its own ToString, giving {ptrs=..., headersLimits=...,
        // firstDirty=...}.
        sb.Append(getFirstDirty());
        sb.Append("}");
        return sb.ToString();
    }
public override int GetHashCode (){
        // A computed value of 0 is replaced by TYPE_HASH, so a stored 0 always means the hash has
        // not been computed yet.
        if(hash==0){
            int h=TYPE_HASH;
            h^=ptrs.GetHashCode()-605747051;
            h^=headersLimits.GetHashCode()+560064494;
            h^=firstDirty.GetHashCode()+2014457938;
            hash=h!=0?h:TYPE_HASH;
        }
        return hash;
    }
}
}
