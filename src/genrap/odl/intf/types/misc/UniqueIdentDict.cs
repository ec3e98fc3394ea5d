/*
 * Maps string keys to string values inside an ObjectRecord, and put rejects null keys and null
 * values. Callers cannot change an instance: put and remove each wrap the record's result in a new
 * UniqueIdentDict, and EMPTY and the public constructor start from ObjectRecord.ZERO. Lookups
 * return either a bare value through tryGet or a key/value Entry through tryGetEntry and getAll.
 * eq checks that the sizes match and that each key here maps to an equal string in the other
 * dictionary. GetHashCode folds every key and value into a cached value that does not depend on
 * order.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using genrap.odl.intf.types.datatypes;

namespace genrap.odl.intf.types.misc
{
public class UniqueIdentDict : ImmObject//<UniqueIdentDict>
{
public static readonly UniqueIdentDict EMPTY = new UniqueIdentDict();

// --- Serial Id ---

private const int TYPE_HASH = 106213589;

// --- Fields ---

private readonly ObjectRecord map;

// --- Attributes ---

private int hash;

// --- Constructors ---

private UniqueIdentDict(ObjectRecord map)
{
hash = 0;
this.map = map;
}

public UniqueIdentDict() : this(ObjectRecord.ZERO)
{
}

// --- Methods ---

public virtual bool eq(UniqueIdentDict obj)
{
if (obj == null) return false;
if (this == obj) return true;
if (map.size() != obj.map.size()) return false;
for (java.util.Iterator/*<ObjectRecord.Entry>*/ i = map.iterator(); i.hasNext();)
{
ObjectRecord.Entry unjued_record_entry = (ObjectRecord.Entry) i.next();
// tryGetEntry goes through hasKey, so a key missing from obj yields null instead of an Entry with
// a null value.
UniqueIdentDict.Entry elem = obj.tryGetEntry((String) unjued_record_entry.key);
if (elem == null) return false;
else if (!eqElem(castElem(unjued_record_entry.value), elem.value)) return false;
}
return true;
}

private static bool eqElem(String o1, String o2)
{
// Reference equality is checked first, then string content, so two distinct strings with the same
// text still match.
return o1 == o2 || (o1 != null && o2 != null && o1.Equals(o2));
}

public override bool Equals(Object obj)
{
return (obj is UniqueIdentDict) && eq((UniqueIdentDict) obj);
}

public virtual bool hasKey(String key)
{
return map.hasField(key);
}

private static String castElem(Object obj)
{
return (String) obj;
}

public virtual String tryGet(String key)
{
return (String) map.get(key);
}

public virtual UniqueIdentDict.Entry tryGetEntry(String key)
{
// Returns null for an absent key; for a present key, the value is read again through map.get.
return hasKey(key) ? new UniqueIdentDict.Entry(key, castElem(map.get(key))) : null;
}
public virtual UniqueIdentDict.Entry[] getAll()
{
UniqueIdentDict.Entry[] tm0 = new UniqueIdentDict.Entry[map.size()];
int i72 = 0;
for (java.util.Iterator/*<ObjectRecord.Entry>*/ i = map.iterator(); i.hasNext();)
{
ObjectRecord.Entry unjued_record_entry = (ObjectRecord.Entry) i.next();
// Entries follow the record's iteration order. getAllValues walks the same iterator and lists only
// the values.
tm0[i72++] = new UniqueIdentDict.Entry(unjued_record_entry.key, castElem(unjued_record_entry.value));
}
return tm0;
}

public virtual String[] getAllValues()
{
String[] tm1 = new String[map.size()];
int i73 = 0;
for (java.util.Iterator/*<ObjectRecord.Entry>*/ i = map.iterator(); i.hasNext();)
{
Object elem = ((ObjectRecord.Entry) i.next()).value;
tm1[i73++] = castElem(elem);
}
return tm1;
}

public virtual UniqueIdentDict put(String key, String elem)
{
SchemaException.ensure(elem != null && key != null);
return new UniqueIdentDict(
map.put(key, elem)
);
}

public virtual UniqueIdentDict remove(String key)
{
SchemaException.ensure(key != null);
return new UniqueIdentDict(map.removeKey(key));
}

public virtual int size()
{
return map.size();
}

public override String ToString()
{
UniqueIdentDict.Entry[] entries = getAll();
StringBuilder res = new StringBuilder();
res.Append("[");
for (int i = 0; i < entries.Length; i++)
{
res.Append(entries[i].key + " = " + entries[i].value);
if (i < size() - 1) res.Append(", ");
}
res.Append("]");
return res.ToString();
}

public override int GetHashCode()
{
if (hash == 0)
{
// Seeded with 1, so an empty dictionary hashes to 1.
int res = 1;
for (java.util.Iterator/*<ObjectRecord.Entry>*/ i = map.iterator(); i.hasNext();)
{
ObjectRecord.Entry rec = (ObjectRecord.Entry) i.next();
int keyHashCode = ((String) rec.key).GetHashCode();
int elHashCode = ((rec.value is String) ? ((String) rec.value).GetHashCode() : rec.value.GetHashCode());
// keyHashCode ^ -1 flips every bit of the key hash, and the value hash is then ORed in. For
// example, a key hash of 0 and a value hash of 5 give -1 | 5 = -1. XOR across entries makes the
// total independent of iteration order.
res ^= (keyHashCode ^ -1) | elHashCode;
}
// Zero is reserved as the marker for "not computed", so a computed 0 becomes TYPE_HASH.
hash = (res == 0) ? TYPE_HASH : res;
}
return hash;
}

/// <summary>
/// Read-only key/value pair returned by tryGetEntry and getAll. It defines no equality of its own,
/// and eq compares its value field rather than the Entry object.
/// </summary>
public /*final*/ sealed class Entry
{
public readonly String key;
public readonly String value;

public Entry(String key, String value)
{
this.key = key;
this.value = value;
}

/*override*/
public override String ToString()
{
return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
}
}
}
}
