/*
 * Represents a value whose variant and payload are fixed at construction: either "all", which
 * carries nothing, or "some", which carries an AttrRefs list of attribute references. Variant 0 is
 * all and variant 1 is some; isAll and isSome test it and asSome returns the payload.
 * PrivilegesTraverser reads a value back by reporting its variant name and its payload's
 * traverser. Constr builds a value through PrivilegesVariantConstr: the caller picks one variant
 * by name, fills a some payload through a nested AttrRefs constructor, calls done, and then takes
 * the result from dispose.
 */
using System;
using java.lang;
using ocean.common;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.erschema {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AttrPrivileges : schema.runtime.datatypes.ImmObject {
	
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(AttrPrivileges));
	public const string TYPE_NAME = "AttrPrivileges";
	private const int TYPE_HASH = 1262184659;
	/// <summary>
	/// Cached hash code. 0 means not yet computed, which is why GetHashCode never stores 0.
	/// </summary>
	private int hash;
	/// <summary>
	/// Shared instance for the all variant. createAll returns it every time, so every all value
	/// made through createAll is the same object and eq's reference check matches at once.
	/// </summary>
	private static readonly AttrPrivileges CONST_ALL = new AttrPrivileges(0);

	/// <summary>
	/// 0 for all and 1 for some, the only values the factories here pass.
	/// </summary>
	private readonly int variant;
	private readonly object value;
	
	private AttrPrivileges(int variant) {
		hash = 0;
		
		this.variant = variant;
		this.value = null;
	}
	/// <summary>
	/// Used for the variant that carries a payload. A null value fails the ensure check, so a some
	/// value always holds a list.
	/// </summary>
	private AttrPrivileges(int variant, object value) {
		hash = 0;
		
		SchemaException.ensure(value!=null);
		
		this.variant = variant;
		this.value = value;
	}
	
	public static AttrPrivileges createAll() {
		return CONST_ALL;
	}
	
	public static AttrPrivileges createSome(AttrRefs value) {
		return new AttrPrivileges(1, value);
	}
	
	public virtual bool isAll() {
		return variant==0;
	}
	
	public virtual bool isSome() {
		return variant==1;
	}
	
	/// <summary>
	/// Fails the ensure check when called on an all value, so callers test isSome first.
	/// </summary>
	public virtual AttrRefs asSome() {
		SchemaException.ensure(isSome());
		return (AttrRefs)value;
	}
	
	public virtual void match() {
		if(isAll()) {
		} else if(isSome()) {
		} else {
			throw Err.errM(this);
		}
	}
	
	/// <summary>
	/// Works like match, but also reads the some payload through asSome so that its variant check
	/// runs. The payload itself is discarded.
	/// </summary>
	public virtual void matchUnpack() {
		if(isAll()) {
		} else if(isSome()) {
			asSome();
		} else {
			throw Err.errM(this);
		}
	}
	
	public override string ToString() {
		if(isAll()) {
			return "all";
		} else if(isSome()) {
			// Wraps the list's own text in some(...). For example, a list with one key x gives
			// some([{key=x}]).
			return new java.lang.StringBuffer().append("some(").append(asSome()).append(")").ToString();
		} else {
			throw SchemaException.err();
		}
	}
	
	public virtual bool eq(AttrPrivileges obj) {
		if(obj == null) {
			return false;
		}
		if(this == obj) {
			return true;
		}
		// Values are equal when the variants match and the payloads are either both null (all) or
		// equal by Equals, which for AttrRefs compares the wrapped arrays.
		return variant==obj.variant && (value==null?obj.value==null:(obj.value!=null && value.Equals(obj.value)));
	}
	
	public override bool Equals(object obj) {
		return (obj is AttrPrivileges) && eq((AttrPrivileges)obj);
	}
	
	public override int GetHashCode() {
		if(hash == 0) {
			// Worked values: variant 0 gives 0*(0-79)+1601 = 1601, which is then XORed with
			// TYPE_HASH because all has no payload. Variant 1 gives 1*(1-79)+1601 = 1523, which is
			// then XORed with the payload's hash.
			int h = variant*(variant-79)+1601;
			if(value != null) {
				h ^= (value is string)?com.ms.vjsharp.lang.StringImpl.hashCode((string)value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
			} else {
				h ^= TYPE_HASH;
			}
			// A computed 0 is replaced by TYPE_HASH so that the 0 in the cache keeps meaning "not
			// computed".
			hash = h!=0?h:TYPE_HASH;
		}
		return hash;
	}
	
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
		return new schema.runtime.accessors.traversers.SchemaTraverser(new PrivilegesTraverser(this));
	}

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.InnerAttribute]
	public class PrivilegesTraverser : schema.runtime.accessors.traversers.VariantTraverser {
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private AttrPrivileges privileges;
		
		/// <summary>
		/// all has no payload, so no value traverser exists and null is returned. some hands over
		/// the AttrRefs traverser that walks the list.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
			if(privileges.isAll()) {
				return null;
			} else if(privileges.isSome()) {
				return privileges.asSome().traverser();
			} else {
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual string getVariantName() {
			if(privileges.isAll()) {
				return "all";
			} else if(privileges.isSome()) {
				return "some";
			} else {
				throw schema.runtime.err.SchemaException.err();
			}
		}
		public PrivilegesTraverser(AttrPrivileges outer) {
			privileges = outer;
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
		/// Nested list constructor, created only when the some variant is chosen.
		/// </summary>
		private AttrRefs.Constr someConstr;
		/// <summary>
		/// -1 until a variant is picked, then 0 (all) or 1 (some). done switches on this value.
		/// </summary>
		private int chosen;
		/// <summary>
		/// Result built by done. It stays null until then, and the null check stops done from
		/// running twice.
		/// </summary>
		private AttrPrivileges resultOrNull;
		
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr() {
			someConstr = null;
			chosen = -1;
			resultOrNull = null;
		}
		
		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
			return new schema.runtime.accessors.constructors.UntypedConstr(new PrivilegesVariantConstr(this));
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class PrivilegesVariantConstr : schema.runtime.accessors.constructors.VariantConstr {
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private Constr owner;

			/// <summary>
			/// Picks the some variant, the one with a payload. It may run only while nothing is
			/// chosen; it records 1 and returns the nested AttrRefs constructor, which the caller
			/// must fill and finish before done. Any other name throws.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
				SchemaException.ensure(owner.chosen==-1);
				if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "some")) {
					owner.chosen = 1;
					owner.someConstr = AttrRefs.constructor();
					return owner.someConstr.asUntyped();
				} else {
					throw SchemaException.err();
				}
			}
			
			/// <summary>
			/// Picks the payload-free all variant by name. As with typedVariantConstr, a second
			/// choice fails the chosen==-1 check.
			/// </summary>
			public virtual void untypedVariantConstr(string variantName) {
				SchemaException.ensure(owner.chosen==-1);
				if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "all")) {
					owner.chosen = 0;
				} else {
					throw SchemaException.err();
				}
			}
			
			/// <summary>
			/// Builds the result once. Case 1 calls dispose on the nested list constructor, which
			/// fails unless that constructor's done has run. If no variant was chosen, the default
			/// branch throws.
			/// </summary>
			public virtual void done() {
				SchemaException.ensure(owner.resultOrNull==null);
				switch(owner.chosen) {
				case 0: owner.resultOrNull = AttrPrivileges.createAll(); break;
				case 1: owner.resultOrNull = AttrPrivileges.createSome(owner.someConstr.dispose()); break;
				default: throw SchemaException.err();
				}
			}
			public PrivilegesVariantConstr(Constr outer) {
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
		/// Valid only after done. Each call returns the same built value.
		/// </summary>
		public virtual AttrPrivileges dispose() {
			SchemaException.ensure(resultOrNull!=null);
			return resultOrNull;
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
