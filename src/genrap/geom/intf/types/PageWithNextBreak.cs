/*
 * Joins an LPage with the PageLimit that follows it into one immutable value.
 * PageWithNextBreakOrNone wraps this value as its page variant. create rejects a null page or
 * limit, and setPage and setLimit return fresh objects. Equality compares page and then limit with
 * their eq methods. The hash mixes both part hashes with fixed offsets, is computed on first use
 * and is kept in hash.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.intf.types{
public class PageWithNextBreak: ImmObject{private const int TYPE_HASH=-1687971529;private int hash;
private readonly LPage page;
private readonly PageLimit limit;
private PageWithNextBreak (LPage page,PageLimit limit){
        this.page=page;
        this.limit=limit;
    }public  static PageWithNextBreak create (LPage page,PageLimit limit){
            // Non-null parts are required, because GetHashCode calls GetHashCode on both fields
            // without a null test.
            SchemaException.ensure(page!=null);
            SchemaException.ensure(limit!=null);
            return new PageWithNextBreak(page,limit);
        }
public virtual LPage getPage (){return page;}
public virtual PageLimit getLimit (){return limit;}
public virtual PageWithNextBreak setPage (LPage page){
            SchemaException.ensure(page!=null);
            return new PageWithNextBreak(page,limit);
        }
public virtual PageWithNextBreak setLimit (PageLimit limit){
            SchemaException.ensure(limit!=null);
            return new PageWithNextBreak(page,limit);
        }
/// <summary>
/// The is test makes null, or any other type, compare unequal before eq is reached.
/// </summary>
public override bool Equals (object obj){return obj is PageWithNextBreak && eq((PageWithNextBreak)obj);
}
public virtual bool eq (PageWithNextBreak obj){
        if(ReferenceComparer.StaticEquals(null,obj))return false;
        if(ReferenceComparer.StaticEquals(this,obj))return true;
        return eqPage(this,obj)&& eqLimit(this,obj);
        }
private static bool eqPage (PageWithNextBreak o1,PageWithNextBreak o2){
        LPage first=o1.getPage();
        LPage second=o2.getPage();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
private static bool eqLimit (PageWithNextBreak o1,PageWithNextBreak o2){
        PageLimit first=o1.getLimit();
        PageLimit second=o2.getLimit();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
public override String ToString (){
        StringBuilder sb=new StringBuilder();
        sb.Append("{");
        sb.Append("page=");
        sb.Append(getPage());
        sb.Append(", ");
        sb.Append("limit=");
        sb.Append(getLimit());
        sb.Append("}");
        return sb.ToString();
    }
public override int GetHashCode (){
        if(hash==0){
            int h=TYPE_HASH;
            h^=page.GetHashCode()-605765665;
            h^=limit.GetHashCode()-1602316181;
            // A result of 0 is swapped for TYPE_HASH, so a stored 0 always means the hash has not
            // been computed yet.
            hash=h!=0?h:TYPE_HASH;
        }
        return hash;
    }
}
}
