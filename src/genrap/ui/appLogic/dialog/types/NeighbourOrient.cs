/*
 * Represents one of two orientations, bottom or right, as a small enumeration whose only instances
 * are the two shared constants returned by createBottom and createRight. Comparison, hashing and
 * text all depend only on the variant number.
 */
using System;
using   com.ms.vjsharp.cor;

namespace  genrap.ui.appLogic.dialog.types{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NeighbourOrient  : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1241163426;
		private static readonly NeighbourOrient CONST_BOTTOM = new NeighbourOrient(0);
		private static readonly NeighbourOrient CONST_RIGHT = new NeighbourOrient(1);
		private readonly int variant;
		/// <summary>
		/// Private, so callers get the shared constants; variant 0 is bottom and 1 is right.
		/// </summary>
		private NeighbourOrient( int variant){
			this.variant=variant;
		}
		new public static NeighbourOrient createBottom(){
			return CONST_BOTTOM;
		}
		new public static NeighbourOrient createRight(){
			return CONST_RIGHT;
		}
		/// <summary>
		/// Checks that the variant is one of the two known ones and throws the error from Err.errM
		/// otherwise; the matched branches do nothing.
		/// </summary>
		public virtual  void match(){
			if( isBottom()){
			} else if(isRight()){
			} else { throw ocean.common.Err.errM(this); }
		}
		public virtual  bool isBottom(){
			return variant==0 ? true : false ;
		}
		public virtual  bool isRight(){
			return variant==1 ? true : false ;
		}
		public override  System.String ToString(){
			if( isBottom()){
				return "bottom";
			}
			if( isRight()){
				return "right";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual  bool eq(NeighbourOrient obj){ 
			return obj==null ? false : (variant==obj.variant ? 1  : 0)!=0 ? true : false; 
		}
		public override  bool Equals(System.Object obj){ 
			return (obj is  NeighbourOrient && eq((NeighbourOrient) obj) ? 1  : 0)!=0 ? true : false; 
		}
		public override  int GetHashCode(){
			// Addition binds tighter than ^, so bottom gives 0*(0-79)+1601 = 1601 and right gives
			// 1*(1-79)+1601 = 1523, each then XORed with TYPE_HASH.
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
