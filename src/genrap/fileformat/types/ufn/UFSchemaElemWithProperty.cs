/*
 * Holds one of three variants as an integer tag plus an untyped value: an entity reference, a
 * function reference, or a payload-free unknown variant. Schema-driven readers call traverser(),
 * whose ElemVariantTraverser reports the variant name and hands over the payload's own traverser.
 * Builders go through Constr. A reader first selects a variant once by name, then fills the nested
 * EntityRef or FunctionRef constructor, then calls done to produce the value. After that, dispose
 * returns it.
 */
using System;

using genrap.fileformat.types.expr;

using schema.runtime;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.ufn{

	/// <summary>
	/// Immutable tagged union of the schema elements that can own a property: an entity or a
	/// function; unknownVariant stands for an element kind this version does not read.
	/// </summary>
	public class UFSchemaElemWithProperty : ImmObject {

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFSchemaElemWithProperty));

		public const String TYPE_NAME = "UFSchemaElemWithProperty";

		private const int TYPE_HASH = -1222776420;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed. This is why GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash;
		/// <summary>
		/// Built with the one-argument constructor, so its value is null. It is the only variant-2
		/// instance the factories here create.
		/// </summary>
		private static readonly UFSchemaElemWithProperty CONST_UNKNOWNVARIANT = new UFSchemaElemWithProperty(2);

		private readonly int variant; //0: entity, 1: fun, 2: unknownVariant, _ Throws
		private readonly Object value;

		private UFSchemaElemWithProperty(int variant){
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Variants that carry a value must get a non-null one, so passing null to createEntity or
		/// createFun fails this check with a SchemaException.
		/// </summary>
		private UFSchemaElemWithProperty(int variant, Object value){
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static UFSchemaElemWithProperty createEntity(EntityRef  value){
			return new UFSchemaElemWithProperty(0, value);
		}

		public static UFSchemaElemWithProperty createFun(FunctionRef  value){
			return new UFSchemaElemWithProperty(1, value);
		}

		/// <summary>
		/// Always returns the one shared instance.
		/// </summary>
		public static UFSchemaElemWithProperty createUnknownVariant(){
			return CONST_UNKNOWNVARIANT;
		}

		public virtual bool isEntity(){
			return variant == 0;
		}

		/// <summary>
		/// Fails with a SchemaException when the tag is not entity, so callers test isEntity before
		/// reading. asFun works the same way for fun.
		/// </summary>
		public virtual EntityRef  asEntity() {
			SchemaException.ensure(isEntity());
			return ((EntityRef )(value));
		}

		public virtual bool isFun(){
			return variant == 1;
		}

		public virtual FunctionRef  asFun() {
			SchemaException.ensure(isFun());
			return ((FunctionRef )(value));
		}

		public virtual bool isUnknownVariant(){
			return variant == 2;
		}

		/// <summary>
		/// Only checks that the tag is one of the three known variants and does nothing else. The
		/// factories here create only tags 0, 1 and 2, so the final throw is reached only for any
		/// other tag.
		/// </summary>
		public virtual void match(){
			if (isEntity()){
				return;
			}
			else if (isFun()){
				return;
			}
			else if (isUnknownVariant()){
				return;
			}
			else throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Like match, but it also reads the value of the two carrying variants through their
		/// checked accessors and discards the result.
		/// </summary>
		public virtual void matchUnpack(){
			if (isEntity()){
				asEntity();
			}
			else if (isFun()){
				asFun();
			}
			else if (isUnknownVariant()){
				return;
			}
			else throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Example: an entity whose reference prints as E gives "entity(E)". The unknown variant
		/// prints its bare name.
		/// </summary>
		public override String ToString(){
			if (isEntity()){
				return "entity(" + asEntity() + ")";
			}
			else if (isFun()){
				return "fun(" + asFun() + ")";
			}
			else if (isUnknownVariant()){
				return "unknownVariant";
			}
			else throw SchemaException.err();
		}

		/// <summary>
		/// Two values are equal when their tags match and their values are equal by Equals. Only
		/// the unknown variant has a null value, so any two unknown-variant instances compare
		/// equal.
		/// </summary>
		public virtual bool eq(UFSchemaElemWithProperty  obj){
			if (obj == null) return false;
			if (this == obj) return true;
			return this.variant == obj.variant &&  (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value ));
		}

		public override bool Equals(Object obj){
			return obj is UFSchemaElemWithProperty && this.eq((UFSchemaElemWithProperty )obj);
		}

		public override int GetHashCode(){
			if (this.hash == 0){
				// Seeds the hash from the tag: entity gives 0*(0-79)+1601 = 1601, fun gives
				// 1*(1-79)+1601 = 1523, and unknownVariant gives 2*(2-79)+1601 = 1447. The unknown
				// variant has no value, so it is then XORed with TYPE_HASH instead.
				int locHash = this.variant * (this.variant - 79) + 1601;
				if (this.value != null){
					locHash = locHash ^ (this.value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)this.value) : this.value.GetHashCode());
				}
				else locHash = locHash ^ TYPE_HASH;
				// A computed 0 is stored as TYPE_HASH, so the cache test above does not recompute
				// the hash on every call.
				this.hash = locHash == 0 ? TYPE_HASH : locHash;
			}
			return this.hash;
		}

		public virtual SchemaTraverser  traverser(){
			return new SchemaTraverser(
				new ElemVariantTraverser(this));
		}

		public class ElemVariantTraverser : VariantTraverser{
			private UFSchemaElemWithProperty   elem;

			/// <summary>
			/// Returns the payload's own traverser, or null for the unknown variant, which has
			/// nothing to traverse.
			/// </summary>
			public virtual SchemaTraverser  tryGetValue(){
				if (this.elem.isEntity()){
					return this.elem.asEntity().traverser();
				}
				else if (this.elem.isFun()){
					return this.elem.asFun().traverser();
				}
				else if (this.elem.isUnknownVariant()){
					return null;
				}
				else throw SchemaException.err();
			}

			public virtual String  getVariantName(){
				if (this.elem.isEntity()){
					return "entity";
				}
				else if (this.elem.isFun()){
					return "fun";
				}
				else if (this.elem.isUnknownVariant()){
					return "unknownVariant";
				}
				else throw SchemaException.err();
			}

			public ElemVariantTraverser(UFSchemaElemWithProperty  elem) {
				this.elem = elem;
			}
		}

		public class Constr {
			private EntityRef.Constr  entityConstr;
			private FunctionRef.Constr  funConstr;
			/// <summary>
			/// chosen is -1 until a variant is picked. It then holds 0, 1 or 2, the same values as
			/// the instance tag.
			/// </summary>
			private int chosen;
			private UFSchemaElemWithProperty resultOrNull;

			public Constr(){
				this.entityConstr = null;
				this.funConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual UntypedConstr  asUntyped(){
				return new UntypedConstr(
					new ElemVariantConstr(this));
			}

			public class ElemVariantConstr : VariantConstr{
				private Constr   owner;

				/// <summary>
				/// Selects a variant that carries a value and returns the new nested constructor
				/// for it. The caller must finish that constructor before done. A second selection
				/// fails the chosen == -1 check, and an unrecognised name throws.
				/// </summary>
				public virtual UntypedConstr  typedVariantConstr( String  variantName){
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("entity")){
						this.owner.chosen = 0;
						this.owner.entityConstr = EntityRef.constructor();
						return this.owner.entityConstr.asUntyped();
					}
					else if (variantName.Equals("fun")){
						this.owner.chosen = 1;
						this.owner.funConstr = FunctionRef.constructor();
						return this.owner.funConstr.asUntyped();
					}
					else throw SchemaException.err();
				}

				/// <summary>
				/// Selects the payload-free unknownVariant. Passing "entity" or "fun" here throws,
				/// because those need typedVariantConstr.
				/// </summary>
				public virtual void untypedVariantConstr( String  variantName){
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("unknownVariant")){
						this.owner.chosen = 2;
					}
					else throw SchemaException.err();
				}

				public virtual void done(){
					// done may run only once. If no variant was chosen, chosen is still -1 and the
					// default case throws.
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen){
					case(0):
						this.owner.resultOrNull = createEntity(this.owner.entityConstr.dispose());
						break;
					case(1):
						this.owner.resultOrNull = createFun(this.owner.funConstr.dispose());
						break;
					case(2):
						this.owner.resultOrNull = createUnknownVariant();
						break;
					default :
						throw SchemaException.err();
					}
				}

				public ElemVariantConstr(Constr  owner) {
					this.owner = owner;
				}
			}

			/// <summary>
			/// Fails until done has produced a result. Repeated calls return the same instance.
			/// </summary>
			public virtual UFSchemaElemWithProperty  dispose(){
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
		}

		public static UFSchemaElemWithProperty.Constr constructor(){
			return new UFSchemaElemWithProperty.Constr();
		}

	}
}
