/*
 * Represents a planner expression as a tagged union. An integer tag from 0 to 9 picks the case,
 * and a single non-null payload holds that case's data: constant, simple operator, attribute,
 * entity equality, value equality, value, aggregate, subquery, exists or count. The constructor is
 * private, so instances come only from the createX factories, each fixing its tag, or from the mkX
 * helpers, which first build the payload with its own create and then wrap it. Readers test the
 * case with isX and unpack it with asX, while equality, ToString and hashing all dispatch on the
 * tag.
 */
using System;
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;

namespace genrap.odl_sql.engine.planner.types {
	public class CExpr: ImmObject {
		const int TYPE_HASH = 64050392;
		int hash;
		/// <summary>
		/// Tag values: 0 const, 1 simple, 2 attr, 3 entityEq, 4 valEq, 5 value, 6 aggr, 7 subquery,
		/// 8 exists, 9 count; the isX tests and createX factories must agree on these numbers.
		/// </summary>
		readonly int variant;
		readonly Object value;
		CExpr(int variant, Object value) {
			// Every case needs a payload, so null is refused here once rather than in each
			// factory.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static CExpr createConst(genrap.odl.intf.types.datatypes.TypedSqlValue value) {
			return new CExpr(0, value);
		}
		public static CExpr createSimple(SimpleCExpr value) {
			return new CExpr(1, value);
		}
		public static CExpr createAttr(AttrCExpr value) {
			return new CExpr(2, value);
		}
		public static CExpr createEntityEq(EntityEqCExpr value) {
			return new CExpr(3, value);
		}
		public static CExpr createValEq(ValEqCExpr value) {
			return new CExpr(4, value);
		}
		public static CExpr createValue(ValCExpr value) {
			return new CExpr(5, value);
		}
		public static CExpr createAggr(AggrCExpr value) {
			return new CExpr(6, value);
		}
		public static CExpr createSubquery(SubqueryCExpr value) {
			return new CExpr(7, value);
		}
		public static CExpr createExists(ExistsCExpr value) {
			return new CExpr(8, value);
		}
		public static CExpr createCount(CountCExpr value) {
			return new CExpr(9, value);
		}
		/// <summary>
		/// Builds the SimpleCExpr payload and wraps it with tag 1; the other mkX helpers follow the
		/// same two-step pattern for their own cases.
		/// </summary>
		public static CExpr mkSimple(CExprOp op, CExprs exprs, genrap.odl.intf.types.datatypes.SqlDataType type) {
			return createSimple(SimpleCExpr.create(op, exprs, type));
		}
		public static CExpr mkAttr(int core, String tbl, genrap.odl.intf.types.expr.AttrRef attr, genrap.odl.intf.types.datatypes.SqlDataType type) {
			return createAttr(AttrCExpr.create(core, tbl, attr, type));
		}
		public static CExpr mkEntityEq(CoreTblRef left, CoreTblRef right) {
			return createEntityEq(EntityEqCExpr.create(left, right));
		}
		public static CExpr mkValEq(CExpr left, CExpr right) {
			return createValEq(ValEqCExpr.create(left, right));
		}
		public static CExpr mkValue(int core, String val, genrap.odl.intf.types.datatypes.SqlDataType type) {
			return createValue(ValCExpr.create(core, val, type));
		}
		public static CExpr mkAggr(genrap.odl.intf.types.expr.AggrFunction op, Core nest, CExpr expr, genrap.odl.intf.types.datatypes.SqlDataType type) {
			return createAggr(AggrCExpr.create(op, nest, expr, type));
		}
		public static CExpr mkSubquery(Core nest, CExpr expr) {
			return createSubquery(SubqueryCExpr.create(nest, expr));
		}
		public static CExpr mkExists(Core nest) {
			return createExists(ExistsCExpr.create(nest));
		}
		public static CExpr mkCount(Core nest) {
			return createCount(CountCExpr.create(nest));
		}
		public virtual bool isConst() {
			return (this.variant == 0);
		}
		public virtual genrap.odl.intf.types.datatypes.TypedSqlValue asConst() {
			// Each asX checks its own tag first, so unpacking the wrong case, e.g. asAttr on a
			// constant, fails through SchemaException.ensure instead of with a cast error.
			schema.runtime.err.SchemaException.ensure(isConst());
			return (genrap.odl.intf.types.datatypes.TypedSqlValue) this.value;
		}
		public virtual bool isSimple() {
			return (this.variant == 1);
		}
		public virtual SimpleCExpr asSimple() {
			schema.runtime.err.SchemaException.ensure(isSimple());
			return (SimpleCExpr) this.value;
		}
		public virtual bool isAttr() {
			return (this.variant == 2);
		}
		public virtual AttrCExpr asAttr() {
			schema.runtime.err.SchemaException.ensure(isAttr());
			return (AttrCExpr) this.value;
		}
		public virtual bool isEntityEq() {
			return (this.variant == 3);
		}
		public virtual EntityEqCExpr asEntityEq() {
			schema.runtime.err.SchemaException.ensure(isEntityEq());
			return (EntityEqCExpr) this.value;
		}
		public virtual bool isValEq() {
			return (this.variant == 4);
		}
		public virtual ValEqCExpr asValEq() {
			schema.runtime.err.SchemaException.ensure(isValEq());
			return (ValEqCExpr) this.value;
		}
		public virtual bool isValue() {
			return (this.variant == 5);
		}
		public virtual ValCExpr asValue() {
			schema.runtime.err.SchemaException.ensure(isValue());
			return (ValCExpr) this.value;
		}
		public virtual bool isAggr() {
			return (this.variant == 6);
		}
		public virtual AggrCExpr asAggr() {
			schema.runtime.err.SchemaException.ensure(isAggr());
			return (AggrCExpr) this.value;
		}
		public virtual bool isSubquery() {
			return (this.variant == 7);
		}
		public virtual SubqueryCExpr asSubquery() {
			schema.runtime.err.SchemaException.ensure(isSubquery());
			return (SubqueryCExpr) this.value;
		}
		public virtual bool isExists() {
			return (this.variant == 8);
		}
		public virtual ExistsCExpr asExists() {
			schema.runtime.err.SchemaException.ensure(isExists());
			return (ExistsCExpr) this.value;
		}
		public virtual bool isCount() {
			return (this.variant == 9);
		}
		public virtual CountCExpr asCount() {
			schema.runtime.err.SchemaException.ensure(isCount());
			return (CountCExpr) this.value;
		}
		/// <summary>
		/// Walks the ten tags in order. Since the factories only ever use tags 0 to 9, the final
		/// throw through Err.errM is reached only for a tag outside that range.
		/// </summary>
		public virtual void match() {
			if (isConst()) {
			}
			else {
				if (isSimple()) {
				}
				else {
					if (isAttr()) {
					}
					else {
						if (isEntityEq()) {
						}
						else {
							if (isValEq()) {
							}
							else {
								if (isValue()) {
								}
								else {
									if (isAggr()) {
									}
									else {
										if (isSubquery()) {
										}
										else {
											if (isExists()) {
											}
											else {
												if (isCount()) {
												}
												else {
													throw Err.errM(this);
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
		/// Same walk as match, but each branch calls the matching asX, whose tag check always
		/// passes on that branch.
		/// </summary>
		public virtual void matchUnpack() {
			if (isConst()) {
				this.asConst();
			}
			else {
				if (isSimple()) {
					this.asSimple();
				}
				else {
					if (isAttr()) {
						this.asAttr();
					}
					else {
						if (isEntityEq()) {
							this.asEntityEq();
						}
						else {
							if (isValEq()) {
								this.asValEq();
							}
							else {
								if (isValue()) {
									this.asValue();
								}
								else {
									if (isAggr()) {
										this.asAggr();
									}
									else {
										if (isSubquery()) {
											this.asSubquery();
										}
										else {
											if (isExists()) {
												this.asExists();
											}
											else {
												if (isCount()) {
													this.asCount();
												}
												else {
													throw Err.errM(this);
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
		public override String ToString() {
			// Output wraps the payload's own text in the case name, e.g. a constant prints as
			// "const(" plus the payload plus ")".
			if (isConst()) {
				return "const("+asConst()+")";
			}
			else {
				if (isSimple()) {
					return "simple("+asSimple()+")";
				}
				else {
					if (isAttr()) {
						return "attr("+asAttr()+")";
					}
					else {
						if (isEntityEq()) {
							return "entityEq("+asEntityEq()+")";
						}
						else {
							if (isValEq()) {
								return "valEq("+asValEq()+")";
							}
							else {
								if (isValue()) {
									return "value("+asValue()+")";
								}
								else {
									if (isAggr()) {
										return "aggr("+asAggr()+")";
									}
									else {
										if (isSubquery()) {
											return "subquery("+asSubquery()+")";
										}
										else {
											if (isExists()) {
												return "exists("+asExists()+")";
											}
											else {
												if (isCount()) {
													return "count("+asCount()+")";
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
		public virtual bool eq(CExpr obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Two expressions are equal only when they have the same tag and payloads equal by
			// Equals; the same payload under different tags is unequal.
			if (this.variant == obj.variant) {
				if ((this.value == null) ? obj.value == null : ((obj.value != null) && this.value.Equals(obj.value))) {
					return true;
				}
			}
			return false;
		}
		public override bool Equals(object obj) {
			return (obj is CExpr) && eq((CExpr) obj);
		}
		public override int GetHashCode() {
			if (hash == 0) {
				// The seed variant*(variant-79)+1601 differs for every tag from 0 to 9, e.g. tag 0
				// gives 1601, tag 2 gives 2*(-77)+1601 = 1447, and tag 9 gives 971; the payload
				// hash is then XORed in.
				int hash = this.variant*(this.variant-79)+1601;
				if (this.value != null) {
					hash ^= ((this.value is String)? ((String) this.value).GetHashCode(): this.value.GetHashCode());
				}
				else {
					hash ^= TYPE_HASH;
				}
				// Zero is swapped for TYPE_HASH so the zero check above still marks an uncomputed
				// cache.
				this.hash = (hash != 0)? hash: TYPE_HASH;
			}
			return this.hash;
		}
	}
}
