/*
 * Holds an immutable pair of color strings and lets the schema runtime build and walk it field by
 * field. create rejects null strings, so both getters return non-null values, and the set methods
 * return new instances. Constr is filled through FieldsConstr in order, color1 then color2, each
 * through a SimpleConstr whose result is read as a string, and dispose turns it into a Gradient
 * once done has run. Neither field is optional or has a default, so both must be supplied, and
 * FieldsTraverser reports no field as default.
 */
using System;
using System.ComponentModel;
using System.Text;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;


namespace genrap.fileformatold.types.document
{
	/// <remarks>
	/// This type is a product type.
	/// </remarks>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Gradient:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(Gradient));
		
		public const System.String TYPE_NAME = "Gradient";
		/// <summary>
		/// Seed for GetHashCode and the fallback stored when a computed hash is zero.
		/// </summary>
		private const int TYPE_HASH = 154295120;

		[EditorBrowsable (EditorBrowsableState.Never)]
		private int hash;

		[EditorBrowsable (EditorBrowsableState.Never)]
		private readonly System.String color1;
		
		[EditorBrowsable (EditorBrowsableState.Never)]
		private readonly System.String color2;

		/// <remarks>
		/// Private
		/// </remarks>
		private Gradient(System.String color1, System.String color2)
		{
			this.hash = 0;
			this.color1 = color1;
			this.color2 = color2;
		}

		public static Gradient create (System.String color1, System.String color2)
		{
			// Both checks run before construction, so every Gradient from here or from
			// Constr.dispose has two non-null colors.
			SchemaException.ensure (color1 != null);
			SchemaException.ensure (color2 != null);
			return new Gradient (color1, color2);
		}

		public virtual System.String getColor1 ()
		{
			return color1;
		}
			 
		public virtual System.String getColor2 ()
		{
			return color2;
		}
			 
		public virtual Gradient setColor1 (System.String color1)
		{
			SchemaException.ensure (color1 != null);
			return new Gradient (color1, color2);
		}
			 
		public virtual Gradient setColor2 (System.String color2)
		{
			SchemaException.ensure (color2 != null);
			// Keeps color1; the new instance starts with hash zero and computes its own hash
			// lazily.
			return new Gradient (color1, color2);
		}
			 
		public override bool Equals (System.Object obj)
		{
			// A null or an object of another type gives false before eq is reached.
			return obj is Gradient && eq((Gradient)obj);
		}

		/// <remarks>
		/// Structural equality. 
		/// </remarks>
		public virtual bool eq (Gradient obj)
		{
			if ((object)obj == (object) null)
				return false;
			// The same reference short-circuits the string comparisons.
			if ((object)this == (object) obj)
				return true;
			return eqColor1(this, obj)&&eqColor2(this, obj);
		}
			 
		private static bool eqColor1 (Gradient o1, Gradient o2)
		{
			System.String f1 = o1.getColor1();
			System.String f2 = o2.getColor1();
		
			// string.Equals(string) compares ordinally and case-sensitively, so colors differing
			// only in letter case are unequal.
			return f1 == null ? f2 == null : f2 != null && f1.Equals(f2);
		}

		private static bool eqColor2 (Gradient o1, Gradient o2)
		{
			System.String f1 = o1.getColor2();
			System.String f2 = o2.getColor2();
		
			return f1 == null ? f2 == null : f2 != null && f1.Equals(f2);
		}

		public override System.String ToString ()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("{");
			sb.Append("color1=");
			sb.Append(getColor1());
			sb.Append(", ");
			sb.Append("color2=");
			sb.Append(getColor2());
			sb.Append("}");
			
			return sb.ToString();
		}
			 
		public override int GetHashCode ()
		{
			if (hash == 0)
			{
				int h;
				h = TYPE_HASH;
				// Addition binds tighter than XOR, so each string hash gets its own offset before
				// mixing, and color1 and color2 are mixed with different offsets.
				h = h ^ StringImpl.hashCode(color1) + 1615660670;
				h = h ^ StringImpl.hashCode(color2) + 1615660671;
				// A zero result is replaced by TYPE_HASH so the cache never stays at its unset
				// marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}   

		[JavaFlags(41)]
		public class Constr
		{
			[JavaFlags(2)] 
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.color1ConstrOrNull = null;
				this.color2ConstrOrNull = null;
			}
			
			[EditorBrowsable (EditorBrowsableState.Never)]
			private int next;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private bool isDone;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private SimpleConstr color1ConstrOrNull;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private SimpleConstr color2ConstrOrNull;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private System.String color1Val;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private System.String color2Val;
			
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			public class FieldsConstr:StructConstr
			{
				[EditorBrowsable (EditorBrowsableState.Never)]
				[JavaFlags(32770)] 
				private Constr owner;
				
				/// <summary>
				/// Closes the field at next-1 and stores its string; it runs before the next field
				/// is opened and again in done.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next-1)
					{
						case (-1):
						{
							break;
						}
				 
						case (0):
						{
							// Colors can only be entered through nextFieldConstr, so the
							// constructor of the field being closed must exist.
							SchemaException.ensure (owner.color1ConstrOrNull != null);
							// dispose yields a simple value that asString reads as the color text.
							owner.color1Val = owner.color1ConstrOrNull.dispose().asString();
							owner.color1ConstrOrNull = null;
							break;
						}
				 
						case (1):
						{
							SchemaException.ensure (owner.color2ConstrOrNull != null);
							owner.color2Val = owner.color2ConstrOrNull.dispose().asString();
							owner.color2ConstrOrNull = null;
							break;
						}
				 
						default:
						{
							throw SchemaException.err();
						}
						}
				}

				public virtual UntypedConstr nextFieldConstr ()
				{
					// Trace: the first call opens color1 (next 0 to 1), the second closes color1
					// into color1Val and opens color2 (next 1 to 2), and done then closes color2.
					disposePrevious();
					// The switch sees the old index, and next has moved on even when the case
					// throws.
					switch (owner.next++)
					{
										case (0):
						{
							owner.color1ConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.color1ConstrOrNull);
						}
				 
						case (1):
						{
							owner.color2ConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.color2ConstrOrNull);
						}
				 
						default:
						{
							throw SchemaException.err();
						}
						}
				}
			 
				public virtual void  skipNextOptField ()
				{
					// No field is optional: this closes the previous field, advances next, then
					// throws at every index.
					disposePrevious();
					switch (owner.next++)
					{
										default:
						{
							throw SchemaException.err();
						}
						}
				}
			 
				public virtual void  skipNextDefField ()
				{
					// No field has a default, so this throws at once, without closing the previous
					// field or moving next.
					throw SchemaException.err();
				}
			 
				public virtual void  done ()
				{
					SchemaException.ensure (!owner.isDone);
					// Requires both colors to have been opened; disposePrevious then closes
					// color2.
					SchemaException.ensure (owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
			
				public FieldsConstr (Constr a)
				{
					this.owner = a;
					
					if (a == null)
						throw new NullPointerException ();
					
				}
				
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone ()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]  
				public override System.String ToString ()
				{
					return ObjectImpl.jloToString((System.Object) this);
				}
				
			} // end class FieldsConstr
		
			public virtual UntypedConstr asUntyped ()
			{
				return new UntypedConstr(new FieldsConstr(this));
			}
			
			public virtual Gradient dispose ()
			{
				// Fails unless done ran; create then re-checks that both strings are non-null.
				SchemaException.ensure (isDone);
				return Gradient.create (color1Val, color2Val);
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]  
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]  
			public override System.String ToString()
			{
				return ObjectImpl.jloToString((System.Object) this);
			}
			
		} // end class Constr
		
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		public class FieldsTraverser:StructTraverser
		{
			[EditorBrowsable (EditorBrowsableState.Never)]
			[JavaFlags(32770)] 
			private Gradient target;
			
			public virtual SchemaTraverser tryGetField (int fieldIndex)
			{
				// Index 0 is color1 and 1 is color2, each wrapped as a string value; any other
				// index throws.
				switch (fieldIndex)
				{
									case (0):
					{
						return new SchemaTraverser(SimpleVal.createString(target.getColor1()));
					}
			 
					case (1):
					{
						return new SchemaTraverser(SimpleVal.createString(target.getColor2()));
					}
				
					default:
					{
						throw SchemaException.err();
					}
					}
			}

			public virtual bool isDefault (int fieldIndex)
			{
				// No field has a default, so every index reports false.
				switch (fieldIndex)
				{
									default:
					{
						return false;
					}
						}
			}
			
			public FieldsTraverser (Gradient a)
			{
				this.target = a;
				
				if (a == null)
					throw new NullPointerException ();
				
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone ()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]  
			public override System.String ToString ()
			{
				return ObjectImpl.jloToString((System.Object) this);
			}
			
		} // end class FieldsTraverser
		
		public virtual SchemaTraverser traverser ()
		{
			return new SchemaTraverser (new FieldsTraverser(this));
		}
		
		[JavaFlags(25)]
		public static Constr constructor ()
		{
			// Fresh builder with next at 0; done refuses a second run on the same builder.
			return new Constr ();
		}
				
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
				
	}
}
