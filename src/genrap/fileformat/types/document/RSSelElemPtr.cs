/*
 * Implements an immutable tagged union with seven cases, where variant holds the case number 0 to
 * 6 and value holds the payload. The four cases with a payload (par, tableRow, gridRow, iter)
 * carry a non-null object, and the three cases without one share static singleton instances.
 * Constr builds a value by choosing a case by name exactly once, optionally filling a payload
 * sub-builder, and then calling done, after which dispose hands out the result. TraverserImpl
 * reads a value back as a case name plus an optional payload traverser. The case names used by
 * SCHEMA, ToString, Constr and TraverserImpl, and the case numbers behind them, must match one
 * another.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using Integer = java.lang.Integer;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using StringBuffer = java.lang.StringBuffer;
namespace genrap.fileformat.types.document
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class  RSSelElemPtr : ImmObject
	{
		/// <summary>
		/// The seven entries are in case-number order 0 to 6, and the entries for the cases without
		/// a payload have a null field type.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema("RSSelElemPtr", 1123466310, new Field[]{new Field("par", RSSelParPtr.SCHEMA, false, null), new Field("tableRow", SimpleVal.SCHEMA, false, null), new Field("gridRow", RSIterRow.SCHEMA, false, null), new Field("iter", RSIterRow.SCHEMA, false, null), new Field("pageBr", null, false, null), new Field("chart", null, false, null), new Field("unknownVariant", null, false, null)});
		public const string TYPE_NAME = "RSSelElemPtr";
		
		private const int TYPE_HASH = 1123466310;
		
		private int hash;
		
		/// <summary>
		/// Case number 0 to 6; every is-method tests it against one fixed number, and the Constr's
		/// chosen field uses the same numbering.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Payload object, or null for pageBr, chart and unknownVariant; tableRow stores its int
		/// boxed as an Integer.
		/// </summary>
		private readonly System.Object value;
		
		private static readonly RSSelElemPtr CONST_PAGEBR;
		
		private static readonly RSSelElemPtr CONST_CHART;
		
		private static readonly RSSelElemPtr CONST_UNKNOWNVARIANT;
		
		/// <summary>
		/// Builds the three payload-free cases once, so createPageBr, createChart and
		/// createUnknownVariant always return the same instance each time.
		/// </summary>
		static RSSelElemPtr()
		{
			CONST_PAGEBR = new RSSelElemPtr(4);
			CONST_CHART = new RSSelElemPtr(5);
			CONST_UNKNOWNVARIANT = new RSSelElemPtr(6);
		}
		
		private RSSelElemPtr(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		
		/// <summary>
		/// Rejects a null payload, so createPar, createGridRow and createIter fail with a
		/// SchemaException when given null.
		/// </summary>
		private RSSelElemPtr(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure((System.Object) value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static RSSelElemPtr createPar(RSSelParPtr value)
		{
			return new RSSelElemPtr(0, value);
		}
		
		/// <summary>
		/// Boxes the int so it fits the shared object field; asTableRow unboxes it again, and eq
		/// compares it by value through Equals.
		/// </summary>
		public static RSSelElemPtr createTableRow(int value)
		{
			return new RSSelElemPtr(1, new Integer(value));
		}
		
		public static RSSelElemPtr createGridRow(RSIterRow value)
		{
			return new RSSelElemPtr(2, value);
		}
		
		public static RSSelElemPtr createIter(RSIterRow value)
		{
			return new RSSelElemPtr(3, value);
		}
		
		public static RSSelElemPtr createPageBr()
		{
			return CONST_PAGEBR;
		}
		
		public static RSSelElemPtr createChart()
		{
			return CONST_CHART;
		}
		
		public static RSSelElemPtr createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		
		public virtual bool isPar()
		{
			return (variant == 0);
		}
		
		public virtual RSSelParPtr asPar()
		{
			SchemaException.ensure(isPar());
			return ((RSSelParPtr) value);
		}
		
		public virtual bool isTableRow()
		{
			return (variant == 1);
		}
		
		public virtual int asTableRow()
		{
			SchemaException.ensure(isTableRow());
			return ((Integer) value).intValue();
		}
		
		public virtual bool isGridRow()
		{
			return (variant == 2);
		}
		
		public virtual RSIterRow asGridRow()
		{
			SchemaException.ensure(isGridRow());
			return ((RSIterRow) value);
		}
		
		public virtual bool isIter()
		{
			return (variant == 3);
		}
		
		public virtual RSIterRow asIter()
		{
			SchemaException.ensure(isIter());
			return ((RSIterRow) value);
		}
		
		public virtual bool isPageBr()
		{
			return (variant == 4);
		}
		
		public virtual bool isChart()
		{
			return (variant == 5);
		}
		
		public virtual bool isUnknownVariant()
		{
			return (variant == 6);
		}
		
		/// <summary>
		/// Throws Err.errM only when the case number matches none of the seven cases; otherwise it
		/// returns without doing anything.
		/// </summary>
		public virtual void  match()
		{
			if (!isPar())
			{
				if (!isTableRow())
				{
					if (!isGridRow())
					{
						if (!isIter())
						{
							if (!isPageBr())
							{
								if (!isChart())
								{
									if (!isUnknownVariant())
									{
										throw Err.errM(this);
									}
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// For the payload cases it calls the matching accessor, which reruns that accessor's case
		/// check; the payload-free cases pass, and any other number throws.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isPar())
			{
				asPar();
			}
			else if (isTableRow())
			{
				asTableRow();
			}
			else if (isGridRow())
			{
				asGridRow();
			}
			else if (isIter())
			{
				asIter();
			}
			else if (!isPageBr())
			{
				if (!isChart())
				{
					if (!isUnknownVariant())
					{
						throw Err.errM(this);
					}
				}
			}
		}
		
		/// <summary>
		/// Payload cases print as name(payload), for example tableRow(3), while payload-free cases
		/// print as their bare name.
		/// </summary>
		public  override System.String ToString()
		{
			if (isPar())
			{
				return new StringBuffer().append("par(").append((System.Object) asPar()).append(")").ToString();
			}
			if (isTableRow())
			{
				return new StringBuffer().append("tableRow(").append(asTableRow()).append(")").ToString();
			}
			if (isGridRow())
			{
				return new StringBuffer().append("gridRow(").append((System.Object) asGridRow()).append(")").ToString();
			}
			if (isIter())
			{
				return new StringBuffer().append("iter(").append((System.Object) asIter()).append(")").ToString();
			}
			if (isPageBr())
			{
				return "pageBr";
			}
			if (isChart())
			{
				return "chart";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}
		
		public virtual bool eq(RSSelElemPtr obj)
		{
			if ((System.Object) obj == null)
			{
				return false;
			}
			if (this == ((System.Object) obj))
			{
				return true;
			}
			// Two values are equal when their case numbers match and their payloads are both null
			// or equal by Equals, so two tableRow values holding 3 are equal even though they are
			// different boxes.
			if (variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSSelElemPtr && eq(((RSSelElemPtr) obj)));
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends only on the case number: case 0 gives 0*(0-79)+1601 = 1601 and
				// case 1 gives 1*(1-79)+1601 = 1523. This seed is then XORed with the payload
				// hash, or with TYPE_HASH when there is no payload.
				int h0 = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h0 ^= ((value is System.String)?StringImpl.hashCode((System.String)value):ObjectImpl.hashCode(value));
				}
				else
				{
					h0 ^= TYPE_HASH;
				}
				hash = (h0 == 0)?TYPE_HASH:h0;
			}
			return hash;
		}

		public  virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSSelElemPtr.TraverserImpl(this));
		}

		[JavaFlags(0x19)]
		public static RSSelElemPtr.Constr constructor()
		{
			return new RSSelElemPtr.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Mutable builder for one union value; only the sub-builder of the chosen case is ever
		/// created, and the other three stay null.
		/// </summary>
		[JavaFlags(0x29)]
		public class Constr
		{
			private RSSelParPtr.Constr parConstr;
			
			private SimpleConstr tableRowConstr;
			
			private RSIterRow.Constr gridRowConstr;
			
			private RSIterRow.Constr iterConstr;
			
			private int chosen;
			
			private RSSelElemPtr resultOrNull;

			[JavaFlags(0x2)]
			public Constr()
			{
				parConstr = null;
				tableRowConstr = null;
				gridRowConstr = null;
				iterConstr = null;
				// -1 means no case has been chosen yet; both choosing methods require it, so a
				// case can be chosen only once per builder.
				chosen = - 1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSSelElemPtr.Constr.VariantImpl(this));
			}

			/// <summary>
			/// Fails until done has stored a result; after that it returns the same instance on
			/// every call.
			/// </summary>
			public virtual RSSelElemPtr dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(0x20), InnerAttribute]
			public class VariantImpl : VariantConstr
			{
				[JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
				private RSSelElemPtr.Constr owner;

				/// <summary>
				/// Accepts only the four payload case names, records the case number and returns a
				/// fresh sub-builder for the caller to fill; any other name throws and leaves
				/// chosen at -1.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(owner.chosen == - 1);
					if (StringImpl.equals(variantName, "par"))
					{
						owner.chosen = 0;
						owner.parConstr = RSSelParPtr.constructor();
						return owner.parConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "tableRow"))
					{
						owner.chosen = 1;
						owner.tableRowConstr = SimpleConstr.create();
						return new UntypedConstr(owner.tableRowConstr);
					}
					if (StringImpl.equals(variantName, "gridRow"))
					{
						owner.chosen = 2;
						owner.gridRowConstr = RSIterRow.constructor();
						return owner.gridRowConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "iter"))
					{
						owner.chosen = 3;
						owner.iterConstr = RSIterRow.constructor();
						return owner.iterConstr.asUntyped();
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Accepts only the three payload-free case names and just records the case number,
				/// because there is nothing to fill.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(owner.chosen == - 1);
					if (StringImpl.equals(variantName, "pageBr"))
					{
						owner.chosen = 4;
						return ;
					}
					if (StringImpl.equals(variantName, "chart"))
					{
						owner.chosen = 5;
						return ;
					}
					if (StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 6;
						return ;
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Runs once, turning the chosen case into a value: payload cases dispose their
				/// sub-builder first, tableRow reads the built simple value as an int, and an
				/// unchosen builder (chosen -1) falls to default and throws.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{

						case 0:  
						{
							owner.resultOrNull = RSSelElemPtr.createPar(owner.parConstr.dispose());
							break;
						}

						case 1:  
						{
							owner.resultOrNull = RSSelElemPtr.createTableRow(owner.tableRowConstr.dispose().asInt());
							break;
						}

						case 2:  
						{
							owner.resultOrNull = RSSelElemPtr.createGridRow(owner.gridRowConstr.dispose());
							break;
						}

						case 3:  
						{
							owner.resultOrNull = RSSelElemPtr.createIter(owner.iterConstr.dispose());
							break;
						}

						case 4:  
						{
							owner.resultOrNull = RSSelElemPtr.createPageBr();
							break;
						}

						case 5:  
						{
							owner.resultOrNull = RSSelElemPtr.createChart();
							break;
						}

						case 6:  
						{
							owner.resultOrNull = RSSelElemPtr.createUnknownVariant();
							break;
						}

						default:  
						{
							throw SchemaException.err();
						}
					}
				}

				public VariantImpl(RSSelElemPtr.Constr owner)
					: base()
				{
					this.owner = owner;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(0x20), JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), InnerAttribute]
		public class TraverserImpl : VariantTraverser
		{
			[JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
			private RSSelElemPtr owner;

			/// <summary>
			/// Returns a traverser over the payload, wrapping tableRow's int back into a SimpleVal,
			/// or null for the three payload-free cases; an unknown case number throws.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (owner.isPar())
				{
					return owner.asPar().traverser();
				}
				if (owner.isTableRow())
				{
					return new SchemaTraverser(SimpleVal.createInt(owner.asTableRow()));
				}
				if (owner.isGridRow())
				{
					return owner.asGridRow().traverser();
				}
				if (owner.isIter())
				{
					return owner.asIter().traverser();
				}
				if (owner.isPageBr())
				{
					return null;
				}
				if (owner.isChart())
				{
					return null;
				}
				if (owner.isUnknownVariant())
				{
					return null;
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// Returns the same names that typedVariantConstr and untypedVariantConstr accept, so a
			/// value walked here can be rebuilt through Constr.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (owner.isPar())
				{
					return "par";
				}
				if (owner.isTableRow())
				{
					return "tableRow";
				}
				if (owner.isGridRow())
				{
					return "gridRow";
				}
				if (owner.isIter())
				{
					return "iter";
				}
				if (owner.isPageBr())
				{
					return "pageBr";
				}
				if (owner.isChart())
				{
					return "chart";
				}
				if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			public TraverserImpl(RSSelElemPtr owner)
				: base()
			{
				this.owner = owner;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
