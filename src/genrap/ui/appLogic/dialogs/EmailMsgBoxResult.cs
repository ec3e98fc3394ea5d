/*
 * Enumerates three results, SEND, CANCEL and dialogCancel, as shared constants numbered 0 to 2.
 * The create methods return those constants, and the isX tests and ToString read the number.
 * Equality and hashing depend only on the number, so any two instances with the same number are
 * equal.
 */
using System;
using   com.ms.vjsharp.cor;

namespace  genrap.ui.appLogic.dialogs{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EmailMsgBoxResult  : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 920853731;
		private static readonly EmailMsgBoxResult CONST_SEND = new EmailMsgBoxResult(0);
		private static readonly EmailMsgBoxResult CONST_CANCEL = new EmailMsgBoxResult(1);
		private static readonly EmailMsgBoxResult CONST_DIALOGCANCEL = new EmailMsgBoxResult(2);
		private readonly int variant;
		private EmailMsgBoxResult( int variant){
			this.variant=variant;
		}
		new public static EmailMsgBoxResult createSEND(){
			return CONST_SEND;
		}
		new public static EmailMsgBoxResult createCANCEL(){
			return CONST_CANCEL;
		}
		new public static EmailMsgBoxResult createDialogCancel(){
			return CONST_DIALOGCANCEL;
		}
		/// <summary>
		/// Checks that the variant is one of the three known ones and throws the error from
		/// Err.errM otherwise.
		/// </summary>
		public virtual  void match(){
			if( isSEND()){
			} else if(isCANCEL()){
			} else if(isDialogCancel()){
			} else { throw ocean.common.Err.errM(this); }
		}
		public virtual  bool isSEND(){
			return variant==0 ? true : false ;
		}
		public virtual  bool isCANCEL(){
			return variant==1 ? true : false ;
		}
		public virtual  bool isDialogCancel(){
			return variant==2 ? true : false ;
		}
		public override  System.String ToString(){
			if( isSEND()){
				return "SEND";
			}
			if( isCANCEL()){
				return "CANCEL";
			}
			if( isDialogCancel()){
				return "dialogCancel";
			}
			// Reached only for a variant outside 0 to 2, and neither the constants nor the private
			// constructor's callers here produce one.
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual  bool eq(EmailMsgBoxResult obj){ 
			return obj==null ? false : (variant==obj.variant ? 1  : 0)!=0 ? true : false; 
		}
		public override  bool Equals(System.Object obj){ 
			return (obj is  EmailMsgBoxResult && eq((EmailMsgBoxResult) obj) ? 1  : 0)!=0 ? true : false; 
		}
		public override  int GetHashCode(){
			// Variants 0, 1 and 2 give 1601, 1523 and 1447 before the XOR with TYPE_HASH, so the
			// three hashes differ.
			return variant*(variant - 0x0000004f) + 0x00000641 ^ TYPE_HASH ;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		new public virtual  System.Object MemberwiseClone(){
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
     } /*class*/
     
}/*pack-decl*/
