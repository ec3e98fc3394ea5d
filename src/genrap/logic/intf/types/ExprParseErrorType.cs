/*
 * Represents each kind of expression-parse error as an immutable tagged value. An integer variant
 * from 0 to 43 selects the kind, and only variant 19 (ExpectParams) carries a payload, an int
 * count boxed as java.lang.Integer. The create methods return shared singleton instances for every
 * payload-free kind and allocate a new object only for ExpectParams, so callers should compare
 * with eq or Equals rather than by reference. The is methods test the variant number, and
 * asExpectParams unwraps the payload after checking the variant. ToString, match, eq and
 * GetHashCode all branch on the same variant numbers, which must stay consistent with the constant
 * fields at the end of the class.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.selAndPtrs;
using genrap.logic.intf.types;

namespace genrap.logic.intf.types {

	/**
	 * The type of parsing errors that may occur
	 * while parsing expression.
	 */
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprParseErrorType : ImmObject {
	
		/// <summary>
		/// Builds a payload-free variant and leaves value null, so eq and GetHashCode take their
		/// null-payload paths; the static singleton fields are its only callers.
		/// </summary>
		private ExprParseErrorType(int variant) {
			hash=0;
			this.variant=variant;this.value=null;
		}


		/// <summary>
		/// Builds a variant that carries data; SchemaException.ensure rejects a null value, so only
		/// the one-argument constructor can produce a null payload.
		/// </summary>
		private ExprParseErrorType(int variant, Object value) {
			hash=0;
			SchemaException.ensure(value != null);
			this.variant=variant;this.value=value;
		}




		/// <summary>
		/// Returns the preallocated instance for variant 0; every payload-free factory below works
		/// the same way and never allocates.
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

		/// <summary>
		/// Unlike the other factories, allocates a fresh instance on each call and boxes the count;
		/// for example createExpectParams(3) gives variant 19 with value 3, which ToString renders
		/// as "ExpectParams(3)". Two calls with the same count yield distinct objects that eq still
		/// treats as equal.
		/// </summary>
		public static ExprParseErrorType createExpectParams(int value) {
			return new ExprParseErrorType(19, new java.lang.Integer(value));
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

		public static ExprParseErrorType createExpectGroupItem() {
			return CONST_EXPECTGROUPITEM;
		}

		public static ExprParseErrorType createExpectTableName() {
			return CONST_EXPECTTABLENAME;
		}

		public static ExprParseErrorType createExpectGroupByForExpr() {
			return CONST_EXPECTGROUPBYFOREXPR;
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
		/// Each is method compares the variant against its fixed number, and those numbers must
		/// match the ones passed to the constructors in the constant fields and in
		/// createExpectParams.
		/// </summary>
		public virtual  bool isUnknownDatePart() {
			return variant == 0;
		}

		public virtual  bool isEmptyVarRef() {
			return variant == 1;
		}

		public virtual  bool isEmptyExprRef() {
			return variant == 2;
		}

		public virtual  bool isUnknownFunction() {
			return variant == 3;
		}

		public virtual  bool isUnknownLocalRef() {
			return variant == 4;
		}

		public virtual  bool isUnknownFolioKind() {
			return variant == 5;
		}

		public virtual  bool isExpectNoParams() {
			return variant == 6;
		}

		public virtual  bool isExpectExact1Par() {
			return variant == 7;
		}

		public virtual  bool isExpectExact2Pars() {
			return variant == 8;
		}

		public virtual  bool isExpectExact1Or2Pars() {
			return variant == 9;
		}

		public virtual  bool isExpectExact3Pars() {
			return variant == 10;
		}

		public virtual  bool isExpectExact4Pars() {
			return variant == 11;
		}

		public virtual  bool isExpectLeast1Par() {
			return variant == 12;
		}

		public virtual  bool isExpectLeast2Pars() {
			return variant == 13;
		}

		public virtual  bool isExpectConst1Par() {
			return variant == 14;
		}

		public virtual  bool isExpectConst2Par() {
			return variant == 15;
		}

		public virtual  bool isExpectConst3Par() {
			return variant == 16;
		}

		public virtual  bool isExpectConst4Par() {
			return variant == 17;
		}

		public virtual  bool isExpectConst5Par() {
			return variant == 18;
		}

		/// <summary>
		/// Variant 19 is the only kind with a payload, which is why no constant field exists for it
		/// and the constant numbering jumps from 18 to 20.
		/// </summary>
		public virtual  bool isExpectParams() {
			return variant == 19;
		}

		/// <summary>
		/// Fails through SchemaException.ensure when called on any other variant, then casts the
		/// stored object back to java.lang.Integer and unwraps it to an int.
		/// </summary>
		public virtual int asExpectParams() {
			SchemaException.ensure(isExpectParams());
			return (((java.lang.Integer)value)).intValue();
		}

		public virtual  bool isExpectDomainExpr() {
			return variant == 20;
		}

		public virtual  bool isNotExpectDomainExpr() {
			return variant == 21;
		}

		public virtual  bool isUnknownLang() {
			return variant == 22;
		}

		public virtual  bool isErrorInExprRef() {
			return variant == 23;
		}

		public virtual  bool isExpectEnvRef() {
			return variant == 24;
		}

		public virtual  bool isExpectLocal() {
			return variant == 25;
		}

		public virtual  bool isExpectString() {
			return variant == 26;
		}

		public virtual  bool isExpectForExpr() {
			return variant == 27;
		}

		public virtual  bool isExpectGroupItem() {
			return variant == 28;
		}

		public virtual  bool isExpectTableName() {
			return variant == 29;
		}

		public virtual  bool isExpectGroupByForExpr() {
			return variant == 30;
		}

		public virtual  bool isUnexpectedEnd() {
			return variant == 31;
		}

		public virtual  bool isOperLostArgs() {
			return variant == 32;
		}

		public virtual  bool isExprBadNumberOfElem() {
			return variant == 33;
		}

		public virtual  bool isExpectRPar() {
			return variant == 34;
		}

		public virtual  bool isExpectLPar() {
			return variant == 35;
		}

		public virtual  bool isExpectVarRef() {
			return variant == 36;
		}

		public virtual  bool isExpectLParOrColon() {
			return variant == 37;
		}

		public virtual  bool isExpectComma() {
			return variant == 38;
		}

		public virtual  bool isExpectRParOrComma() {
			return variant == 39;
		}

		public virtual  bool isExpectEnd() {
			return variant == 40;
		}

		public virtual  bool isExpectBegExpr() {
			return variant == 41;
		}

		public virtual  bool isExpectOper() {
			return variant == 42;
		}

		public virtual  bool isUnknownFormat() {
			return variant == 43;
		}

		/// <summary>
		/// Walks every known variant with empty branches, so its only effect is to throw when the
		/// variant is outside 0 to 43; a new kind must be added here or it falls into the throwing
		/// else branch.
		/// </summary>
		public virtual void match() {
		if(isUnknownDatePart()) {
		} else if(isEmptyVarRef()) {
		} else if(isEmptyExprRef()) {
		} else if(isUnknownFunction()) {
		} else if(isUnknownLocalRef()) {
		} else if(isUnknownFolioKind()) {
		} else if(isExpectNoParams()) {
		} else if(isExpectExact1Par()) {
		} else if(isExpectExact2Pars()) {
		} else if(isExpectExact1Or2Pars()) {
		} else if(isExpectExact3Pars()) {
		} else if(isExpectExact4Pars()) {
		} else if(isExpectLeast1Par()) {
		} else if(isExpectLeast2Pars()) {
		} else if(isExpectConst1Par()) {
		} else if(isExpectConst2Par()) {
		} else if(isExpectConst3Par()) {
		} else if(isExpectConst4Par()) {
		} else if(isExpectConst5Par()) {
		} else if(isExpectParams()) {
		} else if(isExpectDomainExpr()) {
		} else if(isNotExpectDomainExpr()) {
		} else if(isUnknownLang()) {
		} else if(isErrorInExprRef()) {
		} else if(isExpectEnvRef()) {
		} else if(isExpectLocal()) {
		} else if(isExpectString()) {
		} else if(isExpectForExpr()) {
		} else if(isExpectGroupItem()) {
		} else if(isExpectTableName()) {
		} else if(isExpectGroupByForExpr()) {
		} else if(isUnexpectedEnd()) {
		} else if(isOperLostArgs()) {
		} else if(isExprBadNumberOfElem()) {
		} else if(isExpectRPar()) {
		} else if(isExpectLPar()) {
		} else if(isExpectVarRef()) {
		} else if(isExpectLParOrColon()) {
		} else if(isExpectComma()) {
		} else if(isExpectRParOrComma()) {
		} else if(isExpectEnd()) {
		} else if(isExpectBegExpr()) {
		} else if(isExpectOper()) {
		} else if(isUnknownFormat()) {
		} else { 
			// Reached only for a variant number that none of the is methods recognises; the error
			// is built with this instance as its argument.
			throw ocean.common.Err.errM(this);
		}}

		/// <summary>
		/// Performs the same walk as match but also unpacks payloads, so for ExpectParams it runs
		/// the asExpectParams check and cast.
		/// </summary>
		public virtual void matchUnpack() {
		if(isUnknownDatePart()) {
		} else if(isEmptyVarRef()) {
		} else if(isEmptyExprRef()) {
		} else if(isUnknownFunction()) {
		} else if(isUnknownLocalRef()) {
		} else if(isUnknownFolioKind()) {
		} else if(isExpectNoParams()) {
		} else if(isExpectExact1Par()) {
		} else if(isExpectExact2Pars()) {
		} else if(isExpectExact1Or2Pars()) {
		} else if(isExpectExact3Pars()) {
		} else if(isExpectExact4Pars()) {
		} else if(isExpectLeast1Par()) {
		} else if(isExpectLeast2Pars()) {
		} else if(isExpectConst1Par()) {
		} else if(isExpectConst2Par()) {
		} else if(isExpectConst3Par()) {
		} else if(isExpectConst4Par()) {
		} else if(isExpectConst5Par()) {
		} else if(isExpectParams()) {
				// The returned count is discarded, and the call is kept for its variant check and
				// its cast of value to java.lang.Integer, which throws if the payload has another
				// type.
				asExpectParams();
		} else if(isExpectDomainExpr()) {
		} else if(isNotExpectDomainExpr()) {
		} else if(isUnknownLang()) {
		} else if(isErrorInExprRef()) {
		} else if(isExpectEnvRef()) {
		} else if(isExpectLocal()) {
		} else if(isExpectString()) {
		} else if(isExpectForExpr()) {
		} else if(isExpectGroupItem()) {
		} else if(isExpectTableName()) {
		} else if(isExpectGroupByForExpr()) {
		} else if(isUnexpectedEnd()) {
		} else if(isOperLostArgs()) {
		} else if(isExprBadNumberOfElem()) {
		} else if(isExpectRPar()) {
		} else if(isExpectLPar()) {
		} else if(isExpectVarRef()) {
		} else if(isExpectLParOrColon()) {
		} else if(isExpectComma()) {
		} else if(isExpectRParOrComma()) {
		} else if(isExpectEnd()) {
		} else if(isExpectBegExpr()) {
		} else if(isExpectOper()) {
		} else if(isUnknownFormat()) {
		} else { 
			throw ocean.common.Err.errM(this);
		}}


		/// <summary>
		/// Renders the kind name as fixed text, and for ExpectParams appends the count in
		/// parentheses.
		/// </summary>
		public override  String ToString() {
			if(isUnknownDatePart()) {
				return "UnknownDatePart";
			} else if(isEmptyVarRef()) {
				return "EmptyVarRef";
			} else if(isEmptyExprRef()) {
				return "EmptyExprRef";
			} else if(isUnknownFunction()) {
				return "UnknownFunction";
			} else if(isUnknownLocalRef()) {
				return "UnknownLocalRef";
			} else if(isUnknownFolioKind()) {
				return "UnknownFolioKind";
			} else if(isExpectNoParams()) {
				return "ExpectNoParams";
			} else if(isExpectExact1Par()) {
				return "ExpectExact1Par";
			} else if(isExpectExact2Pars()) {
				return "ExpectExact2Pars";
			} else if(isExpectExact1Or2Pars()) {
				return "ExpectExact1Or2Pars";
			} else if(isExpectExact3Pars()) {
				return "ExpectExact3Pars";
			} else if(isExpectExact4Pars()) {
				return "ExpectExact4Pars";
			} else if(isExpectLeast1Par()) {
				return "ExpectLeast1Par";
			} else if(isExpectLeast2Pars()) {
				return "ExpectLeast2Pars";
			} else if(isExpectConst1Par()) {
				return "ExpectConst1Par";
			} else if(isExpectConst2Par()) {
				return "ExpectConst2Par";
			} else if(isExpectConst3Par()) {
				return "ExpectConst3Par";
			} else if(isExpectConst4Par()) {
				return "ExpectConst4Par";
			} else if(isExpectConst5Par()) {
				return "ExpectConst5Par";
			} else if(isExpectParams()) {
				// The branch has already established variant 19, so asExpectParams passes its
				// check; the int is concatenated as decimal text, so a count of 2 becomes
				// ExpectParams(2).
				return "ExpectParams("
				+asExpectParams()
				+")";
			} else if(isExpectDomainExpr()) {
				return "ExpectDomainExpr";
			} else if(isNotExpectDomainExpr()) {
				return "NotExpectDomainExpr";
			} else if(isUnknownLang()) {
				return "UnknownLang";
			} else if(isErrorInExprRef()) {
				return "ErrorInExprRef";
			} else if(isExpectEnvRef()) {
				return "ExpectEnvRef";
			} else if(isExpectLocal()) {
				return "ExpectLocal";
			} else if(isExpectString()) {
				return "ExpectString";
			} else if(isExpectForExpr()) {
				return "ExpectForExpr";
			} else if(isExpectGroupItem()) {
				return "ExpectGroupItem";
			} else if(isExpectTableName()) {
				return "ExpectTableName";
			} else if(isExpectGroupByForExpr()) {
				return "ExpectGroupByForExpr";
			} else if(isUnexpectedEnd()) {
				return "UnexpectedEnd";
			} else if(isOperLostArgs()) {
				return "OperLostArgs";
			} else if(isExprBadNumberOfElem()) {
				return "ExprBadNumberOfElem";
			} else if(isExpectRPar()) {
				return "ExpectRPar";
			} else if(isExpectLPar()) {
				return "ExpectLPar";
			} else if(isExpectVarRef()) {
				return "ExpectVarRef";
			} else if(isExpectLParOrColon()) {
				return "ExpectLParOrColon";
			} else if(isExpectComma()) {
				return "ExpectComma";
			} else if(isExpectRParOrComma()) {
				return "ExpectRParOrComma";
			} else if(isExpectEnd()) {
				return "ExpectEnd";
			} else if(isExpectBegExpr()) {
				return "ExpectBegExpr";
			} else if(isExpectOper()) {
				return "ExpectOper";
			} else if(isUnknownFormat()) {
				return "UnknownFormat";
			} else {
            		// An unknown variant here throws SchemaException.err() rather than Err.errM,
            		// with no reference to this instance.
            		throw SchemaException.err();
           	}
		}

		/// <summary>
		/// Value equality: a null argument is never equal, the same reference is always equal, and
		/// otherwise both the variant and the payload must match.
		/// </summary>
		public virtual  bool eq(ExprParseErrorType obj) {
			if(obj==null) {
				return false;
			}
			// This shortcut covers all singleton kinds, since each payload-free factory returns
			// the same object for a given variant.
			if(this==obj) {
				return true;
			}
			// The variant is checked first. When this payload is null, the other must also be
			// null; otherwise the other must be non-null and the two payloads are compared with
			// Equals, so boxed counts are not compared by reference.
			if(variant==obj.variant&&(value==null
			?obj.value==null
			:obj.value!=null&&this.value.Equals(obj.value))) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Any argument that is not an ExprParseErrorType, including null, returns false before eq
		/// runs.
		/// </summary>
		public override bool Equals(Object obj) {
			return obj is ExprParseErrorType&&eq((ExprParseErrorType)obj);
		}
	
		/// <summary>
		/// Computes the hash once and caches it in hash, using 0 as the marker for "not yet
		/// computed".
		/// </summary>
		public override int GetHashCode() {
			if(hash==0) {
				// Spreads the variant through variant*(variant-79)+1601. For variant 0 this is
				// 1601, for variant 1 it is 1*(-78)+1601 = 1523, and for ExpectParams (19) it is
				// 19*(-60)+1601 = 461.
				int hashCode=(variant*(variant-79))+1601;
				if(value!=null) { 
				    Object val=value;
				    // A payload contributes its own hash by XOR, with strings routed to the
				    // string-specific helper and every other object to the general one.
				    hashCode^=val is String?com.ms.vjsharp.lang.StringImpl.hashCode((String)val)
					         :com.ms.vjsharp.lang.ObjectImpl.hashCode(val);
				      } else {
						  // Payload-free variants are XORed with TYPE_HASH instead, so variant 0
						  // stores 1601 XOR TYPE_HASH.
						  hashCode^=TYPE_HASH;
				      }
				// A computed result of 0 is replaced by TYPE_HASH, because a 0 in the cache field
				// would make every call recompute.
				hash=hashCode==0?TYPE_HASH:hashCode;
			}
			return hash;
		}
	
		/// <summary>
		/// Constant mixed into payload-free hashes and also used as the fallback when the mixed
		/// value comes out as 0.
		/// </summary>
		private const int TYPE_HASH = -1353375388;
		/// <summary>
		/// Lazily filled hash cache, written by GetHashCode after construction; zero means not yet
		/// computed.
		/// </summary>
		private int hash;
	
		/// <summary>
		/// Preallocated singletons for every payload-free variant, numbered 0 to 43 except 19. The
		/// factories return these, so reference comparison works between them but not for
		/// ExpectParams.
		/// </summary>
		private static readonly ExprParseErrorType
		    CONST_UNKNOWNDATEPART = new ExprParseErrorType(0);
		private static readonly ExprParseErrorType
		    CONST_EMPTYVARREF = new ExprParseErrorType(1);
		private static readonly ExprParseErrorType
		    CONST_EMPTYEXPRREF = new ExprParseErrorType(2);
		private static readonly ExprParseErrorType
		    CONST_UNKNOWNFUNCTION = new ExprParseErrorType(3);
		private static readonly ExprParseErrorType
		    CONST_UNKNOWNLOCALREF = new ExprParseErrorType(4);
		private static readonly ExprParseErrorType
		    CONST_UNKNOWNFOLIOKIND = new ExprParseErrorType(5);
		private static readonly ExprParseErrorType
		    CONST_EXPECTNOPARAMS = new ExprParseErrorType(6);
		private static readonly ExprParseErrorType
		    CONST_EXPECTEXACT1PAR = new ExprParseErrorType(7);
		private static readonly ExprParseErrorType
		    CONST_EXPECTEXACT2PARS = new ExprParseErrorType(8);
		private static readonly ExprParseErrorType
		    CONST_EXPECTEXACT1OR2PARS = new ExprParseErrorType(9);
		private static readonly ExprParseErrorType
		    CONST_EXPECTEXACT3PARS = new ExprParseErrorType(10);
		private static readonly ExprParseErrorType
		    CONST_EXPECTEXACT4PARS = new ExprParseErrorType(11);
		private static readonly ExprParseErrorType
		    CONST_EXPECTLEAST1PAR = new ExprParseErrorType(12);
		private static readonly ExprParseErrorType
		    CONST_EXPECTLEAST2PARS = new ExprParseErrorType(13);
		private static readonly ExprParseErrorType
		    CONST_EXPECTCONST1PAR = new ExprParseErrorType(14);
		private static readonly ExprParseErrorType
		    CONST_EXPECTCONST2PAR = new ExprParseErrorType(15);
		private static readonly ExprParseErrorType
		    CONST_EXPECTCONST3PAR = new ExprParseErrorType(16);
		private static readonly ExprParseErrorType
		    CONST_EXPECTCONST4PAR = new ExprParseErrorType(17);
		private static readonly ExprParseErrorType
		    CONST_EXPECTCONST5PAR = new ExprParseErrorType(18);
		private static readonly ExprParseErrorType
		    CONST_EXPECTDOMAINEXPR = new ExprParseErrorType(20);
		private static readonly ExprParseErrorType
		    CONST_NOTEXPECTDOMAINEXPR = new ExprParseErrorType(21);
		private static readonly ExprParseErrorType
		    CONST_UNKNOWNLANG = new ExprParseErrorType(22);
		private static readonly ExprParseErrorType
		    CONST_ERRORINEXPRREF = new ExprParseErrorType(23);
		private static readonly ExprParseErrorType
		    CONST_EXPECTENVREF = new ExprParseErrorType(24);
		private static readonly ExprParseErrorType
		    CONST_EXPECTLOCAL = new ExprParseErrorType(25);
		private static readonly ExprParseErrorType
		    CONST_EXPECTSTRING = new ExprParseErrorType(26);
		private static readonly ExprParseErrorType
		    CONST_EXPECTFOREXPR = new ExprParseErrorType(27);
		private static readonly ExprParseErrorType
		    CONST_EXPECTGROUPITEM = new ExprParseErrorType(28);
		private static readonly ExprParseErrorType
		    CONST_EXPECTTABLENAME = new ExprParseErrorType(29);
		private static readonly ExprParseErrorType
		    CONST_EXPECTGROUPBYFOREXPR = new ExprParseErrorType(30);
		private static readonly ExprParseErrorType
		    CONST_UNEXPECTEDEND = new ExprParseErrorType(31);
		private static readonly ExprParseErrorType
		    CONST_OPERLOSTARGS = new ExprParseErrorType(32);
		private static readonly ExprParseErrorType
		    CONST_EXPRBADNUMBEROFELEM = new ExprParseErrorType(33);
		private static readonly ExprParseErrorType
		    CONST_EXPECTRPAR = new ExprParseErrorType(34);
		private static readonly ExprParseErrorType
		    CONST_EXPECTLPAR = new ExprParseErrorType(35);
		private static readonly ExprParseErrorType
		    CONST_EXPECTVARREF = new ExprParseErrorType(36);
		private static readonly ExprParseErrorType
		    CONST_EXPECTLPARORCOLON = new ExprParseErrorType(37);
		private static readonly ExprParseErrorType
		    CONST_EXPECTCOMMA = new ExprParseErrorType(38);
		private static readonly ExprParseErrorType
		    CONST_EXPECTRPARORCOMMA = new ExprParseErrorType(39);
		private static readonly ExprParseErrorType
		    CONST_EXPECTEND = new ExprParseErrorType(40);
		private static readonly ExprParseErrorType
		    CONST_EXPECTBEGEXPR = new ExprParseErrorType(41);
		private static readonly ExprParseErrorType
		    CONST_EXPECTOPER = new ExprParseErrorType(42);
		private static readonly ExprParseErrorType
		    CONST_UNKNOWNFORMAT = new ExprParseErrorType(43);
	
		/// <summary>
		/// Selects the error kind; it is fixed at construction and is the only input to every is
		/// method.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload of the variant: null for every constant field, and a java.lang.Integer for
		/// ExpectParams.
		/// </summary>
		private readonly Object value;
	}


}
