/*
 * Pairs an integer with an accompanying string in an immutable object. create and setStrValue
 * require the string to be non-null, and any int is accepted. The setters return new instances,
 * and equality needs both the number and the string text to match.
 */
using System;
using   com.ms.vjsharp.cor;

namespace  genrap.ui.appLogic.dialog.types{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValidInt  : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -1356651917;
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly  int value;
		private readonly  System.String strValue;
		private ValidInt( int value,  System.String strValue){
			this.hash = 0;
			this.value = value;
			this.strValue = strValue;
		}
		new public static ValidInt create( int value,  System.String strValue){
			// The int field has no constraint, so this check always passes.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure((strValue!=null  ? 1  : 0)!=0);
			return new ValidInt(value,strValue);
		}
		public virtual  int getValue(){
			return  value ;
		}
		public virtual  System.String getStrValue(){
			return  strValue ;
		}
		public virtual ValidInt setValue( int value){
			schema.runtime.err.SchemaException.ensure(true);
			return new ValidInt(value,this.strValue);
		}
		public virtual ValidInt setStrValue( System.String strValue){
			schema.runtime.err.SchemaException.ensure((strValue!=null  ? 1  : 0)!=0);
			return new ValidInt(this.value,strValue);
		}
		public override  bool Equals(System.Object obj){ 
			return (obj is  ValidInt && eq((ValidInt) obj) ? 1  : 0)!=0 ? true : false; 
		}
		public virtual  bool eq(ValidInt obj){ 
			if( obj == null){
				return false; 
			}
			if( this ==  obj){
				return true; 
			}
			// The same number with different text is unequal, for example 7 paired with "7" and 7
			// paired with "07".
			return (eqValue( this,obj) && eqStrValue( this,obj) ? 1  : 0)!=0 ? true : false;
		}
		private static  bool eqValue(ValidInt o1, ValidInt o2){
			 int res_0=o1 .getValue();
			 int res_1=o2 .getValue();
			return (res_0== res_1? 1  : 0)!=0 ? true : false; 
		}
		private static  bool eqStrValue(ValidInt o1, ValidInt o2){
			return o1 .getStrValue() ==  null  ?
				(o2 .getStrValue() != null  ? 0  : 1)!=0 ? true : false :  
				(o2 .getStrValue() ==  null  || !com.ms.vjsharp.lang.StringImpl.equals (o1 .getStrValue(),o2 .getStrValue()) ? 0  : 1)!=0 ? true : false; 
		}
		public override  System.String ToString(){
			 java.lang.StringBuffer bldr=new  java.lang.StringBuffer();
			bldr.append("{");
			bldr.append("value=");
			bldr.append(getValue());
			bldr.append(", ");
			bldr.append("strValue=");
			bldr.append(getStrValue());
			bldr.append("}");
			return bldr.ToString();
		}
		public override  int GetHashCode(){
			if( hash== 0){
				 int res= TYPE_HASH ;
				// Int addition wraps on overflow, which only changes the mixed bits.
				res^=  value  + -1593319903;
				res^= com.ms.vjsharp.lang.StringImpl.hashCode ( strValue ) + 277696272;
				// Zero is the not-computed marker, so it is replaced by TYPE_HASH.
				hash=(res!= 0) ? res : TYPE_HASH; 
			}
			return hash; 
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public virtual  System.Object MemberwiseClone(){
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns a shallow copy, including the cached hash.
			return base.MemberwiseClone(); 
		}
     } /*class*/
     
}/*pack-decl*/
