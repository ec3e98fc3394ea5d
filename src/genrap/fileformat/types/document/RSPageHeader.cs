/*
 * Holds an immutable page header or footer: a boolean flag plus a required content value, with
 * value equality, a cached hash and a string form. The set methods return new instances instead of
 * changing this one, and create rejects a null content through SchemaException.ensure. traverser
 * exposes the two fields to generic schema code by index, 0 for the flag and 1 for the content.
 * Constr builds an instance field by field: asUntyped returns a StructConstrImpl, which must open
 * field 0, then field 1, with nextFieldConstr, then call done, after which dispose returns the
 * value.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using ocean.common;
using System.Runtime.CompilerServices;
namespace genrap.fileformat.types.document{
	/// <summary>
	/// A page header or footer: its content and the always flag
	/// </summary>
	// JGF interfaces
	// 1. schema.runtime.datatypes.ImmObject


	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public  class RSPageHeader : ImmObject
	{
		// schema


		/// <summary>
		/// schema for the type RSPageHeader
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(RSPageHeader));

		/// <summary>
		/// the TYPE_NAME
		/// </summary>
		public const string TYPE_NAME = "RSPageHeader";

		/// <summary>
		/// Seed of the hash, and also the value stored when the mixed result comes out as zero,
		/// because a zero in hash means it has not been computed yet.
		/// </summary>
		private const int TYPE_HASH = 1828098845;

		/// <summary>
		/// Computed lazily on the first GetHashCode call and reused afterwards; caching works
		/// because both fields are readonly.
		/// </summary>
		private int hash;

		private readonly bool always;

		/// <summary>
		/// Non-null on every instance made through create, setHeader or Constr.dispose, since each
		/// of these runs the null check before calling the private constructor.
		/// </summary>
		private readonly RSContent header;


		// not nullable

		private RSPageHeader(bool always, RSContent header)
		{
			hash = 0;
			this.always = always;
			this.header = header;
		}

		/// <summary>
		/// RSPageHeader constructor (header != null)
		/// </summary>
		// not nullable
		public static RSPageHeader create(
				bool always, 
				RSContent header)
		{
			SchemaException.ensure(always || true);
			// Only the content is checked; a null content makes SchemaException.ensure fail and no
			// instance is built.
			SchemaException.ensure(header != null);

			return new RSPageHeader(always, header);
		}

		/// <summary>
		/// getter: always
		/// </summary>
		public virtual bool getAlways()
		{
			return always;
		}

		/// <summary>
		/// getter: header
		/// </summary>
		public virtual RSContent getHeader()
		{
			return header;
		}

		/// <summary>
		/// with: always
		/// </summary>
		public virtual RSPageHeader setAlways(bool always)
		{
			SchemaException.ensure(always || true);

			// Returns a copy with the new flag and the same content object; this instance stays
			// unchanged.
			return new RSPageHeader(always, header);
		}

		/// <summary>
		/// with: header
		/// </summary>
		public virtual RSPageHeader setHeader(RSContent header)
		{
			// Repeats the rule from create, because the copy is built by the private constructor,
			// which checks nothing.
			SchemaException.ensure(header != null);

			return new RSPageHeader(always, header);
		}

		/// <summary>
		/// equals method
		/// </summary>
		public override bool Equals(object obj)
		{
			// A null argument or any other type gives false before the cast is reached.
			return obj is RSPageHeader && eq((RSPageHeader) obj);
		}

		/// <summary>
		/// typed equality method
		/// </summary>
		public virtual bool eq(RSPageHeader obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Reference shortcut that skips the field comparisons.
			if (this == obj)
			{
				return true;
			}

			// Compares the flag first, then the content through RSContent.eq, so equality goes by
			// value down the whole tree.
			return 
					eqAlways(this, obj) &&
					eqHeader(this, obj);
		}

		// private help methods for the typed equality method

		private static bool eqAlways(RSPageHeader o1, RSPageHeader o2)
		{
			bool f1 = o1.getAlways();
			bool f2 = o2.getAlways();
			return f1 == f2;
		}

		private static bool eqHeader(RSPageHeader o1, RSPageHeader o2)
		{
			RSContent f1 = o1.getHeader();
			RSContent f2 = o2.getHeader();
			// Handles null on either side even though create forbids a null content: two nulls are
			// equal, and one null against a value is not.
			return 
					f1 == null ? f2 == null : 
					f2 == null ? false : f1.eq(f2);
		}

		/// <summary>
		/// toString method
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");

			buf.append("always=");
			buf.append(getAlways());

			buf.append(", ");
			buf.append("header=");
			// The cast selects the object overload of append, which writes the content's string
			// form.
			buf.append((object) getHeader());

			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// hashCode method
		/// </summary>
		public override int GetHashCode()
		{
			// The flag picks one of two constants and the content adds its own hash plus a fixed
			// offset; each is XORed into TYPE_HASH. The content hash is read without a null check,
			// which relies on the non-null rule.
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result = result ^ (always ? 1555946335 : -1555946336);
				result = result ^ (header.GetHashCode() + 1749232605);


				// A result of exactly 0 would look uncomputed and be recalculated on every call,
				// so TYPE_HASH is stored instead.
				hash = result == 0 ? TYPE_HASH : result;
			}

			return hash;
		}

		/// <summary>
		/// traverser method
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		/// <summary>
		/// public inner type StructTraverserImpl
		/// </summary>
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class StructTraverserImpl: StructTraverser
		{
			// constructor outer reference
		
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] // Java modifiers were 32770
			[JavaFlags(32770)]
			private RSPageHeader owner;
		
			// methods implementing the interface StructTraverser

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int fieldIndex2 = fieldIndex;
				// Index 0 wraps the flag as a simple boolean value, index 1 delegates to the
				// content's own traverser, and any other index throws.
				switch (fieldIndex2)
				{
					case 0:
					{
						return new SchemaTraverser(SimpleVal.createBool(owner.getAlways()));
					}
					case 1:
					{
						return owner.getHeader().traverser();
					}
					default:
					{
						throw SchemaException.err();
					}
				}
			}
		
			/// <summary>
			/// Neither field has a default, so every index reports false, even one out of range.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		
			// constructor that gets the outer refrences
		
			 public StructTraverserImpl(RSPageHeader owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}
		
			// methods forwarded to Object
		
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			 public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		
			[JavaFlags(4227073)]
			 public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// the constructor method
		/// </summary>
		[JavaFlags(25)]
		 public static RSPageHeader.Constr constructor()
		{
			return new RSPageHeader.Constr();
		}

		// methods forwarded to Object

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		 public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// public inner type Constr
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			// internal attributes
		
			private int next;
		
			/// <summary>
			/// Set by done; dispose refuses to build until it is true.
			/// </summary>
			private bool isDone;
		
			/// <summary>
			/// Builder for field 0 while that field is open; set back to null once its value has
			/// been moved into alwaysVal.
			/// </summary>
			private SimpleConstr alwaysConstrOrNull;
		
			private RSContent.Constr headerConstrOrNull;
		
			/// <summary>
			/// Filled by disposePrevious from the finished field builders; until then these hold
			/// the C# defaults false and null.
			/// </summary>
			private bool alwaysVal;
		
			private RSContent headerVal;
		
			// public constructor
		
 			[JavaFlags(2)]
		 	public Constr()
			{
				next = 0;
				isDone = false;
				alwaysConstrOrNull = null;
				headerConstrOrNull = null;
			}

			// public methods

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			public virtual RSPageHeader dispose()
			{
				// Requires done to have run; the values then pass through create, so a missing
				// content still fails there.
				SchemaException.ensure(isDone);
				return RSPageHeader.create(alwaysVal, headerVal);
			}

			// methods forwarded to Object
		
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			 public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		
			[JavaFlags(4227073)]
			 public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			/// <summary>
			/// public inner type StructConstrImpl
			/// </summary>
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class StructConstrImpl: StructConstr
			{
				// constructor outer reference
			
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] // Java modifiers were 32770
				[JavaFlags(32770)]
				private RSPageHeader.Constr owner;
			
				// private help methods for "StructConstr"


				private void disposePrevious()
				{
					// next points one past the most recently opened field, so this is the index of
					// the field still open, or -1 before the first. Example: after the second
					// nextFieldConstr, next is 2 and case 1 finishes the content builder.
					int fieldIndex = owner.next - 1;
					switch (fieldIndex)
					{
						case -1:
						{
							break;
						}
						case 0:
						{
							// Field 0 is required, so an open builder must exist; only
							// nextFieldConstr sets it.
							SchemaException.ensure(owner.alwaysConstrOrNull != null);
							owner.alwaysVal = owner.alwaysConstrOrNull.dispose().asBool();
							owner.alwaysConstrOrNull = null;
							break;
						}
						case 1:
						{
							SchemaException.ensure(owner.headerConstrOrNull != null);
							owner.headerVal = owner.headerConstrOrNull.dispose();
							owner.headerConstrOrNull = null;
							break;
						}
						default:
						{
							throw SchemaException.err();
						}
					}
				}
			
				// methods implementing the interface StructConstr

				public virtual UntypedConstr nextFieldConstr()
				{
					// Finishes the previous field before opening the next one, so at most one
					// field builder is open at a time.
					this.disposePrevious();
					int fieldIndex;
					// Reads the current index and advances next in one step; the switch uses the
					// old value.
					owner.next = (fieldIndex = owner.next) + 1;
					switch (fieldIndex)
					{
						case 0:
						{
							owner.alwaysConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.alwaysConstrOrNull);
						}
						case 1:
						{
							owner.headerConstrOrNull = RSContent.constructor();
							return owner.headerConstrOrNull.asUntyped();
						}
						// A third call fails here, after field 1 has been closed.
						default:
						{
							throw SchemaException.err();
						}
					}
				}
			
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					int fieldIndex;
					owner.next = (fieldIndex = owner.next) + 1;
					// Neither field is optional, so this ends in a throw, but only after the
					// previous field has been closed and next advanced.
					switch (fieldIndex)
					{
						default:
						{
							throw SchemaException.err();
						}
					}
				}
			
				public virtual void skipNextDefField()
				{
					// No field has a default value.
					throw SchemaException.err();
				}
			
				public virtual void done()
				{
					// done may run only once, and only after both fields were opened (next == 2);
					// it then closes field 1 so headerVal is set before dispose.
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 2);
					this.disposePrevious();
					owner.isDone = true;
				}
			
				// constructor that gets the outer refrences
			
				 public StructConstrImpl(RSPageHeader.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}
			
				// methods forwarded to Object
			
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				 public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
			
				[JavaFlags(4227073)]
				 public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
