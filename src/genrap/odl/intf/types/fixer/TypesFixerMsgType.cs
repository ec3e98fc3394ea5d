/*
 * Represents a single-case message type, Incorrect, with no payload; createIncorrect returns one
 * shared static instance.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
namespace genrap.odl.intf.types.fixer{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TypesFixerMsgType:ImmObject{
		
		#region Constructors
		
		private TypesFixerMsgType(int variant){
			this.variant = variant;
		}
		#endregion
		
		#region Factory methods
		
		public static TypesFixerMsgType createIncorrect(){
			return TypesFixerMsgType.CONST_INCORRECT;
		}
		#endregion
		
		#region Matchers
		
		public virtual void match(){
			if (isIncorrect()){}
			else throw Err.errM(this);
		}
		#endregion
		
		#region Projections
		
		public virtual bool isIncorrect(){
			return (this.variant==0)?true:false;
		}
		#endregion
		
		#region Serialization
		
		public override String ToString(){
			if (isIncorrect()){ return "Incorrect";}
			else throw SchemaException.err();
		}
		#endregion
		
		#region Comparison
		
		/// <summary>
		/// Only variant 0 exists, so any two non-null instances compare equal, which agrees with
		/// the single shared instance from createIncorrect.
		/// </summary>
		public virtual bool eq(TypesFixerMsgType obj){
			if (obj == null) return false;
			if (this.variant == obj.variant) return true;
			return false;
		}
		
		public override bool Equals(Object obj){
			return obj is TypesFixerMsgType && this.eq(((TypesFixerMsgType)obj));
		}
		#endregion
		
		#region Hashing
		
		override public int GetHashCode(){
			// Addition binds tighter than XOR, so this is (0*(0-79)+1601) ^ TYPE_HASH = 1601 ^
			// TYPE_HASH. No hash field is kept, so the value is recomputed on each call.
			return (this.variant*(this.variant - 79))+1601 ^ TYPE_HASH;
		}
		#endregion
		
		internal const int TYPE_HASH = -898786446;
		
		private readonly int variant;
		
		private static readonly TypesFixerMsgType CONST_INCORRECT = new TypesFixerMsgType( 0);
	} // type TypesFixerMsgType
} // Package
