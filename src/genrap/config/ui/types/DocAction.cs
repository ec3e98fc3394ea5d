/*
 * Models a closed set of 34 document commands as an immutable value whose only state is an integer
 * variant from 0 to 33. Each variant exists as one shared instance built when the class loads, and
 * the createX factories hand out that instance instead of allocating. The isX predicates compare
 * the variant with its fixed number, and match, ToString, eq, Equals and GetHashCode are all built
 * on those predicates or on the variant directly. Equality compares variants, not references, so a
 * shallow copy from MemberwiseClone still equals the constant it was taken from.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.config.ui.types {
	
	public class DocAction : ImmObject {
		
		/// <summary>
		/// Per-type constant XORed into every hash; the variant part of the formula is the same one
		/// the sibling types in this namespace use, so this value is what sets DocAction hashes
		/// apart from theirs.
		/// </summary>
		private const System.Int32 TYPE_HASH = 1450001774;
		/// <summary>
		/// The constants are numbered 0 to 33 in declaration order, and that number is the only
		/// link to the matching isX test and to the ToString branch. Inserting a command in the
		/// middle means renumbering every later constant and predicate together.
		/// </summary>
		private static readonly DocAction CONST_NEWGRS = new DocAction(0);
		
		private static readonly DocAction CONST_OPENGRS = new DocAction(1);
		
		private static readonly DocAction CONST_CLOSEGRS = new DocAction(2);
		
		private static readonly DocAction CONST_SAVEGRS = new DocAction(3);
		
		private static readonly DocAction CONST_SAVEGRSAS = new DocAction(4);
		
		private static readonly DocAction CONST_ASSOCIATEWITHUFN = new DocAction(5);
		
		private static readonly DocAction CONST_NEWUFN = new DocAction(6);
		
		private static readonly DocAction CONST_OPENUFN = new DocAction(7);
		
		private static readonly DocAction CONST_SAVEUFN = new DocAction(8);
		
		private static readonly DocAction CONST_SAVEUFNAS = new DocAction(9);
		
		private static readonly DocAction CONST_SAVEPASSWDINUNF = new DocAction(10);
		
		private static readonly DocAction CONST_SAVEPASSWDINGRS = new DocAction(11);
		
		private static readonly DocAction CONST_GENERATEPDF = new DocAction(12);
		
		private static readonly DocAction CONST_GENERATEPDFADVANCED = new DocAction(13);
		
		private static readonly DocAction CONST_GENERATEPS = new DocAction(14);
		
		private static readonly DocAction CONST_GENERATEHTML = new DocAction(15);
		
		private static readonly DocAction CONST_GENERATEXLS = new DocAction(16);
		
		private static readonly DocAction CONST_GENERATERTF = new DocAction(17);
		
		private static readonly DocAction CONST_GENERATERTFADVANCED = new DocAction(18);
		
		private static readonly DocAction CONST_GENERATEGRSVER2006 = new DocAction(19);
		
		private static readonly DocAction CONST_GENERATEUFNVER2006 = new DocAction(20);
		
		private static readonly DocAction CONST_XLSPREVIEW = new DocAction(21);
		
		private static readonly DocAction CONST_IMPORTHTML = new DocAction(22);
		
		private static readonly DocAction CONST_IMPORTRTF = new DocAction(23);
		
		private static readonly DocAction CONST_UNDO = new DocAction(24);
		
		private static readonly DocAction CONST_REDO = new DocAction(25);
		
		private static readonly DocAction CONST_RELOADGRS = new DocAction(26);
		
		private static readonly DocAction CONST_SELECTDATASOURCE = new DocAction(27);
		
		private static readonly DocAction CONST_SHOWPRINTDIALOG = new DocAction(28);
		
		private static readonly DocAction CONST_SHOWPRINTPREVIEWDIALOG = new DocAction(29);
		
		private static readonly DocAction CONST_GOOFFLINE = new DocAction(30);
		
		private static readonly DocAction CONST_METADATARETRIEVE = new DocAction(31);
		
		private static readonly DocAction CONST_SAVEODDLINUFN = new DocAction(32);
		
		/// <summary>
		/// 33 is the highest variant, and every final else branch below relies on no instance going
		/// past it.
		/// </summary>
		private static readonly DocAction CONST_EXIT = new DocAction(33);
		/// <summary>
		/// Set once in the constructor; it alone decides every predicate, the string form, equality
		/// and the hash.
		/// </summary>
		private readonly System.Int32 variant;
		/// <summary>
		/// Private, so the only instances are the 34 constants above and shallow copies of them; no
		/// caller can make a variant outside 0 to 33.
		/// </summary>
		private DocAction(System.Int32 variant) : 
				base() {
			this.variant = variant;
		} // DocAction
		
		/// <summary>
		/// Every factory returns the same shared instance on each call, so repeated calls allocate
		/// nothing and give reference-equal results.
		/// </summary>
		public static DocAction createNewGrs() {
			return CONST_NEWGRS;
		} // createNewGrs
		
		public static DocAction createOpenGrs() {
			return CONST_OPENGRS;
		} // createOpenGrs
		
		public static DocAction createCloseGrs() {
			return CONST_CLOSEGRS;
		} // createCloseGrs
		
		public static DocAction createSaveGrs() {
			return CONST_SAVEGRS;
		} // createSaveGrs
		
		public static DocAction createSaveGrsAs() {
			return CONST_SAVEGRSAS;
		} // createSaveGrsAs
		
		public static DocAction createAssociateWithUfn() {
			return CONST_ASSOCIATEWITHUFN;
		} // createAssociateWithUfn
		
		public static DocAction createNewUfn() {
			return CONST_NEWUFN;
		} // createNewUfn
		
		public static DocAction createOpenUfn() {
			return CONST_OPENUFN;
		} // createOpenUfn
		
		public static DocAction createSaveUfn() {
			return CONST_SAVEUFN;
		} // createSaveUfn
		
		public static DocAction createSaveUfnAs() {
			return CONST_SAVEUFNAS;
		} // createSaveUfnAs
		
		public static DocAction createSavePasswdInUnf() {
			return CONST_SAVEPASSWDINUNF;
		} // createSavePasswdInUnf
		
		public static DocAction createSavePasswdInGrs() {
			return CONST_SAVEPASSWDINGRS;
		} // createSavePasswdInGrs
		
		public static DocAction createGeneratePdf() {
			return CONST_GENERATEPDF;
		} // createGeneratePdf
		
		public static DocAction createGeneratePdfAdvanced() {
			return CONST_GENERATEPDFADVANCED;
		} // createGeneratePdfAdvanced
		
		public static DocAction createGeneratePs() {
			return CONST_GENERATEPS;
		} // createGeneratePs
		
		public static DocAction createGenerateHtml() {
			return CONST_GENERATEHTML;
		} // createGenerateHtml
		
		public static DocAction createGenerateXls() {
			return CONST_GENERATEXLS;
		} // createGenerateXls
		
		public static DocAction createGenerateRtf() {
			return CONST_GENERATERTF;
		} // createGenerateRtf
		
		public static DocAction createGenerateRtfAdvanced() {
			return CONST_GENERATERTFADVANCED;
		} // createGenerateRtfAdvanced
		
		public static DocAction createGenerateGrsVer2006() {
			return CONST_GENERATEGRSVER2006;
		} // createGenerateGrsVer2006
		
		public static DocAction createGenerateUfnVer2006() {
			return CONST_GENERATEUFNVER2006;
		} // createGenerateUfnVer2006
		
		public static DocAction createXlsPreview() {
			return CONST_XLSPREVIEW;
		} // createXlsPreview
		
		public static DocAction createImportHtml() {
			return CONST_IMPORTHTML;
		} // createImportHtml
		
		public static DocAction createImportRtf() {
			return CONST_IMPORTRTF;
		} // createImportRtf
		
		public static DocAction createUndo() {
			return CONST_UNDO;
		} // createUndo
		
		public static DocAction createRedo() {
			return CONST_REDO;
		} // createRedo
		
		public static DocAction createReloadGrs() {
			return CONST_RELOADGRS;
		} // createReloadGrs
		
		public static DocAction createSelectDataSource() {
			return CONST_SELECTDATASOURCE;
		} // createSelectDataSource
		
		public static DocAction createShowPrintDialog() {
			return CONST_SHOWPRINTDIALOG;
		} // createShowPrintDialog
		
		public static DocAction createShowPrintPreviewDialog() {
			return CONST_SHOWPRINTPREVIEWDIALOG;
		} // createShowPrintPreviewDialog
		
		public static DocAction createGoOffline() {
			return CONST_GOOFFLINE;
		} // createGoOffline
		
		public static DocAction createMetaDataRetrieve() {
			return CONST_METADATARETRIEVE;
		} // createMetaDataRetrieve
		
		public static DocAction createSaveODDLInUfn() {
			return CONST_SAVEODDLINUFN;
		} // createSaveODDLInUfn
		
		public static DocAction createExit() {
			return CONST_EXIT;
		} // createExit
		
		/// <summary>
		/// Every known variant lands in an empty branch, so for any instance of this class the call
		/// returns without effect; only a variant outside 0 to 33 would fall through to the error.
		/// </summary>
		public virtual void  match() {
			if (isNewGrs()) {
			}
			else if (isOpenGrs()) {
			}
			else if (isCloseGrs()) {
			}
			else if (isSaveGrs()) {
			}
			else if (isSaveGrsAs()) {
			}
			else if (isAssociateWithUfn()) {
			}
			else if (isNewUfn()) {
			}
			else if (isOpenUfn()) {
			}
			else if (isSaveUfn()) {
			}
			else if (isSaveUfnAs()) {
			}
			else if (isSavePasswdInUnf()) {
			}
			else if (isSavePasswdInGrs()) {
			}
			else if (isGeneratePdf()) {
			}
			else if (isGeneratePdfAdvanced()) {
			}
			else if (isGeneratePs()) {
			}
			else if (isGenerateHtml()) {
			}
			else if (isGenerateXls()) {
			}
			else if (isGenerateRtf()) {
			}
			else if (isGenerateRtfAdvanced()) {
			}
			else if (isGenerateGrsVer2006()) {
			}
			else if (isGenerateUfnVer2006()) {
			}
			else if (isXlsPreview()) {
			}
			else if (isImportHtml()) {
			}
			else if (isImportRtf()) {
			}
			else if (isUndo()) {
			}
			else if (isRedo()) {
			}
			else if (isReloadGrs()) {
			}
			else if (isSelectDataSource()) {
			}
			else if (isShowPrintDialog()) {
			}
			else if (isShowPrintPreviewDialog()) {
			}
			else if (isGoOffline()) {
			}
			else if (isMetaDataRetrieve()) {
			}
			else if (isSaveODDLInUfn()) {
			}
			else if (isExit()) {
			}
			else {
				// The error is built from this instance. ToString on the same instance would throw
				// too, because its chain of predicates fails in the same way.
				throw ocean.common.Err.errM(this);
			}
		} // match
		
		/// <summary>
		/// Each predicate is a plain integer comparison, and exactly one of them is true for any
		/// instance, because the variants are distinct and all lie in 0 to 33.
		/// </summary>
		public virtual System.Boolean isNewGrs() {
			return variant == 0;
		} // isNewGrs
		
		public virtual System.Boolean isOpenGrs() {
			return variant == 1;
		} // isOpenGrs
		
		public virtual System.Boolean isCloseGrs() {
			return variant == 2;
		} // isCloseGrs
		
		public virtual System.Boolean isSaveGrs() {
			return variant == 3;
		} // isSaveGrs
		
		public virtual System.Boolean isSaveGrsAs() {
			return variant == 4;
		} // isSaveGrsAs
		
		public virtual System.Boolean isAssociateWithUfn() {
			return variant == 5;
		} // isAssociateWithUfn
		
		public virtual System.Boolean isNewUfn() {
			return variant == 6;
		} // isNewUfn
		
		public virtual System.Boolean isOpenUfn() {
			return variant == 7;
		} // isOpenUfn
		
		public virtual System.Boolean isSaveUfn() {
			return variant == 8;
		} // isSaveUfn
		
		public virtual System.Boolean isSaveUfnAs() {
			return variant == 9;
		} // isSaveUfnAs
		
		public virtual System.Boolean isSavePasswdInUnf() {
			return variant == 10;
		} // isSavePasswdInUnf
		
		public virtual System.Boolean isSavePasswdInGrs() {
			return variant == 11;
		} // isSavePasswdInGrs
		
		public virtual System.Boolean isGeneratePdf() {
			return variant == 12;
		} // isGeneratePdf
		
		public virtual System.Boolean isGeneratePdfAdvanced() {
			return variant == 13;
		} // isGeneratePdfAdvanced
		
		public virtual System.Boolean isGeneratePs() {
			return variant == 14;
		} // isGeneratePs
		
		public virtual System.Boolean isGenerateHtml() {
			return variant == 15;
		} // isGenerateHtml
		
		public virtual System.Boolean isGenerateXls() {
			return variant == 16;
		} // isGenerateXls
		
		public virtual System.Boolean isGenerateRtf() {
			return variant == 17;
		} // isGenerateRtf
		
		public virtual System.Boolean isGenerateRtfAdvanced() {
			return variant == 18;
		} // isGenerateRtfAdvanced
		
		public virtual System.Boolean isGenerateGrsVer2006() {
			return variant == 19;
		} // isGenerateGrsVer2006
		
		public virtual System.Boolean isGenerateUfnVer2006() {
			return variant == 20;
		} // isGenerateUfnVer2006
		
		public virtual System.Boolean isXlsPreview() {
			return variant == 21;
		} // isXlsPreview
		
		public virtual System.Boolean isImportHtml() {
			return variant == 22;
		} // isImportHtml
		
		public virtual System.Boolean isImportRtf() {
			return variant == 23;
		} // isImportRtf
		
		public virtual System.Boolean isUndo() {
			return variant == 24;
		} // isUndo
		
		public virtual System.Boolean isRedo() {
			return variant == 25;
		} // isRedo
		
		public virtual System.Boolean isReloadGrs() {
			return variant == 26;
		} // isReloadGrs
		
		public virtual System.Boolean isSelectDataSource() {
			return variant == 27;
		} // isSelectDataSource
		
		public virtual System.Boolean isShowPrintDialog() {
			return variant == 28;
		} // isShowPrintDialog
		
		public virtual System.Boolean isShowPrintPreviewDialog() {
			return variant == 29;
		} // isShowPrintPreviewDialog
		
		public virtual System.Boolean isGoOffline() {
			return variant == 30;
		} // isGoOffline
		
		public virtual System.Boolean isMetaDataRetrieve() {
			return variant == 31;
		} // isMetaDataRetrieve
		
		public virtual System.Boolean isSaveODDLInUfn() {
			return variant == 32;
		} // isSaveODDLInUfn
		
		public virtual System.Boolean isExit() {
			return variant == 33;
		} // isExit
		
		/// <summary>
		/// Returns the lower camel-case name, testing in numbering order. For example, variant 4
		/// fails the first four checks and gives saveGrsAs.
		/// </summary>
		public override System.String ToString() {
			if (isNewGrs()) {
				return "newGrs";
			}
			else if (isOpenGrs()) {
				return "openGrs";
			}
			else if (isCloseGrs()) {
				return "closeGrs";
			}
			else if (isSaveGrs()) {
				return "saveGrs";
			}
			else if (isSaveGrsAs()) {
				return "saveGrsAs";
			}
			else if (isAssociateWithUfn()) {
				return "associateWithUfn";
			}
			else if (isNewUfn()) {
				return "newUfn";
			}
			else if (isOpenUfn()) {
				return "openUfn";
			}
			else if (isSaveUfn()) {
				return "saveUfn";
			}
			else if (isSaveUfnAs()) {
				return "saveUfnAs";
			}
			else if (isSavePasswdInUnf()) {
				return "savePasswdInUnf";
			}
			else if (isSavePasswdInGrs()) {
				return "savePasswdInGrs";
			}
			else if (isGeneratePdf()) {
				return "generatePdf";
			}
			else if (isGeneratePdfAdvanced()) {
				return "generatePdfAdvanced";
			}
			else if (isGeneratePs()) {
				return "generatePs";
			}
			else if (isGenerateHtml()) {
				return "generateHtml";
			}
			else if (isGenerateXls()) {
				return "generateXls";
			}
			else if (isGenerateRtf()) {
				return "generateRtf";
			}
			else if (isGenerateRtfAdvanced()) {
				return "generateRtfAdvanced";
			}
			else if (isGenerateGrsVer2006()) {
				return "generateGrsVer2006";
			}
			else if (isGenerateUfnVer2006()) {
				return "generateUfnVer2006";
			}
			else if (isXlsPreview()) {
				return "xlsPreview";
			}
			else if (isImportHtml()) {
				return "importHtml";
			}
			else if (isImportRtf()) {
				return "importRtf";
			}
			else if (isUndo()) {
				return "undo";
			}
			else if (isRedo()) {
				return "redo";
			}
			else if (isReloadGrs()) {
				return "reloadGrs";
			}
			else if (isSelectDataSource()) {
				return "selectDataSource";
			}
			else if (isShowPrintDialog()) {
				return "showPrintDialog";
			}
			else if (isShowPrintPreviewDialog()) {
				return "showPrintPreviewDialog";
			}
			else if (isGoOffline()) {
				return "goOffline";
			}
			else if (isMetaDataRetrieve()) {
				return "metaDataRetrieve";
			}
			else if (isSaveODDLInUfn()) {
				return "saveODDLInUfn";
			}
			else if (isExit()) {
				return "exit";
			}
			else {
				// Reached only when the variant matches none of the 34 predicates, which the
				// private constructor rules out.
				throw SchemaException.err();
			}
		} // toString
		
		/// <summary>
		/// Compares variants only, so distinct objects with the same variant, such as a clone and
		/// its source, are equal. A null argument gives false instead of throwing.
		/// </summary>
		public virtual System.Boolean eq(DocAction obj) {
			if (obj == null) {
				return false;
			}
			return variant == obj.variant;
		} // eq
		
		/// <summary>
		/// The is test rejects null and every other type before the cast, so eq only ever receives
		/// a DocAction.
		/// </summary>
		public override System.Boolean Equals(System.Object obj) {
			return obj is DocAction && eq((DocAction) obj);
		} // equals
		
		/// <summary>
		/// By C# precedence this is (variant * (variant - 79) + 1601) XOR TYPE_HASH. Variant 0
		/// gives 1601, variant 1 gives -78 + 1601 = 1523, and variant 33 gives -1518 + 1601 = 83.
		/// Because variant * (variant - 79) falls strictly over 0 to 33, each constant gets its own
		/// hash, matching Equals.
		/// </summary>
		public override System.Int32 GetHashCode() {
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		} // hashCode
		
		/// <exception cref="java.lang.CloneNotSupportedException"/>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			// The method is declared without override, so it hides Object.MemberwiseClone.
			// ObjectImpl.clone runs first, and if it throws, no copy is taken. Otherwise the
			// result is a shallow copy with the same variant: a new reference that eq still treats
			// as equal.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		} // MemberwiseClone
	} // DocAction
}
