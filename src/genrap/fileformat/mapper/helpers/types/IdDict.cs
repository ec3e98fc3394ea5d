//******* GENERATED STUB CODE --- DO NOT MODIFY *******
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.types;
using schema.runtime.datatypes;
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using Iterator = java.util.Iterator;

namespace genrap.fileformat.mapper.helpers.types{
using lang = java.lang;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class IdDict:ImmObject{

	/// <summary>
	/// Shared empty dictionary; create() hands out this same instance every time.
	/// </summary>
	public static readonly IdDict EMPTY = new IdDict();
	[JavaFlags(25)]
	public static IdDict create(){return EMPTY;}

	private const int TYPE_HASH = (int)-2110557295;
	/// <summary>
	/// Entries keyed by their id, as getKey returns.
	/// </summary>
	private readonly ObjectRecord map;
	private int hash = 0;
	private IdDict(ObjectRecord map) {
		this.map = map;
	}
	private IdDict() : this(ObjectRecord.ZERO) {}

	/// <summary>
	/// Sizes must match, then each entry here is looked up by its id in obj and compared with
	/// IdEntry.eq. With equal sizes and every key found, both hold the same keys.
	/// </summary>
	public virtual bool eq(IdDict obj) {
		if(obj == null){ return false;}
		if(this == obj){return true;}
		if(map.size() != obj.map.size()){return false;}
		Iterator it = map.iterator();
		while(it.hasNext()){
			Object o = ((ObjectRecord.Entry)it.next()).value;
			IdEntry o1 = castElem(o);
			IdEntry o2 = obj.tryGet(this.getKey(o1));
			if(o2 == null){return false;}
			if(!eqElem(o1,o2)){return false;}
		}
		return true;
	}
	private static bool eqElem(IdEntry o1, IdEntry o2){
		return o1 == null ? o2 == null
			: o2 == null ? false
			: o1.eq(o2);
	}

	public override bool Equals(Object obj) {
		return (obj is IdDict) && eq((IdDict)obj);
	}

	public virtual bool hasKey(String key) {
		return map.hasField(key);
	}
	private static IdEntry castElem(Object obj) { 
		return (IdEntry)obj;
	}
	public virtual IdEntry tryGet(String key) {
		return (IdEntry)map.get(key);
	}
	/// <summary>
	/// Copies the entries in the order the map's iterator yields them.
	/// </summary>
	public virtual IdEntry[] getAll() {
		IdEntry[] arr = new IdEntry[map.size()];
		int i = 0;
		Iterator it = map.iterator();
		while(it.hasNext()){
			Object o = ((ObjectRecord.Entry)it.next()).value;
			arr[i++] = castElem(o);
		}
		return arr;
	}

	public virtual int size() {
		return map.size();
	}

	/// <summary>
	/// The entry must be non-null with a non-null id, which becomes its key.
	/// </summary>
	public virtual IdDict put(IdEntry elem) {
		SchemaException.ensure(elem != null && this.getKey(elem) != null);
		return new IdDict(map.put(this.getKey(elem), elem));
	}
	private String getKey(IdEntry elem) {
		return elem.getId();
	}

	/// <summary>
	/// The key must be non-null.
	/// </summary>
	public virtual IdDict remove(String key) {
		SchemaException.ensure(key != null);
		return new IdDict(map.removeKey(key));
	}

	public override String ToString() {
		IdEntry[] arr = this.getAll();
		lang.StringBuffer ret = new lang.StringBuffer();
		ret.append("[");
		for(int i=0; i<arr.Length; ++i){
			ret.append(arr[i]);
			if(i < this.size() - 1){
				ret.append(", ");
			}
		}
		ret.append("]");
		return ret.ToString();
	}

	/// <summary>
	/// XORs the hash of every entry, so iteration order does not change the result. A zero result
	/// becomes TYPE_HASH, keeping 0 free to mean not computed.
	/// </summary>
	public override int GetHashCode() {
		if(hash == 0) {
			int val = hash;
			Iterator it = map.iterator();
			while(it.hasNext()){
				Object o = ((ObjectRecord.Entry)it.next()).value;
				val = val ^ (o is String ? StringImpl.hashCode((String)o)
						: ObjectImpl.hashCode(o));
			}
			hash = val == 0 ? TYPE_HASH : val;
		}
		return hash;
	}

	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
