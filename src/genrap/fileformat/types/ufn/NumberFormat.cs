/*
 * Represents one of four fixed choices, european, arabicIndic, easternArabicIndic or
 * unknownVariant, as an immutable integer code. The factory methods return shared singletons.
 * traverser() reports the choice by name. The Constr builder takes one name through
 * untypedVariantConstr, resolves it to a singleton in done(), and hands it out from dispose(). The
 * name strings in ToString, getVariantName and untypedVariantConstr must match each other for a
 * value to survive a traverse-and-rebuild cycle.
 */
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
namespace genrap.fileformat.types.ufn {
	public class NumberFormat: schema.runtime.datatypes.ImmObject {
		static public readonly schema.runtime.types.Schema SCHEMA;
		public const string TYPE_NAME = "NumberFormat";
		const int TYPE_HASH = 843036864;

		/// <summary>
		/// Variant code: 0 european, 1 arabicIndic, 2 easternArabicIndic, 3 unknownVariant. Every
		/// branch in this class tests against these numbers.
		/// </summary>
		readonly int variant;

		NumberFormat(int variant) {
			this.variant = variant;
		}

		/// <summary>
		/// Built once at class load. The create methods return these objects, so equal values from
		/// them are the same reference.
		/// </summary>
		static readonly NumberFormat CONST_EUROPEAN = new NumberFormat(0);
		static readonly NumberFormat CONST_ARABICINDIC = new NumberFormat(1);
		static readonly NumberFormat CONST_EASTERNARABICINDIC = new NumberFormat(2);
		static readonly NumberFormat CONST_UNKNOWNVARIANT = new NumberFormat(3);

		public static NumberFormat createEuropean() {
			return CONST_EUROPEAN;
		}
		public static NumberFormat createArabicIndic() {
			return CONST_ARABICINDIC;
		}
		public static NumberFormat createEasternArabicIndic() {
			return CONST_EASTERNARABICINDIC;
		}
		public static NumberFormat createUnknownVariant() {
			return CONST_UNKNOWNVARIANT;
		}

		public virtual void match() {
			if(isEuropean()) {
			}
			else if(isArabicIndic()) {
			}
			else if(isEasternArabicIndic()) {
			}
			else if(isUnknownVariant()) {
			}
			else {
				// Reached only for a code outside 0..3. The empty branches make match() a check
				// that the code is known.
				throw Err.errM(this);
			}
		}
		public virtual bool isEuropean() {
			return variant == 0;
		}
		public virtual bool isArabicIndic() {
			return variant == 1;
		}
		public virtual bool isEasternArabicIndic() {
			return variant == 2;
		}
		public virtual bool isUnknownVariant() {
			return variant == 3;
		}

		public override string ToString() {
			if(isEuropean()) {
				return "european";
			}
			else if(isArabicIndic()) {
				return "arabicIndic";
			}
			else if(isEasternArabicIndic()) {
				return "easternArabicIndic";
			}
			else if(isUnknownVariant()) {
				return "unknownVariant";
			}
			else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(NumberFormat obj) {
			if(obj == null) return false;
			return variant == obj.variant;
		}
		public override bool Equals(object obj) {
			return obj is NumberFormat && eq((NumberFormat)obj);
		}
		public override int GetHashCode() {
			// Worked values before the XOR with TYPE_HASH: code 0 gives 1601, 1 gives 1523, 2
			// gives 1447 and 3 gives 3*(-76)+1601 = 1373. All four differ.
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}


		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
		}

		public class VariantTraverserImpl: schema.runtime.accessors.traversers.VariantTraverser {
			private NumberFormat target;
			/// <summary>
			/// Always null: variants are identified only by name, and typedVariantConstr on the
			/// builder side throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
				return null;
			}

			public virtual string getVariantName() {
				if(target.isEuropean()) {
					return "european";
				}
				else if(target.isArabicIndic()) {
					return "arabicIndic";
				}
				else if(target.isEasternArabicIndic()) {
					return "easternArabicIndic";
				}
				else if(target.isUnknownVariant()) {
					return "unknownVariant";
				}
				else {
					throw SchemaException.err();
				}
			}

			public VariantTraverserImpl(NumberFormat target) {
				this.target = target;
				// Dereferencing the null target throws NullReferenceException, so a null argument
				// fails at construction.
				if(target == null) {
					target.GetType();
				}
			}
		}

		public static Constr constructor() {
			return new Constr();
		}
		/// <summary>
		/// chosen is -1 until a name is given. resultOrNull is set by done(), and dispose() fails
		/// until then.
		/// </summary>
		public class Constr {
			int chosen;
			NumberFormat resultOrNull;

			public Constr() {
				chosen = - 1;
				resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual NumberFormat dispose() {
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			public class VariantConstrImpl: schema.runtime.accessors.constructors.VariantConstr {
				private NumberFormat.Constr outer;
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName) {
					// Accepts one name per builder. A repeated call, or an unrecognised name,
					// throws.
					SchemaException.ensure(outer.chosen == -1);
					if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "european")) {
						outer.chosen = 0;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "arabicIndic")) {
						outer.chosen = 1;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "easternArabicIndic")) {
						outer.chosen = 2;
					}
					else if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant")) {
						outer.chosen = 3;
					}
					else {
						throw SchemaException.err();
					}
				}

				public virtual void done() {
					// done() may run only once. Without a prior name, chosen stays -1 and the
					// switch reaches the default throw.
					SchemaException.ensure(outer.resultOrNull == null);
					switch(outer.chosen) {
						case 0 :
							outer.resultOrNull = NumberFormat.createEuropean();
							break;
						case 1 :
							outer.resultOrNull = NumberFormat.createArabicIndic();
							break;
						case 2 :
							outer.resultOrNull = NumberFormat.createEasternArabicIndic();
							break;
						case 3 :
							outer.resultOrNull = NumberFormat.createUnknownVariant();
							break;
						default:
							throw SchemaException.err();
					}
				}

				public VariantConstrImpl(NumberFormat.Constr outer) {
					this.outer = outer;
					if(outer == null) {
						outer.GetType();
					}
				}
			}
		}

	}
}
