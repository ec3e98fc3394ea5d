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
	/// Immutable two-variant value: 0 is "func", 1 is "proc". Only the two shared instances
	/// CONST_FUNC and CONST_PROC are ever created, because the constructor is private and both
	/// factories return them.
	/// </summary>
	public class FunctKind: ImmObject {
		
		
		
		/// <summary>
		/// Single-use reader-side builder. A variant name is chosen once, done() fixes the result,
		/// and dispose() hands it out. chosen stays -1 until a name is accepted.
		/// </summary>
		public class Constr {
			
			
			private int chosen = -1;
			
			
			private FunctKind resultOrNull = null;
			
			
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
			/// This fails unless done() has already run on a Builder of this Constr. It can be
			/// called repeatedly and returns the same shared instance each time.
			/// </summary>
			public virtual FunctKind dispose() {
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
				private FunctKind.Constr owner;
				
				/// <summary>
				/// Neither variant carries a payload, so a request for a typed sub-constructor is
				/// always rejected.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName) {
					throw SchemaException.err();
				}
				
				public virtual void untypedVariantConstr(System.String variantName) {
					// A second variant name on the same Constr is rejected, so the first choice
					// cannot be overwritten.
					SchemaException.ensure((owner.chosen == -1));
					if (StringImpl.equals(variantName, "func")) {
						owner.chosen = 0;
						return ;
					}
					else if (StringImpl.equals(variantName, "proc")) {
						owner.chosen = 1;
						return ;
					}
					throw SchemaException.err();
				}
				
				public virtual void done() {
					// done() may run only once per Constr. A second call fails instead of silently
					// replacing the result.
					SchemaException.ensure((owner.resultOrNull == null));
					switch (owner.chosen) {
						
					case 0: 
						owner.resultOrNull = FunctKind.createFunc();
						break;
					
					case 1: 
						owner.resultOrNull = FunctKind.createProc();
						break;
					
					// This is reached when done() is called before any variant name was accepted
					// (chosen still -1).
					default: 
						throw SchemaException.err();
					}
				}
				
				
				public Builder(FunctKind.Constr owner) {
					this.owner = owner;
					// This branch runs only for a null owner. It calls getClass on null, which
					// fails the construction immediately and never leaves a Builder with no owner.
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
        ///SCHEMA of FunctKind
        ///</summary>
		
		public static readonly Schema SCHEMA = new Schema(typeof(FunctKind));
		
		
		public const string TYPE_NAME = "FunctKind";
		
		private const int TYPE_HASH = 1862495684;
		
		/// <summary>
		/// Shared singletons. The variant numbers must match isFunc/isProc, the builder's chosen
		/// codes, and the hash formula.
		/// </summary>
		private static readonly FunctKind CONST_FUNC = new FunctKind(0);
		
		private static readonly FunctKind CONST_PROC = new FunctKind(1);
		
		
		private readonly int variant;

        
        ///<summary>
        ///Creates a value of the given variant.
        ///</summary>
		private FunctKind(int variant) {
			this.variant = variant;
		}

        ///<summary>
        ///Create a new Value of FunctKind.
        ///</summary>
        ///<return>
        ///Value of the newly created FunctKind
        ///</return>
		public static FunctKind createFunc() {
			return CONST_FUNC;
		}

        ///<summary>
        ///Create a new Value of FunctKind.
        ///</summary>
        ///<return>
        ///Value of the newly created FunctKind
        ///</return>
		public static FunctKind createProc() {
			return CONST_PROC;
		}

        ///<summary>
        ///Implements pattern matching for the datatype FunctKind
        ///</summary>

		public virtual void match() {
			if (isFunc()) {
				return ;
			}
			if (isProc()) {
				return ;
			}
			// This is unreachable for instances built by this class, since only variants 0 and 1
			// exist.
			throw Err.errM(this);
		}

        ///<summary>
        ///Checks if the FunctKind 'this' is a 'func'.
        ///</summary>
        ///<return>
        ///true if 'this' is a 'func'
        ///</return>
		public virtual bool isFunc() {
			return variant == 0;
		}

        ///<summary>
        ///Checks if the FunctKind 'this' is a 'proc'.
        ///</summary>
        ///<return>
        ///true if 'this' is a 'proc'
        ///</return>
		public virtual bool isProc() {
			return variant == 1;
		}

        ///<summary>
        ///Returns a String that represents the value of this object.
        ///</summary>
        ///<return>
        ///a string representation of the receiver
        ///</return>
		public override string ToString() {
			if (isFunc()) {
				return "func";
			}
			else if (isProc()) {
				return "proc";
			}
			// These strings double as the variant names the builder accepts and the traverser
			// emits. Keep all three in step.
			throw SchemaException.err();
		}

        ///<summary>
        ///FunctKind equals method, compares the instance with the specified object and indicates if they are equal.
        ///</summary>
        ///<return>
        ///true if 'obj' is a FunctKind and all members are equal, otherwise false.
        ///</return>
        ///<param name="obj">the object that is compared.</param>
		public virtual bool eq(FunctKind obj) {
			if (obj == null) {
				return false;
			}
			// Equality compares only the variant number. Two references to the same shared
			// instance and two distinct objects with the same variant are treated alike.
			return variant == obj.variant;
		}

        ///<summary>
        ///FunctKind equals method, compares the instance with the specified object and indicates if they are equal.
        ///</summary>
        ///<return>
        ///true if 'obj' is a FunctKind and all members are equal, otherwise false.
        ///</return>
        ///<param name="obj">the object that is compared.</param>
		public override bool Equals(object obj) {
			return ((obj is FunctKind) && eq(((FunctKind)(obj))));
		}

        ///<summary>
        ///Returns a hash code value for the object.
        ///</summary>
        ///<return>
        ///a hash code value for this object.
        ///</return>
		public override int GetHashCode() {
			// Because * and + bind tighter than ^, this is (variant*(variant-79)+1601) ^
			// TYPE_HASH. For func: 0*(-79)+1601 = 1601. For proc: 1*(-78)+1601 = 1523. Each is
			// then XORed with TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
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
        ///Create a new Constr of FunctKind.
        ///</summary>
        ///<return>
        ///Constr of the newly created FunctKind
        ///</return>
		public static FunctKind.Constr constructor() {
			return new FunctKind.Constr();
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
        ///Implements a traverser of the datatype FunctKind
        ///</summary>
		
		
		public class Traverser: schema.runtime.accessors.traversers.VariantTraverser {
			
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			private FunctKind owner;
			
			/// <summary>
			/// There is no payload to traverse for either variant, so this always returns null.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() {
				return null;
			}
			
			public virtual string getVariantName() {
				if (owner.isFunc()) {
					return "func";
				}
				else if (owner.isProc()) {
					return "proc";
				}
				throw SchemaException.err();
			}
			
			
			public Traverser(FunctKind owner) {
				this.owner = owner;
				if (owner == null) {
					object o = ObjectImpl.getClass(owner);
				}
			}
			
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
		}
	}
}
