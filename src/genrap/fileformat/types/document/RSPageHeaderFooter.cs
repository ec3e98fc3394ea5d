/*
 * Holds an immutable pair of page headers, one for the header position and one for the footer,
 * where either may be null. The set methods return new instances, and equality and hashing treat a
 * missing side as a value of its own. traverser exposes the two sides by index and returns null
 * for a missing one. Constr builds an instance through StructConstrImpl: fields 0 and 1 are
 * handled in order, each either opened with nextFieldConstr or skipped with skipNextOptField. done
 * then closes the last field, and dispose returns the result.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using ocean.common;
using System.Runtime.CompilerServices;
namespace genrap.fileformat.types.document{
	/// <summary>
	/// The optional page header and the optional page footer
	/// </summary>
	// JGF interfaces
	// 1. schema.runtime.datatypes.ImmObject


	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public  class RSPageHeaderFooter : ImmObject
	{
		// schema


		/// <summary>
		/// schema for the type RSPageHeaderFooter
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(RSPageHeaderFooter));

		/// <summary>
		/// the TYPE_NAME
		/// </summary>
		public const string TYPE_NAME = "RSPageHeaderFooter";

		/// <summary>
		/// Hash seed, and also the value stored in place of a zero result, because zero marks the
		/// cache as empty.
		/// </summary>
		private const int TYPE_HASH = 206875416;

		/// <summary>
		/// Cached hash, 0 until the first GetHashCode call computes it.
		/// </summary>
		private int hash;

		// Can be missing

		private readonly RSPageHeader header;

		// Can be missing

		private readonly RSPageHeader footer;


		// nullable

		private RSPageHeaderFooter(
				RSPageHeader header, 
				RSPageHeader footer)
		{
			hash = 0;
			this.header = header;
			this.footer = footer;
		}

		/// <summary>
		/// RSPageHeaderFooter constructor
		/// </summary>
		// nullable
		public static RSPageHeaderFooter create(
				  RSPageHeader headerOrNull, 
				  RSPageHeader footerOrNull)
		{

			// No checks here: either argument may be null, or both, which gives an instance with
			// neither header nor footer.
			return new RSPageHeaderFooter(headerOrNull, footerOrNull);
		}

		/// <summary>
		/// getter: header
		/// </summary>
		public virtual  RSPageHeader tryGetHeader()
		{
			return header;
		}

		/// <summary>
		/// getter: footer
		/// </summary>
		public virtual  RSPageHeader tryGetFooter()
		{
			return footer;
		}

		/// <summary>
		/// with: header
		/// </summary>
		public virtual RSPageHeaderFooter setHeader(
				  RSPageHeader headerOrNull)
		{

			// Copy with the header replaced and the same footer object; passing null removes the
			// header.
			return new RSPageHeaderFooter(headerOrNull, footer);
		}

		/// <summary>
		/// with: footer
		/// </summary>
		public virtual RSPageHeaderFooter setFooter(
				  RSPageHeader footerOrNull)
		{

			return new RSPageHeaderFooter(header, footerOrNull);
		}

		/// <summary>
		/// equals method
		/// </summary>
		public override bool Equals(object obj)
		{
			// Gives false for null or any other type before the cast.
			return obj is RSPageHeaderFooter && eq((RSPageHeaderFooter) obj);
		}

		/// <summary>
		/// typed equality method
		/// </summary>
		public virtual bool eq(RSPageHeaderFooter obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Same reference returns true before any field is compared.
			if (this == obj)
			{
				return true;
			}

			// Header first, then footer; both helpers treat two nulls as equal and null against a
			// value as unequal, and otherwise compare with RSPageHeader.eq.
			return 
					eqHeader(this, obj) &&
					eqFooter(this, obj);
		}

		// private help methods for the typed equality method

		private static bool eqHeader(RSPageHeaderFooter o1, RSPageHeaderFooter o2)
		{
			RSPageHeader f1 = o1.tryGetHeader();
			RSPageHeader f2 = o2.tryGetHeader();
			return 
					f1 == null ? f2 == null : 
					f2 == null ? false : f1.eq(f2);
		}

		private static bool eqFooter(RSPageHeaderFooter o1, RSPageHeaderFooter o2)
		{
			RSPageHeader f1 = o1.tryGetFooter();
			RSPageHeader f2 = o2.tryGetFooter();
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

			buf.append("header=");
			// A missing side still goes through the object overload of append.
			buf.append((object) tryGetHeader());

			buf.append(", ");
			buf.append("footer=");
			buf.append((object) tryGetFooter());

			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// hashCode method
		/// </summary>
		public override int GetHashCode()
		{
			// Each side contributes its hash plus a fixed per-field constant, or the constant
			// alone when it is missing, so an absent side still changes the result; both are XORed
			// into TYPE_HASH.
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result = result ^ ((header != null ? header.GetHashCode() + 1749232605 : 1749232605));
				result = result ^ ((footer != null ? footer.GetHashCode() + 1701641963 : 1701641963));


				// Zero is replaced so that the cache check above keeps meaning "not computed".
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
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class StructTraverserImpl: StructTraverser
		{
			// constructor outer reference
		
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] // Java modifiers were 32770
			[JavaFlags(32770)]
			private RSPageHeaderFooter owner;
		
			// methods implementing the interface StructTraverser

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int fieldIndex2 = fieldIndex;
				switch (fieldIndex2)
				{
					case 0:
					{
						// A missing header yields null instead of a traverser, which is how
						// generic code sees an absent optional field.
						return owner.tryGetHeader() == null ? null : 
								owner.tryGetHeader().traverser();
					}
					case 1:
					{
						return owner.tryGetFooter() == null ? null : 
								owner.tryGetFooter().traverser();
					}
					default:
					{
						throw SchemaException.err();
					}
				}
			}
		
			/// <summary>
			/// No field has a default, so every index gives false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		
			// constructor that gets the outer refrences
		
			 public StructTraverserImpl(RSPageHeaderFooter owner)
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
		 public static RSPageHeaderFooter.Constr constructor()
		{
			return new RSPageHeaderFooter.Constr();
		}

		// methods forwarded to Object

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
		
			private bool isDone;
		
			/// <summary>
			/// Open builder for the header while field 0 is being filled; set back to null when its
			/// value is taken.
			/// </summary>
			private RSPageHeader.Constr headerConstrOrNull;
		
			private RSPageHeader.Constr footerConstrOrNull;
		
			/// <summary>
			/// Stays null when the field is skipped, or when its builder is never finished.
			/// </summary>
			private RSPageHeader headerVal;
		
			private RSPageHeader footerVal;
		
			// public constructor
		
 			[JavaFlags(2)]
		 	public Constr()
			{
				next = 0;
				isDone = false;
				// No field is open yet; with next at 0, disposePrevious does nothing.
				headerConstrOrNull = null;
				footerConstrOrNull = null;
			}

			// public methods

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			public virtual RSPageHeaderFooter dispose()
			{
				// Only after done; null values pass straight to create, which accepts them.
				SchemaException.ensure(isDone);
				return RSPageHeaderFooter.create(headerVal, footerVal);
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
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class StructConstrImpl: StructConstr
			{
				// constructor outer reference
			
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] // Java modifiers were 32770
				[JavaFlags(32770)]
				private RSPageHeaderFooter.Constr owner;
			
				// private help methods for "StructConstr"


				private void disposePrevious()
				{
					// Index of the field opened or skipped last, or -1 before the first call.
					int fieldIndex = owner.next - 1;
					switch (fieldIndex)
					{
						case -1:
						{
							break;
						}
						case 0:
						{
							// Unlike a required field, a missing builder is not an error here: a
							// skipped field leaves nothing to close, and its value stays null.
							if (owner.headerConstrOrNull != null)
							{
								owner.headerVal = owner.headerConstrOrNull.dispose();
								owner.headerConstrOrNull = null;
							}

							break;
						}
						case 1:
						{
							if (owner.footerConstrOrNull != null)
							{
								owner.footerVal = owner.footerConstrOrNull.dispose();
								owner.footerConstrOrNull = null;
							}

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
					// Closing the previous field first keeps at most one field builder open.
					this.disposePrevious();
					int fieldIndex;
					// Post-increment: the switch sees the index from before the advance.
					owner.next = (fieldIndex = owner.next) + 1;
					switch (fieldIndex)
					{
						case 0:
						{
							owner.headerConstrOrNull = RSPageHeader.constructor();
							return owner.headerConstrOrNull.asUntyped();
						}
						case 1:
						{
							owner.footerConstrOrNull = RSPageHeader.constructor();
							return owner.footerConstrOrNull.asUntyped();
						}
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
					// Skipping sets that field's value to null; the earlier field has already been
					// closed above, so its value is stored even when the next one is skipped.
					switch (fieldIndex)
					{
						case 0:
						{
							owner.headerVal = null;
							break;
						}
						case 1:
						{
							owner.footerVal = null;
							break;
						}
						default:
						{
							throw SchemaException.err();
						}
					}
				}
			
				public virtual void skipNextDefField()
				{
					// Neither field declares a default value.
					throw SchemaException.err();
				}
			
				public virtual void done()
				{
					// Runs once, after both fields were opened or skipped; closing field 1 here
					// stores the footer before dispose reads it.
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 2);
					this.disposePrevious();
					owner.isDone = true;
				}
			
				// constructor that gets the outer refrences
			
				 public StructConstrImpl(RSPageHeaderFooter.Constr owner)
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
