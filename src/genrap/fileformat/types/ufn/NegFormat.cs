/*
 * Represents one of three fixed choices, minus, parenthesis or unknownVariant, as an immutable
 * integer code. The factory methods return shared singletons and never allocate. Readers use
 * traverser(), which reports the choice by name. Builders use constructor(), asUntyped(), one
 * untypedVariantConstr call with a name, done(), and then dispose() on the Constr to get the
 * singleton. The same three name strings appear in ToString, getVariantName and
 * untypedVariantConstr, and they must stay identical for a value to round-trip.
 */
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
namespace genrap.fileformat.types.ufn {
	public class NegFormat: schema.runtime.datatypes.ImmObject {
		static public readonly schema.runtime.types.Schema SCHEMA;
		public const string TYPE_NAME = "NegFormat";
		const int TYPE_HASH = -283688569;

		/// <summary>
		/// Variant code: 0 is minus, 1 is parenthesis and 2 is unknownVariant. Every is-test, name
		/// lookup and constructor branch below compares against these numbers.
		/// </summary>
		readonly int variant;

		NegFormat(int variant) {
			this.variant = variant;
		}

		/// <summary>
		/// Created once at class load. The create methods hand out these same objects, so equal
		/// values from them are also the same reference.
		/// </summary>
		static readonly NegFormat CONST_MINUS = new NegFormat(0);
		static readonly NegFormat CONST_PARENTHESIS = new NegFormat(1);
		static readonly NegFormat CONST_UNKNOWNVARIANT = new NegFormat(2);

		public static NegFormat createMinus() {
			return CONST_MINUS;
		}
		public static NegFormat createParenthesis() {
			return CONST_PARENTHESIS;
		}
		public static NegFormat createUnknownVariant() {
			return CONST_UNKNOWNVARIANT;
		}

		public virtual void match() {
			if(isMinus()) {
			}
			else if(isParenthesis()) {
			}
			else if(isUnknownVariant()) {
			}
			else {
				// Reached only for a code outside 0..2. The branches above are empty, so match()
				// only checks that the code is known.
				throw Err.errM(this);
			}
		}
		public virtual bool isMinus() {
			return variant == 0;
		}
		public virtual bool isParenthesis() {
			return variant == 1;
		}
		public virtual bool isUnknownVariant() {
			return variant == 2;
		}

		public override string ToString() {
			if(isMinus()) {
				return "minus";
			}
			else if(isParenthesis()) {
				return "parenthesis";
			}
			else if(isUnknownVariant()) {
				return "unknownVariant";
			}
			else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(NegFormat obj) {
			if(obj == null) return false;
			return variant == obj.variant;
		}
		public override bool Equals(object obj) {
			return obj is NegFormat && eq((NegFormat)obj);
		}
		/// <summary>
		/// Worked values: code 0 gives 1601, 1 gives 1*(-78)+1601 = 1523 and 2 gives 2*(-77)+1601 =
		/// 1447. Each is then XORed with TYPE_HASH, so the three hashes differ.
		/// </summary>
		public override int GetHashCode() {
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}


		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
		}

		public class VariantTraverserImpl: schema.runtime.accessors.traversers.VariantTraverser {
			private NegFormat target;
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
				return null;
			}

			public virtual string getVariantName() {
				if(target.isMinus()) {
					return "minus";
				}
				else if(target.isParenthesis()) {
					return "parenthesis";
				}
				else if(target.isUnknownVariant()) {
					return "unknownVariant";
				}
				else {
					throw SchemaException.err();
				}
			}

			public VariantTraverserImpl(NegFormat target) {
				this.target = target;
				// Dereferencing the null target throws NullReferenceException, so a null argument
				// fails at construction rather than at first use.
				if(target == null) {
					target.GetType();
				}
			}
		}

		public static Constr constructor() {
			return new Constr();
		}
		/// <summary>
		/// chosen stays -1 until a name is given. resultOrNull is filled by done() and returned by
		/// dispose(), which fails if done() never ran.
		/// </summary>
		public class Constr {
			int chosen;
			NegFormat resultOrNull;

			public Constr() {
				chosen = - 1;
				resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual NegFormat dispose() {
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			public class VariantConstrImpl: schema.runtime.accessors.constructors.VariantConstr {
				private NegFormat.Constr outer;
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName) {
					// Only one name is allowed per builder, because a second call finds chosen
					// already set and fails.
					SchemaException.ensure(outer.chosen == -1);
					if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "minus")) {
						outer.chosen = 0;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "parenthesis")) {
						outer.chosen = 1;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant")) {
						outer.chosen = 2;
					}
					else {
						throw SchemaException.err();
					}
				}

				public virtual void done() {
					// done() may run only once. If it is called before any name is given, chosen
					// is still -1 and the switch reaches the default throw.
					SchemaException.ensure(outer.resultOrNull == null);
					switch(outer.chosen) {
						case 0 :
							outer.resultOrNull = NegFormat.createMinus();
							break;
						case 1 :
							outer.resultOrNull = NegFormat.createParenthesis();
							break;
						case 2 :
							outer.resultOrNull = NegFormat.createUnknownVariant();
							break;
						default:
							throw SchemaException.err();
					}
				}

				public VariantConstrImpl(NegFormat.Constr outer) {
					this.outer = outer;
					if(outer == null) {
						outer.GetType();
					}
				}
			}
		}

	}
}
