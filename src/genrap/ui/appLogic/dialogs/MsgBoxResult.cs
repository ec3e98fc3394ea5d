/*
 * Enumerates six results as shared constants numbered 0 to 5. Variants 0 to 4 use the same names
 * and numbering as MsgBoxButton, and dialogCancel is added as 5. The create methods return the
 * constants, while the isX tests, match and ToString read the number. Equality requires the same
 * type and number, so a MsgBoxResult OK never equals a MsgBoxButton OK.
 */
using System;
using   com.ms.vjsharp.cor;

namespace  genrap.ui.appLogic.dialogs{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MsgBoxResult  : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 513612647;
		private static readonly MsgBoxResult CONST_OK = new MsgBoxResult(0);
		private static readonly MsgBoxResult CONST_CANCEL = new MsgBoxResult(1);
		private static readonly MsgBoxResult CONST_YES = new MsgBoxResult(2);
		private static readonly MsgBoxResult CONST_NO = new MsgBoxResult(3);
		private static readonly MsgBoxResult CONST_APPLY = new MsgBoxResult(4);
		private static readonly MsgBoxResult CONST_DIALOGCANCEL = new MsgBoxResult(5);
		/// <summary>
		/// 0 is OK, 1 CANCEL, 2 YES, 3 NO, 4 APPLY and 5 dialogCancel.
		/// </summary>
		private readonly int variant;
		private MsgBoxResult( int variant){
			this.variant=variant;
		}
		new public static MsgBoxResult createOK(){
			return CONST_OK;
		}
		new public static MsgBoxResult createCANCEL(){
			return CONST_CANCEL;
		}
		new public static MsgBoxResult createYES(){
			return CONST_YES;
		}
		new public static MsgBoxResult createNO(){
			return CONST_NO;
		}
		new public static MsgBoxResult createAPPLY(){
			return CONST_APPLY;
		}
		new public static MsgBoxResult createDialogCancel(){
			return CONST_DIALOGCANCEL;
		}
		/// <summary>
		/// Checks that the variant is one of the six known ones and throws the error from Err.errM
		/// otherwise; the matched branches do nothing.
		/// </summary>
		public virtual  void match(){
			if( isOK()){
			} else if(isCANCEL()){
			} else if(isYES()){
			} else if(isNO()){
			} else if(isAPPLY()){
			} else if(isDialogCancel()){
			} else { throw ocean.common.Err.errM(this); }
		}
		public virtual  bool isOK(){
			return variant==0 ? true : false ;
		}
		public virtual  bool isCANCEL(){
			return variant==1 ? true : false ;
		}
		public virtual  bool isYES(){
			return variant==2 ? true : false ;
		}
		public virtual  bool isNO(){
			return variant==3 ? true : false ;
		}
		public virtual  bool isAPPLY(){
			return variant==4 ? true : false ;
		}
		public virtual  bool isDialogCancel(){
			return variant==5 ? true : false ;
		}
		public override  System.String ToString(){
			if( isOK()){
				return "OK";
			}
			if( isCANCEL()){
				return "CANCEL";
			}
			if( isYES()){
				return "YES";
			}
			if( isNO()){
				return "NO";
			}
			if( isAPPLY()){
				return "APPLY";
			}
			if( isDialogCancel()){
				return "dialogCancel";
			}
			// Reached only for a variant outside 0 to 5.
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual  bool eq(MsgBoxResult obj){ 
			return obj==null ? false : (variant==obj.variant ? 1  : 0)!=0 ? true : false; 
		}
		public override  bool Equals(System.Object obj){ 
			return (obj is  MsgBoxResult && eq((MsgBoxResult) obj) ? 1  : 0)!=0 ? true : false; 
		}
		public override  int GetHashCode(){
			// Variants 0 to 5 give 1601, 1523, 1447, 1373, 1301 and 1231 before the XOR with
			// TYPE_HASH, so all six hashes differ.
			return variant*(variant - 0x0000004f) + 0x00000641 ^ TYPE_HASH ;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public virtual  System.Object MemberwiseClone(){
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
     } /*class*/
     
}/*pack-decl*/
