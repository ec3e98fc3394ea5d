/*
 * Describes problems with positions in stacks and their items as a tagged value with nine cases,
 * numbered 0 to 8 by the create factories. Cases 0, 2 and 6 carry a plain int, boxed as a
 * java.lang.Integer. The other cases carry an ItemPosFixerMsg, or for case 4 an
 * EntityItemPosFixerMsg that pairs an entity with a position. The mk helpers build those payload
 * objects from their parts and hand them to the matching create factory. Each is method tests the
 * variant number, and each as method checks it before unboxing or casting the payload, so callers
 * test before reading.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
namespace genrap.odl.intf.types.fixer{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StackFixerMsgType:ImmObject{
		
		#region Constructors
		
		/// <summary>non-null value constructor</summary>
		private StackFixerMsgType(int variant, Object value)
		{
			this.hash = 0;
			// The int cases always pass this check because the factories box the value first; the
			// object cases fail here when given null.
			SchemaException.ensure( value != null);
			this.variant = variant;
			this.value = value;
		}
		#endregion
		
		#region Factory methods
		
		public static StackFixerMsgType createPosOutsideStack(int value){
			// Boxing lets the int share the single Object field with the message payloads;
			// asPosOutsideStack unboxes it again with intValue.
			return new StackFixerMsgType( 0, new Integer(value));
		}
		
		public static StackFixerMsgType createPosOutsideItems(ItemPosFixerMsg value){
			return new StackFixerMsgType( 1, value);
		}
		
		public static StackFixerMsgType createNoGroupAtPos(int value){
			return new StackFixerMsgType( 2, new Integer(value));
		}
		
		public static StackFixerMsgType createNoEntityItemAtPos(ItemPosFixerMsg value){
			return new StackFixerMsgType( 3, value);
		}
		
		/// <summary>
		/// This is the only case whose payload is an EntityItemPosFixerMsg; every other object case
		/// holds an ItemPosFixerMsg.
		/// </summary>
		public static StackFixerMsgType createNoPkEntityItemAtPos(EntityItemPosFixerMsg value){
			return new StackFixerMsgType( 4, value);
		}
		
		public static StackFixerMsgType createUnkEntityItemAtPos(ItemPosFixerMsg value){
			return new StackFixerMsgType( 5, value);
		}
		
		public static StackFixerMsgType createVRPosOutsideStack(int value){
			return new StackFixerMsgType( 6, new Integer(value));
		}
		
		public static StackFixerMsgType createVRPosOutsideItems(ItemPosFixerMsg value){
			return new StackFixerMsgType( 7, value);
		}
		
		public static StackFixerMsgType createVRNoValueItemAtPos(ItemPosFixerMsg value){
			return new StackFixerMsgType( 8, value);
		}
		
		/// <summary>
		/// The stack and item numbers go straight to ItemPosFixerMsg.create, so any checks on them
		/// happen in that method.
		/// </summary>
		public static StackFixerMsgType mkPosOutsideItems(int stack, int item){
			return StackFixerMsgType.createPosOutsideItems( ItemPosFixerMsg.create( stack, item));
		}
		
		public static StackFixerMsgType mkNoEntityItemAtPos(int stack, int item){
			return StackFixerMsgType.createNoEntityItemAtPos( ItemPosFixerMsg.create( stack, item));
		}
		
		/// <summary>
		/// Unlike the other mk helpers, this one takes an already built position and adds the
		/// entity name.
		/// </summary>
		public static StackFixerMsgType mkNoPkEntityItemAtPos(string entity, ItemPosFixerMsg pos){
			return StackFixerMsgType.createNoPkEntityItemAtPos( EntityItemPosFixerMsg.create( entity, pos));
		}
		
		public static StackFixerMsgType mkUnkEntityItemAtPos(int stack, int item){
			return StackFixerMsgType.createUnkEntityItemAtPos( ItemPosFixerMsg.create( stack, item));
		}
		
		public static StackFixerMsgType mkVRPosOutsideItems(int stack, int item){
			return StackFixerMsgType.createVRPosOutsideItems( ItemPosFixerMsg.create( stack, item));
		}
		
		public static StackFixerMsgType mkVRNoValueItemAtPos(int stack, int item){
			return StackFixerMsgType.createVRNoValueItemAtPos( ItemPosFixerMsg.create( stack, item));
		}
		#endregion
		
		#region Projections
		
		public virtual bool isPosOutsideStack(){
			return (this.variant==0)?true:false;
		}
		
		public virtual int asPosOutsideStack(){
			SchemaException.ensure( this.isPosOutsideStack());
			// Unboxes the stored Integer. The check just before ensures the value came from a
			// factory that boxed an int.
			return ((Integer)this.value).intValue();
		}
		
		public virtual bool isPosOutsideItems(){
			return (this.variant==1)?true:false;
		}
		
		public virtual ItemPosFixerMsg asPosOutsideItems(){
			SchemaException.ensure( this.isPosOutsideItems());
			return (ItemPosFixerMsg)this.value;
		}
		
		public virtual bool isNoGroupAtPos(){
			return (this.variant==2)?true:false;
		}
		
		public virtual int asNoGroupAtPos(){
			SchemaException.ensure( this.isNoGroupAtPos());
			return ((Integer)this.value).intValue();
		}
		
		public virtual bool isNoEntityItemAtPos(){
			return (this.variant==3)?true:false;
		}
		
		public virtual ItemPosFixerMsg asNoEntityItemAtPos(){
			SchemaException.ensure( this.isNoEntityItemAtPos());
			return (ItemPosFixerMsg)this.value;
		}
		
		public virtual bool isNoPkEntityItemAtPos(){
			return (this.variant==4)?true:false;
		}
		
		public virtual EntityItemPosFixerMsg asNoPkEntityItemAtPos(){
			SchemaException.ensure( this.isNoPkEntityItemAtPos());
			return (EntityItemPosFixerMsg)this.value;
		}
		
		public virtual bool isUnkEntityItemAtPos(){
			return (this.variant==5)?true:false;
		}
		
		public virtual ItemPosFixerMsg asUnkEntityItemAtPos(){
			SchemaException.ensure( this.isUnkEntityItemAtPos());
			return (ItemPosFixerMsg)this.value;
		}
		
		public virtual bool isVRPosOutsideStack(){
			return (this.variant==6)?true:false;
		}
		
		public virtual int asVRPosOutsideStack(){
			SchemaException.ensure( this.isVRPosOutsideStack());
			return ((Integer)this.value).intValue();
		}
		
		public virtual bool isVRPosOutsideItems(){
			return (this.variant==7)?true:false;
		}
		
		public virtual ItemPosFixerMsg asVRPosOutsideItems(){
			SchemaException.ensure( this.isVRPosOutsideItems());
			return (ItemPosFixerMsg)this.value;
		}
		
		public virtual bool isVRNoValueItemAtPos(){
			return (this.variant==8)?true:false;
		}
		
		public virtual ItemPosFixerMsg asVRNoValueItemAtPos(){
			SchemaException.ensure( this.isVRNoValueItemAtPos());
			return (ItemPosFixerMsg)this.value;
		}
		#endregion
		
		#region Matchers
		
		/// <summary>
		/// Walks the cases in variant order with empty branches, so it only confirms that the
		/// variant is one of the nine and throws through Err.errM otherwise.
		/// </summary>
		public virtual void match(){
			if (isPosOutsideStack()){}
			else if (isPosOutsideItems()) {}
			else if (isNoGroupAtPos()){}
			else if (isNoEntityItemAtPos()){}
			else if (isNoPkEntityItemAtPos()){}
			else if (isUnkEntityItemAtPos()){}
			else if (isVRPosOutsideStack()){}
			else if (isVRPosOutsideItems()){}
			else if (isVRNoValueItemAtPos()) {}
			else throw Err.errM(this);
		}
		#endregion
		
		#region Matchers with unpacking
		
		/// <summary>
		/// Reads the payload of the active case through its as method and discards it, which runs
		/// the variant check and the unboxing or cast.
		/// </summary>
		public virtual void matchUnpack(){
			if (isPosOutsideStack()){ asPosOutsideStack();}
			else if (isPosOutsideItems()){ asPosOutsideItems();}
			else if (isNoGroupAtPos()){ asNoGroupAtPos();}
			else if (isNoEntityItemAtPos()){ asNoEntityItemAtPos();}
			else if (isNoPkEntityItemAtPos()){ asNoPkEntityItemAtPos();}
			else if (isUnkEntityItemAtPos()){ asUnkEntityItemAtPos();}
			else if (isVRPosOutsideStack()){ asVRPosOutsideStack();}
			else if (isVRPosOutsideItems()){ asVRPosOutsideItems();}
			else if (isVRNoValueItemAtPos()){ asVRNoValueItemAtPos();}
			else throw Err.errM(this);
		}
		#endregion
		
		#region Serialization
		
		public override String ToString(){
			// Writes the case name with the payload in parentheses. Int cases print the number, as
			// in NoGroupAtPos(2), and object cases print the payload's ToString.
			if (isPosOutsideStack()){ return new StringBuffer().append("PosOutsideStack(").append(this.asPosOutsideStack()).append(")").ToString();}
			else if (isPosOutsideItems()){ return new StringBuffer().append("PosOutsideItems(").append((Object)this.asPosOutsideItems()).append(")").ToString();}
			else if (isNoGroupAtPos()){ return new StringBuffer().append("NoGroupAtPos(").append(this.asNoGroupAtPos()).append(")").ToString();}
			else if (isNoEntityItemAtPos()){ return new StringBuffer().append("NoEntityItemAtPos(").append((Object)this.asNoEntityItemAtPos()).append(")").ToString();}
			else if (isNoPkEntityItemAtPos()){ return new StringBuffer().append("NoPkEntityItemAtPos(").append((Object)this.asNoPkEntityItemAtPos()).append(")").ToString();}
			else if (isUnkEntityItemAtPos()){ return new StringBuffer().append("UnkEntityItemAtPos(").append((Object)this.asUnkEntityItemAtPos()).append(")").ToString();}
			else if (isVRPosOutsideStack()){ return new StringBuffer().append("VRPosOutsideStack(").append(this.asVRPosOutsideStack()).append(")").ToString();}
			else if (isVRPosOutsideItems()){ return new StringBuffer().append("VRPosOutsideItems(").append((Object)this.asVRPosOutsideItems()).append(")").ToString();}
			else if (isVRNoValueItemAtPos()){ return new StringBuffer().append("VRNoValueItemAtPos(").append((Object)this.asVRNoValueItemAtPos()).append(")").ToString();}
			else throw SchemaException.err();
		}
		#endregion
		
		#region Comparison
		
		public virtual bool eq(StackFixerMsgType obj){
			if (obj == null) return false;
			if (this == obj) return true;
			// Two values are equal only with the same case number and payloads that are Equals, so
			// PosOutsideStack(3) and VRPosOutsideStack(3) differ even though both hold 3.
			if ((this.variant == obj.variant) &&
				((this.value==null)?(obj.value==null):((obj.value!=null) && this.value.Equals(obj.value))))				 return true;
			return false;
		}
		
		public override bool Equals(Object obj){
			return obj is StackFixerMsgType && this.eq(((StackFixerMsgType)obj));
		}
		#endregion
		
		#region Hashing
		
		override public int GetHashCode(){
			if ( this.hash == 0){
				// The variant seed keeps the cases apart: 0 gives 1601, 4 gives 4*(4-79)+1601 =
				// 1301, and 8 gives 8*(8-79)+1601 = 1033. The Integer or message hash is XORed on
				// top, and a zero result becomes TYPE_HASH.
				int varHash = (this.variant*(this.variant - 79))+1601;
				if( this.value!=null){ varHash ^= ((this.value is String)?
				StringImpl.hashCode((String)this.value):ObjectImpl.hashCode(this.value));} else varHash ^= TYPE_HASH;
				this.hash = varHash==0?TYPE_HASH:varHash;
			}
			return this.hash;
		}
		/// <summary>
		/// Cached hash, which stays 0 until GetHashCode first runs.
		/// </summary>
		private int hash;
		#endregion
		
		internal const int TYPE_HASH = -1774491903;
		
		/// <summary>
		/// Case number from 0 to 8, set by the factories. Every is method, the matchers, ToString,
		/// eq and GetHashCode branch on it.
		/// </summary>
		private readonly int variant;
		
		/// <summary>value constructor argument or null</summary>
		private readonly Object value;
	} // type StackFixerMsgType
} // Package
