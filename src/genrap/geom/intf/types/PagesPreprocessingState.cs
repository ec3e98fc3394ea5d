/*
 * Wraps a single GeomPrintingScope as an immutable state value. create and setScope are the only
 * ways to get one, and both reject null. setScope returns a new state rather than changing this
 * one. Equality goes through the scope's eq, and the hash is the scope's hash, offset and mixed
 * with TYPE_HASH, computed once and then cached.
 */
using System;
using System.Text;
using schema.runtime.err;
using genrap.geom.intf;
using schema.runtime.datatypes;

namespace genrap.geom.intf.types{public class PagesPreprocessingState: ImmObject{
    private const int TYPE_HASH=-1041168641;
    private int hash;
    private readonly GeomPrintingScope scope;
    private PagesPreprocessingState (GeomPrintingScope scope){
        this.scope=scope;
    }public  static PagesPreprocessingState create (GeomPrintingScope scope){
            // With a non-null scope guaranteed, GetHashCode can call scope.GetHashCode without a
            // null test.
            SchemaException.ensure(scope!=null);
            return new PagesPreprocessingState(scope);
        }
public virtual GeomPrintingScope getScope (){return scope;}
public virtual PagesPreprocessingState setScope (
GeomPrintingScope scope){
            SchemaException.ensure(scope!=null);
            return new PagesPreprocessingState(scope);
        }
public override bool Equals (object obj){
        return obj is PagesPreprocessingState && eq((PagesPreprocessingState)obj);}
public virtual bool eq (PagesPreprocessingState obj){
        if(ReferenceComparer.StaticEquals(null,obj))return false;
        if(ReferenceComparer.StaticEquals(this,obj))return true;
        return eqScope(this,obj);
        }
private static bool eqScope (PagesPreprocessingState o1,
         PagesPreprocessingState o2){
        GeomPrintingScope first=o1.getScope();
        GeomPrintingScope second=o2.getScope();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
public override String ToString (){
        StringBuilder sb=new StringBuilder();
        sb.Append("{");
        sb.Append("scope=");
        sb.Append(getScope());
        sb.Append("}");
        return sb.ToString();
    }
public override int GetHashCode (){
        if(hash==0){
            int h=TYPE_HASH;
            h^=scope.GetHashCode()-1596028156;
            // If the mix comes to 0, TYPE_HASH is kept instead, so the cache field never holds 0
            // once the hash has been computed.
            hash=h!=0?h:TYPE_HASH;
        }
        return hash;
    }
}
}
