using System;
using System.ComponentModel;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;

namespace genrap.fileformatold.types.erschema {
	/// <summary>
	/// Immutable optional group reference: variant 0 is "none" with no payload, variant 1 is
	/// "group" carrying a non-null GroupRef in value.
	/// </summary>
	public class GroupOption: ImmObject {
		
		
		
		/// <summary>
		/// Single-use reader-side builder. "none" is chosen through untypedVariantConstr and
		/// "group" through typedVariantConstr, which also opens a nested GroupRef constructor that
		/// must be finished before done().
		/// </summary>
		public class Constr {
			
			
			private GroupRef.Constr groupConstr = null;
			
			
			private int chosen = -1;
			
			
			private GroupOption resultOrNull = null;
			
			
            ///<summary>
            ///Converts to untyped
            ///</summary>
            ///<return>
            ///converted value
            ///</return>
			public virtual UntypedConstr asUntyped() {
				VariantConstr builder = new Builder(this);
				return new UntypedConstr(builder);
			}
			
			/// <summary>
			/// This fails until done() has produced the result.
			/// </summary>
			public virtual GroupOption dispose() {
				SchemaException.ensure((resultOrNull != null));
				return resultOrNull;
			}

            ///<summary>
            ///Creates a new object of the same type as <code>this</code>(this unlike the equals() method, which determines if <code>this</code>
            ///represents the 'same value' as the one of the <code>obj</code>), but of the Classhierarchy level, in which this method is declared.(MemberwiseClone is used)
            ///</summary>
            ///<return>
            ///a new object of the same type as <code>this</code>(this unlike the equals() method, which determines if <code>this</code><br></br>
            ///represents the 'same value' as the one of the <code>obj</code>), but of the Classhierarchy level, in which this method is declared.(MemberwiseClone is used)
            ///</return>
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

            ///<summary>
            ///Returns a string representation of the object. In general, the
            ///<code>toString</code> method returns a string that
            ///"textually represents" this object. The result should
            ///be a concise but informative representation that is easy for a
            ///person to read.
            ///It is recommended that all subclasses override this method.
            ///<p>The <code>toString</code> method for class <code>Object</code>
            ///returns a string consisting of the name of the class of which the
            ///object is an instance, the at-sign character `<code>@</code>', and
            ///the unsigned hexadecimal representation of the hash code of the
            ///object. In other words, this method returns a string equal to the
            ///value of:
            ///<blockquote>
            ///<pre>
            ///getClass().getName() + '@' + Integer.toHexString(hashCode())
            ///</pre></blockquote>
            ///
            ///</summary>
            ///<return>
            ///a string representation of the object.
            ///</return>
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
			
			
			public class Builder: schema.runtime.accessors.constructors.VariantConstr {
				
				
				[EditorBrowsable(EditorBrowsableState.Never)]
				private GroupOption.Constr owner;
				
				public virtual UntypedConstr typedVariantConstr(System.String variantName) {
					// Only one variant may be chosen per Constr. The nested GroupRef constructor
					// is created here so the caller can fill in its fields before done().
					SchemaException.ensure((owner.chosen == -1));
					if (StringImpl.equals(variantName, "group")) {
						owner.chosen = 1;
						owner.groupConstr = GroupRef.constructor();
						return owner.groupConstr.asUntyped();
					}
					throw SchemaException.err();
				}
				
				public virtual void untypedVariantConstr(System.String variantName) {
					SchemaException.ensure((owner.chosen == -1));
					if (StringImpl.equals(variantName, "none")) {
						owner.chosen = 0;
						return ;
					}
					throw SchemaException.err();
				}
				
				public virtual void done() {
					SchemaException.ensure((owner.resultOrNull == null));
					switch (owner.chosen) {
						
					case 0: 
						owner.resultOrNull = GroupOption.createNone();
						break;
					
					case 1: 
						// This calls dispose() on the nested constructor, so done() fails if the
						// GroupRef's own done() has not run yet.
						owner.resultOrNull = GroupOption.createGroup(owner.groupConstr.dispose());
						break;
					
					// This is reached if done() is called before any variant was chosen.
					default: 
						throw SchemaException.err();
					}
				}
				
				
				public Builder(GroupOption.Constr owner) {
					this.owner = owner;
					// A null owner makes getClass throw at once, so a Builder never exists without
					// an owner.
					if (owner == null) {
						object o = ObjectImpl.getClass(owner);
					}
				}
				
				public virtual object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override string ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		
        ///<summary>
        ///SCHEMA of GroupOption
        ///</summary>
		
		public static readonly Schema SCHEMA = new Schema(typeof(GroupOption));
		
		
		public const string TYPE_NAME = "GroupOption";
		
		private const int TYPE_HASH = -1985939532;
		
		/// <summary>
		/// Only the "none" variant is shared. Each "group" value is a new object, so identity
		/// comparison alone cannot decide equality.
		/// </summary>
		private static readonly GroupOption CONST_NONE = new GroupOption(0);
		
		
		/// <summary>
		/// Lazily cached hash code. Zero means "not yet computed", which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;
		
		private readonly int variant;
		
		private readonly object value;

        
        ///<summary>
        ///Creates a value of the given variant without a payload.
        ///</summary>
		private GroupOption(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

        
        ///<summary>
        ///Creates a value of the given variant holding the given payload.
        ///</summary>
		private GroupOption(int variant, object value) {
			this.hash = 0;
			// A "group" value must carry a payload. createGroup(null) fails here instead of
			// producing a group with no reference.
			SchemaException.ensure((value != null));
			this.variant = variant;
			this.value = value;
		}

        ///<summary>
        ///Create a new Value of GroupOption.
        ///</summary>
        ///<return>
        ///Value of the newly created GroupOption
        ///</return>
		public static GroupOption createNone() {
			return CONST_NONE;
		}

        ///<summary>
        ///Create a new Value of GroupOption.
        ///</summary>
        ///<return>
        ///Value of the newly created GroupOption
        ///</return>
		public static GroupOption createGroup(GroupRef value) {
			return new GroupOption(1, value);
		}

        ///<summary>
        ///Create a new Value of GroupOption.
        ///</summary>
        ///<return>
        ///Value of the newly created GroupOption
        ///</return>
		public static GroupOption mkGroup(System.String groupName) {
			// Shortcut for createGroup(GroupRef.create(groupName)). A null name fails inside
			// GroupRef.create.
			GroupRef groupRef = GroupRef.create(groupName);
			return createGroup(groupRef);
		}

        ///<summary>
        ///Checks if the GroupOption 'this' is a 'none'.
        ///</summary>
        ///<return>
        ///true if 'this' is a 'none'
        ///</return>
		public virtual bool isNone() {
			return variant == 0;
		}

        ///<summary>
        ///Checks if the GroupOption 'this' is a 'group'.
        ///</summary>
        ///<return>
        ///true if 'this' is a 'group'
        ///</return>
		public virtual bool isGroup() {
			return variant == 1;
		}

        ///<summary>
        ///Gets the GroupRef from the GroupOption 'this'.
        ///</summary>
        ///<return>
        ///the GroupRef from the GroupOption 'this'
        ///</return>
		public virtual GroupRef asGroup() {
			// Calling this on "none" fails instead of returning null.
			SchemaException.ensure(this.isGroup());
			return ((GroupRef)(this.value));
		}

        ///<summary>
        ///Implements pattern matching for the datatype GroupOption
        ///</summary>

		public virtual void match() {
			if (isNone()) {
				return ;
			}
			if (isGroup()) {
				return ;
			}
			throw Err.errM(this);
		}

        ///<summary>
        ///Implements pattern matching for the datatype GroupOption
        ///</summary>

		public virtual void matchUnpack() {
			if (isNone()) {
				return ;
			}
			else if (isGroup()) {
				// The unpacked group is not used further; the call only exercises the variant
				// check.
				GroupRef group = this.asGroup();
				return ;
			}
			throw Err.errM(this);
		}

        ///<summary>
        ///Returns a String that represents the value of this object.
        ///</summary>
        ///<return>
        ///a string representation of the receiver
        ///</return>
		public override string ToString() {
			if (isNone()) {
				return "none";
			}
			else if (isGroup()) {
				StringBuffer buffer = new StringBuffer();
				buffer.append("group(");
				// The payload is appended through GroupRef's text form, so a group named x reads
				// as group({groupName=x}).
				buffer.append(this.asGroup());
				buffer.append(")");
				return buffer.ToString();
			}
			throw SchemaException.err();
		}

        ///<summary>
        ///GroupOption equals method, compares the instance with the specified object and indicates if they are equal.
        ///</summary>
        ///<return>
        ///true if 'obj' is a GroupOption and all members are equal, otherwise false.
        ///</return>
        ///<param name="obj">the object that is compared.</param>
		public virtual bool eq(GroupOption obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Variant and payload must both match. Payloads are compared through GroupRef
			// equality, which means comparing group names.
			return ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value))));
		}

        ///<summary>
        ///GroupOption equals method, compares the instance with the specified object and indicates if they are equal.
        ///</summary>
        ///<return>
        ///true if 'obj' is a GroupOption and all members are equal, otherwise false.
        ///</return>
        ///<param name="obj">the object that is compared.</param>
		public override bool Equals(object obj) {
			return ((obj is GroupOption) && eq(((GroupOption)(obj))));
		}

        ///<summary>
        ///Returns a hash code value for the object.
        ///</summary>
        ///<return>
        ///a hash code value for this object.
        ///</return>
		public override int GetHashCode() {
			if (hash == 0) {
				// The variant part is 1601 for none and 1523 for group, as in FunctKind. A group
				// mixes in the payload hash; none mixes in TYPE_HASH.
				int result = variant * (variant - 79) + 1601;
				if (value != null) {
					object payload = value;
					result ^= ((!(payload is string)) ? ObjectImpl.hashCode(payload) : StringImpl.hashCode(((string)(payload))));
				}
				else {
					result ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH, so the cache check above does not
				// recompute on every call.
				hash = ((result == 0) ? TYPE_HASH : result);
			}
			return hash;
		}

        ///<summary>
        ///Gets a Traverser of this extern Value.
        ///</summary>
        ///<return>
        ///Traverser of this extern Value
        ///</return>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new Traverser(this));
		}

        ///<summary>
        ///Create a new Constr of GroupOption.
        ///</summary>
        ///<return>
        ///Constr of the newly created GroupOption
        ///</return>
		public static GroupOption.Constr constructor() {
			return new GroupOption.Constr();
		}

        ///<summary>
        ///Creates a new object of the same type as <code>this</code>(this unlike the equals() method, which determines if <code>this</code>
        ///represents the 'same value' as the one of the <code>obj</code>), but of the Classhierarchy level, in which this method is declared.(MemberwiseClone is used)
        ///</summary>
        ///<return>
        ///a new object of the same type as <code>this</code>(this unlike the equals() method, which determines if <code>this</code><br></br>
        ///represents the 'same value' as the one of the <code>obj</code>), but of the Classhierarchy level, in which this method is declared.(MemberwiseClone is used)
        ///</return>
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        ///<summary>
        ///Implements a traverser of the datatype GroupOption
        ///</summary>
		
		
		public class Traverser: schema.runtime.accessors.traversers.VariantTraverser {
			
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			private GroupOption owner;
			
			public virtual SchemaTraverser tryGetValue() {
				if (owner.isNone()) {
					return null;
				}
				else if (owner.isGroup()) {
					// For "none" there is no nested value, so null is returned. For "group" the
					// traversal continues into the GroupRef fields.
					return owner.asGroup().traverser();
				}
				throw SchemaException.err();
			}
			
			public virtual string getVariantName() {
				if (owner.isNone()) {
					return "none";
				}
				else if (owner.isGroup()) {
					return "group";
				}
				throw SchemaException.err();
			}
			
			
			public Traverser(GroupOption owner) {
				this.owner = owner;
				if (owner == null) {
					object o = ObjectImpl.getClass(owner);
				}
			}
			
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
