/*
 * Holds an immutable pair of an expression format and a break-symbol format, and lets the schema
 * runtime build and walk it field by field. Instances come only from create, which rejects null
 * fields, so the getters never return null, and the set methods return new instances instead of
 * changing this one. The nested Constr is filled through its FieldsConstr in field order, format
 * then breakSymbol, and dispose turns it into a Formatting once done has run. FieldsTraverser
 * exposes the same two fields by index and reports whether breakSymbol equals its default value.
 */
using System;
using System.ComponentModel;
using System.Text;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;


namespace genrap.fileformatold.types.document
{
	/// <remarks>
	/// This type is a product type.
	/// </remarks>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Formatting:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(Formatting));
		
		public const System.String TYPE_NAME = "Formatting";
		/// <summary>
		/// Seed for GetHashCode, also stored in place of a computed hash that comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1976740987;

		[EditorBrowsable (EditorBrowsableState.Never)]
		private int hash;

		[EditorBrowsable (EditorBrowsableState.Never)]
		private readonly ExprFormat format;
		
		[EditorBrowsable (EditorBrowsableState.Never)]
		private readonly BreakSymbolFormat breakSymbol;
		

		/// <summary>
		/// Created once for the type and shared by skipNextDefField, which assigns it when field 1
		/// is skipped, and by isDefault, which compares against it.
		/// </summary>
		private static readonly BreakSymbolFormat DEFAULT_BREAKSYMBOL_VALUE = BreakSymbolFormat.createDefault();
 

		/// <remarks>
		/// Private
		/// </remarks>
		private Formatting(ExprFormat format, BreakSymbolFormat breakSymbol)
		{
			this.hash = 0;
			this.format = format;
			this.breakSymbol = breakSymbol;
		}

		public static Formatting create (ExprFormat format, BreakSymbolFormat breakSymbol)
		{
			// Both checks run before construction, so a Formatting built here or by Constr.dispose
			// never holds a null field.
			SchemaException.ensure (format != null);
			SchemaException.ensure (breakSymbol != null);
			return new Formatting (format, breakSymbol);
		}

		public virtual ExprFormat getFormat ()
		{
			return format;
		}
			 
		public virtual BreakSymbolFormat getBreakSymbol ()
		{
			return breakSymbol;
		}
			 
		public virtual Formatting setFormat (ExprFormat format)
		{
			SchemaException.ensure (format != null);
			// Keeps the current breakSymbol; the new instance starts with hash zero and computes
			// its own hash on demand.
			return new Formatting (format, breakSymbol);
		}
			 
		public virtual Formatting setBreakSymbol (BreakSymbolFormat breakSymbol)
		{
			SchemaException.ensure (breakSymbol != null);
			return new Formatting (format, breakSymbol);
		}
			 
		public override bool Equals (System.Object obj)
		{
			// A null or an object of another type gives false before eq is reached.
			return obj is Formatting && eq((Formatting)obj);
		}

		/// <remarks>
		/// Structural equality. 
		/// </remarks>
		public virtual bool eq (Formatting obj)
		{
			if ((object)obj == (object) null)
				return false;
			// The same reference short-circuits the field comparison.
			if ((object)this == (object) obj)
				return true;
			return eqFormat(this, obj)&&eqBreakSymbol(this, obj);
		}
			 
		private static bool eqFormat (Formatting o1, Formatting o2)
		{
			ExprFormat f1 = o1.getFormat();
			ExprFormat f2 = o2.getFormat();
		
			// Tolerates nulls, but with fields set through create both sides are non-null, so this
			// comes down to ExprFormat.eq.
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		private static bool eqBreakSymbol (Formatting o1, Formatting o2)
		{
			BreakSymbolFormat f1 = o1.getBreakSymbol();
			BreakSymbolFormat f2 = o2.getBreakSymbol();
		
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		public override System.String ToString ()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("{");
			sb.Append("format=");
			sb.Append(getFormat());
			sb.Append(", ");
			sb.Append("breakSymbol=");
			sb.Append(getBreakSymbol());
			sb.Append("}");
			
			return sb.ToString();
		}
			 
		public override int GetHashCode ()
		{
			if (hash == 0)
			{
				int h;
				h = TYPE_HASH;
				// Addition binds tighter than XOR, so each field hash is offset by its constant
				// before being mixed into h.
				h = h ^ format.GetHashCode() + 1701724487;
				h = h ^ breakSymbol.GetHashCode() + 910608423;
				// If the two XOR steps leave h at 0, TYPE_HASH is stored instead, so the zero
				// marker never sticks and the hash is not recomputed on every call.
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
				this.formatConstrOrNull = null;
				this.breakSymbolConstrOrNull = null;
			}
			
			[EditorBrowsable (EditorBrowsableState.Never)]
			private int next;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private bool isDone;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private ExprFormat.Constr formatConstrOrNull;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private BreakSymbolFormat.Constr breakSymbolConstrOrNull;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private ExprFormat formatVal;
			[EditorBrowsable (EditorBrowsableState.Never)]
			private BreakSymbolFormat breakSymbolVal;
			
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			public class FieldsConstr:StructConstr
			{
				[EditorBrowsable (EditorBrowsableState.Never)]
				[JavaFlags(32770)] 
				private Constr owner;
				
				/// <summary>
				/// Closes the field handled last, found as next-1, and stores its finished value;
				/// it must run before next moves on.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next-1)
					{
						// Nothing has been started yet, so there is nothing to close.
						case (-1):
						{
							break;
						}
				 
						case (0):
						{
							// Field 0 has no skip path, so its sub-constructor must exist here.
							SchemaException.ensure (owner.formatConstrOrNull != null);
							owner.formatVal = owner.formatConstrOrNull.dispose();
							owner.formatConstrOrNull = null;
							break;
						}
				 
						case (1):
						{
							// Null when field 1 was skipped with skipNextDefField; breakSymbolVal
							// then already holds the default and is left as is.
							if (owner.breakSymbolConstrOrNull != null)
							{
								owner.breakSymbolVal = owner.breakSymbolConstrOrNull.dispose();
								owner.breakSymbolConstrOrNull = null;
							}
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
					// Trace: the first call closes nothing and opens the format constructor (next
					// 0 to 1); the second closes it into formatVal and opens the breakSymbol one
					// (next 1 to 2); a third reaches default and throws.
					disposePrevious();
					// Post-increment: the switch sees the old index, and next has advanced even if
					// the case throws.
					switch (owner.next++)
					{
										case (0):
						{
							owner.formatConstrOrNull = ExprFormat.constructor();
							return owner.formatConstrOrNull.asUntyped();
						}
				 
						case (1):
						{
							owner.breakSymbolConstrOrNull = BreakSymbolFormat.constructor();
							return owner.breakSymbolConstrOrNull.asUntyped();
						}
				 
						default:
						{
							throw SchemaException.err();
						}
						}
				}
			 
				/// <summary>
				/// No field is optional, so every index ends in an exception, after the previous
				/// field has been closed and next has advanced.
				/// </summary>
				public virtual void  skipNextOptField ()
				{
					disposePrevious();
					switch (owner.next++)
					{
										default:
						{
							throw SchemaException.err();
						}
						}
				}
			 
				/// <summary>
				/// Only field 1 has a default; at index 0 this throws.
				/// </summary>
				public virtual void  skipNextDefField ()
				{
					disposePrevious();
					switch (owner.next++)
					{
										case (1):
						{
							owner.breakSymbolVal = DEFAULT_BREAKSYMBOL_VALUE;
							break;
						}
				 
						default:
						{
							throw SchemaException.err();
						}
						}
				}
			 
				public virtual void  done ()
				{
					// A second call to done fails here.
					SchemaException.ensure (!owner.isDone);
					// Checked before disposePrevious, so done fails unless both fields were opened
					// or skipped; disposePrevious then closes field 1.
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
			
			public virtual Formatting dispose ()
			{
				// Only after done has closed the last field are formatVal and breakSymbolVal both
				// set; create then re-checks them for null, and each call builds a new Formatting
				// from the same values.
				SchemaException.ensure (isDone);
				return Formatting.create (formatVal, breakSymbolVal);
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
			private Formatting target;
			
			public virtual SchemaTraverser tryGetField (int fieldIndex)
			{
				// Indices follow the Constr order, 0 for format and 1 for breakSymbol; any other
				// index throws.
				switch (fieldIndex)
				{
									case (0):
					{
						return target.getFormat().traverser();
					}
			 
					case (1):
					{
						return target.getBreakSymbol().traverser();
					}
				
					default:
					{
						throw SchemaException.err();
					}
					}
			}

			public virtual bool isDefault (int fieldIndex)
			{
				switch (fieldIndex)
				{
									case (1):
					{
						// Compares with eq against the shared default, so a structurally equal
						// value counts as default even when it is a different instance.
						return DEFAULT_BREAKSYMBOL_VALUE == null ? target.getBreakSymbol() == null : target.getBreakSymbol() != null && DEFAULT_BREAKSYMBOL_VALUE.eq(target.getBreakSymbol());
					}
						}
				// Field 0 has no default, and any other index also reports false instead of
				// throwing.
				return false;
			}
			
			public FieldsTraverser (Formatting a)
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
			// Each call returns a fresh builder with next at 0; a builder can be finished only
			// once, since done refuses a second run.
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
