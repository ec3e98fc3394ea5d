/*
 * Holds an immutable pair of Point values, leftCorner and rightCorner. Objects are built only
 * through create, which rejects a null corner through SchemaException.ensure. The set methods
 * never change the instance; each returns a new ObjectSize with one corner replaced, so existing
 * references keep the old pair. Equality compares both corners through their own eq methods. The
 * hash code is computed on the first request and then cached.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.intf.types{

///<summary>
// Para punktów w przestrzeni układu drukowania.
// Opis typu:
/**
ObjectSize=[.leftCorner, .rightCorner: Point,imm]
*/
///</summary>
public class ObjectSize: ImmObject{private const int TYPE_HASH=-1234691072;private int hash;private readonly Point leftCorner;private readonly Point rightCorner;private ObjectSize (Point leftCorner,Point rightCorner){this.leftCorner=leftCorner;this.rightCorner=rightCorner;}public  static ObjectSize create (Point leftCorner,Point rightCorner){
            // Both checks run before construction, and the private constructor leaves no other way
            // in, so no ObjectSize with a null corner can be made.
            SchemaException.ensure(leftCorner!=null);
            SchemaException.ensure(rightCorner!=null);
            return new ObjectSize(leftCorner,rightCorner);
        }
public virtual Point getLeftCorner (){return leftCorner;}
public virtual Point getRightCorner (){return rightCorner;}
public virtual ObjectSize setLeftCorner (Point leftCorner){
            SchemaException.ensure(leftCorner!=null);
            return new ObjectSize(leftCorner,rightCorner);
        }
public virtual ObjectSize setRightCorner (Point rightCorner){
            SchemaException.ensure(rightCorner!=null);
            return new ObjectSize(leftCorner,rightCorner);
        }
public override bool Equals (object obj){return obj is ObjectSize && eq((ObjectSize)obj);}
public virtual bool eq (ObjectSize obj){
        if(ReferenceComparer.StaticEquals(null,obj))return false;
        if(ReferenceComparer.StaticEquals(this,obj))return true;
        // Left corners are compared first, and the right corners only if those match.
        return eqLeftCorner(this,obj)&& eqRightCorner(this,obj);
        }
private static bool eqLeftCorner (ObjectSize o1,ObjectSize o2){
        Point first=o1.getLeftCorner();
        Point second=o2.getLeftCorner();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
private static bool eqRightCorner (ObjectSize o1,ObjectSize o2){
        Point first=o1.getRightCorner();
        Point second=o2.getRightCorner();
        if(first==null)return second==null;
        return (second!=null)&& first.eq(second);
        }
/// <summary>
/// Each corner is rendered by its own ToString, giving text of the form {leftCorner=...,
/// rightCorner=...}.
/// </summary>
public override String ToString (){
        StringBuilder sb=new StringBuilder();
        sb.Append("{");
        sb.Append("leftCorner=");
        sb.Append(getLeftCorner());
        sb.Append(", ");
        sb.Append("rightCorner=");
        sb.Append(getRightCorner());
        sb.Append("}");
        return sb.ToString();
    }
public override int GetHashCode (){
        // Zero means "not yet computed". If the mixed value happens to be 0, TYPE_HASH is stored
        // instead, so the value is not recomputed on every call.
        if(hash==0){
            int h=TYPE_HASH;
            h^=leftCorner.GetHashCode()-438976884;
            h^=rightCorner.GetHashCode()-1376902079;
            hash=h!=0?h:TYPE_HASH;
        }
        return hash;
    }
}
}
