/*
 * Enumerates five buttons, OK, CANCEL, YES, NO and APPLY, as shared constants numbered 0 to 4 and
 * returned by the create methods. The isX tests, match and ToString read that number. Equality and
 * hashing depend only on it, so instances compare by value, not by reference.
 */
using System;
using   com.ms.vjsharp.cor;

namespace  genrap.ui.appLogic.dialogs{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MsgBoxButton  : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 70351484;
		private static readonly MsgBoxButton CONST_OK = new MsgBoxButton(0);
		private static readonly MsgBoxButton CONST_CANCEL = new MsgBoxButton(1);
		private static readonly MsgBoxButton CONST_YES = new MsgBoxButton(2);
		private static readonly MsgBoxButton CONST_NO = new MsgBoxButton(3);
		private static readonly MsgBoxButton CONST_APPLY = new MsgBoxButton(4);
		/// <summary>
		/// 0 is OK, 1 CANCEL, 2 YES, 3 NO and 4 APPLY.
		/// </summary>
		private readonly int variant;
		private MsgBoxButton( int variant){
			this.variant=variant;
		}
		new public static MsgBoxButton createOK(){
			return CONST_OK;
		}
		new public static MsgBoxButton createCANCEL(){
			return CONST_CANCEL;
		}
		new public static MsgBoxButton createYES(){
			return CONST_YES;
		}
		new public static MsgBoxButton createNO(){
			return CONST_NO;
		}
		new public static MsgBoxButton createAPPLY(){
			return CONST_APPLY;
		}
		/// <summary>
		/// Checks that the variant is one of the five known ones and throws the error from Err.errM
		/// otherwise; the matched branches do nothing.
		/// </summary>
		public virtual  void match(){
			if( isOK()){
			} else if(isCANCEL()){
			} else if(isYES()){
			} else if(isNO()){
			} else if(isAPPLY()){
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
			// Reached only for a variant outside 0 to 4.
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual  bool eq(MsgBoxButton obj){ 
			return obj==null ? false : (variant==obj.variant ? 1  : 0)!=0 ? true : false; 
		}
		public override  bool Equals(System.Object obj){ 
			return (obj is  MsgBoxButton && eq((MsgBoxButton) obj) ? 1  : 0)!=0 ? true : false; 
		}
		public override  int GetHashCode(){
			// Variants 0 to 4 give 1601, 1523, 1447, 1373 and 1301 before the XOR with TYPE_HASH.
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
