/*
 * Represents one element of a UF schema as an immutable tagged union. An integer tag selects one
 * of seven cases: entity, attr, ufExpr, link, userdefRel, fun or unknownVariant. A single object
 * field holds that case's payload. Factory methods set the tag and payload, is-methods test the
 * tag, and as-methods return the payload after checking the tag. Equality and a lazily cached hash
 * rest on tag plus payload. ElemVariantTraverser reads a built element out by variant name, and
 * the nested Constr builder runs the reverse path: choose a variant by name, fill its
 * sub-constructor, then assemble the element.
 */
using System;

using genrap.fileformat.types.ufn;
using genrap.fileformat.types.expr;

using schema.runtime;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using genrap.fileformat.types.erschema;

namespace genrap.fileformat.types.ufn{

	public class UFSchemaElem : ImmObject {

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFSchemaElem));

	
		public const String TYPE_NAME = "UFSchemaElem";
		
		/// <summary>
		/// Mixed into the hash when there is no payload, and used in place of a computed hash of
		/// zero so the cache in hash never stays at its not-yet-computed value.
		/// </summary>
		private const int TYPE_HASH = -1600970175;

		/// <summary>
		/// Lazily computed hash cache; 0 means not computed yet, see GetHashCode.
		/// </summary>
		private int hash;
		/// <summary>
		/// Shared instance for the payload-free case; createUnknownVariant returns it, so every
		/// unknown element obtained that way is this same object.
		/// </summary>
		private static readonly UFSchemaElem CONST_UNKNOWNVARIANT = new UFSchemaElem(6);

		// by value variant
		private readonly int variant; //0: entity, 1: attr, 2: ufExpr, 3: link, 4: userdefRel, 5: fun, 6: unknownVariant, _ Throws
		private readonly Object value;

		/// <summary>
		/// Payload-free constructor, used only for the unknownVariant singleton; value stays null.
		/// </summary>
		private UFSchemaElem(int variant){
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Every payload-carrying factory goes through here, so tags 0 to 5 always hold a non-null
		/// payload; a null argument is rejected by SchemaException.ensure.
		/// </summary>
		private UFSchemaElem(int variant, Object value){
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static UFSchemaElem createEntity(EntityRef  value){

			return new UFSchemaElem(0, value);
		}


		public static UFSchemaElem createAttr(EntityAttrRef  value){

			return new UFSchemaElem(1, value);
		}


		/// <summary>
		/// Takes the same payload type as createAttr; only the tag tells the two apart, so an attr
		/// and a ufExpr holding equal payloads are not equal under eq.
		/// </summary>
		public static UFSchemaElem createUfExpr(EntityAttrRef  value){

			return new UFSchemaElem(2, value);
		}


		public static UFSchemaElem createLink(UFRelLink  value){

			return new UFSchemaElem(3, value);
		}


		public static UFSchemaElem createUserdefRel(String  value){

			return new UFSchemaElem(4, value);
		}


		public static UFSchemaElem createFun(FunctionRef  value){

			return new UFSchemaElem(5, value);
		}


		public static UFSchemaElem createUnknownVariant(){
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Builds the UFRelLink from its three parts and wraps it as a link element.
		/// </summary>
		public static UFSchemaElem mkLink(RelLink  relLink, EntityRef  start, EntityRef  target){
			return createLink(UFRelLink.create(relLink, start, target));
		}

		public virtual bool isEntity(){

			return variant == 0;
		}

		/// <summary>
		/// Each as-method checks its tag first, so calling it on another case fails in
		/// SchemaException.ensure before the cast is attempted.
		/// </summary>
		public virtual EntityRef  asEntity() {
			SchemaException.ensure(isEntity());
			return ((EntityRef )(value));
		}

		public virtual bool isAttr(){

			return variant == 1;
		}

		public virtual EntityAttrRef  asAttr() {
			SchemaException.ensure(isAttr());
			return ((EntityAttrRef )(value));
		}

		public virtual bool isUfExpr(){

			return variant == 2;
		}

		public virtual EntityAttrRef  asUfExpr() {
			SchemaException.ensure(isUfExpr());
			return ((EntityAttrRef )(value));
		}

		public virtual bool isLink(){

			return variant == 3;
		}

		public virtual UFRelLink  asLink() {
			SchemaException.ensure(isLink());
			return ((UFRelLink )(value));
		}

		public virtual bool isUserdefRel(){

			return variant == 4;
		}

		public virtual String  asUserdefRel() {
			SchemaException.ensure(isUserdefRel());
			return ((String )(value));
		}

		public virtual bool isFun(){

			return variant == 5;
		}

		public virtual FunctionRef  asFun() {
			SchemaException.ensure(isFun());
			return ((FunctionRef )(value));
		}
		
		
	public virtual bool isUnknownVariant(){
		return variant == 6;
	}

	

		/// <summary>
		/// Dispatches on the tag and does nothing in each case; only a tag outside 0 to 6 would
		/// reach Err.errM.
		/// </summary>
		public virtual void match(){
			if (isEntity()){
				return;
			}
			else if (isAttr()){
				return;
			}
			else if (isUfExpr()){
				return;
			}
			else if (isLink()){
				return;
			}
			else if (isUserdefRel()){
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
		/// Like match, but also calls each case's as-method, which re-checks the tag; the payloads
		/// are discarded.
		/// </summary>
		public virtual void matchUnpack(){
			if (isEntity()){
				asEntity();
			}
			else if (isAttr()){
				asAttr();
			}
			else if (isUfExpr()){
				asUfExpr();
			}
			else if (isLink()){
				asLink();
			}
			else if (isUserdefRel()){
				asUserdefRel();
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
		/// Renders as the variant name with the payload's own ToString in parentheses, e.g.
		/// fun(...); unknownVariant has no parentheses.
		/// </summary>
		public override String ToString(){
			if (isEntity()){
				return "entity(" + asEntity() + ")";
			}
			else if (isAttr()){
				return "attr(" + asAttr() + ")";
			}
			else if (isUfExpr()){
				return "ufExpr(" + asUfExpr() + ")";
			}
			else if (isLink()){
				return "link(" + asLink() + ")";
			}
			else if (isUserdefRel()){
				return "userdefRel(" + asUserdefRel() + ")";
			}
			else if (isFun()){
				return "fun(" + asFun() + ")";
			}else if (isUnknownVariant()){
				return "unknownVariant";
			}
			else throw SchemaException.err();
		}

		/// <summary>
		/// Two elements are equal when their tags match and their payloads are both null or Equals
		/// each other; the null-payload branch is reached only by unknownVariant.
		/// </summary>
		public virtual bool eq(UFSchemaElem  obj){
			if (obj == null) return false;
			if (this == obj) return true;
	
			return this.variant == obj.variant &&  (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value ));
		}

		public override bool Equals(Object obj){
			return obj is UFSchemaElem && this.eq((UFSchemaElem )obj);
		}

		/// <summary>
		/// The first call computes and stores the value, later calls return it. The seed is
		/// variant*(variant-79)+1601, e.g. tag 0 gives 1601 and tag 6 gives 6*(-73)+1601 = 1163. It
		/// is then XORed with the payload hash, or with TYPE_HASH when there is no payload. String
		/// payloads go through com.ms.vjsharp.lang.StringImpl.hashCode rather than
		/// String.GetHashCode.
		/// </summary>
		public override int GetHashCode(){
			if (this.hash == 0){
				int locHash = this.variant * (this.variant - 79) + 1601;

				if (this.value != null){
					locHash = locHash ^ (this.value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)this.value) : this.value.GetHashCode());
				}
				else locHash = locHash ^ TYPE_HASH;

				// A result of 0 is swapped for TYPE_HASH so the cache check above sees it as
				// filled.
				this.hash = locHash == 0 ? TYPE_HASH : locHash;
			}
			return this.hash;
		}

		public virtual SchemaTraverser  traverser(){

			return new SchemaTraverser(
				new ElemVariantTraverser(this));
		}

		/// <summary>
		/// Read side for generic schema walkers: reports the variant name and hands out a traverser
		/// over the payload.
		/// </summary>
		public class ElemVariantTraverser : VariantTraverser{
			private UFSchemaElem   elem;


			/// <summary>
			/// Entity, attr, ufExpr, link and fun payloads supply their own traverser, and the
			/// userdefRel string is wrapped as a SimpleVal string. unknownVariant has no payload
			/// and yields null, so callers must check for that.
			/// </summary>
			public virtual SchemaTraverser  tryGetValue(){
				if (this.elem.isEntity()){

					return this.elem.asEntity().traverser();
				}
				else if (this.elem.isAttr()){

					return this.elem.asAttr().traverser();
				}
				else if (this.elem.isUfExpr()){

					return this.elem.asUfExpr().traverser();
				}
				else if (this.elem.isLink()){

					return this.elem.asLink().traverser();
				}
				else if (this.elem.isUserdefRel()){

					return new SchemaTraverser(
						SimpleVal.createString(this.elem.asUserdefRel()));
				}
				else if (this.elem.isFun()){

					return this.elem.asFun().traverser();
				}
				else if (this.elem.isUnknownVariant()){
					return null;
				}
				else throw SchemaException.err();
			}

			/// <summary>
			/// Names returned here are the same strings ElemVariantConstr accepts, so a traversed
			/// element can be rebuilt through Constr.
			/// </summary>
			public virtual String  getVariantName(){
				if (this.elem.isEntity()){

					return "entity";
				}
				else if (this.elem.isAttr()){

					return "attr";
				}
				else if (this.elem.isUfExpr()){

					return "ufExpr";
				}
				else if (this.elem.isLink()){

					return "link";
				}
				else if (this.elem.isUserdefRel()){

					return "userdefRel";
				}
				else if (this.elem.isFun()){

					return "fun";
				}
				else if (this.elem.isUnknownVariant()){
					return "unknownVariant";
				}
				else throw SchemaException.err();
			}

			public ElemVariantTraverser(UFSchemaElem  elem) {
		this.elem = elem;}
		}

		/// <summary>
		/// Builder driven through asUntyped: one variant is chosen, its sub-constructor is filled
		/// by the caller, done assembles the element, and dispose returns it.
		/// </summary>
		public class Constr {
			private EntityRef.Constr  entityConstr;
			private EntityAttrRef.Constr  attrConstr;
			private EntityAttrRef.Constr  ufExprConstr;
			private UFRelLink.Constr  linkConstr;
			private SimpleConstr  userdefRelConstr;
			private FunctionRef.Constr  funConstr;
			/// <summary>
			/// -1 until a variant is picked, then the same tag numbers as the variant field.
			/// </summary>
			private int chosen; // i am working on subconstr so far
			private UFSchemaElem resultOrNull; // not null only if i already made whole thing


			public Constr(){
				this.entityConstr = null;
				this.attrConstr = null;
				this.ufExprConstr = null;
				this.linkConstr = null;
				this.userdefRelConstr = null;
				this.funConstr = null;
				this.chosen = -1; // none
				this.resultOrNull = null;
			}

			/// <summary>
			/// Each call wraps a new ElemVariantConstr, but they all write into this same Constr's
			/// fields.
			/// </summary>
			public virtual UntypedConstr  asUntyped(){


				return new UntypedConstr(
					new ElemVariantConstr(this));
			}

			public class ElemVariantConstr : VariantConstr{
				private Constr   owner;

				/// <summary>
				/// Allowed once per Constr: it records the tag, creates the matching
				/// sub-constructor and returns it untyped for the caller to fill. The name
				/// unknownVariant, or any unlisted name, throws here; unknownVariant goes through
				/// untypedVariantConstr instead.
				/// </summary>
				public virtual UntypedConstr  typedVariantConstr( String  variantName){
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("entity")){
						this.owner.chosen = 0;
						this.owner.entityConstr = EntityRef.constructor();
						return this.owner.entityConstr.asUntyped();
					}
					else if (variantName.Equals("attr")){
						this.owner.chosen = 1;
						this.owner.attrConstr = EntityAttrRef.constructor();
						return this.owner.attrConstr.asUntyped();
					}
					else if (variantName.Equals("ufExpr")){
						this.owner.chosen = 2;
						this.owner.ufExprConstr = EntityAttrRef.constructor();
						return this.owner.ufExprConstr.asUntyped();
					}
					else if (variantName.Equals("link")){
						this.owner.chosen = 3;
						this.owner.linkConstr = UFRelLink.constructor();
						return this.owner.linkConstr.asUntyped();
					}
					else if (variantName.Equals("userdefRel")){
						this.owner.chosen = 4;
						// The userdefRel string is built through a generic SimpleConstr and read
						// back with asString in done.
						this.owner.userdefRelConstr = SimpleConstr.create();
						return new UntypedConstr(this.owner.userdefRelConstr);
					}
					else if (variantName.Equals("fun")){
						this.owner.chosen = 5;
						this.owner.funConstr = FunctionRef.constructor();
						return this.owner.funConstr.asUntyped();
					}
					else throw SchemaException.err();
				}

				/// <summary>
				/// Counterpart for variants without a payload; only unknownVariant is accepted, and
				/// only if no variant was chosen yet.
				/// </summary>
				public virtual void untypedVariantConstr( String  variantName){

					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("unknownVariant")){
						this.owner.chosen = 6;
					}
					else throw SchemaException.err();
				}

				/// <summary>
				/// Turns the chosen sub-constructor into a payload and stores the finished element.
				/// It must follow a variant choice, since chosen -1 hits default and throws. It may
				/// run only once, because a second call finds resultOrNull already set. The
				/// sub-constructor's own dispose decides whether its part is complete.
				/// </summary>
				public virtual void done(){
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen){
					case(0):
						this.owner.resultOrNull = createEntity(this.owner.entityConstr.dispose());
						break;
					case(1):
						this.owner.resultOrNull = createAttr(this.owner.attrConstr.dispose());
						break;
					case(2):
						this.owner.resultOrNull = createUfExpr(this.owner.ufExprConstr.dispose());
						break;
					case(3):
						this.owner.resultOrNull = createLink(this.owner.linkConstr.dispose());
						break;
					case(4):
						this.owner.resultOrNull = createUserdefRel(this.owner.userdefRelConstr.dispose().asString());
						break;
					case(5):
						this.owner.resultOrNull = createFun(this.owner.funConstr.dispose());
						break;
					case(6):
						this.owner.resultOrNull = createUnknownVariant();
						break;
					default :
						throw SchemaException.err();
					}
				}

				public ElemVariantConstr(Constr  owner) {
		this.owner = owner;}

			}

			/// <summary>
			/// Returns the element only after done has run; before that the ensure fails.
			/// </summary>
			public virtual UFSchemaElem  dispose(){
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
		}

		public static UFSchemaElem.Constr constructor(){
			return new UFSchemaElem.Constr();
		}

	}
}
