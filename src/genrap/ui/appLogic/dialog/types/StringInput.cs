/*
 * Holds one of three cases for a string entry: a Valid plain string, a SemInvalid case carrying an
 * InvalidString, or a SynInvalid case carrying an Invalid. The case number (0, 1, 2) sits in
 * variant and the payload in one object field. The isX tests select a case, and the matching asX
 * accessor checks the case before it casts. The mk helpers build the payload from an error and a
 * value and then wrap it. Equality and the cached hash use both the case and the payload.
 */
using System;
using   com.ms.vjsharp.cor;

namespace  genrap.ui.appLogic.dialog.types{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StringInput  : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 137040409;
		private int hash;
		private readonly int variant;
		/// <summary>
		/// Holds a String, InvalidString or Invalid, and only variant tells which.
		/// </summary>
		private readonly  System.Object value;
		/// <summary>
		/// Every factory goes through here, so the non-null payload check covers all three cases.
		/// </summary>
		private StringInput( int variant,  System.Object value){
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure((value!=null  ? 1  : 0)!=0);
			this.variant=variant;
			this.value=value;
		}
		new public static StringInput createValid( System.String value){
			return new StringInput(0,value);
		}
		new public static StringInput createSemInvalid( genrap.ui.appLogic.dialog.types.InvalidString value){
			return new StringInput(1,value);
		}
		new public static StringInput createSynInvalid( genrap.ui.appLogic.dialog.types.Invalid value){
			return new StringInput(2,value);
		}
		new public static StringInput mkSemInvalid( System.String error,  System.String value){
			return createSemInvalid(InvalidString.create(error,value));
		}
		new public static StringInput mkSynInvalid( System.String error,  System.String value){
			return createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create(error,value));
		}
		public virtual  bool isValid(){
			return variant==0 ? true : false ;
		}
		public virtual  System.String asValid(){
			// Checks the case with SchemaException.ensure before casting; the other asX accessors
			// follow the same order.
			schema.runtime.err.SchemaException.ensure(isValid());
			return ( (System.String)   value);
		}
		public virtual  bool isSemInvalid(){
			return variant==1 ? true : false ;
		}
		public virtual InvalidString asSemInvalid(){
			schema.runtime.err.SchemaException.ensure(isSemInvalid());
			return ( ( genrap.ui.appLogic.dialog.types.InvalidString) value);
		}
		public virtual  bool isSynInvalid(){
			return variant==2 ? true : false ;
		}
		public virtual  genrap.ui.appLogic.dialog.types.Invalid asSynInvalid(){
			schema.runtime.err.SchemaException.ensure(isSynInvalid());
			return ( ( genrap.ui.appLogic.dialog.types.Invalid) value);
		}
		public virtual  void match(){
			if( isValid()){
			} else if(isSemInvalid()){
			} else if(isSynInvalid()){
			} else { throw ocean.common.Err.errM(this); }
		}
		/// <summary>
		/// Like match, but also calls the accessor for the present case, so the payload's cast is
		/// exercised too.
		/// </summary>
		public virtual  void matchUnpack(){
			if( isValid()){
				asValid();
			} else if(isSemInvalid()){
				asSemInvalid();
			} else if(isSynInvalid()){
				asSynInvalid();
			} else { throw ocean.common.Err.errM(this); }
		}
		public override  System.String ToString(){
			if( isValid()){
				return new java.lang.StringBuffer().append(  "valid(").append(asValid()).append(")" ).ToString();
			}
			if( isSemInvalid()){
				return new java.lang.StringBuffer().append(  "semInvalid(").append(   (System.Object) asSemInvalid()).append(")" ).ToString();
			}
			if( isSynInvalid()){
				return new java.lang.StringBuffer().append(  "synInvalid(").append(   (System.Object) asSynInvalid()).append(")" ).ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual  bool eq(StringInput obj){ 
			return obj==null ? false : 
				this==obj ? true :
				variant==obj .variant && (value==null ? obj .value==null : obj .value!=null && value .Equals ( obj .value))? true : false ; 
		}
		public override  bool Equals(System.Object obj){ 
			return (obj is  StringInput && eq((StringInput) obj) ? 1  : 0)!=0 ? true : false; 
		}
		public override  int GetHashCode(){
			if( hash== 0){
				 // Starts from the same variant formula as the enumerations, for example
				 // 1*(1-79)+1601 = 1523 for SemInvalid, and then XORs in the payload hash, using
				 // StringImpl.hashCode for strings.
				 int res= variant * (variant - 0x0000004f) + 0x00000641 ;
				if( value != null ){
					 System.Object obj=   value ;
					res^=obj is  String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj);   
				} else {
					res^= TYPE_HASH ;
				}
				// Zero is the not-computed marker, so a zero result is stored as TYPE_HASH.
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
