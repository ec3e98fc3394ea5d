/*
 * Keeps an immutable dictionary of ExcludesForEntity values, backed by an ObjectRecord and keyed
 * by each value's entity name. put takes the key from the element itself, so the key and
 * getEntityName agree for every stored entry. put and remove return a new dictionary and leave
 * this one unchanged. Equality compares content without regard to order, and the hash is an
 * order-independent XOR over the values that is cached after first use.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using genrap.ufn;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap;
namespace genrap.ufscomp.types
{
public class ExcludesForEntitiesDict : ImmObject
{
public static readonly ExcludesForEntitiesDict EMPTY = new ExcludesForEntitiesDict(ObjectRecord.ZERO);
private static readonly System.Int32 TYPE_HASH = unchecked(1378361159);
private readonly ObjectRecord map;
/// <summary>
/// Cached hash. 0 means not yet computed.
/// </summary>
private System.Int32 hash;
private ExcludesForEntitiesDict(ObjectRecord map) : base()
{
hash = 0;
this.map = map;
}
private ExcludesForEntitiesDict() : this(ObjectRecord.ZERO) { }
 public static ExcludesForEntitiesDict create()
{
return EMPTY;
}
 public virtual System.Boolean eq(ExcludesForEntitiesDict obj)
{
ExcludesForEntitiesDict thisObj = this;
if (obj == null) return false;
if (this == obj) return true;
// When the sizes match and every key of this is found in obj with an equal value, both hold the
// same entries, whatever their iteration order.
if (map.size() != obj.map.size()) return false;
java.util.Iterator iter = map.iterator();
while (iter.hasNext())
{
System.Object objElem = ((ObjectRecord.Entry)iter.next()).value;
ExcludesForEntity elem = castElem(objElem);
ExcludesForEntity objParamVal = obj.tryGet(thisObj.getKey(elem));
// A null from tryGet ends the comparison as unequal.
if (objParamVal == null) return false;
if (!eqElem(elem, objParamVal)) return false;
}
return true;
}
private static System.Boolean eqElem(ExcludesForEntity o1, ExcludesForEntity o2)
{
return (o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2));
}
 public override System.Boolean Equals(System.Object obj) { return (((obj is ExcludesForEntitiesDict)) && this.eq((ExcludesForEntitiesDict)obj)); } public virtual System.Boolean hasKey(System.String key) { return map.hasField(key); }
private static ExcludesForEntity castElem(System.Object obj)
{
return (ExcludesForEntity)obj;
}
 public virtual ExcludesForEntity tryGet(System.String key)
{
return (ExcludesForEntity)map.get(key);
}
 public virtual ExcludesForEntity[] getAll()
{
// The array is sized from map.size() and filled in the ObjectRecord's iteration order.
ExcludesForEntity[] result = new ExcludesForEntity[map.size()];
System.Int32 i =0;
java.util.Iterator iter = map.iterator();
while (iter.hasNext())
{
System.Object objElem = ((ObjectRecord.Entry)iter.next()).value;

result[i++] = castElem(objElem);
}
return result;
}
 public virtual System.Int32 size()
{
return map.size();
}
 public virtual ExcludesForEntitiesDict put(ExcludesForEntity elem)
{
ExcludesForEntitiesDict thisObj = this;
// There is no duplicate check here. What happens to an existing key is left to ObjectRecord.put.
SchemaException.ensure(elem != null && thisObj.getKey(elem) != null);
return new ExcludesForEntitiesDict(map.put(thisObj.getKey(elem), (System.Object)elem));
}
private System.String getKey(ExcludesForEntity elem)
{
return elem.getEntityName();
}
 public virtual ExcludesForEntitiesDict remove(System.String key)
{
SchemaException.ensure(key != null);
return new ExcludesForEntitiesDict(map.removeKey(key));
}
 public override System.String ToString()
{
ExcludesForEntity[] arr = getAll();
System.Text.StringBuilder buf = new System.Text.StringBuilder();
buf.Append("[");
for (System.Int32 i =0;
(i < arr.Length);
i++)
{
buf.Append(arr[i]);
if (i < size() - 1) buf.Append(", ");
}
buf.Append("]");
return buf.ToString();
}
 public override System.Int32 GetHashCode()
{
if (hash == 0)
{
// h starts from the field, which is 0 at this point. XOR keeps the result independent of iteration
// order, matching eq, which also ignores order.
System.Int32 h = hash;
java.util.Iterator iter = map.iterator();
while (iter.hasNext())
{
System.Object objElem = ((ObjectRecord.Entry)iter.next()).value;
h = h ^ (objElem is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)objElem) : com.ms.vjsharp.lang.ObjectImpl.hashCode(objElem));
}
// A zero XOR, as for an empty dictionary, is replaced by TYPE_HASH so the cache stays nonzero.
hash = h != 0 ? h : TYPE_HASH;
}
return hash;
}
}
}
