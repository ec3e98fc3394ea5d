/*
 * Represents one node of a query value expression as a tagged union: an integer tag from 0 to 21
 * picks the kind, and a single payload object holds that kind's data, with the error kind as the
 * only one without a payload. Static create and mk factories build nodes, and paired is and as
 * methods test the tag and return the payload cast to its type. Equality, hashing and text output
 * all branch on the same tag. The nested Constr builder lets a generic schema constructor pick a
 * variant by name, fill its sub-builder, call done and then dispose. VariantTraverserImpl walks a
 * built node back out by variant name and payload.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformatold.types.datatypes;
using genrap.fileformatold.types.erschema;
using ocean.common;
namespace genrap.fileformatold.types.query
{
	/// <generated/>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueExpr : ImmObject
	{
		/// <summary>
		/// Schema descriptor for this type, built once from the class and shared by every instance.
		/// </summary>
		public static  readonly Schema SCHEMA = new Schema(typeof(ValueExpr));
		public const  String TYPE_NAME = "ValueExpr";
		/// <summary>
		/// Mixed into the hash of the payload-free error variant, and used in place of any computed
		/// hash that comes out as zero.
		/// </summary>
		private const  int TYPE_HASH = 1237827302;
		/// <summary>
		/// Cached hash code; zero means it has not been computed yet, which is why GetHashCode
		/// never stores zero.
		/// </summary>
		private int hash;
		/// <summary>
		/// Variant tag from 0 to 21; every is test, the ToString and match chains, and the switch
		/// in Constr.done use these same numbers.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload for the chosen variant; it is null only for the error variant (tag 14), and eq
		/// and GetHashCode rely on that.
		/// </summary>
		private readonly Object value;

		/// <summary>
		/// Payload-free constructor; the only call in this class builds the shared CONST_ERROR
		/// instance.
		/// </summary>
		private ValueExpr(int variant) 
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Rejects a null payload through SchemaException.ensure, so every factory except
		/// createError needs a non-null argument, and a null string passed to createValueParam
		/// fails here.
		/// </summary>
		private ValueExpr(int variant,Object value) 
		{
			hash = 0;
			SchemaException.ensure(value!=null);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Each factory pins one tag: constVal 0, parentheses 1, valueParam 2, and so on up to
		/// hierarchyExpr 21; renumbering one means updating its is test and the case in Constr.done
		/// to match.
		/// </summary>
		public static ValueExpr createConstVal(TypedValue value) 
		{
			return new ValueExpr(0, value);
		}	

		public static ValueExpr createParentheses(ValueExpr value) 
		{
			// The payload is itself a ValueExpr, so parentheses nodes make expressions into trees
			// that ToString and the traverser descend recursively.
			return new ValueExpr(1, value);
		}	

		public static ValueExpr createValueParam(String value) 
		{
			return new ValueExpr(2, value);
		}	

		public static ValueExpr createUnary(UnaryValueExpr value) 
		{
			return new ValueExpr(3, value);
		}	

		public static ValueExpr createBinaryExpr(BinaryValueExpr value) 
		{
			return new ValueExpr(4, value);
		}	

		public static ValueExpr createMultiExpr(MultiValueExpr value) 
		{
			return new ValueExpr(5, value);
		}	

		public static ValueExpr createAttribute(AttrValueExpr value) 
		{
			return new ValueExpr(6, value);
		}	

		public static ValueExpr createValueRef(int value) 
		{
			// The int is boxed into a java.lang.Integer because the payload field holds an Object;
			// asValueRef unboxes it again.
			return new ValueExpr(7, new java.lang.Integer(value));
		}	

		public static ValueExpr createValueRefExt(LocalEnvRef value) 
		{
			return new ValueExpr(8, value);
		}	

		public static ValueExpr createAggregation(AggregationExpr value) 
		{
			return new ValueExpr(9, value);
		}	

		public static ValueExpr createCmpMany(CmpManyExpr value) 
		{
			return new ValueExpr(10, value);
		}	

		public static ValueExpr createExists(ForExpr value) 
		{
			return new ValueExpr(11, value);
		}	

		public static ValueExpr createCount(ForExpr value) 
		{
			return new ValueExpr(12, value);
		}	

		public static ValueExpr createExprRef(String value) 
		{
			return new ValueExpr(13, value);
		}	

		/// <summary>
		/// One shared error node; createError hands out this instance every time instead of
		/// allocating.
		/// </summary>
		private static readonly ValueExpr CONST_ERROR = new ValueExpr(14);

		public static ValueExpr createError() 
		{
			return CONST_ERROR;
		}	

		public static ValueExpr createSpecialSql(String value) 
		{
			return new ValueExpr(15, value);
		}	

		public static ValueExpr createForExpr(ForExpr value) 
		{
			return new ValueExpr(16, value);
		}	

		public static ValueExpr createAggregationWithRef(AggregationWithRefExpr value) 
		{
			return new ValueExpr(17, value);
		}	

		public static ValueExpr createCmpManyWithRef(CmpManyWithRefExpr value) 
		{
			return new ValueExpr(18, value);
		}	

		public static ValueExpr createExistsWithRef(ForExprVal value) 
		{
			return new ValueExpr(19, value);
		}	

		public static ValueExpr createCountWithRef(ForExprVal value) 
		{
			return new ValueExpr(20, value);
		}	

		public static ValueExpr createHierarchyExpr(HierarchyExpr value) 
		{
			return new ValueExpr(21, value);
		}	

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkUnary(ValueExpr expr,UnaryExprKind kind) 
		{
			// Builds the payload first and then wraps it, so mkUnary(e, k) gives the same node as
			// createUnary(UnaryValueExpr.create(e, k)); the other mk helpers follow this pattern.
			return createUnary(UnaryValueExpr.create(expr, kind));
		}

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkBinaryExpr(ValueExpr e1,ValueExpr e2,BinaryExprKind kind) 
		{
			return createBinaryExpr(BinaryValueExpr.create(e1, e2, kind));
		}

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkMultiExpr(ValueExprs exprs,MultiExprKind kind) 
		{
			return createMultiExpr(MultiValueExpr.create(exprs, kind));
		}

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkAttribute(EnvRef envRef,AttrRef attrRef,LinkPath linkPath,DataType type) 
		{
			return createAttribute(AttrValueExpr.create(envRef, attrRef, linkPath, type));
		}

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkValueRefExt(int stackIx,int itemIx) 
		{
			// Packs a stack index and an item index into a LocalEnvRef for the valueRefExt
			// variant, unlike createValueRef, which stores a single int.
			return createValueRefExt(LocalEnvRef.create(stackIx, itemIx));
		}

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkAggregation(ForExpr iter,ValueExpr expr,AggrFunction aggrFunc) 
		{
			return createAggregation(AggregationExpr.create(iter, expr, aggrFunc));
		}

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkCmpMany(ValueExpr valueExpr,ForExpr iter,ValueExpr expr,CmpExprKind cmpKind,CmpManyKind kind) 
		{
			return createCmpMany(CmpManyExpr.create(valueExpr, iter, expr, cmpKind, kind));
		}

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkAggregationWithRef(ForExprVal iter,ValueExpr expr,AggrFunction aggrFunc) 
		{
			// Unlike mkAggregation, the WithRef form takes its iteration as a ForExprVal rather
			// than a ForExpr.
			return createAggregationWithRef(AggregationWithRefExpr.create(iter, expr, aggrFunc));
		}

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkCmpManyWithRef(ValueExpr valueExpr,ForExprVal iter,ValueExpr expr,CmpExprKind cmpKind,CmpManyKind kind) 
		{
			return createCmpManyWithRef(CmpManyWithRefExpr.create(valueExpr, iter, expr, cmpKind, kind));
		}

		/// <generated/>
		/// this is an alternative constructor helper
		public static ValueExpr mkHierarchyExpr(EnvRef envRef,HierarchyExprKind kind) 
		{
			return createHierarchyExpr(HierarchyExpr.create(envRef, kind));
		}



		/// <generated/>
		public virtual bool isConstVal() 
		{
			// Is tests compare only the tag and never look at the payload.
			return (variant == 0);
		}

		/// <generated/>
		public virtual TypedValue asConstVal() 
		{
			// Each as accessor checks its tag before the cast, so calling the wrong accessor fails
			// in ensure rather than with a cast error.
			SchemaException.ensure(isConstVal());
			return (TypedValue)value;
		}

		/// <generated/>
		public virtual bool isParentheses() 
		{
			return (variant == 1);
		}

		/// <generated/>
		public virtual ValueExpr asParentheses() 
		{
			SchemaException.ensure(isParentheses());
			return (ValueExpr)value;
		}

		/// <generated/>
		public virtual bool isValueParam() 
		{
			return (variant == 2);
		}

		/// <generated/>
		public virtual String asValueParam() 
		{
			SchemaException.ensure(isValueParam());
			return (String)value;
		}

		/// <generated/>
		public virtual bool isUnary() 
		{
			return (variant == 3);
		}

		/// <generated/>
		public virtual UnaryValueExpr asUnary() 
		{
			SchemaException.ensure(isUnary());
			return (UnaryValueExpr)value;
		}

		/// <generated/>
		public virtual bool isBinaryExpr() 
		{
			return (variant == 4);
		}

		/// <generated/>
		public virtual BinaryValueExpr asBinaryExpr() 
		{
			SchemaException.ensure(isBinaryExpr());
			return (BinaryValueExpr)value;
		}

		/// <generated/>
		public virtual bool isMultiExpr() 
		{
			return (variant == 5);
		}

		/// <generated/>
		public virtual MultiValueExpr asMultiExpr() 
		{
			SchemaException.ensure(isMultiExpr());
			return (MultiValueExpr)value;
		}

		/// <generated/>
		public virtual bool isAttribute() 
		{
			return (variant == 6);
		}

		/// <generated/>
		public virtual AttrValueExpr asAttribute() 
		{
			SchemaException.ensure(isAttribute());
			return (AttrValueExpr)value;
		}

		/// <generated/>
		public virtual bool isValueRef() 
		{
			return (variant == 7);
		}

		/// <generated/>
		public virtual int asValueRef() 
		{
			SchemaException.ensure(isValueRef());
			// Unboxes the Integer stored by createValueRef; for example,
			// createValueRef(3).asValueRef() returns 3.
			return ((java.lang.Integer)value).intValue();
		}

		/// <generated/>
		public virtual bool isValueRefExt() 
		{
			return (variant == 8);
		}

		/// <generated/>
		public virtual LocalEnvRef asValueRefExt() 
		{
			SchemaException.ensure(isValueRefExt());
			return (LocalEnvRef)value;
		}

		/// <generated/>
		public virtual bool isAggregation() 
		{
			return (variant == 9);
		}

		/// <generated/>
		public virtual AggregationExpr asAggregation() 
		{
			SchemaException.ensure(isAggregation());
			return (AggregationExpr)value;
		}

		/// <generated/>
		public virtual bool isCmpMany() 
		{
			return (variant == 10);
		}

		/// <generated/>
		public virtual CmpManyExpr asCmpMany() 
		{
			SchemaException.ensure(isCmpMany());
			return (CmpManyExpr)value;
		}

		/// <generated/>
		public virtual bool isExists() 
		{
			return (variant == 11);
		}

		/// <generated/>
		public virtual ForExpr asExists() 
		{
			SchemaException.ensure(isExists());
			// The exists, count and forExpr variants all carry a ForExpr, so only the tag tells
			// them apart.
			return (ForExpr)value;
		}

		/// <generated/>
		public virtual bool isCount() 
		{
			return (variant == 12);
		}

		/// <generated/>
		public virtual ForExpr asCount() 
		{
			SchemaException.ensure(isCount());
			return (ForExpr)value;
		}

		/// <generated/>
		public virtual bool isExprRef() 
		{
			return (variant == 13);
		}

		/// <generated/>
		public virtual String asExprRef() 
		{
			SchemaException.ensure(isExprRef());
			return (String)value;
		}

		/// <generated/>
		public virtual bool isError() 
		{
			// The error variant has no as accessor because it carries no payload.
			return (variant == 14);
		}

		/// <generated/>
		public virtual bool isSpecialSql() 
		{
			return (variant == 15);
		}

		/// <generated/>
		public virtual String asSpecialSql() 
		{
			SchemaException.ensure(isSpecialSql());
			return (String)value;
		}

		/// <generated/>
		public virtual bool isForExpr() 
		{
			return (variant == 16);
		}

		/// <generated/>
		public virtual ForExpr asForExpr() 
		{
			SchemaException.ensure(isForExpr());
			return (ForExpr)value;
		}

		/// <generated/>
		public virtual bool isAggregationWithRef() 
		{
			return (variant == 17);
		}

		/// <generated/>
		public virtual AggregationWithRefExpr asAggregationWithRef() 
		{
			SchemaException.ensure(isAggregationWithRef());
			return (AggregationWithRefExpr)value;
		}

		/// <generated/>
		public virtual bool isCmpManyWithRef() 
		{
			return (variant == 18);
		}

		/// <generated/>
		public virtual CmpManyWithRefExpr asCmpManyWithRef() 
		{
			SchemaException.ensure(isCmpManyWithRef());
			return (CmpManyWithRefExpr)value;
		}

		/// <generated/>
		public virtual bool isExistsWithRef() 
		{
			return (variant == 19);
		}

		/// <generated/>
		public virtual ForExprVal asExistsWithRef() 
		{
			SchemaException.ensure(isExistsWithRef());
			return (ForExprVal)value;
		}

		/// <generated/>
		public virtual bool isCountWithRef() 
		{
			return (variant == 20);
		}

		/// <generated/>
		public virtual ForExprVal asCountWithRef() 
		{
			SchemaException.ensure(isCountWithRef());
			return (ForExprVal)value;
		}

		/// <generated/>
		public virtual bool isHierarchyExpr() 
		{
			return (variant == 21);
		}

		/// <generated/>
		public virtual HierarchyExpr asHierarchyExpr() 
		{
			SchemaException.ensure(isHierarchyExpr());
			return (HierarchyExpr)value;
		}


		/// <generated/>
		public virtual void match() 
		{
			// Returns for any tag from 0 to 21 and throws the result of Err.errM otherwise, so it
			// checks the tag without reading the payload.
			if (isConstVal())
				return;
			if (isParentheses()) 
				return;
			if (isValueParam()) 
				return;
			if (isUnary()) 
				return;
			if (isBinaryExpr()) 
				return;
			if (isMultiExpr()) 
				return;
			if (isAttribute()) 
				return;
			if (isValueRef()) 
				return;
			if (isValueRefExt()) 
				return;
			if (isAggregation()) 
				return;
			if (isCmpMany()) 
				return;
			if (isExists()) 
				return;
			if (isCount()) 
				return;
			if (isExprRef()) 
				return;
			if (isError()) 
				return;
			if (isSpecialSql()) 
				return;
			if (isForExpr()) 
				return;
			if (isAggregationWithRef()) 
				return;
			if (isCmpManyWithRef()) 
				return;
			if (isExistsWithRef()) 
				return;
			if (isCountWithRef()) 
				return;
			if (isHierarchyExpr()) 
				return;
			throw Err.errM(this);
		}

		/// <generated/>
		public virtual void matchUnpack() 
		{
			// Unlike match, each branch also calls the as accessor, so the payload's cast is
			// exercised too; the error branch stays empty because it has no payload.
			if (isConstVal()) {
				asConstVal();
			}
			else if (isParentheses()) {
				asParentheses();
			}
			else if (isValueParam()) {
				asValueParam();
			}
			else if (isUnary()) {
				asUnary();
			}
			else if (isBinaryExpr()) {
				asBinaryExpr();
			}
			else if (isMultiExpr()) {
				asMultiExpr();
			}
			else if (isAttribute()) {
				asAttribute();
			}
			else if (isValueRef()) {
				asValueRef();
			}
			else if (isValueRefExt()) {
				asValueRefExt();
			}
			else if (isAggregation()) {
				asAggregation();
			}
			else if (isCmpMany()) {
				asCmpMany();
			}
			else if (isExists()) {
				asExists();
			}
			else if (isCount()) {
				asCount();
			}
			else if (isExprRef()) {
				asExprRef();
			}
			else if (isError()) {
			}
			else if (isSpecialSql()) {
				asSpecialSql();
			}
			else if (isForExpr()) {
				asForExpr();
			}
			else if (isAggregationWithRef()) {
				asAggregationWithRef();
			}
			else if (isCmpManyWithRef()) {
				asCmpManyWithRef();
			}
			else if (isExistsWithRef()) {
				asExistsWithRef();
			}
			else if (isCountWithRef()) {
				asCountWithRef();
			}
			else if (isHierarchyExpr()) {
				asHierarchyExpr();
			}
			else {
				throw Err.errM(this);
			}
		}


		/// <generated/>
		public override String ToString() 
		{
			// Prints the variant name followed by the payload's own text in parentheses; for
			// example, createValueRef(3) prints as valueRef(3), and a parenthesized one nests as
			// parentheses(valueRef(3)).
			if (isConstVal()) 
				return "constVal(" + asConstVal() + ")";

			if (isParentheses()) 
				return "parentheses(" + asParentheses() + ")";

			if (isValueParam()) 
				return "valueParam(" + asValueParam() + ")";

			if (isUnary()) 
				return "unary(" + asUnary() + ")";

			if (isBinaryExpr()) 
				return "binaryExpr(" + asBinaryExpr() + ")";

			if (isMultiExpr()) 
				return "multiExpr(" + asMultiExpr() + ")";

			if (isAttribute()) 
				return "attribute(" + asAttribute() + ")";

			if (isValueRef()) 
				return "valueRef(" + asValueRef() + ")";

			if (isValueRefExt()) 
				return "valueRefExt(" + asValueRefExt() + ")";

			if (isAggregation()) 
				return "aggregation(" + asAggregation() + ")";

			if (isCmpMany()) 
				return "cmpMany(" + asCmpMany() + ")";

			if (isExists()) 
				return "exists(" + asExists() + ")";

			if (isCount()) 
				return "count(" + asCount() + ")";

			if (isExprRef()) 
				return "exprRef(" + asExprRef() + ")";

			// Error is the only variant printed without parentheses, since there is no payload to
			// show.
			if (isError()) 
				return "error";

			if (isSpecialSql()) 
				return "specialSql(" + asSpecialSql() + ")";

			if (isForExpr()) 
				return "forExpr(" + asForExpr() + ")";

			if (isAggregationWithRef()) 
				return "aggregationWithRef(" + asAggregationWithRef() + ")";

			if (isCmpManyWithRef()) 
				return "cmpManyWithRef(" + asCmpManyWithRef() + ")";

			if (isExistsWithRef()) 
				return "existsWithRef(" + asExistsWithRef() + ")";

			if (isCountWithRef()) 
				return "countWithRef(" + asCountWithRef() + ")";

			if (isHierarchyExpr()) 
				return "hierarchyExpr(" + asHierarchyExpr() + ")";

			// Reached only with a tag outside 0 to 21, which no factory produces.
			throw SchemaException.err();
		}



		/// <generated/>
		public virtual bool eq(ValueExpr obj) 
		{
			// Two nodes are equal when their tags match and their payloads are both null or equal
			// by the payload's Equals; for example, exists(f) and count(f) differ because of the
			// tag alone.
			if (obj == null) 
				return false;
			if (this == obj) 
				return true;
			// A null payload occurs only for the error variant, so two error nodes compare equal
			// even if they are different instances.
			if ((variant == obj.variant) 
				&& ((value == null) 
					? (obj.value == null)
					: ((obj.value != null) && value.Equals(obj.value)))) 
				return true;
			return false;
		}


		/// <generated/>
		public override bool Equals(Object obj) 
		{
			// Any object that is not a ValueExpr, including null, is unequal, and the eq check is
			// skipped.
			return (((obj is ValueExpr)) && this.eq((ValueExpr)obj));
		}

		/// <generated/>
		public override int GetHashCode() 
		{
			// Computed on the first call and cached in hash; a payload that changed afterwards
			// would not be seen.
			if (hash == 0) {
				// The tag is spread by a quadratic; for example, tag 7 gives 7 * (7 - 79) + 1601 =
				// 1097, and tag 14 gives 14 * (-65) + 1601 = 691.
				int res = variant * (variant - 79) + 1601;
				if (value != null) {
					// String payloads are hashed with StringImpl.hashCode and others with
					// ObjectImpl.hashCode, and the result is XORed onto the tag value; for
					// example, tag 7 gives 1097 XOR the boxed Integer's hash.
					res = (res ^ ((value is String) ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value)));
				}
				else {
					// Only the error variant reaches this branch, giving 691 XOR TYPE_HASH.
					res = res ^ TYPE_HASH;
				}

				// A zero result is swapped for TYPE_HASH so that the cache test on hash == 0 stays
				// meaningful.
				hash = (res != 0) ? res : TYPE_HASH;
			}
			return hash;
		}



		public virtual SchemaTraverser traverser() 
		{
			// The traverser reads this node through VariantTraverserImpl, which reports the
			// variant name and a traverser for the payload.
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static ValueExpr.Constr constructor() 
		{
			// Each call returns a fresh, empty builder with no variant chosen yet.
			return new ValueExpr.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() 
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder for one ValueExpr: a variant is chosen once by name, its sub-builder is filled,
		/// done assembles the node, and dispose returns it.
		/// </summary>
		[JavaFlags(41)]
		public class Constr 
		{
			/// <summary>
			/// One sub-builder slot per variant that has a payload; only the slot for the chosen
			/// variant is ever set, and the rest stay null.
			/// </summary>
			private TypedValue.Constr constValConstr;
			private ValueExpr.Constr parenthesesConstr;
			/// <summary>
			/// String and int payloads use a SimpleConstr, whose result done converts with asString
			/// or asInt.
			/// </summary>
			private SimpleConstr valueParamConstr;
			private UnaryValueExpr.Constr unaryConstr;
			private BinaryValueExpr.Constr binaryExprConstr;
			private MultiValueExpr.Constr multiExprConstr;
			private AttrValueExpr.Constr attributeConstr;
			private SimpleConstr valueRefConstr;
			private LocalEnvRef.Constr valueRefExtConstr;
			private AggregationExpr.Constr aggregationConstr;
			private CmpManyExpr.Constr cmpManyConstr;
			private ForExpr.Constr existsConstr;
			private ForExpr.Constr countConstr;
			private SimpleConstr exprRefConstr;
			private SimpleConstr specialSqlConstr;
			private ForExpr.Constr forExprConstr;
			private AggregationWithRefExpr.Constr aggregationWithRefConstr;
			private CmpManyWithRefExpr.Constr cmpManyWithRefConstr;
			private ForExprVal.Constr existsWithRefConstr;
			private ForExprVal.Constr countWithRefConstr;
			private HierarchyExpr.Constr hierarchyExprConstr;
			/// <summary>
			/// Tag of the chosen variant, or -1 while none has been picked; done switches on it.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Null until done has run; dispose requires it to be set.
			/// </summary>
			private ValueExpr resultOrNull;
			[JavaFlags(2)]
			public Constr() 
			{
				constValConstr = null;
				parenthesesConstr = null;
				valueParamConstr = null;
				unaryConstr = null;
				binaryExprConstr = null;
				multiExprConstr = null;
				attributeConstr = null;
				valueRefConstr = null;
				valueRefExtConstr = null;
				aggregationConstr = null;
				cmpManyConstr = null;
				existsConstr = null;
				countConstr = null;
				exprRefConstr = null;
				specialSqlConstr = null;
				forExprConstr = null;
				aggregationWithRefConstr = null;
				cmpManyWithRefConstr = null;
				existsWithRefConstr = null;
				countWithRefConstr = null;
				hierarchyExprConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped() 
			{
				// Each call wraps a new VariantConstrImpl around this builder; all of them share
				// the builder's chosen and sub-builder state.
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual ValueExpr dispose() 
			{
				// Fails unless done has already built the result, so calling dispose before done
				// is rejected.
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			/// <summary>
			/// Drives the owning Constr: typedVariantConstr or untypedVariantConstr picks the
			/// variant, and done builds the result.
			/// </summary>
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(32)]
			[InnerAttribute()]
			public class VariantConstrImpl : VariantConstr 
			{
				[JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;

				public virtual UntypedConstr typedVariantConstr(String variantName) 
				{
					// A variant can be chosen only once per builder; a second call fails the
					// ensure.
					SchemaException.ensure(owner.chosen == -1);
					// Variant names here must match those returned by getVariantName so that
					// traversed nodes can be rebuilt.
					if (StringImpl.equals(variantName, "constVal")) {
						owner.chosen = 0;
						owner.constValConstr = TypedValue.constructor();
						return owner.constValConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "parentheses")) {
						owner.chosen = 1;
						// A nested ValueExpr builder is used for the parentheses payload, so
						// building recurses through the same code.
						owner.parenthesesConstr = ValueExpr.constructor();
						return owner.parenthesesConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "valueParam")) {
						owner.chosen = 2;
						owner.valueParamConstr = SimpleConstr.create();
						// A SimpleConstr has no asUntyped, so it is wrapped in an UntypedConstr
						// directly.
						return new UntypedConstr(owner.valueParamConstr);
					}
					if (StringImpl.equals(variantName, "unary")) {
						owner.chosen = 3;
						owner.unaryConstr = UnaryValueExpr.constructor();
						return owner.unaryConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "binaryExpr")) {
						owner.chosen = 4;
						owner.binaryExprConstr = BinaryValueExpr.constructor();
						return owner.binaryExprConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "multiExpr")) {
						owner.chosen = 5;
						owner.multiExprConstr = MultiValueExpr.constructor();
						return owner.multiExprConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "attribute")) {
						owner.chosen = 6;
						owner.attributeConstr = AttrValueExpr.constructor();
						return owner.attributeConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "valueRef")) {
						owner.chosen = 7;
						owner.valueRefConstr = SimpleConstr.create();
						return new UntypedConstr(owner.valueRefConstr);
					}
					if (StringImpl.equals(variantName, "valueRefExt")) {
						owner.chosen = 8;
						owner.valueRefExtConstr = LocalEnvRef.constructor();
						return owner.valueRefExtConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "aggregation")) {
						owner.chosen = 9;
						owner.aggregationConstr = AggregationExpr.constructor();
						return owner.aggregationConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "cmpMany")) {
						owner.chosen = 10;
						owner.cmpManyConstr = CmpManyExpr.constructor();
						return owner.cmpManyConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "exists")) {
						owner.chosen = 11;
						owner.existsConstr = ForExpr.constructor();
						return owner.existsConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "count")) {
						owner.chosen = 12;
						owner.countConstr = ForExpr.constructor();
						return owner.countConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "exprRef")) {
						owner.chosen = 13;
						owner.exprRefConstr = SimpleConstr.create();
						return new UntypedConstr(owner.exprRefConstr);
					}
					if (StringImpl.equals(variantName, "specialSql")) {
						// Tag 14 is skipped here because error takes no payload and is chosen
						// through untypedVariantConstr.
						owner.chosen = 15;
						owner.specialSqlConstr = SimpleConstr.create();
						return new UntypedConstr(owner.specialSqlConstr);
					}
					if (StringImpl.equals(variantName, "forExpr")) {
						owner.chosen = 16;
						owner.forExprConstr = ForExpr.constructor();
						return owner.forExprConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "aggregationWithRef")) {
						owner.chosen = 17;
						owner.aggregationWithRefConstr = AggregationWithRefExpr.constructor();
						return owner.aggregationWithRefConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "cmpManyWithRef")) {
						owner.chosen = 18;
						owner.cmpManyWithRefConstr = CmpManyWithRefExpr.constructor();
						return owner.cmpManyWithRefConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "existsWithRef")) {
						owner.chosen = 19;
						owner.existsWithRefConstr = ForExprVal.constructor();
						return owner.existsWithRefConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "countWithRef")) {
						owner.chosen = 20;
						owner.countWithRefConstr = ForExprVal.constructor();
						return owner.countWithRefConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "hierarchyExpr")) {
						owner.chosen = 21;
						owner.hierarchyExprConstr = HierarchyExpr.constructor();
						return owner.hierarchyExprConstr.asUntyped();
					}
					// Reached for an unknown name and also for "error", which this method does not
					// accept.
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(String variantName) 
				{
					SchemaException.ensure(owner.chosen == -1);
					// Error is the only variant picked without a sub-builder, since it carries no
					// payload.
					if (StringImpl.equals(variantName, "error")) {
						owner.chosen = 14;
						return;
					}
					throw SchemaException.err();
				}

				public virtual void done() 
				{
					// The result can be built only once; a second done call fails.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen) {
						case 0:
							// Each case takes the finished payload from the chosen sub-builder's
							// dispose and passes it to the matching factory, so the sub-builder
							// must be complete first.
							owner.resultOrNull = ValueExpr.createConstVal(owner.constValConstr.dispose());
							break;
						case 1:
							owner.resultOrNull = ValueExpr.createParentheses(owner.parenthesesConstr.dispose());
							break;
						case 2:
							owner.resultOrNull = ValueExpr.createValueParam(owner.valueParamConstr.dispose().asString());
							break;
						case 3:
							owner.resultOrNull = ValueExpr.createUnary(owner.unaryConstr.dispose());
							break;
						case 4:
							owner.resultOrNull = ValueExpr.createBinaryExpr(owner.binaryExprConstr.dispose());
							break;
						case 5:
							owner.resultOrNull = ValueExpr.createMultiExpr(owner.multiExprConstr.dispose());
							break;
						case 6:
							owner.resultOrNull = ValueExpr.createAttribute(owner.attributeConstr.dispose());
							break;
						case 7:
							// The int is taken from the SimpleConstr result and then boxed again
							// by createValueRef.
							owner.resultOrNull = ValueExpr.createValueRef(owner.valueRefConstr.dispose().asInt());
							break;
						case 8:
							owner.resultOrNull = ValueExpr.createValueRefExt(owner.valueRefExtConstr.dispose());
							break;
						case 9:
							owner.resultOrNull = ValueExpr.createAggregation(owner.aggregationConstr.dispose());
							break;
						case 10:
							owner.resultOrNull = ValueExpr.createCmpMany(owner.cmpManyConstr.dispose());
							break;
						case 11:
							owner.resultOrNull = ValueExpr.createExists(owner.existsConstr.dispose());
							break;
						case 12:
							owner.resultOrNull = ValueExpr.createCount(owner.countConstr.dispose());
							break;
						case 13:
							owner.resultOrNull = ValueExpr.createExprRef(owner.exprRefConstr.dispose().asString());
							break;
						case 14:
							// Reuses the shared error instance, so no sub-builder is read.
							owner.resultOrNull = ValueExpr.createError();
							break;
						case 15:
							owner.resultOrNull = ValueExpr.createSpecialSql(owner.specialSqlConstr.dispose().asString());
							break;
						case 16:
							owner.resultOrNull = ValueExpr.createForExpr(owner.forExprConstr.dispose());
							break;
						case 17:
							owner.resultOrNull = ValueExpr.createAggregationWithRef(owner.aggregationWithRefConstr.dispose());
							break;
						case 18:
							owner.resultOrNull = ValueExpr.createCmpManyWithRef(owner.cmpManyWithRefConstr.dispose());
							break;
						case 19:
							owner.resultOrNull = ValueExpr.createExistsWithRef(owner.existsWithRefConstr.dispose());
							break;
						case 20:
							owner.resultOrNull = ValueExpr.createCountWithRef(owner.countWithRefConstr.dispose());
							break;
						case 21:
							owner.resultOrNull = ValueExpr.createHierarchyExpr(owner.hierarchyExprConstr.dispose());
							break;
						default:
							// Reached when no variant was chosen (chosen is still -1).
							throw SchemaException.err();
					}
				}

				public VariantConstrImpl(Constr owner) 
				{
					// Keeps the builder whose fields typedVariantConstr and done update.
					this.owner = owner;
					if (owner == null) {
						ObjectImpl.getClass(owner);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual Object MemberwiseClone() 
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override String ToString() 
				{
					return ObjectImpl.jloToString(this);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone() 
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString() 
			{
				// Returns ObjectImpl.jloToString for the builder, not the text of any expression
				// being built.
				return ObjectImpl.jloToString(this);
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute()]
		public class VariantTraverserImpl : VariantTraverser 
		{
			/// <summary>
			/// Node being traversed; each method reads its tag through the is tests.
			/// </summary>
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private ValueExpr owner;

			/// <summary>
			/// Returns a traverser over the payload: nested objects supply their own traverser, and
			/// string and int payloads are wrapped in a SimpleVal.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() 
			{
				if (owner.isConstVal()) {
					return owner.asConstVal().traverser();
				}
				if (owner.isParentheses()) {
					return owner.asParentheses().traverser();
				}
				if (owner.isValueParam()) {
					return new SchemaTraverser(SimpleVal.createString(owner.asValueParam()));
				}
				if (owner.isUnary()) {
					return owner.asUnary().traverser();
				}
				if (owner.isBinaryExpr()) {
					return owner.asBinaryExpr().traverser();
				}
				if (owner.isMultiExpr()) {
					return owner.asMultiExpr().traverser();
				}
				if (owner.isAttribute()) {
					return owner.asAttribute().traverser();
				}
				if (owner.isValueRef()) {
					// The unboxed int from asValueRef is rewrapped as a SimpleVal for the
					// traverser.
					return new SchemaTraverser(SimpleVal.createInt(owner.asValueRef()));
				}
				if (owner.isValueRefExt()) {
					return owner.asValueRefExt().traverser();
				}
				if (owner.isAggregation()) {
					return owner.asAggregation().traverser();
				}
				if (owner.isCmpMany()) {
					return owner.asCmpMany().traverser();
				}
				if (owner.isExists()) {
					return owner.asExists().traverser();
				}
				if (owner.isCount()) {
					return owner.asCount().traverser();
				}
				if (owner.isExprRef()) {
					return new SchemaTraverser(SimpleVal.createString(owner.asExprRef()));
				}
				if (owner.isError()) {
					// Null here means there is no value, since the error variant has no payload to
					// traverse.
					return null;
				}
				if (owner.isSpecialSql()) {
					return new SchemaTraverser(SimpleVal.createString(owner.asSpecialSql()));
				}
				if (owner.isForExpr()) {
					return owner.asForExpr().traverser();
				}
				if (owner.isAggregationWithRef()) {
					return owner.asAggregationWithRef().traverser();
				}
				if (owner.isCmpManyWithRef()) {
					return owner.asCmpManyWithRef().traverser();
				}
				if (owner.isExistsWithRef()) {
					return owner.asExistsWithRef().traverser();
				}
				if (owner.isCountWithRef()) {
					return owner.asCountWithRef().traverser();
				}
				if (owner.isHierarchyExpr()) {
					return owner.asHierarchyExpr().traverser();
				}
				// Reached only with a tag outside 0 to 21.
				throw SchemaException.err();
			}

			/// <summary>
			/// Names returned here are the same strings Constr accepts, so a node can be read by
			/// name and rebuilt; error is the only name that goes through untypedVariantConstr.
			/// </summary>
			public virtual String getVariantName() 
			{
				if (owner.isConstVal()) {
					return "constVal";
				}
				if (owner.isParentheses()) {
					return "parentheses";
				}
				if (owner.isValueParam()) {
					return "valueParam";
				}
				if (owner.isUnary()) {
					return "unary";
				}
				if (owner.isBinaryExpr()) {
					return "binaryExpr";
				}
				if (owner.isMultiExpr()) {
					return "multiExpr";
				}
				if (owner.isAttribute()) {
					return "attribute";
				}
				if (owner.isValueRef()) {
					return "valueRef";
				}
				if (owner.isValueRefExt()) {
					return "valueRefExt";
				}
				if (owner.isAggregation()) {
					return "aggregation";
				}
				if (owner.isCmpMany()) {
					return "cmpMany";
				}
				if (owner.isExists()) {
					return "exists";
				}
				if (owner.isCount()) {
					return "count";
				}
				if (owner.isExprRef()) {
					return "exprRef";
				}
				if (owner.isError()) {
					return "error";
				}
				if (owner.isSpecialSql()) {
					return "specialSql";
				}
				if (owner.isForExpr()) {
					return "forExpr";
				}
				if (owner.isAggregationWithRef()) {
					return "aggregationWithRef";
				}
				if (owner.isCmpManyWithRef()) {
					return "cmpManyWithRef";
				}
				if (owner.isExistsWithRef()) {
					return "existsWithRef";
				}
				if (owner.isCountWithRef()) {
					return "countWithRef";
				}
				if (owner.isHierarchyExpr()) {
					return "hierarchyExpr";
				}
				throw SchemaException.err();
			}

			public VariantTraverserImpl(ValueExpr owner) 
			{
				// Keeps the node whose tag and payload tryGetValue and getVariantName read.
				this.owner = owner;
				if (owner == null) {
					ObjectImpl.getClass(owner);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone() 
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString() 
			{
				// Gives the traverser object's default text, not the node's; use the node's
				// ToString for a readable form.
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
