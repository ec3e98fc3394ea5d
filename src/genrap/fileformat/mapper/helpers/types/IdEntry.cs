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

namespace genrap.fileformat.mapper.helpers.types{
using lang = java.lang;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class IdEntry:ImmObject{

	/// <summary>
	/// Seed for the hash code and its substitute when the mixed value comes out zero.
	/// </summary>
	private const int TYPE_HASH = (int)-1001677833;
	/// <summary>
	/// Cached hash code; 0 means not computed yet, and the readonly id keeps a computed value
	/// valid.
	/// </summary>
	private int hash = 0;
	private readonly String id;
	private IdEntry(String id) {
		this.id = id;
	}

	/// <summary>
	/// The id must be non-null; setId applies the same check and returns a new entry.
	/// </summary>
	public static IdEntry create(String id) {
		SchemaException.ensure(id != null);
		return new IdEntry(id);
	}
	public virtual String getId() {
		return id;
	}
	public virtual IdEntry setId(String id) {
		SchemaException.ensure(id != null);
		return new IdEntry(id);
	}

	public override bool Equals(Object obj) {
		return (obj is IdEntry) && eq((IdEntry)obj);
	}

	/// <summary>
	/// Same reference short-circuits to true; otherwise two entries are equal exactly when their
	/// ids are equal by String.Equals.
	/// </summary>
	public virtual bool eq(IdEntry obj) {
		if(obj == null){ return false;}
		if(this == obj){return true;}
		return eqId(this,obj);
	}
	private static bool eqId(IdEntry o1, IdEntry o2){
		String q1 = o1.getId();  String q2 = o2.getId();
		return q1 == null ? q2 == null
			: q2 == null ? false
			: q1.Equals(q2);
	}

	public override String ToString() {
		lang.StringBuffer ret = new lang.StringBuffer();
		ret.append("{");
		ret.append("id=");
		ret.append(this.getId());
		ret.append("}");
		return ret.ToString();
	}

	/// <summary>
	/// XORs TYPE_HASH with the id's string hash plus a constant. A zero result becomes TYPE_HASH,
	/// so the cached value is never 0.
	/// </summary>
	public override int GetHashCode() {
		if(hash == 0) {
			int val = TYPE_HASH;
			val = val ^ 
				(StringImpl.hashCode(id) + -1345880469);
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
