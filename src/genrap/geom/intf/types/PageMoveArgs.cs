/*
 * Holds two long values, x and h, as an immutable value object. create and the setters accept any
 * long, and each setter returns a new instance that carries the other field over. Equality
 * compares both numbers directly, and ToString prints {x=..., h=...}.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.intf.types{
public class PageMoveArgs: ImmObject{private const int TYPE_HASH=-1739568099;private int hash;
private readonly long x;
private readonly long h;
private PageMoveArgs (long x,long h){
        this.x=x;
        this.h=h;
    }
public static PageMoveArgs create (long x,long h){
            // These checks are given the constant true rather than a condition on x or h, so
            // neither argument is tested.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new PageMoveArgs(x,h);
        }
public virtual long getX (){return x;}
public virtual long getH (){return h;}
public virtual PageMoveArgs setX (long x){
            SchemaException.ensure(true);
            return new PageMoveArgs(x,h);
        }
public virtual PageMoveArgs setH (long h){
            SchemaException.ensure(true);
            return new PageMoveArgs(x,h);
        }
public override bool Equals (object obj){return obj is PageMoveArgs && eq((PageMoveArgs)obj);}
/// <summary>
/// Null gives false and the same instance gives true before the two fields are compared.
/// </summary>
public virtual bool eq (PageMoveArgs obj){
        if(ReferenceComparer.StaticEquals(null,obj))return false;
        if(ReferenceComparer.StaticEquals(this,obj))return true;
        return eqX(this,obj)&& eqH(this,obj);
        }
private static bool eqX (PageMoveArgs o1,PageMoveArgs o2){
        long first=o1.getX();
        long second=o2.getX();
        // A plain == on longs, so the match must be exact.
        return first==second;
        }
private static bool eqH (PageMoveArgs o1,PageMoveArgs o2){
        long first=o1.getH();
        long second=o2.getH();
        return first==second;
        }
public override String ToString (){
        StringBuilder sb=new StringBuilder();
        sb.Append("{");
        sb.Append("x=");
        sb.Append(getX());
        sb.Append(", ");
        sb.Append("h=");
        sb.Append(getH());
        sb.Append("}");
        return sb.ToString();
    }
}
}
