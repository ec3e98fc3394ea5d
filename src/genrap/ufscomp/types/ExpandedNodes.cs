/*
 * Keeps an immutable dictionary of ExpandedNodesElem values, backed by an ObjectRecord and keyed
 * by each element's own key. Each element carries a nested ExpandedNodes, so the two types
 * together form a tree in which every level is such a dictionary. put and remove return new
 * dictionaries. Equality compares entries by key without regard to order and descends into nested
 * levels through eqElem, and the hash is a cached XOR over the values.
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
public class ExpandedNodes : ImmObject
{
public static readonly ExpandedNodes EMPTY = new ExpandedNodes(ObjectRecord.ZERO);
private static readonly System.Int32 TYPE_HASH = unchecked(1875816792);
private readonly ObjectRecord map;
private System.Int32 hash;
private ExpandedNodes(ObjectRecord map) : base()
{
hash = 0;
this.map = map;
}
private ExpandedNodes() : this(ObjectRecord.ZERO) { }
 /// <summary>
 /// Returns the shared EMPTY instance instead of allocating a new empty dictionary.
 /// </summary>
 public static ExpandedNodes create()
{
return EMPTY;
}
 public virtual System.Boolean eq(ExpandedNodes obj)
{
ExpandedNodes thisObj = this;
if (obj == null) return false;
if (this == obj) return true;
if (map.size() != obj.map.size()) return false;
java.util.Iterator iter = map.iterator();
while (iter.hasNext())
{
System.Object objElem = ((ObjectRecord.Entry)iter.next()).value;
ExpandedNodesElem elem = castElem(objElem);
// The lookup uses the element's key, so the comparison walks this level's entries and lets
// ExpandedNodesElem.eq go down into the children.
ExpandedNodesElem objParamVal = obj.tryGet(thisObj.getKey(elem));
if (objParamVal == null) return false;
if (!eqElem(elem, objParamVal)) return false;
}
return true;
}
private static System.Boolean eqElem(ExpandedNodesElem o1, ExpandedNodesElem o2)
{
return (o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2));
}
 public override System.Boolean Equals(System.Object obj) { return (((obj is ExpandedNodes)) && this.eq((ExpandedNodes)obj)); } public virtual System.Boolean hasKey(System.String key) { return map.hasField(key); }
private static ExpandedNodesElem castElem(System.Object obj)
{
return (ExpandedNodesElem)obj;
}
 public virtual ExpandedNodesElem tryGet(System.String key)
{
return (ExpandedNodesElem)map.get(key);
}
 public virtual ExpandedNodesElem[] getAll()
{
ExpandedNodesElem[] result = new ExpandedNodesElem[map.size()];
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
 public virtual ExpandedNodes put(ExpandedNodesElem elem)
{
ExpandedNodes thisObj = this;
// The key is read from the element itself, so an element can never be filed under a key other than
// its own.
SchemaException.ensure(elem != null && thisObj.getKey(elem) != null);
return new ExpandedNodes(map.put(thisObj.getKey(elem), (System.Object)elem));
}
private System.String getKey(ExpandedNodesElem elem)
{
return elem.getKey();
}
 public virtual ExpandedNodes remove(System.String key)
{
SchemaException.ensure(key != null);
return new ExpandedNodes(map.removeKey(key));
}
 public override System.String ToString()
{
ExpandedNodesElem[] arr = getAll();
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
// XOR makes the result independent of iteration order, in step with eq, which also ignores order.
// An empty dictionary XORs to 0 and so stores TYPE_HASH.
System.Int32 h = hash;
java.util.Iterator iter = map.iterator();
while (iter.hasNext())
{
System.Object objElem = ((ObjectRecord.Entry)iter.next()).value;
h = h ^ (objElem is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)objElem) : com.ms.vjsharp.lang.ObjectImpl.hashCode(objElem));
}
hash = h != 0 ? h : TYPE_HASH;
}
return hash;
}
}
}
