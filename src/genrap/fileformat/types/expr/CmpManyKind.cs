/*
 * Represents a choice among three variants, all, any and unknownVariant, as shared immutable
 * instances numbered 0, 1 and 2. Generic schema code reads the chosen name through the variant
 * traverser and rebuilds a value through Constr by giving a name, then calling done, then dispose.
 * ToString, getVariantName and untypedVariantConstr must use the same names for a value to survive
 * that round trip.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.expr;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.expr {
	public class CmpManyKind : ImmObject {
		public const String TYPE_NAME = "CmpManyKind";
		private const int TYPE_HASH = -443984423;

		// Constants.
		private static readonly CmpManyKind CONST_ALL = new CmpManyKind(0);
		/// <summary>
		/// The private constructor is called only for these three constants, so every instance is
		/// one of them and equality by variant matches identity.
		/// </summary>
		private static readonly CmpManyKind CONST_ANY = new CmpManyKind(1);
		private static readonly CmpManyKind CONST_UNKNOWNVARIANT = new CmpManyKind(2);

		// Fields.
		private readonly int variant;

		private CmpManyKind( int variant ) {

			// Constructor.
			this.variant = variant;
		}

		// Create.
		public static CmpManyKind createAll() {
			// The factories return the shared instances and never allocate a new one.
			return CONST_ALL;
		}
		public static CmpManyKind createAny() {
			return CONST_ANY;
		}
		public static CmpManyKind createUnknownVariant() {
			return CONST_UNKNOWNVARIANT;
		}

		// Match.
		virtual public void match() {
			// The branches are empty, so the call only checks that the variant is one of the three
			// known ones; any other value throws through Err.errM.
			if ( isAll() ) {
			} else if ( isAny() ) {
			} else if ( isUnknownVariant() ) {
			} else {
				throw Err.errM( this );
			}
		}

		// Get variant.
		virtual public bool isAll() {
			return variant == 0;
		}
		virtual public bool isAny() {
			return variant == 1;
		}
		virtual public bool isUnknownVariant() {
			return variant == 2;
		}

		// Show.
		public override String ToString() {
			if ( isAll() ) {
				return "all";
			} else if ( isAny() ) {
				return "any";
			} else if ( isUnknownVariant() ) {
				return "unknownVariant";
			} else {
				throw SchemaException.err();
			}
		}

		// Checking for equality.
		virtual public bool eq( CmpManyKind obj ) {
			if ( obj == null ) {
				return false;
			}
			// Compares only the variant number, so any two instances of the same variant are
			// equal, and null is never equal.
			return variant == obj.variant;
		}

		// From Object.
		public override bool Equals( Object obj ) {
			return obj is CmpManyKind && eq( ( CmpManyKind )obj );
		}
		public override int GetHashCode() {
			// For example, variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 = 1523 and variant
			// 2 gives 2*(2-79)+1601 = 1447. Each is then XORed with TYPE_HASH, so the three hashes
			// stay distinct.
			return ( variant * ( variant - 79 ) + 1601 ) ^ ( TYPE_HASH );
		}

		// Traverser.
		virtual public SchemaTraverser traverser() {
			return new SchemaTraverser( new VariantTraverserImpl( this ) );
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserImpl : VariantTraverser {
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private CmpManyKind outer;

			virtual public SchemaTraverser tryGetValue() {
				// No variant carries a payload, so there is never a value to traverse.
				return null;
			}

			virtual public String getVariantName() {
				if ( outer.isAll() ) {
					return "all";
				} else if ( outer.isAny() ) {
					return "any";
				} else if ( outer.isUnknownVariant() ) {
					return "unknownVariant";
				} else {
					throw SchemaException.err();
				}
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone( (Object)( this ));
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString( (Object)this );
			}
			public VariantTraverserImpl( CmpManyKind outer ) {
				this.outer = outer;
				if ( outer == null ) {
					com.ms.vjsharp.lang.ObjectImpl.getClass( (Object)( outer ));
				}
			}
		}
		
		// Schema.
		public static readonly Schema SCHEMA = new Schema(typeof(CmpManyKind));
		// Constructor.
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr {

			/// <summary>
			/// Index of the variant named so far, which is -1 until untypedVariantConstr runs.
			/// resultOrNull stays null until done turns that index into a shared instance.
			/// </summary>
			int chosen;
			CmpManyKind resultOrNull;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() {

				chosen = -1;
				resultOrNull = null;
			}

			virtual public UntypedConstr asUntyped() {
				return new UntypedConstr( new CmpManyKind.Constr.VariantConstrImpl( this ) );
			}

			virtual public CmpManyKind dispose() {
				// Requires done to have run first. Repeated calls return the same shared instance.
				SchemaException.ensure( resultOrNull != null );
				return resultOrNull;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone( (Object)( this ));
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString( (Object)this );
			}
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantConstrImpl : VariantConstr {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private CmpManyKind.Constr outer;
				virtual public UntypedConstr typedVariantConstr( String variantName ) {
					// Rejected for every name, because no variant has a value that would need its
					// own sub-builder.
					throw SchemaException.err();
				}

				virtual public void untypedVariantConstr( String variantName ) {
					// A name may be given only once per builder. An unrecognised name throws and
					// leaves chosen at -1.
					SchemaException.ensure( outer.chosen == -1 );
					if ( StringImpl.equals( variantName, "all" ) ) {
						outer.chosen = 0;
					} else if ( StringImpl.equals( variantName, "any" ) ) {
						outer.chosen = 1;
					} else if ( StringImpl.equals( variantName, "unknownVariant" ) ) {
						outer.chosen = 2;
					} else {
						throw SchemaException.err();
					}
				}

				virtual public void done() {
					// Can complete only once per builder. If no name was given, chosen is still
					// -1, so the default case throws.
					SchemaException.ensure( outer.resultOrNull == null );
					switch ( outer.chosen ) {
						case 0 :
							outer.resultOrNull = createAll();
							break;
						case 1 :
							outer.resultOrNull = createAny();
							break;
						case 2 :
							outer.resultOrNull = createUnknownVariant();
							break;
						default :
							throw SchemaException.err();
					}
				}
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone() {
					ObjectImpl.clone( (Object)( this ));
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString( (Object)this );
				}
				public VariantConstrImpl( CmpManyKind.Constr outer ) {
					this.outer = outer;
					if ( outer == null ) {
						com.ms.vjsharp.lang.ObjectImpl.getClass( (Object)( outer ));
					}
				}
			}
		}
	}
}
