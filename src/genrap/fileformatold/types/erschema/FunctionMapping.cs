/*
 * Defines two immutable schema data types: a string-keyed map of SQLFunction values held in an
 * ObjectRecord, and a function parameter made of a name, a DataType and a Mode. Each change method
 * returns a new instance, and the receiver keeps its own readonly fields. Each type caches its
 * hash in a field where zero means "not yet computed". Reading goes through traverser(), which
 * wraps nested traversers that walk the map entries or the three parameter fields and then hand
 * off to the element types' own traversers. Building goes the other way: constructor() returns a
 * Constr, asUntyped() exposes a step-by-step constructor, and dispose() returns the result only
 * after that constructor's done() has been called.
 */
namespace genrap
{
	namespace fileformatold
	{
		namespace types
		{
			namespace erschema
			{
				using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;

				using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

				using JavaFlags = com.ms.vjsharp.cor.JavaFlags;

				using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

				using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

				using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;

				using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;

				using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;

				using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;

				using DictExtKeyElemConstr = schema.runtime.accessors.constructors.DictExtKeyElemConstr;

				using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;

				using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;

				using DictExtKeyElemTraverser = schema.runtime.accessors.traversers.DictExtKeyElemTraverser;

				using Schema = schema.runtime.types.Schema;

				using Iterator = java.util.Iterator;

				using StringBuffer = java.lang.StringBuffer;

				/// <summary>
				/// Immutable map from string keys to non-null SQLFunction values. put and remove
				/// return new FunctionMapping objects rather than changing this one.
				/// </summary>
				[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class FunctionMapping : schema.runtime.datatypes.ImmObject
				{
					private const int TYPE_HASH = 1840148918;
					/// <summary>
					/// Shared empty mapping over ObjectRecord.ZERO. It is assigned in the static
					/// constructor, and every Constr starts its build from it.
					/// </summary>
					public static readonly FunctionMapping EMPTY;
					public static readonly Schema SCHEMA = new Schema(typeof(FunctionMapping));
					public const string TYPE_NAME = "FunctionMapping";
					/// <summary>
					/// Backing record. Keys are strings and values are stored as objects, so every
					/// read casts them back through castElem.
					/// </summary>
					private readonly ObjectRecord map;
					/// <summary>
					/// Lazily computed hash. Zero means not computed yet, which is why GetHashCode
					/// never stores zero.
					/// </summary>
					private int hash;
					/// <summary>
					/// Used by put and remove to wrap the record they produce. Each new instance
					/// starts with hash 0, so its hash is computed afresh.
					/// </summary>
					private FunctionMapping(ObjectRecord map)
					{
						hash = 0;
						this.map = map;
					}
					static FunctionMapping()
					{
						EMPTY = new FunctionMapping();
					}
					public FunctionMapping() : this(ObjectRecord.ZERO)
					{
					}
					[JavaFlags(0x39)]
					public sealed class Entry
					{
						public readonly string key;
						public readonly SQLFunction value;
						public Entry(string key, SQLFunction value)
						{
							this.key = key;
							this.value = value;
						}
						[JavaFlags(0x408005)]
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public new object MemberwiseClone()
						{
							com.ms.vjsharp.lang.ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						[JavaFlags(0x408001)]
						public override string ToString()
						{
							return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
						}
					}

					/// <summary>
					/// Two mappings are equal when they have the same size and every key of this
					/// mapping is present in obj with an equal value. Because the sizes match, this
					/// one-way check also rules out extra keys in obj.
					/// </summary>
					public virtual bool eq(FunctionMapping obj)
					{
						if (obj == null)
						{
							return false;
						}
						if (this == obj)
						{
							return true;
						}
						// Cheap early exit. It is also what makes the one-directional key loop
						// below sufficient for equality.
						if (map.size() != obj.map.size())
						{
							return false;
						}
						Iterator iter = map.iterator();
						while (iter.hasNext())
						{
							ObjectRecord.Entry entry1 = (ObjectRecord.Entry)iter.next();
							// tryGetEntry returns null for a missing key, so a key absent from obj
							// ends the comparison here.
							Entry entry2 = obj.tryGetEntry(entry1.key);
							if (entry2 == null)
							{
								return false;
							}
							if (!eqElem(castElem(entry1.value), entry2.value))
							{
								return false;
							}
						}
						return true;
					}
					/// <summary>
					/// Null-tolerant value comparison: two nulls are equal, one null is not, and
					/// otherwise SQLFunction.eq decides.
					/// </summary>
					private static bool eqElem(SQLFunction o1, SQLFunction o2)
					{
						return o1 == null ? o2 == null : (o2 != null && o1.eq(o2));
					}
					public override bool Equals(object obj)
					{
						return (obj is FunctionMapping) && eq((FunctionMapping)obj);
					}
					public virtual bool hasKey(string key)
					{
						return map.hasField(key);
					}
					/// <summary>
					/// Single place where stored objects are cast back to SQLFunction. A value of
					/// another type would raise an InvalidCastException here.
					/// </summary>
					private static SQLFunction castElem(object obj)
					{
						return (SQLFunction)obj;
					}
					public virtual SQLFunction tryGet(string key)
					{
						return (SQLFunction)map.get(key);
					}
					/// <summary>
					/// Checks hasKey before reading, so a missing key gives null instead of a value
					/// read from the record.
					/// </summary>
					public virtual Entry tryGetEntry(string key)
					{
						if (hasKey(key))
						{
							return new Entry(key, castElem(map.get(key)));
						}
						return null;
					}
					/// <summary>
					/// Copies every entry into a new array in the record's iterator order. The
					/// array is sized from map.size(), so the iterator is expected to yield exactly
					/// that many entries.
					/// </summary>
					public virtual Entry[] getAll()
					{
						Entry[] result = new Entry[map.size()];
						int offset = 0;
						Iterator iter = map.iterator();
						while (iter.hasNext())
						{
							ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
							result[offset++] = new Entry(entry.key, castElem(entry.value));
						}
						return result;
					}
					/// <summary>
					/// Same walk as getAll, but it keeps only the values, in iterator order.
					/// </summary>
					public virtual SQLFunction[] getAllValues()
					{
						SQLFunction[] result = new SQLFunction[map.size()];
						int offset = 0;
						Iterator iter = map.iterator();
						while (iter.hasNext())
						{
							object value = ((ObjectRecord.Entry)iter.next()).value;
							result[offset++] = castElem(value);
						}
						return result;
					}
					/// <summary>
					/// Both key and value must be non-null, otherwise SchemaException.ensure fails
					/// before the record is touched. The result wraps whatever record map.put
					/// returns.
					/// </summary>
					public virtual FunctionMapping put(string key, SQLFunction elem)
					{
						schema.runtime.err.SchemaException.ensure(elem != null && key != null);
						return new FunctionMapping(map.put(key, elem));
					}
					/// <summary>
					/// Rejects a null key, then wraps the record returned by removeKey in a new
					/// mapping.
					/// </summary>
					public virtual FunctionMapping remove(string key)
					{
						schema.runtime.err.SchemaException.ensure(key != null);
						return new FunctionMapping(map.removeKey(key));
					}
					public virtual int size()
					{
						return map.size();
					}
					/// <summary>
					/// Renders entries as "[k1 = v1, k2 = v2]", with each value shown through its
					/// own ToString. An empty mapping gives "[]".
					/// </summary>
					public override string ToString()
					{
						Entry[] entries = getAll();
						StringBuffer toRet = new StringBuffer();
						toRet.append("[");
						for (int j = 0; j < entries.Length; j++)
						{
							toRet.append(entries[j].key + " = " + entries[j].value);
							// Adds a separator after every entry except the last. For example,
							// with two entries a comma goes after j = 0 but not after j = 1.
							if (j < size() - 1)
							{
								toRet.append(", ");
							}
						}
						toRet.append("]");
						return toRet.ToString();
					}
					/// <summary>
					/// Order-independent hash: every entry is XORed into the result, so two maps
					/// with the same entries hash alike whatever their iteration order.
					/// </summary>
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							int result = 1;
							Iterator iter = map.iterator();
							while (iter.hasNext())
							{
								ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
								int kHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
								object val = entry.value;
								// String values use the string hash helper, and any other value
								// uses the general object hash helper.
								int vHash = !(val is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(val) : com.ms.vjsharp.lang.StringImpl.hashCode((string)val);
								// In C#, ^ binds tighter than |, so each entry contributes vHash |
								// ~kHash. For example, a key hash of 0 gives ~0 = -1, so that
								// entry contributes -1 whatever its value hash is.
								result ^= vHash | kHash ^ -1;
							}
							// A computed result of zero is replaced by TYPE_HASH, so the cache
							// field never holds the "not computed" marker after the first call.
							hash = result != 0 ? result : TYPE_HASH;
						}
						return hash;
					}
					/// <summary>
					/// Starts a traversal that presents the mapping as an array of key/value
					/// elements.
					/// </summary>
					public virtual SchemaTraverser traverser()
					{
						return new SchemaTraverser(new MapTraverser(this));
					}
					/// <summary>
					/// Walks the mapping's entries through one shared record iterator. Each next()
					/// call consumes exactly one entry.
					/// </summary>
					[InnerAttribute]
					[JavaFlags(0x20)]
					[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
					public class MapTraverser : ArrayTraverser
					{
						private Iterator iter;
						[EditorBrowsable(EditorBrowsableState.Never)]
						[JavaFlags(0x8002)]
						private FunctionMapping mapping;
						/// <summary>
						/// Building the EntryTraverser is what advances the iterator, so call
						/// hasNext first to know an entry remains.
						/// </summary>
						public virtual SchemaTraverser next()
						{
							return new SchemaTraverser(new EntryTraverser(this));
						}
						public virtual bool hasNext()
						{
							return iter.hasNext();
						}
						public MapTraverser(FunctionMapping a)
						{
							mapping = a;
							if (a == null)
							{
								com.ms.vjsharp.lang.ObjectImpl.getClass(a);
							}
							// The iterator is taken once, at construction, so a traverser covers
							// the mapping's record as it was when traverser() was called.
							iter = mapping.map.iterator();
						}
						[JavaFlags(0x408005)]
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public new virtual object MemberwiseClone()
						{
							com.ms.vjsharp.lang.ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						[JavaFlags(0x408001)]
						public override string ToString()
						{
							return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
						}
						/// <summary>
						/// Exposes one map entry: its key as a string and its value through
						/// SQLFunction's traverser.
						/// </summary>
						[InnerAttribute]
						[JavaFlags(0x20)]
						[JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
						public class EntryTraverser : DictExtKeyElemTraverser
						{
							private ObjectRecord.Entry entry;
							[EditorBrowsable(EditorBrowsableState.Never)]
							[JavaFlags(0x8002)]
							private MapTraverser parent;
							/// <summary>
							/// Casts the stored value and delegates to that SQLFunction's own
							/// traverser.
							/// </summary>
							public virtual SchemaTraverser getEntry()
							{
								SQLFunction result = castElem(entry.value);
								return result.traverser();
							}
							public virtual string getKey()
							{
								return entry.key;
							}
							public EntryTraverser(MapTraverser a)
							{
								parent = a;
								if (a == null)
								{
									com.ms.vjsharp.lang.ObjectImpl.getClass(a);
								}
								// Takes the next entry from the parent's shared iterator, so
								// creating two EntryTraversers reads two different entries.
								entry = (ObjectRecord.Entry)parent.iter.next();
							}
							[JavaFlags(0x408005)]
							[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
							public new virtual object MemberwiseClone()
							{
								com.ms.vjsharp.lang.ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}
							[JavaFlags(0x408001)]
							public override string ToString()
							{
								return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
							}
						}

					}

					[JavaFlags(0x19)]
					public static Constr constructor()
					{
						return new Constr();
					}
					[JavaFlags(0x408005)]
					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public new virtual object MemberwiseClone()
					{
						com.ms.vjsharp.lang.ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					/// <summary>
					/// Step-by-step builder for a FunctionMapping. Entries are added by repeated
					/// puts onto constructed, starting from EMPTY.
					/// </summary>
					[JavaFlags(0x29)]
					public class Constr
					{
						private FunctionMapping constructed;
						/// <summary>
						/// Set by ElemsConstr.done and required by dispose, so a partly built
						/// mapping cannot be taken out.
						/// </summary>
						private bool isDone;
						[JavaFlags(0x2)]
						public Constr()
						{
							constructed = EMPTY;
							isDone = false;
						}
						/// <summary>
						/// Returns the array-shaped constructor that feeds entries into this
						/// builder. Entries go through nextElemConstr, and the sequence ends with
						/// done.
						/// </summary>
						public virtual UntypedConstr asUntyped()
						{
							return new UntypedConstr(new ElemsConstr(this));
						}
						/// <summary>
						/// Fails through SchemaException.ensure unless done() has been called on
						/// the elements constructor.
						/// </summary>
						public virtual FunctionMapping dispose()
						{
							schema.runtime.err.SchemaException.ensure(isDone);
							return constructed;
						}
						[JavaFlags(0x408005)]
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public new virtual object MemberwiseClone()
						{
							com.ms.vjsharp.lang.ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						[JavaFlags(0x408001)]
						public override string ToString()
						{
							return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
						}
						[InnerAttribute]
						[JavaFlags(0x20)]
						[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
						public class ElemsConstr : ArrayConstr
						{
							/// <summary>
							/// Value builder of the entry currently in progress. It is shared by
							/// all EntryConstrs of this ElemsConstr, so each entry must be finished
							/// with done(key) before the next entry calls entryConstr, or the
							/// pending value is overwritten.
							/// </summary>
							private SQLFunction.Constr nextValOrNull;
							[EditorBrowsable(EditorBrowsableState.Never)]
							[JavaFlags(0x8002)]
							private Constr owner;
							/// <summary>
							/// Each element is a key/value pair, built by a fresh EntryConstr.
							/// </summary>
							public virtual UntypedConstr nextElemConstr()
							{
								return new UntypedConstr(new EntryConstr(this));
							}
							public virtual void done()
							{
								bool isNotAlreadyDone = true;
								// isDone ^ true equals !isDone, so this fails if done() was
								// already called once, and a second call is rejected.
								schema.runtime.err.SchemaException.ensure(owner.isDone ^ isNotAlreadyDone);
								owner.isDone = true;
							}
							public ElemsConstr(Constr a)
							{
								owner = a;
								if (a == null)
								{
									com.ms.vjsharp.lang.ObjectImpl.getClass(a);
								}
								nextValOrNull = null;
							}
							[JavaFlags(0x408005)]
							[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
							public new virtual object MemberwiseClone()
							{
								com.ms.vjsharp.lang.ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}
							[JavaFlags(0x408001)]
							public override string ToString()
							{
								return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
							}
							/// <summary>
							/// Builds one key/value entry: entryConstr creates the value builder,
							/// and done(key) stores the finished value under that key.
							/// </summary>
							[InnerAttribute]
							[JavaFlags(0x20)]
							[JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
							public class EntryConstr : DictExtKeyElemConstr
							{
								private bool isDone;
								[EditorBrowsable(EditorBrowsableState.Never)]
								[JavaFlags(0x8002)]
								private ElemsConstr parent;
								/// <summary>
								/// Rejects use after done(key). The new SQLFunction builder is
								/// stored in the parent, and that stored builder is what done(key)
								/// later disposes.
								/// </summary>
								public virtual UntypedConstr entryConstr()
								{
									bool isNotAlreadyDone = true;
									schema.runtime.err.SchemaException.ensure(isDone ^ isNotAlreadyDone);
									parent.nextValOrNull = SQLFunction.constructor();
									return parent.nextValOrNull.asUntyped();
								}
								public virtual void done(string key)
								{
									bool isNotAlreadyDone = true;
									schema.runtime.err.SchemaException.ensure(isDone ^ isNotAlreadyDone);
									// Disposes the pending SQLFunction builder and puts the result
									// into the owner's mapping. put then checks that both the key
									// and the value are non-null.
									parent.owner.constructed = parent.owner.constructed.put(key, parent.nextValOrNull.dispose());
									isDone = true;
								}
								public EntryConstr(ElemsConstr a)
								{
									parent = a;
									if (a == null)
									{
										com.ms.vjsharp.lang.ObjectImpl.getClass(a);
									}
									isDone = false;
								}
								[JavaFlags(0x408005)]
								[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
								public new virtual object MemberwiseClone()
								{
									com.ms.vjsharp.lang.ObjectImpl.clone(this);
									return base.MemberwiseClone();
								}
								[JavaFlags(0x408001)]
								public override string ToString()
								{
									return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
								}
							}

						}

					}

				}

			}
		}
	}
}
namespace genrap
{
	namespace fileformatold
	{
		namespace types
		{
			namespace erschema
			{
				using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;

				using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

				using JavaFlags = com.ms.vjsharp.cor.JavaFlags;

				using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

				using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

				using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;

				using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;

				using StructConstr = schema.runtime.accessors.constructors.StructConstr;

				using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;

				using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;

				using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;

				using SimpleVal = schema.runtime.accessors.types.SimpleVal;

				using Schema = schema.runtime.types.Schema;

				using DataType = fileformatold.types.datatypes.DataType;

				/// <summary>
				/// Immutable function parameter of name, data type and mode. create and the set
				/// methods reject null fields, and each set method returns a changed copy.
				/// </summary>
				[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class FunctionParam : schema.runtime.datatypes.ImmObject
				{
					public static readonly Schema SCHEMA = new Schema(typeof(FunctionParam));
					public const string TYPE_NAME = "FunctionParam";
					private const int TYPE_HASH = -1456764043;
					private readonly string name;
					private readonly DataType type;
					private readonly Mode mode;
					/// <summary>
					/// Lazily computed hash, with zero meaning not yet computed, as in
					/// FunctionMapping.
					/// </summary>
					private int hash;
					/// <summary>
					/// Does no checks itself. The public routes to it are create and the set
					/// methods, and each of them first ensures the relevant field is non-null.
					/// </summary>
					private FunctionParam(string name, DataType type, Mode mode)
					{
						hash = 0;
						this.name = name;
						this.type = type;
						this.mode = mode;
					}
					/// <summary>
					/// Only public way to build a parameter from values. Any null argument fails
					/// SchemaException.ensure.
					/// </summary>
					public static FunctionParam create(string name, DataType type, Mode mode)
					{
						schema.runtime.err.SchemaException.ensure(name != null);
						schema.runtime.err.SchemaException.ensure(type != null);
						schema.runtime.err.SchemaException.ensure(mode != null);
						return new FunctionParam(name, type, mode);
					}
					public virtual string getName()
					{
						return name;
					}
					public virtual DataType getType()
					{
						return type;
					}
					public virtual Mode getMode()
					{
						return mode;
					}
					/// <summary>
					/// Returns a copy that differs only in name, and this instance stays unchanged.
					/// </summary>
					public virtual FunctionParam setName(string name)
					{
						schema.runtime.err.SchemaException.ensure(name != null);
						return new FunctionParam(name, type, mode);
					}
					public virtual FunctionParam setType(DataType type)
					{
						schema.runtime.err.SchemaException.ensure(type != null);
						return new FunctionParam(name, type, mode);
					}
					public virtual FunctionParam setMode(Mode mode)
					{
						schema.runtime.err.SchemaException.ensure(mode != null);
						return new FunctionParam(name, type, mode);
					}
					public override bool Equals(object obj)
					{
						return (obj is FunctionParam) && eq((FunctionParam)obj);
					}
					/// <summary>
					/// Field-by-field equality over name, type and mode, with a reference-equality
					/// shortcut.
					/// </summary>
					public virtual bool eq(FunctionParam obj)
					{
						if (obj == null)
						{
							return false;
						}
						if (this == obj)
						{
							return true;
						}
						return eqName(this, obj) && eqType(this, obj) && eqMode(this, obj);
					}
					private static bool eqName(FunctionParam o1, FunctionParam o2)
					{
						string name1 = o1.getName();
						string name2 = o2.getName();
						// Null-tolerant string comparison. It falls back to the string equality
						// helper only when both names are non-null.
						return name1 == null ? name2 == null : (name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, name2));
					}
					private static bool eqType(FunctionParam o1, FunctionParam o2)
					{
						DataType type1 = o1.getType();
						DataType type2 = o2.getType();
						return type1 == null ? type2 == null : (type2 != null && type1.eq(type2));
					}
					private static bool eqMode(FunctionParam o1, FunctionParam o2)
					{
						Mode mode1 = o1.getMode();
						Mode mode2 = o2.getMode();
						return mode1 == null ? mode2 == null : (mode2 != null && mode1.eq(mode2));
					}
					public override string ToString()
					{
						java.lang.StringBuffer result = new java.lang.StringBuffer();
						result.append("{");
						result.append("name=");
						result.append(getName());
						result.append(", ");
						result.append("type=");
						result.append(getType());
						result.append(", ");
						result.append("mode=");
						result.append(getMode());
						result.append("}");
						return result.ToString();
					}
					/// <summary>
					/// XORs TYPE_HASH with each field's hash plus a fixed per-field offset. The
					/// offset makes a field's contribution depend on which field it is. The type
					/// and mode hashes call GetHashCode directly, relying on create having ruled
					/// out nulls.
					/// </summary>
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							int result = TYPE_HASH;
							result ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
							result ^= type.GetHashCode() + -605623158;
							result ^= mode.GetHashCode() + -605841677;
							// Zero is mapped to TYPE_HASH so the cached value is never mistaken
							// for "not computed".
							hash = result != 0 ? result : TYPE_HASH;
						}
						return hash;
					}
					public virtual SchemaTraverser traverser()
					{
						return new SchemaTraverser(new FieldsTraverser(this));
					}
					/// <summary>
					/// Presents the parameter as a three-field struct: index 0 is the name, 1 the
					/// type, and 2 the mode.
					/// </summary>
					[InnerAttribute]
					[JavaFlags(0x20)]
					[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
					public class FieldsTraverser : StructTraverser
					{
						[EditorBrowsable(EditorBrowsableState.Never)]
						[JavaFlags(0x8002)]
						private FunctionParam param;
						/// <summary>
						/// The name is wrapped as a simple string value, while type and mode hand
						/// off to their own traversers. Any other index throws a SchemaException.
						/// </summary>
						public virtual SchemaTraverser tryGetField(int fieldIndex)
						{
							switch (fieldIndex)
							{
								default:
								{
									throw schema.runtime.err.SchemaException.err();
								}
								case 0:
								{
									return new SchemaTraverser(SimpleVal.createString(param.getName()));
								}
								case 1:
								{
									return param.getType().traverser();
								}
								case 2:
								{
									return param.getMode().traverser();
								}
							}
						}
						/// <summary>
						/// No field of this type has a default value, so every field is always
						/// reported as present.
						/// </summary>
						public virtual bool isDefault(int fieldIndex)
						{
							return false;
						}
						public FieldsTraverser(FunctionParam a)
						{
							param = a;
							if (a == null)
							{
								com.ms.vjsharp.lang.ObjectImpl.getClass(a);
							}
						}
						[JavaFlags(0x408005)]
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public new virtual object MemberwiseClone()
						{
							com.ms.vjsharp.lang.ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						[JavaFlags(0x408001)]
						public override string ToString()
						{
							return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
						}
					}

					[JavaFlags(0x19)]
					public static Constr constructor()
					{
						return new Constr();
					}
					[JavaFlags(0x408005)]
					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public new virtual object MemberwiseClone()
					{
						com.ms.vjsharp.lang.ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					/// <summary>
					/// Builds a FunctionParam one field at a time in the fixed order name, type,
					/// mode. Each field's value is collected from its sub-builder before the next
					/// field starts.
					/// </summary>
					[JavaFlags(0x29)]
					public class Constr
					{
						/// <summary>
						/// Number of fields started so far, from 0 to 3. Field next - 1 is the one
						/// whose builder may still be open.
						/// </summary>
						private int next;
						private bool isDone;
						/// <summary>
						/// Builder of the field in progress. It is set when the field starts and
						/// cleared once its value has been taken out.
						/// </summary>
						private SimpleConstr nameConstrOrNull;
						private DataType.Constr typeConstrOrNull;
						private Mode.Constr modeConstrOrNull;
						private string nameVal;
						private DataType typeVal;
						private Mode modeVal;
						[JavaFlags(0x2)]
						public Constr()
						{
							next = 0;
							isDone = false;
							nameConstrOrNull = null;
							typeConstrOrNull = null;
							modeConstrOrNull = null;
						}
						public virtual UntypedConstr asUntyped()
						{
							return new UntypedConstr(new FieldsConstr(this));
						}
						/// <summary>
						/// Requires done(); create then checks again that all three collected
						/// values are non-null.
						/// </summary>
						public virtual FunctionParam dispose()
						{
							schema.runtime.err.SchemaException.ensure(isDone);
							return create(nameVal, typeVal, modeVal);
						}
						[JavaFlags(0x408005)]
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public new virtual object MemberwiseClone()
						{
							com.ms.vjsharp.lang.ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}
						[JavaFlags(0x408001)]
						public override string ToString()
						{
							return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
						}
						/// <summary>
						/// Struct-shaped constructor driving Constr's field sequence.
						/// </summary>
						[InnerAttribute]
						[JavaFlags(0x20)]
						[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
						public class FieldsConstr : StructConstr
						{
							[EditorBrowsable(EditorBrowsableState.Never)]
							[JavaFlags(0x8002)]
							private Constr owner;
							/// <summary>
							/// Finishes the field started last, the one at next - 1, by disposing
							/// its builder into the matching value field and clearing the builder.
							/// With next = 0 there is nothing to finish.
							/// </summary>
							private void disposePrevious()
							{
								// For example, with next = 2 this takes case 1: it disposes the
								// DataType builder into typeVal.
								switch (owner.next - 1)
								{
									case -1:
									{
										break;
									}
									default:
									{
										throw schema.runtime.err.SchemaException.err();
									}
									case 0:
									{
										schema.runtime.err.SchemaException.ensure(owner.nameConstrOrNull != null);
										owner.nameVal = owner.nameConstrOrNull.dispose().asString();
										owner.nameConstrOrNull = null;
										break;
									}
									case 1:
									{
										schema.runtime.err.SchemaException.ensure(owner.typeConstrOrNull != null);
										owner.typeVal = owner.typeConstrOrNull.dispose();
										owner.typeConstrOrNull = null;
										break;
									}
									case 2:
									{
										schema.runtime.err.SchemaException.ensure(owner.modeConstrOrNull != null);
										owner.modeVal = owner.modeConstrOrNull.dispose();
										owner.modeConstrOrNull = null;
										break;
									}
								}
							}
							/// <summary>
							/// Each call closes the previous field and opens the next one. Tracing
							/// from the start, the calls return the name, type and mode builders
							/// while next goes 1, 2, 3. A fourth call throws.
							/// </summary>
							public virtual UntypedConstr nextFieldConstr()
							{
								disposePrevious();
								int pos = owner.next++;
								switch (pos)
								{
									default:
									{
										throw schema.runtime.err.SchemaException.err();
									}
									case 0:
									{
										owner.nameConstrOrNull = SimpleConstr.create();
										return new UntypedConstr(owner.nameConstrOrNull);
									}
									case 1:
									{
										owner.typeConstrOrNull = DataType.constructor();
										return owner.typeConstrOrNull.asUntyped();
									}
									case 2:
									{
										owner.modeConstrOrNull = Mode.constructor();
										return owner.modeConstrOrNull.asUntyped();
									}
								}
							}
							/// <summary>
							/// Every field here is required, so skipping always throws, after first
							/// closing the previous field and advancing the counter.
							/// </summary>
							public virtual void skipNextOptField()
							{
								disposePrevious();
								owner.next++;
								throw schema.runtime.err.SchemaException.err();
							}
							/// <summary>
							/// No field has a default, so this always throws.
							/// </summary>
							public virtual void skipNextDefField()
							{
								throw schema.runtime.err.SchemaException.err();
							}
							/// <summary>
							/// Accepts only one call, and only after all three fields have been
							/// started. Closing the mode builder here is what fills modeVal before
							/// dispose can run.
							/// </summary>
							public virtual void done()
							{
								bool isNotAlreadyDone = true;
								schema.runtime.err.SchemaException.ensure(owner.isDone ^ isNotAlreadyDone);
								// next == 3 means the name, type and mode builders were all
								// opened, so disposePrevious below handles the mode field, case 2.
								schema.runtime.err.SchemaException.ensure(owner.next == 3);
								disposePrevious();
								owner.isDone = true;
							}
							public FieldsConstr(Constr a)
							{
								owner = a;
								if (a == null)
								{
									com.ms.vjsharp.lang.ObjectImpl.getClass(a);
								}
							}
							[JavaFlags(0x408005)]
							[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
							public new virtual object MemberwiseClone()
							{
								com.ms.vjsharp.lang.ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}
							[JavaFlags(0x408001)]
							public override string ToString()
							{
								return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
							}
						}

					}

				}

			}
		}
	}
}
