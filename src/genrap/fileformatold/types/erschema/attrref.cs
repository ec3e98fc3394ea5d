/*
 * Holds an attribute reference whose only field is a non-null string key; equality and hash codes
 * are based on that key. RefTraverser exposes the key as field 0 of a struct. Constr, through its
 * RefStructConstr, rebuilds a reference field by field: the caller requests the key's constructor
 * with nextFieldConstr, fills it, calls done, and then takes the AttrRef from dispose.
 */
using java.lang;
using ocean.common;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.erschema {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AttrRef : schema.runtime.datatypes.ImmObject {
	
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(AttrRef));
	public const string TYPE_NAME = "AttrRef";
	private const int TYPE_HASH = 989785282;
	/// <summary>
	/// Cached hash code. 0 means not yet computed.
	/// </summary>
	private int hash;

	private readonly string key;
	
	private AttrRef(string key) {
		hash = 0;
		
		this.key = key;
	}
	
	/// <summary>
	/// Entry point used by the constructor's dispose. Like setKey, it checks that the key is
	/// non-null before building, so every instance made here holds a key.
	/// </summary>
	public static AttrRef create(string key) {
		SchemaException.ensure(key!=null);
		return new AttrRef(key);
	}
	
	public virtual string getKey() {
		return key;
	}
	/// <summary>
	/// Does not change this instance, because key is readonly. It returns a new AttrRef with the
	/// given key.
	/// </summary>
	public virtual AttrRef setKey(string key) {
		SchemaException.ensure(key!=null);
		return new AttrRef(key);
	}
	
	public override bool Equals(object obj) {
		return (obj is AttrRef) && eq((AttrRef)obj);
	}
	
	public virtual bool eq(AttrRef obj) {
		return obj != null && (this==obj || eqKey(this,obj));
	}
	
	/// <summary>
	/// Compares keys by string content through StringImpl.equals, with a null check on both sides.
	/// </summary>
	private static bool eqKey(AttrRef o1, AttrRef o2) {
		return (o1.getKey()==null? o2.getKey()==null : (o2.getKey()!=null && com.ms.vjsharp.lang.StringImpl.equals(o1.getKey(), o2.getKey())));
	}
	
	public override string ToString() {
		// Produces the key in braces, for example {key=x} for key x. AttrRefs and AttrPrivileges
		// embed this text in their own ToString.
		java.lang.StringBuffer s = new java.lang.StringBuffer();
		s.append("{");
		s.append("key=");
		s.append(getKey());
		s.append("}");
		return s.ToString();
	}
	
	public override int GetHashCode() {
		if(hash == 0) {
			int h = TYPE_HASH;
			// The key's string hash plus a fixed offset is XORed into TYPE_HASH. A result of 0 is
			// swapped for TYPE_HASH so the cache sentinel stays unambiguous.
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key)+1227380495;
			hash = h!=0?h:TYPE_HASH;
		}
		return hash;
	}
	
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
		return new schema.runtime.accessors.traversers.SchemaTraverser(new RefTraverser(this));
	}

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.InnerAttribute]
	public class RefTraverser : schema.runtime.accessors.traversers.StructTraverser {
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private AttrRef attrRef;
		
		/// <summary>
		/// The struct has one field. Index 0 yields the key wrapped as a simple string value; any
		/// other index throws.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
			switch(fieldIndex) {
			case 0: return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(attrRef.getKey()));
			default: throw SchemaException.err();
			}
		}
		
		/// <summary>
		/// No field of this struct has a default, so every field is reported as present.
		/// </summary>
		public virtual bool isDefault(int fieldIndex) {
			return false;
		}
		public RefTraverser(AttrRef outer) {
			attrRef = outer;
			if(outer == null) {
				com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}

	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static Constr constructor() {
		return new Constr();
	}
	
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr {
		/// <summary>
		/// Count of field constructors handed out. The field at next-1 is the one waiting to be
		/// collected.
		/// </summary>
		private int next;
		private bool isDone;
		/// <summary>
		/// Constructor for the key while it is being filled. It is cleared once its value has been
		/// read into keyVal.
		/// </summary>
		private SimpleConstr keyConstrOrNull;
		private string keyVal;
		
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr() {
			next = 0;
			isDone = false;
			keyConstrOrNull = null;
		}
		
		/// <summary>
		/// Collects the field handed out most recently. At next 0 nothing has been handed out; at
		/// next 1 the key's SimpleConstr is disposed and its string stored. Any later position
		/// throws.
		/// </summary>
		private void disposePrevious() {
			switch(next-1) {
			case -1: break;
			case 0: {
				SchemaException.ensure(keyConstrOrNull!=null); keyVal = keyConstrOrNull.dispose().asString(); keyConstrOrNull = null;
				break;
			}
			default: throw SchemaException.err();
			}
		}
		
		public virtual UntypedConstr asUntyped() {
			return new UntypedConstr(new RefStructConstr(this));
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class RefStructConstr : schema.runtime.accessors.constructors.StructConstr {
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private Constr owner;
			
			/// <summary>
			/// Trace: on the first call, next is 0, so disposePrevious does nothing, case 0 creates
			/// the key's constructor, and next becomes 1. A second call collects the key, then
			/// reaches case 1 and throws, since there is no field 1.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
				owner.disposePrevious();
				switch(owner.next++) {
				case 0: owner.keyConstrOrNull = SimpleConstr.create(); return new UntypedConstr(owner.keyConstrOrNull);
				default: throw SchemaException.err();
				}
			}
			/// <summary>
			/// The key is not optional, so this always throws after collecting any previous field.
			/// next is still advanced.
			/// </summary>
			public virtual void skipNextOptField() {
				owner.disposePrevious();
				switch(owner.next++) {
				default: throw SchemaException.err();
				}
			}
			public virtual void skipNextDefField() {
				throw SchemaException.err();
			}
			public virtual void done() {
				// Requires exactly one field to have been requested (next==1), so a missing key
				// fails here. The key is then collected, and the constructor is marked done; a
				// second done fails.
				SchemaException.ensure(!owner.isDone); SchemaException.ensure(owner.next==1);
				owner.disposePrevious();
				owner.isDone = true;
			}
			public RefStructConstr(Constr outer) {
				owner = outer;
				if(outer == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
				}
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Valid only after done. Each call creates a new AttrRef from the collected key, and
		/// create fails if that key is null.
		/// </summary>
		public virtual AttrRef dispose() {
			SchemaException.ensure(isDone);
			return AttrRef.create(keyVal);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
