/*
 * Enumerates four icons, QUESTION, INFORMATION, ERROR and WARNING, as shared constants numbered 0
 * to 3 and returned by the create methods. The isX tests, match and ToString read that number.
 * Equality and hashing depend only on it, so instances compare by value.
 */
using System;
using   com.ms.vjsharp.cor;

namespace  genrap.ui.appLogic.dialogs{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MsgBoxIcon  : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1206966851;
		private static readonly MsgBoxIcon CONST_QUESTION = new MsgBoxIcon(0);
		private static readonly MsgBoxIcon CONST_INFORMATION = new MsgBoxIcon(1);
		private static readonly MsgBoxIcon CONST_ERROR = new MsgBoxIcon(2);
		private static readonly MsgBoxIcon CONST_WARNING = new MsgBoxIcon(3);
		/// <summary>
		/// 0 is QUESTION, 1 INFORMATION, 2 ERROR and 3 WARNING.
		/// </summary>
		private readonly int variant;
		private MsgBoxIcon( int variant){
			this.variant=variant;
		}
		new public static MsgBoxIcon createQUESTION(){
			return CONST_QUESTION;
		}
		new public static MsgBoxIcon createINFORMATION(){
			return CONST_INFORMATION;
		}
		new public static MsgBoxIcon createERROR(){
			return CONST_ERROR;
		}
		new public static MsgBoxIcon createWARNING(){
			return CONST_WARNING;
		}
		/// <summary>
		/// Checks that the variant is one of the four known ones and throws the error from Err.errM
		/// otherwise.
		/// </summary>
		public virtual  void match(){
			if( isQUESTION()){
			} else if(isINFORMATION()){
			} else if(isERROR()){
			} else if(isWARNING()){
			} else { throw ocean.common.Err.errM(this); }
		}
		public virtual  bool isQUESTION(){
			return variant==0 ? true : false ;
		}
		public virtual  bool isINFORMATION(){
			return variant==1 ? true : false ;
		}
		public virtual  bool isERROR(){
			return variant==2 ? true : false ;
		}
		public virtual  bool isWARNING(){
			return variant==3 ? true : false ;
		}
		public override  System.String ToString(){
			if( isQUESTION()){
				return "QUESTION";
			}
			if( isINFORMATION()){
				return "INFORMATION";
			}
			if( isERROR()){
				return "ERROR";
			}
			if( isWARNING()){
				return "WARNING";
			}
			// Reached only for a variant outside 0 to 3.
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual  bool eq(MsgBoxIcon obj){ 
			return obj==null ? false : (variant==obj.variant ? 1  : 0)!=0 ? true : false; 
		}
		public override  bool Equals(System.Object obj){ 
			return (obj is  MsgBoxIcon && eq((MsgBoxIcon) obj) ? 1  : 0)!=0 ? true : false; 
		}
		public override  int GetHashCode(){
			// Variants 0 to 3 give 1601, 1523, 1447 and 1373 before the XOR with TYPE_HASH.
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
