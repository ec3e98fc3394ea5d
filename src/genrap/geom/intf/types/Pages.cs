/*
 * Immutable list of GeomPagesScope values over a ListObjectArray, offering only appending through
 * add and indexed reads through get. add rejects null and returns a new Pages around the array
 * that ListObjectArray.add returns. Equality and hashing defer to the wrapped array, after eq's
 * shortcuts for null and for the same instance.
 */
using System;
using System.Text;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;

namespace genrap.geom.intf.types{public class Pages: ImmObject{
    public static readonly Pages EMPTY = new Pages();
    private readonly ListObjectArray arr;
    private Pages (ListObjectArray arr){
        this.arr=arr;
    }public Pages (): this(ListObjectArray.ZERO){}
    public virtual bool eq(Pages obj){
        if(ReferenceComparer.StaticEquals(null,obj))return false;
        if(ReferenceComparer.StaticEquals(this,obj))return true;
        return arr.Equals((Object)obj.arr);
        }
    public override bool Equals (Object obj){
        return obj is Pages && eq((Pages)obj);
        }
    public virtual int size (){
        return arr.size();
        }
    public virtual Pages add (GeomPagesScope elem){
        SchemaException.ensure(elem!=null);
        return new Pages(arr.add(elem));
        }
public virtual GeomPagesScope get (int ix){
        // The stored object is cast back to GeomPagesScope; add is the only method that inserts
        // elements, and it takes only that type.
        GeomPagesScope result=(GeomPagesScope)arr.get(ix);
        return result;
    }
public override String ToString (){
            StringBuilder sb = new StringBuilder();
              sb.Append("[");
              for (int i = 0; i < size(); i++) {
                  sb.Append(get(i));
                  // The comma goes only between elements, so an empty list prints [].
                  if (i < (size() - 1)) {
                      sb.Append(", ");
                  }
              }
              sb.Append("]");
              return sb.ToString();
            }
    public override int GetHashCode (){return arr.GetHashCode();}
}
}
