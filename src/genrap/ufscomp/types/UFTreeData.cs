/*
 * Defines a tagged union of tree-node payloads. Each instance stores an integer variant tag from 0
 * to 12 and one payload object, and is built only through the static create and mk factories.
 * Callers test the tag with an is method and then read the payload with the matching as method.
 * The as methods, ToString, eq and GetHashCode all branch on the same tag and expect the tag and
 * payload type to agree. Variant 11 carries no payload and is served from one shared instance.
 */
namespace genrap.ufscomp.types {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime;
	/// <summary>
	/// The class implements the ImmObject interface named in this attribute; every field except the
	/// cached hash is readonly.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTreeData : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Used both to fold into the hash when there is no payload and as the fallback hash when
		/// the computed value comes out zero.
		/// </summary>
		private const int TYPE_HASH = -41212391;
		/// <summary>
		/// Lazily computed hash code, where 0 means not yet computed; it is the only field that
		/// changes after construction.
		/// </summary>
		private int hash;
		/// <summary>
		/// The tag chosen by the factory; it decides which as accessor is valid and which cast is
		/// applied to value.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// The payload object; it is null only for instances built by the one-argument constructor,
		/// which in this class is used only for CONST_OTHER.
		/// </summary>
		private readonly object value;
		/// <summary>
		/// Shared instance returned by createOther, so every "other" node is the same reference and
		/// eq returns early on reference equality.
		/// </summary>
		private static readonly UFTreeData CONST_OTHER = new UFTreeData(11);
		/// <summary>
		/// Payload-free constructor; the hash starts at 0 so GetHashCode computes it on first use.
		/// </summary>
		private UFTreeData(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload constructor; ensure rejects a null payload, which keeps value non-null for every
		/// variant except 11.
		/// </summary>
		private UFTreeData(int variant, object value) {
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Each create method pairs one payload type with a fixed tag, and the matching is and as
		/// methods rely on that pairing.
		/// </summary>
		public static UFTreeData createEntity(SelEntity value) {
			return new UFTreeData(0, value);
		}

		public static UFTreeData createAttr(ExtEntityAttrRef value) {
			return new UFTreeData(1, value);
		}

		public static UFTreeData createLink(UFLinkData value) {
			return new UFTreeData(2, value);
		}

		public static UFTreeData createUserLink(UFUserLinkData value) {
			return new UFTreeData(3, value);
		}

		public static UFTreeData createUserDefRel(genrap.ufn.intf.types.UFUserDefRel value) {
			return new UFTreeData(4, value);
		}

		public static UFTreeData createUfExpr(UFExprData value) {
			return new UFTreeData(5, value);
		}

		public static UFTreeData createFun(UFTFunNdLeaf value) {
			return new UFTreeData(6, value);
		}

		public static UFTreeData createFunPack(SelFunPack value) {
			return new UFTreeData(7, value);
		}

		public static UFTreeData createFunField(UFFunFieldData value) {
			return new UFTreeData(8, value);
		}

		public static UFTreeData createValueParam(SelValue value) {
			return new UFTreeData(9, value);
		}

		/// <summary>
		/// Uses the same payload type as createValueParam but tag 10 instead of 9, so a stack value
		/// and a value parameter with equal SelValue payloads are still unequal under eq.
		/// </summary>
		public static UFTreeData createStackValue(SelValue value) {
			return new UFTreeData(10, value);
		}

		/// <summary>
		/// Returns the shared singleton rather than allocating a new instance.
		/// </summary>
		public static UFTreeData createOther() {
			return CONST_OTHER;
		}

		public static UFTreeData createFolder(genrap.ufn.intf.types.UFFolder value) {
			return new UFTreeData(12, value);
		}

		/// <summary>
		/// The mk methods build the payload through its own create method and then wrap it with the
		/// matching create factory, so a caller does not need to construct the payload separately.
		/// </summary>
		public static UFTreeData mkEntity(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.LinkPath rootPath, string ufnNameOrNull, SelEntityKind kind, bool isUserDefTable, bool isFilterEntTable, bool isUnionEntTable, bool isValid) {
			return createEntity(SelEntity.create(entity, rootPath, ufnNameOrNull, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid));
		}

		public static UFTreeData mkAttr(SelEntity entity, genrap.odl.intf.types.expr.AttrRef attr, string ufnNameOrNull, bool isValid) {
			return createAttr(ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
		}

		public static UFTreeData mkLink(SelEntity toEnt, genrap.odl.intf.types.expr.EntityRef fromEnt, genrap.odl.intf.types.expr.RelLink relLink, string ufNameOrNull) {
			return createLink(UFLinkData.create(toEnt, fromEnt, relLink, ufNameOrNull));
		}

		public static UFTreeData mkUserLink(UFLinkData link, string userDefRelId) {
			return createUserLink(UFUserLinkData.create(link, userDefRelId));
		}

		public static UFTreeData mkUfExpr(ExtEntityAttrRef attrRef, genrap.ufn.intf.types.ExprFormat formatOrNull) {
			return createUfExpr(UFExprData.create(attrRef, formatOrNull));
		}

		public static UFTreeData mkFun(genrap.odl.intf.types.expr.FunctionRef name, genrap.odl.intf.types.erschema.Function function, string ufnNameOrNull, bool isUserDefQuery) {
			return createFun(UFTFunNdLeaf.create(name, function, ufnNameOrNull, isUserDefQuery));
		}

		public static UFTreeData mkFunPack(string name) {
			return createFunPack(SelFunPack.create(name));
		}

		public static UFTreeData mkFunField(genrap.odl.intf.types.expr.FunctionRef fun, genrap.odl.intf.types.expr.AttrRef field) {
			return createFunField(UFFunFieldData.create(fun, field));
		}

		public static UFTreeData mkValueParam(genrap.odl.intf.types.datatypes.DataType type, bool isList, SelEntityKind kind) {
			return createValueParam(SelValue.create(type, isList, kind));
		}

		/// <summary>
		/// Builds the same SelValue that mkValueParam builds, but the result is tagged as a stack
		/// value.
		/// </summary>
		public static UFTreeData mkStackValue(genrap.odl.intf.types.datatypes.DataType type, bool isList, SelEntityKind kind) {
			return createStackValue(SelValue.create(type, isList, kind));
		}

		/// <summary>
		/// Each is method compares the tag only; it does not check the payload's runtime type.
		/// </summary>
		public virtual bool isEntity() {
			return this.variant == 0;
		}

		/// <summary>
		/// Each as method first checks the tag with ensure and only then casts, so calling the
		/// wrong accessor fails in ensure rather than at the cast.
		/// </summary>
		public virtual SelEntity asEntity() {
			schema.runtime.err.SchemaException.ensure(this.isEntity());
			return (SelEntity)this.value;
		}

		public virtual bool isAttr() {
			return this.variant == 1;
		}

		public virtual ExtEntityAttrRef asAttr() {
			schema.runtime.err.SchemaException.ensure(this.isAttr());
			return (ExtEntityAttrRef)this.value;
		}

		public virtual bool isLink() {
			return this.variant == 2;
		}

		public virtual UFLinkData asLink() {
			schema.runtime.err.SchemaException.ensure(this.isLink());
			return (UFLinkData)this.value;
		}

		public virtual bool isUserLink() {
			return this.variant == 3;
		}

		public virtual UFUserLinkData asUserLink() {
			schema.runtime.err.SchemaException.ensure(this.isUserLink());
			return (UFUserLinkData)this.value;
		}

		public virtual bool isUserDefRel() {
			return this.variant == 4;
		}

		public virtual genrap.ufn.intf.types.UFUserDefRel asUserDefRel() {
			schema.runtime.err.SchemaException.ensure(this.isUserDefRel());
			return (genrap.ufn.intf.types.UFUserDefRel)this.value;
		}

		public virtual bool isUfExpr() {
			return this.variant == 5;
		}

		public virtual UFExprData asUfExpr() {
			schema.runtime.err.SchemaException.ensure(this.isUfExpr());
			return (UFExprData)this.value;
		}

		public virtual bool isFun() {
			return this.variant == 6;
		}

		public virtual UFTFunNdLeaf asFun() {
			schema.runtime.err.SchemaException.ensure(this.isFun());
			return (UFTFunNdLeaf)this.value;
		}

		public virtual bool isFunPack() {
			return this.variant == 7;
		}

		public virtual SelFunPack asFunPack() {
			schema.runtime.err.SchemaException.ensure(this.isFunPack());
			return (SelFunPack)this.value;
		}

		public virtual bool isFunField() {
			return this.variant == 8;
		}

		public virtual UFFunFieldData asFunField() {
			schema.runtime.err.SchemaException.ensure(this.isFunField());
			return (UFFunFieldData)this.value;
		}

		public virtual bool isValueParam() {
			return this.variant == 9;
		}

		public virtual SelValue asValueParam() {
			schema.runtime.err.SchemaException.ensure(this.isValueParam());
			return (SelValue)this.value;
		}

		public virtual bool isStackValue() {
			return this.variant == 10;
		}

		public virtual SelValue asStackValue() {
			schema.runtime.err.SchemaException.ensure(this.isStackValue());
			return (SelValue)this.value;
		}

		/// <summary>
		/// Variant 11 has no payload, so it has no as accessor.
		/// </summary>
		public virtual bool isOther() {
			return this.variant == 11;
		}

		public virtual bool isFolder() {
			return this.variant == 12;
		}

		public virtual genrap.ufn.intf.types.UFFolder asFolder() {
			schema.runtime.err.SchemaException.ensure(this.isFolder());
			return (genrap.ufn.intf.types.UFFolder)this.value;
		}

		/// <summary>
		/// Succeeds silently for any of the 13 known tags and throws errM for any other tag value.
		/// It returns nothing and does not read the payload.
		/// </summary>
		public virtual void match() {
			if (! this.isEntity() && ! this.isAttr()) {
				if (! this.isLink() && ! this.isUserLink()) {
					if (! this.isUserDefRel() && ! this.isUfExpr()) {
						if (! this.isFun() && ! this.isFunPack()) {
							if (! this.isFunField() && ! this.isValueParam()) {
								if (! this.isStackValue() && ! this.isOther()) {
									if (! this.isFolder())
										throw ocean.common.Err.errM(this);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks the same tag chain as match but also calls each branch's as accessor, which runs
		/// the tag check and payload cast again; the results are discarded. Variant 11 has no
		/// payload, so it falls through without a call, and an unknown tag throws errM.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isEntity()) {
				this.asEntity();
			}
			else {
				if (this.isAttr()) {
					this.asAttr();
				}
				else {
					if (this.isLink()) {
						this.asLink();
					}
					else {
						if (this.isUserLink()) {
							this.asUserLink();
						}
						else {
							if (this.isUserDefRel()) {
								this.asUserDefRel();
							}
							else {
								if (this.isUfExpr()) {
									this.asUfExpr();
								}
								else {
									if (this.isFun()) {
										this.asFun();
									}
									else {
										if (this.isFunPack()) {
											this.asFunPack();
										}
										else {
											if (this.isFunField()) {
												this.asFunField();
											}
											else {
												if (this.isValueParam()) {
													this.asValueParam();
												}
												else {
													if (this.isStackValue()) {
														this.asStackValue();
													}
													else {
														if (! this.isOther()) {
															if (this.isFolder()) {
																this.asFolder();
															}
															else {
																throw ocean.common.Err.errM(this);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Renders the node as the tag name with the payload's own string form in parentheses, for
		/// example "attr(...)". Variant 11 renders as the bare word "other", and an unknown tag
		/// throws.
		/// </summary>
		public override String ToString() {
			if (this.isEntity()) {
				return new java.lang.StringBuffer().append("entity(").append(this.asEntity()).append(")").ToString();
			}
			else {
				if (this.isAttr()) {
					return new java.lang.StringBuffer().append("attr(").append(this.asAttr()).append(")").ToString();
				}
				else {
					if (this.isLink()) {
						return new java.lang.StringBuffer().append("link(").append(this.asLink()).append(")").ToString();
					}
					else {
						if (this.isUserLink()) {
							return new java.lang.StringBuffer().append("userLink(").append(this.asUserLink()).append(")").ToString();
						}
						else {
							if (this.isUserDefRel()) {
								return new java.lang.StringBuffer().append("userDefRel(").append(this.asUserDefRel()).append(")").ToString();
							}
							else {
								if (this.isUfExpr()) {
									return new java.lang.StringBuffer().append("ufExpr(").append(this.asUfExpr()).append(")").ToString();
								}
								else {
									if (this.isFun()) {
										return new java.lang.StringBuffer().append("fun(").append(this.asFun()).append(")").ToString();
									}
									else {
										if (this.isFunPack()) {
											return new java.lang.StringBuffer().append("funPack(").append(this.asFunPack()).append(")").ToString();
										}
										else {
											if (this.isFunField()) {
												return new java.lang.StringBuffer().append("funField(").append(this.asFunField()).append(")").ToString();
											}
											else {
												if (this.isValueParam()) {
													return new java.lang.StringBuffer().append("valueParam(").append(this.asValueParam()).append(")").ToString();
												}
												else {
													if (this.isStackValue()) {
														return new java.lang.StringBuffer().append("stackValue(").append(this.asStackValue()).append(")").ToString();
													}
													else {
														if (this.isOther()) {
															return "other";
														}
														else {
															if (this.isFolder()) {
																return new java.lang.StringBuffer().append("folder(").append(this.asFolder()).append(")").ToString();
															}
															else {
																throw schema.runtime.err.SchemaException.err();
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Two nodes are equal when their tags match and their payloads are equal by Equals, or
		/// when both payloads are null; a null argument gives false.
		/// </summary>
		public virtual bool eq(UFTreeData obj) {
			if (obj == null)
				return Convert.ToBoolean(0);
			else {
				// Reference equality returns early, which covers every pair of createOther
				// results.
				if (((object)this) == obj)
					return Convert.ToBoolean(1);
				else {
					// The payload test compares with the receiver's Equals, so payload equality
					// depends on the payload class's own Equals.
					if (this.variant == obj.variant && (this.value == null && obj.value == null || this.value != null && obj.value != null && this.value.Equals(obj.value)))
						return Convert.ToBoolean(1);
				}
			}

			return Convert.ToBoolean(0);
		}

		/// <summary>
		/// Delegates to eq after a type check, so any object that is not a UFTreeData, including
		/// null, compares unequal.
		/// </summary>
		public override bool Equals(Object obj) {
			if (obj is UFTreeData && this.eq((UFTreeData)obj))
				return Convert.ToBoolean(1);
			else
				return Convert.ToBoolean(0);
		}

		/// <summary>
		/// Computes the hash once and caches it in the hash field.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				// The tag is mixed by unsigned multiplication that wraps, then 1601 is added. For
				// variant 0 the product is 0, so the seed is 1601. For variant 11 the product is
				// 11 times (11 minus 79), which gives a seed of -748 plus 1601, or 853.
				int hash = (int)((uint)this.variant * ((uint)this.variant - 79) + 1601);
				// A string payload is hashed with StringImpl.hashCode and any other payload with
				// ObjectImpl.hashCode, then XORed into the seed.
				if (this.value != null) {
					int num = hash;
					object obj = this.value;
					if (obj is String)
						hash = num ^ com.ms.vjsharp.lang.StringImpl.hashCode((String)obj);
					else
						hash = num ^ com.ms.vjsharp.lang.ObjectImpl.hashCode(obj);
				}
				else {
					// With no payload, which here means variant 11, the seed is XORed with
					// TYPE_HASH instead.
					hash ^= TYPE_HASH;
				}

				// A result of exactly 0 is replaced by TYPE_HASH so that 0 keeps meaning "not
				// computed" and the value is not recomputed on every call.
				this.hash = (hash != 0) ? hash : TYPE_HASH;
			}

			return this.hash;
		}

		/// <summary>
		/// The attributes declare CloneNotSupportedException as a possible thrown exception for
		/// this method.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			// ObjectImpl.clone is called before the copy is taken, so the copy is made only if
			// that call returns normally.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The returned copy is shallow: it shares the payload reference and carries over the
			// cached hash.
			return base.MemberwiseClone();
		}
	}
}
