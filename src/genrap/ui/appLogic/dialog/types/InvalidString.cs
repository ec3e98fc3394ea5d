/*
 * Holds an immutable pair of an error message and the string it refers to, and create and both
 * setters require each string to be non-null through SchemaException.ensure. The setters return a
 * new instance and leave this one unchanged, so equality and the lazily cached hash stay valid for
 * the object's whole life. Equals, eq and GetHashCode all use both fields, so two instances with
 * the same error and value text are interchangeable, for example as dictionary keys.
 */
using System;
using   com.ms.vjsharp.cor;

namespace  genrap.ui.appLogic.dialog.types{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InvalidString  : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -380380984;
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly  System.String error;
		private readonly  System.String value;
		private InvalidString( System.String error,  System.String value){
			this.hash = 0;
			this.error = error;
			this.value = value;
		}
		new public static InvalidString create( System.String error,  System.String value){
			schema.runtime.err.SchemaException.ensure((error!=null  ? 1  : 0)!=0);
			schema.runtime.err.SchemaException.ensure((value!=null  ? 1  : 0)!=0);
			return new InvalidString(error,value);
		}
		public virtual  System.String getError(){
			return  error ;
		}
		public virtual  System.String getValue(){
			return  value ;
		}
		/// <summary>
		/// Builds a copy with the new error and the current value.
		/// </summary>
		public virtual InvalidString setError( System.String error){
			schema.runtime.err.SchemaException.ensure((error!=null  ? 1  : 0)!=0);
			return new InvalidString(error,this.value);
		}
		public virtual InvalidString setValue( System.String value){
			schema.runtime.err.SchemaException.ensure((value!=null  ? 1  : 0)!=0);
			return new InvalidString(this.error,value);
		}
		public override  bool Equals(System.Object obj){ 
			return (obj is  InvalidString && eq((InvalidString) obj) ? 1  : 0)!=0 ? true : false; 
		}
		public virtual  bool eq(InvalidString obj){ 
			if( obj == null){
				return false; 
			}
			if( this ==  obj){
				return true; 
			}
			// After the null and same-reference shortcuts, both the error text and the value text
			// must match.
			return (eqError( this,obj) && eqValue( this,obj) ? 1  : 0)!=0 ? true : false;
		}
		/// <summary>
		/// Two null errors count as equal and a null against a non-null as unequal; otherwise the
		/// text is compared with StringImpl.equals.
		/// </summary>
		private static  bool eqError(InvalidString o1, InvalidString o2){
			return o1 .getError() ==  null  ?
				(o2 .getError() != null  ? 0  : 1)!=0 ? true : false :  
				(o2 .getError() ==  null  || !com.ms.vjsharp.lang.StringImpl.equals (o1 .getError(),o2 .getError()) ? 0  : 1)!=0 ? true : false; 
		}
		private static  bool eqValue(InvalidString o1, InvalidString o2){
			return o1 .getValue() ==  null  ?
				(o2 .getValue() != null  ? 0  : 1)!=0 ? true : false :  
				(o2 .getValue() ==  null  || !com.ms.vjsharp.lang.StringImpl.equals (o1 .getValue(),o2 .getValue()) ? 0  : 1)!=0 ? true : false; 
		}
		public override  System.String ToString(){
			 java.lang.StringBuffer bldr=new  java.lang.StringBuffer();
			bldr.append("{");
			bldr.append("error=");
			bldr.append(getError());
			bldr.append(", ");
			bldr.append("value=");
			bldr.append(getValue());
			bldr.append("}");
			return bldr.ToString();
		}
		public override  int GetHashCode(){
			if( hash== 0){
				 int res= TYPE_HASH ;
				res^= com.ms.vjsharp.lang.StringImpl.hashCode ( error ) + -1608507720;
				res^= com.ms.vjsharp.lang.StringImpl.hashCode ( value ) + -1593319903;
				// A computed result of 0 is stored as TYPE_HASH, so the cache never holds the
				// not-computed marker and is not recomputed on every call.
				hash=(res!= 0) ? res : TYPE_HASH; 
			}
			return hash; 
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		new public virtual  System.Object MemberwiseClone(){
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
     } /*class*/
     
}/*pack-decl*/
