/*
 * Holds RelErrorEntry values in an ObjectRecord, keyed by each entry's own getKey, so putting an
 * entry whose key already exists replaces the earlier one. Every update returns a new RelErrors
 * around the record's result, and create returns the shared EMPTY instance. eq ignores order:
 * after checking sizes, it looks up each of this object's entries by key in the other and compares
 * them with RelErrorEntry.eq. The cached hash XORs the entries' hashes, which is also independent
 * of iteration order.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using genrap.odl.intf.types.datatypes;

namespace genrap.odl.intf.types.misc
{
public class RelErrors : ImmObject//<RelErrors>
{
// --- Serial Id ---

private const int TYPE_HASH = 1193123140;

// --- Fields ---

private readonly ObjectRecord map;

// --- Attributes ---

private int hash;

// --- Constructors ---

private RelErrors(ObjectRecord map)
{
hash = 0;
this.map = map;
}

private RelErrors() : this(ObjectRecord.ZERO)
{
}

public static readonly RelErrors EMPTY = new RelErrors();

public static RelErrors create()
{
return EMPTY;
}

// --- Methods ---

public virtual bool eq(RelErrors obj)
{
RelErrors self = this;
if (obj == null) return false;
if (self == obj) return true;
if (self.map.size() != obj.map.size()) return false;
for (java.util.Iterator/*<ObjectRecord.Entry>*/ i = self.map.iterator(); i.hasNext();)
{
// Only the value is read here; the lookup key is taken again from the entry through getKey.
Object elem = ((ObjectRecord.Entry) i.next()).value;
RelErrorEntry elem_ = castElem(elem);
RelErrorEntry obj_elem = obj.tryGet(self.getKey(elem_));
// A null lookup result counts as the key being absent in obj. Because the sizes already match,
// finding every key of this in obj means both hold the same key set.
if (obj_elem == null) return false;
else if (!eqElem(elem_, obj_elem)) return false;
}
return true;
}

private static bool eqElem(RelErrorEntry o1, RelErrorEntry o2)
{
return o1 == o2 || (o1 != null && o2 != null && o1.eq(o2));
}

public override bool Equals(Object obj)
{
return (obj is RelErrors) && eq((RelErrors) obj);
}

public virtual bool hasKey(String key)
{
return map.hasField(key);
}

private static RelErrorEntry castElem(Object obj)
{
return (RelErrorEntry) obj;
}

public virtual RelErrorEntry tryGet(String key)
{
return castElem(map.get(key));
}

public virtual RelErrorEntry[] getAll()
{
// The array is sized from map.size() and filled in the record's iteration order.
RelErrorEntry[] tm0 = new RelErrorEntry[map.size()];
int i71 = 0;
for (java.util.Iterator/*<ObjectRecord.Entry>*/ i = map.iterator(); i.hasNext();)
{
Object elem = ((ObjectRecord.Entry) i.next()).value;
tm0[i71++] = castElem(elem);
}
return tm0;
}

public virtual int size()
{
return map.size();
}

public virtual RelErrors put(RelErrorEntry elem)
{
RelErrors self = this;
// The key comes from the entry itself, so an entry whose getKey returns null is refused just like
// a null entry.
SchemaException.ensure(elem != null && self.getKey(elem) != null);
return new RelErrors(
self.map.put(self.getKey(elem), elem)
);
}

private String getKey(RelErrorEntry elem)
{
return elem.getKey();
}

public virtual RelErrors remove(String key)
{
SchemaException.ensure(key != null);
return new RelErrors(map.removeKey(key));
}

public override String ToString()
{
RelErrorEntry[] arr = getAll();
StringBuilder res = new StringBuilder();
res.Append("[");
for (int i = 0; i < arr.Length; i++)
{
res.Append(arr[i]);
if (i < size() - 1) res.Append(", ");
}
res.Append("]");
return res.ToString();
}

public override int GetHashCode()
{
if (hash == 0)
{
// hash is 0 inside this branch, so the XOR starts from zero. An empty record therefore yields 0,
// which is then stored as TYPE_HASH.
int res = hash;
for (java.util.Iterator/*<ObjectRecord.Entry>*/ i = map.iterator(); i.hasNext();)
{
Object elem = ((ObjectRecord.Entry) i.next()).value;
res ^= ((elem is String) ? ((String) elem).GetHashCode() : elem.GetHashCode());
}
hash = (res == 0) ? TYPE_HASH : res;
}
return hash;
}
}
}
