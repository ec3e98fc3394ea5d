/*
 * Wraps an ObjectArray as an immutable list of PageLimit values. Each changing method (add, put,
 * insert, remove, move and concat) returns a new PageLimits around the array that the matching
 * ObjectArray call returns, and this list is left as it is. add, put and insert refuse null
 * elements, and index handling is left to ObjectArray. Equality and hashing defer to the wrapped
 * array.
 */
using System;
using System.Text;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.intf.types{
///<summary>
// PageLimit=[.next: LBreak,.headersLimit: HeadersLimit]
// PageLimits=PageLimit[]
///</summary>
public class PageLimits: ImmObject{
    /// <summary>
    /// Shared empty instance; the public constructor also starts from ObjectArray.ZERO.
    /// </summary>
    public static readonly PageLimits EMPTY = new PageLimits();
    private readonly ObjectArray arr;
    private PageLimits (ObjectArray arr){
        this.arr=arr;
    }public PageLimits (): this(ObjectArray.ZERO){}
    /// <summary>
    /// obj must be non-null, because obj.arr is read with no null check.
    /// </summary>
    public virtual bool eq(PageLimits obj){
        return arr.Equals((Object)obj.arr);
        }
    public override bool Equals (Object obj){
        return obj is PageLimits && eq((PageLimits)obj);
        }
    public virtual int size (){
        return arr.size();
        }
    public virtual PageLimits add (PageLimit elem){
        SchemaException.ensure(elem!=null);
        return new PageLimits(arr.add(elem));
        }
    public virtual PageLimits put(int i,PageLimit elem){
        SchemaException.ensure(elem!=null);
        return new PageLimits(arr.put(i, elem));
    }
    public virtual PageLimits insert(int pos,PageLimit elem){
        SchemaException.ensure(elem!=null);
        return new PageLimits(arr.insert(pos, elem));
    }
    public virtual PageLimits remove(int index){
        return new PageLimits(arr.remove(index));
    }
    public virtual PageLimits move(int oldpos,int newpos){
        return new PageLimits(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends obj's elements one at a time with add. If obj is empty, this is returned unchanged;
    /// if obj has two elements, two add calls each produce an intermediate list.
    /// </summary>
    public virtual PageLimits concat(PageLimits obj){
        PageLimits result=this;
        for(int i=0;i<obj.size();i++){
            result=result.add(obj.get(i));
        }
        return result;
    }
    public virtual PageLimit get (int ix){
            PageLimit result=(PageLimit)arr.get(ix);
        return result;
    }
    public virtual int find (PageLimit elem){
        // The result of the array's find is narrowed to int by a cast.
        return (int)arr.find(elem);
    }
    public override String ToString (){
        StringBuilder sb = new StringBuilder();
              sb.Append("[");
              for (int i = 0; i < size(); i++) {
                  sb.Append(get(i));
                  // The separator goes only between elements, so an empty list prints [] and a
                  // single element prints with no comma.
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
