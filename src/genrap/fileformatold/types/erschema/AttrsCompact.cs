/*
 * Holds an immutable map from string keys to AttrCompact values on top of an ObjectRecord. put and
 * remove return new instances that wrap the record ObjectRecord returns, and they leave this
 * instance unchanged. Equality compares entries by key regardless of order, and the hash is cached
 * in a field where 0 means not yet computed. Constr builds a map entry by entry: MapConstr hands
 * out one EntryConstr per element, and each EntryConstr builds one AttrCompact through a slot
 * shared on MapConstr and then stores it under its key. MapTraverser walks the record with one
 * shared iterator, and each EntryTraverser takes the next entry when it is created.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.erschema;
using genrap.fileformatold.types.erschema;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
using java.lang;
using java.util;
using c = java.lang.System;
using Math = System.Math;
using String = System.String;
namespace genrap
{
	namespace fileformatold
	{
		namespace types
		{
			namespace erschema
			{
				[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class AttrsCompact: ImmObject
				{
					/// <summary>
					/// Snapshot of one key and its value, made by tryGetEntry and getAll; it is not
					/// linked back to the map.
					/// </summary>
					public sealed class Entry
					{
						public Entry(String key, AttrCompact value)
						{
							this.key = key;
							this.value = value;
						}
						
						public System.Object MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						
						public override System.String ToString()
						{
							return ObjectImpl.jloToString(this);
						}
						
						public readonly String key;
						public readonly AttrCompact value;
					}
					
					/// <summary>
					/// hash starts at 0, the not-yet-computed marker used by GetHashCode.
					/// </summary>
					private AttrsCompact(ObjectRecord map)
					{
						hash = 0;
						this.map = map;
					}
					
					/// <summary>
					/// Wraps ObjectRecord.ZERO; the shared EMPTY instance is built this way.
					/// </summary>
					public AttrsCompact()
							: this(ObjectRecord.ZERO)
					{
					}
					
					/// <summary>
					/// The maps are equal when their sizes match and every key of this map is found
					/// in obj with an equal value, so iteration order plays no part. Example: {a=x,
					/// b=y} against {b=y, a=x}: the sizes are 2 and 2, then a and b are each found
					/// with equal values, so the result is true.
					/// </summary>
					public virtual bool eq(AttrsCompact obj)
					{
						if (obj == null)
							return false;
						
						if (this == obj)
							return true;
						
						if (map.size() != obj.map.size())
							return false;
						
						{
							Iterator iMap = map.iterator();
							while (iMap.hasNext())
							{
								ObjectRecord.Entry e = ((ObjectRecord.Entry) (iMap.next()));
								AttrsCompact.Entry e2 = obj.tryGetEntry(e.key);
								if (e2 == null)
									return false;
								
								if (!eqElem(castElem(e.value), e2.value))
									return false;
							}
						}
						
						return true;
					}
					
					/// <summary>
					/// Null equals only null; otherwise AttrCompact.eq decides.
					/// </summary>
					private static bool eqElem(AttrCompact o1, AttrCompact o2)
					{
						return (o1 == null?o2 == null:(o2 == null?false:o1.eq(o2)));
					}
					
					public override bool Equals(object obj)
					{
						return (obj is AttrsCompact && eq(((AttrsCompact) (obj))));
					}
					
					public virtual bool hasKey(String key)
					{
						return map.hasField(key);
					}
					
					private static AttrCompact castElem(object obj)
					{
						return ((AttrCompact) (obj));
					}
					
					/// <summary>
					/// Returns whatever the record holds for key, cast to AttrCompact. tryGetEntry
					/// checks hasKey first and returns null for an absent key.
					/// </summary>
					public virtual AttrCompact tryGet(String key)
					{
						return ((AttrCompact) (map.get(key)));
					}
					
					public virtual AttrsCompact.Entry tryGetEntry(String key)
					{
						if (hasKey(key))
							return new AttrsCompact.Entry(key, castElem(map.get(key)));
						else
							return null;
					}
					
					/// <summary>
					/// Sizes the array from the record's size, then fills it in the record's
					/// iteration order.
					/// </summary>
					public virtual AttrsCompact.Entry[] getAll()
					{
						int i = map.size();
						if (i < 0)
							throw new java.lang.NegativeArraySizeException();
						
						AttrsCompact.Entry[] arr = new AttrsCompact.Entry[i];
						i = 0;
						
						{
							Iterator iMap = map.iterator();
							while (iMap.hasNext())
							{
								ObjectRecord.Entry e = ((ObjectRecord.Entry) (iMap.next()));
								arr[i++] = new AttrsCompact.Entry(e.key, castElem(e.value));
							}
						}
						
						return arr;
					}
					
					public virtual AttrCompact[] getAllValues()
					{
						int i = map.size();
						if (i < 0)
							throw new java.lang.NegativeArraySizeException();
						
						AttrCompact[] arr = new AttrCompact[i];
						i = 0;
						
						{
							Iterator iMap = map.iterator();
							while (iMap.hasNext())
							{
								object obj = ((ObjectRecord.Entry) (iMap.next())).value;
								arr[i++] = castElem(obj);
							}
						}
						
						return arr;
					}
					
					/// <summary>
					/// Key and value must both be non-null. The new instance wraps the record
					/// returned by put and has its hash reset to 0.
					/// </summary>
					public virtual AttrsCompact put(String key, AttrCompact elem)
					{
						SchemaException.ensure(elem != null && key != null);
						return new AttrsCompact(map.put(key, elem));
					}
					
					/// <summary>
					/// Only the key is checked; the result wraps whatever removeKey returns.
					/// </summary>
					public virtual AttrsCompact remove(String key)
					{
						SchemaException.ensure(key != null);
						return new AttrsCompact(map.removeKey(key));
					}
					
					public virtual int size()
					{
						return map.size();
					}
					
					/// <summary>
					/// Entries print as key = value, separated by commas inside brackets, for
					/// example [k1 = v1, k2 = v2]. The separator is left out after the last entry
					/// by comparing i with size() - 1.
					/// </summary>
					public override String ToString()
					{
						AttrsCompact.Entry[] all = getAll();
						StringBuffer sb = new StringBuffer();
						sb.append("[");
						for (int i = 0; i < all.Length; i++)
						{
							sb.append(new StringBuffer().append(all[i].key).append(" = ").append(all[i].value.ToString()).ToString());
							if (i < size() - 1)
								sb.append(", ");
						}
						
						sb.append("]");
						return sb.ToString();
					}
					
					/// <summary>
					/// For each entry, (value hash | ~key hash) is XORed into a seed of 1. ^ binds
					/// tighter than |, and XOR makes the result independent of iteration order.
					/// Example: one entry with key hash 0 and value hash 5 gives 5 | ~0 = -1, and 1
					/// ^ -1 = -2. A total of 0 is replaced by TYPE_HASH so that the cache test
					/// stays valid.
					/// </summary>
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							int hash1 = 1;
							{
								Iterator iMap = map.iterator();
								while (iMap.hasNext())
								{
									ObjectRecord.Entry e = ((ObjectRecord.Entry) (iMap.next()));
									int hash2 = StringImpl.hashCode(e.key);
									object elem = e.value;
									int hash3;
									// String values use the string's content hash; all other
									// values go through ObjectImpl.hashCode.
									if ((elem is String))
										hash3 = StringImpl.hashCode(((String) (elem)));
									else
										hash3 = ObjectImpl.hashCode(elem);
									hash1 ^= hash3 | hash2 ^ - 1;
								}
							}
							
							hash = (hash1 == 0?TYPE_HASH:hash1);
						}
						
						return hash;
					}
					
					public virtual SchemaTraverser traverser()
					{
						return new SchemaTraverser(new MapTraverser(this));
					}
					
					[JavaFlags(25)]
					public static AttrsCompact.Constr constructor()
					{
						return new AttrsCompact.Constr();
					}
					
					public virtual System.Object MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					
					/// <summary>
					/// Builder that starts from EMPTY. constructed is replaced by one put per
					/// finished entry, and dispose returns it only after MapConstr.done.
					/// </summary>
					public class Constr
					{
						[JavaFlags(2)]
						public Constr()
						{
							constructed = EMPTY;
							isDone = false;
						}
						
						public virtual UntypedConstr asUntyped()
						{
							return new UntypedConstr(new AttrsCompact.Constr.MapConstr(this));
						}
						
						public virtual AttrsCompact dispose()
						{
							SchemaException.ensure(isDone);
							return constructed;
						}
						
						public virtual System.Object MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						
						public override System.String ToString()
						{
							return ObjectImpl.jloToString(this);
						}
						
						[Inner]
						[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
						[JavaFlags(32)]
						public class MapConstr: ArrayConstr
						{
							[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
							[JavaFlags(32770)]
							private AttrsCompact.Constr constr;
							
							/// <summary>
							/// Slot shared by all EntryConstrs of this MapConstr; it holds the
							/// AttrCompact builder of the entry in progress. Entries must be
							/// finished one at a time, because a new entryConstr call replaces this
							/// slot.
							/// </summary>
							private AttrCompact.Constr nextValOrNull;
							
							/// <summary>
							/// Each call starts one more map entry; nothing is added to the map
							/// until that EntryConstr's done(key) runs.
							/// </summary>
							public virtual UntypedConstr nextElemConstr()
							{
								return new UntypedConstr(new AttrsCompact.Constr.MapConstr.EntryConstr(this));
							}
							
							/// <summary>
							/// May be called only once; entries already stored stay in constructed.
							/// </summary>
							public virtual void  done()
							{
								SchemaException.ensure(!constr.isDone);
								constr.isDone = true;
							}
							
							public MapConstr(AttrsCompact.Constr constr):base()
							{
								this.constr = constr;
								if (constr == null)
								{
									ObjectImpl.getClass(constr);
								}
								nextValOrNull = null;
							}
							
							public virtual System.Object MemberwiseClone()
							{
								ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}
							
							public override System.String ToString()
							{
								return ObjectImpl.jloToString(this);
							}
							
							[Inner]
							[JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
							[JavaFlags(32)]
							public class EntryConstr: DictExtKeyElemConstr
							{
								[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
								[JavaFlags(32770)]
								private MapConstr mapConstr;
								
								private bool isDone;
								
								/// <summary>
								/// Starts this entry's value in the shared slot. It must come
								/// before done(key), which disposes that builder.
								/// </summary>
								public virtual UntypedConstr entryConstr()
								{
									SchemaException.ensure(!isDone);
									mapConstr.nextValOrNull = AttrCompact.constructor();
									return mapConstr.nextValOrNull.asUntyped();
								}
								
								/// <summary>
								/// Disposes the value builder and replaces constructed with a copy
								/// that has the value put under key, where put rejects a null key.
								/// Each entry allows only one call.
								/// </summary>
								public virtual void done(String key)
								{
									SchemaException.ensure(!isDone);
									mapConstr.constr.constructed = mapConstr.constr.constructed.put(key, mapConstr.nextValOrNull.dispose());
									isDone = true;
								}
								
								public EntryConstr(MapConstr mapConstr):base()
								{
									this.mapConstr = mapConstr;
									if (mapConstr == null)
									{
										ObjectImpl.getClass(mapConstr);
									}
									isDone = false;
								}
								
								public virtual System.Object MemberwiseClone()
								{
									ObjectImpl.clone(this);
									return base.MemberwiseClone();
								}
								
								public override System.String ToString()
								{
									return ObjectImpl.jloToString(this);
								}
							}
						}
						
						private AttrsCompact constructed;
						private bool isDone;
					}
					
					[Inner]
					[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
					[JavaFlags(32)]
					public class MapTraverser: ArrayTraverser
					{
						[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
						[JavaFlags(32770)]
						private AttrsCompact owner;
						
						/// <summary>
						/// Created once in the constructor. hasNext reads it, and each new
						/// EntryTraverser advances it by one entry.
						/// </summary>
						private Iterator iter;
						
						/// <summary>
						/// Callers should check hasNext first, because the EntryTraverser
						/// constructor takes the next entry from the shared iterator.
						/// </summary>
						public virtual SchemaTraverser next()
						{
							return new SchemaTraverser(new AttrsCompact.MapTraverser.EntryTraverser(this));
						}
						
						public virtual bool hasNext()
						{
							return iter.hasNext();
						}
						
						public MapTraverser(AttrsCompact owner):base()
						{
							this.owner = owner;
							if (owner == null)
							{
								ObjectImpl.getClass(owner);
							}
							iter = this.owner.map.iterator();
						}
						
						public virtual System.Object MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						
						public override System.String ToString()
						{
							return ObjectImpl.jloToString(this);
						}
						
						[Inner]
						[JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
						[JavaFlags(32)]
						public class EntryTraverser: DictExtKeyElemTraverser
						{
							[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
							[JavaFlags(32770)]
							private AttrsCompact.MapTraverser mapTraverser;
							
							private ObjectRecord.Entry entry;
							
							/// <summary>
							/// Returns the stored AttrCompact's own traverser, so the value is
							/// walked with its own layout.
							/// </summary>
							public virtual SchemaTraverser getEntry()
							{
								AttrCompact x = AttrsCompact.castElem(entry.value);
								return x.traverser();
							}
							
							public virtual String getKey()
							{
								return entry.key;
							}
							
							public EntryTraverser(MapTraverser mapTraverser):base()
							{
								this.mapTraverser = mapTraverser;
								if (mapTraverser == null)
								{
									ObjectImpl.getClass(mapTraverser);
								}
								// Takes one entry at construction, so key and value stay fixed for
								// this traverser even as the map traverser moves on.
								entry = ((ObjectRecord.Entry) (this.mapTraverser.iter.next()));
							}
							
							public virtual System.Object MemberwiseClone()
							{
								ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}
							
							public override System.String ToString()
							{
								return ObjectImpl.jloToString(this);
							}
						}
					}
					
					/// <summary>
					/// Shared empty map that Constr starts from.
					/// </summary>
					public static readonly AttrsCompact EMPTY = new AttrsCompact();
					/// <summary>
					/// Replaces a computed hash of 0, so the cache marker is never stored as a real
					/// hash.
					/// </summary>
					private const int TYPE_HASH = 1770235969;
					
					public const String TYPE_NAME = "AttrsCompact";
					public static readonly Schema SCHEMA = new Schema(typeof(AttrsCompact));
					private readonly ObjectRecord map;
					private int hash;
				}
			}
		}
	}
}
