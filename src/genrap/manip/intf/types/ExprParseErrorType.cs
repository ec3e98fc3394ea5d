/*
 * Models a fixed set of error kinds as an immutable tagged value. An integer variant picks one of
 * 44 kinds, numbered 0 through 43, and an optional payload carries extra data; only ExpectParams
 * uses a payload, a boxed int count. The factory methods return shared instances for kinds without
 * a payload and build a new instance for ExpectParams. Predicates test the tag, and asExpectParams
 * reads the count after checking it. match, matchUnpack and ToString test the predicates in tag
 * order, while eq, Equals and GetHashCode work on the tag plus the payload, so two ExpectParams
 * values built separately with the same count compare equal.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.manip.intf.types {

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprParseErrorType : ImmObject {
		/// <summary>
		/// GetHashCode mixes this value into the hash of kinds without a payload and uses it in
		/// place of a hash that works out to zero. GetHashCode repeats the value as a literal, so
		/// the two must change together.
		/// </summary>
		private const int TYPE_HASH = (int) -1353375388;
		/// <summary>
		/// Lazily filled hash cache. Zero means not yet computed, which is why GetHashCode never
		/// stores zero here.
		/// </summary>
		private int hash;
		/// <summary>
		/// One shared instance for each kind without a payload, built when the type initializes.
		/// The matching factories return these, so every call for such a kind yields the same
		/// reference.
		/// </summary>
		private static readonly ExprParseErrorType CONST_UNKNOWNDATEPART = new ExprParseErrorType(0);
		private static readonly ExprParseErrorType CONST_EMPTYVARREF = new ExprParseErrorType(1);
		private static readonly ExprParseErrorType CONST_EMPTYEXPRREF = new ExprParseErrorType(2);
		private static readonly ExprParseErrorType CONST_UNKNOWNFUNCTION = new ExprParseErrorType(3);
		private static readonly ExprParseErrorType CONST_UNKNOWNLOCALREF = new ExprParseErrorType(4);
		private static readonly ExprParseErrorType CONST_UNKNOWNFOLIOKIND = new ExprParseErrorType(5);
		private static readonly ExprParseErrorType CONST_EXPECTNOPARAMS = new ExprParseErrorType(6);
		private static readonly ExprParseErrorType CONST_EXPECTEXACT1PAR = new ExprParseErrorType(7);
		private static readonly ExprParseErrorType CONST_EXPECTEXACT2PARS = new ExprParseErrorType(8);
		private static readonly ExprParseErrorType CONST_EXPECTEXACT1OR2PARS = new ExprParseErrorType(9);
		private static readonly ExprParseErrorType CONST_EXPECTEXACT3PARS = new ExprParseErrorType(10);
		private static readonly ExprParseErrorType CONST_EXPECTEXACT4PARS = new ExprParseErrorType(11);
		private static readonly ExprParseErrorType CONST_EXPECTLEAST1PAR = new ExprParseErrorType(12);
		private static readonly ExprParseErrorType CONST_EXPECTLEAST2PARS = new ExprParseErrorType(13);
		private static readonly ExprParseErrorType CONST_EXPECTCONST1PAR = new ExprParseErrorType(14);
		private static readonly ExprParseErrorType CONST_EXPECTCONST2PAR = new ExprParseErrorType(15);
		private static readonly ExprParseErrorType CONST_EXPECTCONST3PAR = new ExprParseErrorType(16);
		private static readonly ExprParseErrorType CONST_EXPECTCONST4PAR = new ExprParseErrorType(17);
		private static readonly ExprParseErrorType CONST_EXPECTCONST5PAR = new ExprParseErrorType(18);
		/// <summary>
		/// Tag 19 has no shared constant because ExpectParams carries a count and is built fresh in
		/// createExpectParams.
		/// </summary>
		private static readonly ExprParseErrorType CONST_EXPECTDOMAINEXPR = new ExprParseErrorType(20);
		private static readonly ExprParseErrorType CONST_NOTEXPECTDOMAINEXPR = new ExprParseErrorType(21);
		private static readonly ExprParseErrorType CONST_UNKNOWNLANG = new ExprParseErrorType(22);
		private static readonly ExprParseErrorType CONST_ERRORINEXPRREF = new ExprParseErrorType(23);
		private static readonly ExprParseErrorType CONST_EXPECTENVREF = new ExprParseErrorType(24);
		private static readonly ExprParseErrorType CONST_EXPECTLOCAL = new ExprParseErrorType(25);
		private static readonly ExprParseErrorType CONST_EXPECTSTRING = new ExprParseErrorType(26);
		private static readonly ExprParseErrorType CONST_EXPECTFOREXPR = new ExprParseErrorType(27);
		private static readonly ExprParseErrorType CONST_EXPECTGROUPBYFOREXPR = new ExprParseErrorType(28);
		private static readonly ExprParseErrorType CONST_EXPECTGROUPITEM = new ExprParseErrorType(29);
		private static readonly ExprParseErrorType CONST_EXPECTTABLENAME = new ExprParseErrorType(30);
		private static readonly ExprParseErrorType CONST_UNEXPECTEDEND = new ExprParseErrorType(31);
		private static readonly ExprParseErrorType CONST_OPERLOSTARGS = new ExprParseErrorType(32);
		private static readonly ExprParseErrorType CONST_EXPRBADNUMBEROFELEM = new ExprParseErrorType(33);
		private static readonly ExprParseErrorType CONST_EXPECTRPAR = new ExprParseErrorType(34);
		private static readonly ExprParseErrorType CONST_EXPECTLPAR = new ExprParseErrorType(35);
		private static readonly ExprParseErrorType CONST_EXPECTVARREF = new ExprParseErrorType(36);
		private static readonly ExprParseErrorType CONST_EXPECTLPARORCOLON = new ExprParseErrorType(37);
		private static readonly ExprParseErrorType CONST_EXPECTCOMMA = new ExprParseErrorType(38);
		private static readonly ExprParseErrorType CONST_EXPECTRPARORCOMMA = new ExprParseErrorType(39);
		private static readonly ExprParseErrorType CONST_EXPECTEND = new ExprParseErrorType(40);
		private static readonly ExprParseErrorType CONST_EXPECTBEGEXPR = new ExprParseErrorType(41);
		private static readonly ExprParseErrorType CONST_EXPECTOPER = new ExprParseErrorType(42);
		private static readonly ExprParseErrorType CONST_UNKNOWNFORMAT = new ExprParseErrorType(43);
		
		/// <summary>
		/// Tag selecting the kind, 0 through 43. The is-predicates, match, matchUnpack and ToString
		/// all key off these numbers, so renumbering a kind means updating its constant, factory
		/// and predicate together.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload. It is null for every kind built here except ExpectParams, where it holds a
		/// java.lang.Integer.
		/// </summary>
		private readonly System.Object value;
		
		/// <summary>
		/// Constructor for kinds without a payload. Only the shared constants are built through it.
		/// </summary>
		private ExprParseErrorType(int variant) {
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Payload constructor. It passes the non-null requirement to SchemaException.ensure before
		/// storing anything, so a stored payload is expected to be non-null.
		/// </summary>
		private ExprParseErrorType(int variant, System.Object value) {
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// Factories for kinds without a payload allocate nothing and return the shared constant
		/// for their tag.
		/// </summary>
		public static ExprParseErrorType createUnknownDatePart() {
			return CONST_UNKNOWNDATEPART;
		}
		
		public static ExprParseErrorType createEmptyVarRef() {
			return CONST_EMPTYVARREF;
		}
		
		public static ExprParseErrorType createEmptyExprRef() {
			return CONST_EMPTYEXPRREF;
		}
		
		public static ExprParseErrorType createUnknownFunction() {
			return CONST_UNKNOWNFUNCTION;
		}
		
		public static ExprParseErrorType createUnknownLocalRef() {
			return CONST_UNKNOWNLOCALREF;
		}
		
		public static ExprParseErrorType createUnknownFolioKind() {
			return CONST_UNKNOWNFOLIOKIND;
		}
		
		public static ExprParseErrorType createExpectNoParams() {
			return CONST_EXPECTNOPARAMS;
		}
		
		public static ExprParseErrorType createExpectExact1Par() {
			return CONST_EXPECTEXACT1PAR;
		}
		
		public static ExprParseErrorType createExpectExact2Pars() {
			return CONST_EXPECTEXACT2PARS;
		}
		
		public static ExprParseErrorType createExpectExact1Or2Pars() {
			return CONST_EXPECTEXACT1OR2PARS;
		}
		
		public static ExprParseErrorType createExpectExact3Pars() {
			return CONST_EXPECTEXACT3PARS;
		}
		
		public static ExprParseErrorType createExpectExact4Pars() {
			return CONST_EXPECTEXACT4PARS;
		}
		
		public static ExprParseErrorType createExpectLeast1Par() {
			return CONST_EXPECTLEAST1PAR;
		}
		
		public static ExprParseErrorType createExpectLeast2Pars() {
			return CONST_EXPECTLEAST2PARS;
		}
		
		public static ExprParseErrorType createExpectConst1Par() {
			return CONST_EXPECTCONST1PAR;
		}
		
		public static ExprParseErrorType createExpectConst2Par() {
			return CONST_EXPECTCONST2PAR;
		}
		
		public static ExprParseErrorType createExpectConst3Par() {
			return CONST_EXPECTCONST3PAR;
		}
		
		public static ExprParseErrorType createExpectConst4Par() {
			return CONST_EXPECTCONST4PAR;
		}
		
		public static ExprParseErrorType createExpectConst5Par() {
			return CONST_EXPECTCONST5PAR;
		}
		
		public static ExprParseErrorType createExpectParams(int value) {
			// Boxes the count and allocates a new instance on every call, so compare results with
			// eq or Equals, not by reference. For example, two calls with 2 give distinct objects
			// that are still equal.
			return new ExprParseErrorType(19, new java.lang.Integer((int) value));
		}
		
		public static ExprParseErrorType createExpectDomainExpr() {
			return CONST_EXPECTDOMAINEXPR;
		}
		
		public static ExprParseErrorType createNotExpectDomainExpr() {
			return CONST_NOTEXPECTDOMAINEXPR;
		}
		
		public static ExprParseErrorType createUnknownLang() {
			return CONST_UNKNOWNLANG;
		}
		
		public static ExprParseErrorType createErrorInExprRef() {
			return CONST_ERRORINEXPRREF;
		}
		
		public static ExprParseErrorType createExpectEnvRef() {
			return CONST_EXPECTENVREF;
		}
		
		public static ExprParseErrorType createExpectLocal() {
			return CONST_EXPECTLOCAL;
		}
		
		public static ExprParseErrorType createExpectString() {
			return CONST_EXPECTSTRING;
		}
		
		public static ExprParseErrorType createExpectForExpr() {
			return CONST_EXPECTFOREXPR;
		}
		
		public static ExprParseErrorType createExpectGroupByForExpr() {
			return CONST_EXPECTGROUPBYFOREXPR;
		}
		
		public static ExprParseErrorType createExpectGroupItem() {
			return CONST_EXPECTGROUPITEM;
		}
		
		public static ExprParseErrorType createExpectTableName() {
			return CONST_EXPECTTABLENAME;
		}
		
		public static ExprParseErrorType createUnexpectedEnd() {
			return CONST_UNEXPECTEDEND;
		}
		
		public static ExprParseErrorType createOperLostArgs() {
			return CONST_OPERLOSTARGS;
		}
		
		public static ExprParseErrorType createExprBadNumberOfElem() {
			return CONST_EXPRBADNUMBEROFELEM;
		}
		
		public static ExprParseErrorType createExpectRPar() {
			return CONST_EXPECTRPAR;
		}
		
		public static ExprParseErrorType createExpectLPar() {
			return CONST_EXPECTLPAR;
		}
		
		public static ExprParseErrorType createExpectVarRef() {
			return CONST_EXPECTVARREF;
		}
		
		public static ExprParseErrorType createExpectLParOrColon() {
			return CONST_EXPECTLPARORCOLON;
		}
		
		public static ExprParseErrorType createExpectComma() {
			return CONST_EXPECTCOMMA;
		}
		
		public static ExprParseErrorType createExpectRParOrComma() {
			return CONST_EXPECTRPARORCOMMA;
		}
		
		public static ExprParseErrorType createExpectEnd() {
			return CONST_EXPECTEND;
		}
		
		public static ExprParseErrorType createExpectBegExpr() {
			return CONST_EXPECTBEGEXPR;
		}
		
		public static ExprParseErrorType createExpectOper() {
			return CONST_EXPECTOPER;
		}
		
		public static ExprParseErrorType createUnknownFormat() {
			return CONST_UNKNOWNFORMAT;
		}
		
		/// <summary>
		/// Each predicate tests the tag against the number its factory passed to the constructor.
		/// The tags are distinct, so exactly one predicate holds for any instance built here.
		/// </summary>
		public virtual bool isUnknownDatePart() {
			return (bool) (variant == 0);
		}
		
		public virtual bool isEmptyVarRef() {
			return (bool) (variant == 1);
		}
		
		public virtual bool isEmptyExprRef() {
			return (bool) (variant == 2);
		}
		
		public virtual bool isUnknownFunction() {
			return (bool) (variant == 3);
		}
		
		public virtual bool isUnknownLocalRef() {
			return (bool) (variant == 4);
		}
		
		public virtual bool isUnknownFolioKind() {
			return (bool) (variant == 5);
		}
		
		public virtual bool isExpectNoParams() {
			return (bool) (variant == 6);
		}
		
		public virtual bool isExpectExact1Par() {
			return (bool) (variant == 7);
		}
		
		public virtual bool isExpectExact2Pars() {
			return (bool) (variant == 8);
		}
		
		public virtual bool isExpectExact1Or2Pars() {
			return (bool) (variant == 9);
		}
		
		public virtual bool isExpectExact3Pars() {
			return (bool) (variant == 10);
		}
		
		public virtual bool isExpectExact4Pars() {
			return (bool) (variant == 11);
		}
		
		public virtual bool isExpectLeast1Par() {
			return (bool) (variant == 12);
		}
		
		public virtual bool isExpectLeast2Pars() {
			return (bool) (variant == 13);
		}
		
		public virtual bool isExpectConst1Par() {
			return (bool) (variant == 14);
		}
		
		public virtual bool isExpectConst2Par() {
			return (bool) (variant == 15);
		}
		
		public virtual bool isExpectConst3Par() {
			return (bool) (variant == 16);
		}
		
		public virtual bool isExpectConst4Par() {
			return (bool) (variant == 17);
		}
		
		public virtual bool isExpectConst5Par() {
			return (bool) (variant == 18);
		}
		
		/// <summary>
		/// Holds for any createExpectParams result, whatever count it carries.
		/// </summary>
		public virtual bool isExpectParams() {
			return (bool) (variant == 19);
		}
		
		/// <summary>
		/// Guards the cast with SchemaException.ensure on isExpectParams, then unboxes the Integer
		/// stored by createExpectParams. For example, createExpectParams(3).asExpectParams()
		/// returns 3.
		/// </summary>
		public virtual int asExpectParams() {
			SchemaException.ensure(isExpectParams());
			return ((java.lang.Integer) value).intValue();
		}
		
		public virtual bool isExpectDomainExpr() {
			return (bool) (variant == 20);
		}
		
		public virtual bool isNotExpectDomainExpr() {
			return (bool) (variant == 21);
		}
		
		public virtual bool isUnknownLang() {
			return (bool) (variant == 22);
		}
		
		public virtual bool isErrorInExprRef() {
			return (bool) (variant == 23);
		}
		
		public virtual bool isExpectEnvRef() {
			return (bool) (variant == 24);
		}
		
		public virtual bool isExpectLocal() {
			return (bool) (variant == 25);
		}
		
		public virtual bool isExpectString() {
			return (bool) (variant == 26);
		}
		
		public virtual bool isExpectForExpr() {
			return (bool) (variant == 27);
		}
		
		public virtual bool isExpectGroupByForExpr() {
			return (bool) (variant == 28);
		}
		
		public virtual bool isExpectGroupItem() {
			return (bool) (variant == 29);
		}
		
		public virtual bool isExpectTableName() {
			return (bool) (variant == 30);
		}
		
		public virtual bool isUnexpectedEnd() {
			return (bool) (variant == 31);
		}
		
		public virtual bool isOperLostArgs() {
			return (bool) (variant == 32);
		}
		
		public virtual bool isExprBadNumberOfElem() {
			return (bool) (variant == 33);
		}
		
		public virtual bool isExpectRPar() {
			return (bool) (variant == 34);
		}
		
		public virtual bool isExpectLPar() {
			return (bool) (variant == 35);
		}
		
		public virtual bool isExpectVarRef() {
			return (bool) (variant == 36);
		}
		
		public virtual bool isExpectLParOrColon() {
			return (bool) (variant == 37);
		}
		
		public virtual bool isExpectComma() {
			return (bool) (variant == 38);
		}
		
		public virtual bool isExpectRParOrComma() {
			return (bool) (variant == 39);
		}
		
		public virtual bool isExpectEnd() {
			return (bool) (variant == 40);
		}
		
		public virtual bool isExpectBegExpr() {
			return (bool) (variant == 41);
		}
		
		public virtual bool isExpectOper() {
			return (bool) (variant == 42);
		}
		
		public virtual bool isUnknownFormat() {
			return (bool) (variant == 43);
		}
		
		/// <summary>
		/// Tests the predicates in tag order and returns at the first one that holds. The final
		/// throw through ocean.common.Err.errM is reached only by a tag outside 0 through 43, and
		/// no factory here produces such a tag.
		/// </summary>
		public virtual void match() {
			if (isUnknownDatePart()) return;
			if (isEmptyVarRef()) return;
			if (isEmptyExprRef()) return;
			if (isUnknownFunction()) return;
			if (isUnknownLocalRef()) return;
			if (isUnknownFolioKind()) return;
			if (isExpectNoParams()) return;
			if (isExpectExact1Par()) return;
			if (isExpectExact2Pars()) return;
			if (isExpectExact1Or2Pars()) return;
			if (isExpectExact3Pars()) return;
			if (isExpectExact4Pars()) return;
			if (isExpectLeast1Par()) return;
			if (isExpectLeast2Pars()) return;
			if (isExpectConst1Par()) return;
			if (isExpectConst2Par()) return;
			if (isExpectConst3Par()) return;
			if (isExpectConst4Par()) return;
			if (isExpectConst5Par()) return;
			if (isExpectParams()) return;
			if (isExpectDomainExpr()) return;
			if (isNotExpectDomainExpr()) return;
			if (isUnknownLang()) return;
			if (isErrorInExprRef()) return;
			if (isExpectEnvRef()) return;
			if (isExpectLocal()) return;
			if (isExpectString()) return;
			if (isExpectForExpr()) return;
			if (isExpectGroupByForExpr()) return;
			if (isExpectGroupItem()) return;
			if (isExpectTableName()) return;
			if (isUnexpectedEnd()) return;
			if (isOperLostArgs()) return;
			if (isExprBadNumberOfElem()) return;
			if (isExpectRPar()) return;
			if (isExpectLPar()) return;
			if (isExpectVarRef()) return;
			if (isExpectLParOrColon()) return;
			if (isExpectComma()) return;
			if (isExpectRParOrComma()) return;
			if (isExpectEnd()) return;
			if (isExpectBegExpr()) return;
			if (isExpectOper()) return;
			if (isUnknownFormat()) return;
			throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Follows the same chain as match, but for ExpectParams it also reads the count through
		/// asExpectParams, so the payload cast runs for that kind.
		/// </summary>
		public virtual void matchUnpack() {
			if (isUnknownDatePart()) return;
			if (isEmptyVarRef()) return;
			if (isEmptyExprRef()) return;
			if (isUnknownFunction()) return;
			if (isUnknownLocalRef()) return;
			if (isUnknownFolioKind()) return;
			if (isExpectNoParams()) return;
			if (isExpectExact1Par()) return;
			if (isExpectExact2Pars()) return;
			if (isExpectExact1Or2Pars()) return;
			if (isExpectExact3Pars()) return;
			if (isExpectExact4Pars()) return;
			if (isExpectLeast1Par()) return;
			if (isExpectLeast2Pars()) return;
			if (isExpectConst1Par()) return;
			if (isExpectConst2Par()) return;
			if (isExpectConst3Par()) return;
			if (isExpectConst4Par()) return;
			if (isExpectConst5Par()) return;
			if (isExpectParams()) {
				int res = asExpectParams();
				return;
			}
			if (isExpectDomainExpr()) return;
			if (isNotExpectDomainExpr()) return;
			if (isUnknownLang()) return;
			if (isErrorInExprRef()) return;
			if (isExpectEnvRef()) return;
			if (isExpectLocal()) return;
			if (isExpectString()) return;
			if (isExpectForExpr()) return;
			if (isExpectGroupByForExpr()) return;
			if (isExpectGroupItem()) return;
			if (isExpectTableName()) return;
			if (isUnexpectedEnd()) return;
			if (isOperLostArgs()) return;
			if (isExprBadNumberOfElem()) return;
			if (isExpectRPar()) return;
			if (isExpectLPar()) return;
			if (isExpectVarRef()) return;
			if (isExpectLParOrColon()) return;
			if (isExpectComma()) return;
			if (isExpectRParOrComma()) return;
			if (isExpectEnd()) return;
			if (isExpectBegExpr()) return;
			if (isExpectOper()) return;
			if (isUnknownFormat()) return;
			throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Returns the kind's name. Only ExpectParams appends its payload; a count of 2, for
		/// example, gives ExpectParams(2). A tag outside the handled set ends in
		/// SchemaException.err().
		/// </summary>
		public override System.String ToString() {
			if (isUnknownDatePart()) return "UnknownDatePart";
			if (isEmptyVarRef()) return "EmptyVarRef";
			if (isEmptyExprRef()) return "EmptyExprRef";
			if (isUnknownFunction()) return "UnknownFunction";
			if (isUnknownLocalRef()) return "UnknownLocalRef";
			if (isUnknownFolioKind()) return "UnknownFolioKind";
			if (isExpectNoParams()) return "ExpectNoParams";
			if (isExpectExact1Par()) return "ExpectExact1Par";
			if (isExpectExact2Pars()) return "ExpectExact2Pars";
			if (isExpectExact1Or2Pars()) return "ExpectExact1Or2Pars";
			if (isExpectExact3Pars()) return "ExpectExact3Pars";
			if (isExpectExact4Pars()) return "ExpectExact4Pars";
			if (isExpectLeast1Par()) return "ExpectLeast1Par";
			if (isExpectLeast2Pars()) return "ExpectLeast2Pars";
			if (isExpectConst1Par()) return "ExpectConst1Par";
			if (isExpectConst2Par()) return "ExpectConst2Par";
			if (isExpectConst3Par()) return "ExpectConst3Par";
			if (isExpectConst4Par()) return "ExpectConst4Par";
			if (isExpectConst5Par()) return "ExpectConst5Par";
			if (isExpectParams()) return (new System.Text.StringBuilder().Append("ExpectParams(").Append(asExpectParams()).Append(")")).ToString();
			if (isExpectDomainExpr()) return "ExpectDomainExpr";
			if (isNotExpectDomainExpr()) return "NotExpectDomainExpr";
			if (isUnknownLang()) return "UnknownLang";
			if (isErrorInExprRef()) return "ErrorInExprRef";
			if (isExpectEnvRef()) return "ExpectEnvRef";
			if (isExpectLocal()) return "ExpectLocal";
			if (isExpectString()) return "ExpectString";
			if (isExpectForExpr()) return "ExpectForExpr";
			if (isExpectGroupByForExpr()) return "ExpectGroupByForExpr";
			if (isExpectGroupItem()) return "ExpectGroupItem";
			if (isExpectTableName()) return "ExpectTableName";
			if (isUnexpectedEnd()) return "UnexpectedEnd";
			if (isOperLostArgs()) return "OperLostArgs";
			if (isExprBadNumberOfElem()) return "ExprBadNumberOfElem";
			if (isExpectRPar()) return "ExpectRPar";
			if (isExpectLPar()) return "ExpectLPar";
			if (isExpectVarRef()) return "ExpectVarRef";
			if (isExpectLParOrColon()) return "ExpectLParOrColon";
			if (isExpectComma()) return "ExpectComma";
			if (isExpectRParOrComma()) return "ExpectRParOrComma";
			if (isExpectEnd()) return "ExpectEnd";
			if (isExpectBegExpr()) return "ExpectBegExpr";
			if (isExpectOper()) return "ExpectOper";
			if (isUnknownFormat()) return "UnknownFormat";
			throw SchemaException.err();
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the tags must match, and
		/// the payloads must both be null or be equal by Equals. For shared constants the reference
		/// check usually decides. For ExpectParams the boxed counts are compared, so counts 2 and 2
		/// match while 2 and 3 do not.
		/// </summary>
		public virtual bool eq(ExprParseErrorType obj) {
			if (obj == null) return false;
			if ((object) this == (object) obj) return true;
			return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
		}
		
		public override bool Equals(System.Object obj) {
			// Gives false for null or any object of another type, then defers to eq.
			return (bool) ((obj is ExprParseErrorType) && (bool) this.eq((ExprParseErrorType) obj));
		}
		
		public override int GetHashCode() {
			// Computes the hash on the first call only; later calls return the cached field.
			if (this.hash == 0) {
				// Seeds the hash from the tag. Tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 = 1523,
				// and tag 19 gives 19*(19-79)+1601 = 461.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					// XORs in the payload's hash, using StringImpl.hashCode for strings and
					// ObjectImpl.hashCode otherwise. Kinds without a payload XOR in the type
					// constant instead.
					if (this.value is System.String) h ^= com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value);
					else h ^= com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else h ^= (int) -1353375388;
				// Replaces a zero result with the type constant, because zero in the cache means
				// not computed and would force recomputing on every call.
				this.hash = h != 0 ? h : (int) -1353375388;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			// Runs the clone helper first, so if it throws, as the declared
			// CloneNotSupportedException allows, the base memberwise copy is never made.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
