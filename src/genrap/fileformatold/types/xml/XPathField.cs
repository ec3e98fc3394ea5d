/*
 * Defines two immutable schema-runtime values. XPathField bundles a flag, a steps value and a
 * final accessor. XPathFieldAccessor is a two-way variant holding either an XPathStep (element) or
 * an XPathNameTest (attr). Each type offers copy-on-write setters or factories, value equality
 * with a cached hash, a traverser that exposes its contents by field index or by variant, and a
 * nested Constr that builds an instance piece by piece. Building follows a fixed order: open each
 * sub-constructor in turn, call done, then dispose to obtain the value, with XPathField's last
 * field built through XPathFieldAccessor.Constr.
 */
namespace genrap.fileformatold.types.xml
{
	using System;
	using System.Text;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using schema.runtime.err;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.types;

	public class XPathField : ImmObject
	{
		#region Static fields
		public static readonly Schema SCHEMA = new Schema(typeof(XPathField));

		#endregion

		#region Const fields
		public const String TYPE_NAME = "XPathField";
		
		private const int TYPE_HASH = 1489641053;

		#endregion

		#region Fields
		/// <summary>
		/// Lazily computed hash, where 0 means not yet computed; this is why GetHashCode stores a
		/// substitute instead of 0.
		/// </summary>
		private int hash;
		
		private readonly bool isAllPrefixed;
		
		private readonly XPathSteps steps;
		
		private readonly XPathFieldAccessor last;

		#endregion

		#region Constructors
		/// <summary>
		/// Private, so instances come only from create, the set methods or Constr.dispose.
		/// </summary>
		private XPathField(bool isAllPrefixed, XPathSteps steps, XPathFieldAccessor last)
		{
			hash = 0;
			
			this.isAllPrefixed = isAllPrefixed;
			this.steps = steps;
			this.last = last;
		}

		#endregion

		#region Public static methods
		/// <summary>
		/// Checks with SchemaException.ensure that steps and last are non-null before building; the
		/// bool flag needs no check.
		/// </summary>
		public static XPathField create(bool isAllPrefixed, XPathSteps steps, XPathFieldAccessor last)
		{SchemaException.ensure(true);
			SchemaException.ensure((steps != null ? 1 : 0) != 0);
			SchemaException.ensure((last != null ? 1 : 0) != 0);
			
			return new XPathField(isAllPrefixed, steps, last);
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		#endregion

		#region Fields getters
		public virtual bool getIsAllPrefixed()
		{
			return isAllPrefixed;
		}

		public virtual XPathSteps getSteps()
		{
			return steps;
		}

		public virtual XPathFieldAccessor getLast()
		{
			return last;
		}

		#endregion

		#region Fields setters
		/// <summary>
		/// Setters do not mutate: each returns a new XPathField with one field replaced and the
		/// other two carried over, so the receiver and its cached hash stay as they were.
		/// </summary>
		public virtual XPathField setIsAllPrefixed(bool isAllPrefixed)
		{SchemaException.ensure(true);
			
			return new XPathField(isAllPrefixed, steps, last);
		}

		public virtual XPathField setSteps(XPathSteps steps)
		{
			SchemaException.ensure((steps != null ? 1 : 0) != 0);
			
			return new XPathField(isAllPrefixed, steps, last);
		}

		public virtual XPathField setLast(XPathFieldAccessor last)
		{
			SchemaException.ensure((last != null ? 1 : 0) != 0);
			
			return new XPathField(isAllPrefixed, steps, last);
		}

		#endregion

		#region Object methods overrides
		public override Boolean Equals(Object obj)
		{
			return (((obj is XPathField) && eq((XPathField) obj) ? 1 : 0) != 0);
		}

		/// <summary>
		/// Reference-equal instances short-circuit to true; otherwise the flag, steps and last must
		/// all match, with steps and last compared through their own eq.
		/// </summary>
		public virtual Boolean eq(XPathField obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == obj)
			{
				return true;
			}
			
			return (((eqIsAllPrefixed(this, obj) && eqSteps(this, obj) && eqLast(this, obj)) ? 1 : 0) != 0);
		}

		private static Boolean eqIsAllPrefixed(XPathField o1, XPathField o2)
		{
			Boolean v1 = o1.getIsAllPrefixed();
			Boolean v2 = o2.getIsAllPrefixed();
			
			return (((v1 == v2) ? 1 : 0) != 0);
		}

		private static Boolean eqSteps(XPathField o1, XPathField o2)
		{
			XPathSteps v1 = o1.getSteps();
			XPathSteps v2 = o2.getSteps();
			
			// Null-aware comparison: two nulls are equal, one null is not equal, and otherwise
			// XPathSteps.eq decides.
			return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}

		private static Boolean eqLast(XPathField o1, XPathField o2)
		{
			XPathFieldAccessor v1 = o1.getLast();
			XPathFieldAccessor v2 = o2.getLast();
			
			return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}

		public override String ToString()
		{
			StringBuilder s = new StringBuilder();
			
			s.Append("{");
			s.Append("isAllPrefixed=");
			s.Append(getIsAllPrefixed() ? "true" : "false");
			s.Append(", ");
			s.Append("steps=");
			s.Append(getSteps());
			s.Append(", ");
			s.Append("last=");
			s.Append(getLast());
			s.Append("}");
			
			return s.ToString();
		}

		/// <summary>
		/// XORs a type constant with one term per field and caches the result; steps and last are
		/// dereferenced directly, relying on the non-null checks in create and the setters.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				
				h = h ^ (!isAllPrefixed ? 1193326439 : -1193326440);
				h = h ^ (steps.GetHashCode() + -1595531305);
				h = h ^ (last.GetHashCode() + -605884442);
				
				// A stored 0 would read as uncomputed and be rebuilt on every call, so TYPE_HASH
				// is kept instead; for example, if the XOR came out 0, hash becomes 1489641053.
				if (h != 0)
				{
					hash = h;
				}
				else
				{
					hash = TYPE_HASH;
				}
			}
			
			return hash;
		}

		#endregion

		#region Traverser methods
		private class StructTraverserImpl : StructTraverser 
		{
			private XPathField that;
			public StructTraverserImpl(XPathField thisField) 
			{
				that = thisField;
			}

			#region StructTraverser members
			/// <summary>
			/// Field indexes follow constructor order: 0 is the flag wrapped as a SimpleVal bool, 1
			/// is steps and 2 is last; any other index reaches SchemaException.err.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return new SchemaTraverser(SimpleVal.createBool(that.getIsAllPrefixed()));
					}
					
					case 1:
					{
						return that.getSteps().traverser();
					}
					
					case 2:
					{
						return that.getLast().traverser();
					}
				}
				
				throw SchemaException.err();
			}

			/// <summary>
			/// No field of this type has a default, so every index reports false.
			/// </summary>
			public virtual Boolean isDefault(int fieldIndex)
			{
				return false;
			}

			#endregion
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		#endregion

		#region Constr classes
		public class Constr
		{
			private class StructConstrImpl : StructConstr 
			{
				private Constr that;
				public StructConstrImpl(Constr thisField) 
				{
					that = thisField;
				}

				#region StructConstr members
				/// <summary>
				/// Finishes the sub-constructor opened by the previous nextFieldConstr call, chosen
				/// by next - 1. It stores the result in the matching Val field and clears the
				/// constructor reference. When next is 0 nothing is open yet, which is case -1.
				/// </summary>
				private void disposePrevious()
				{
					switch (that.next - 1)
					{
						case -1:
						{
							break;
						}
						
						case 0:
						{
							SchemaException.ensure((that.isAllPrefixedConstrOrNull != null ? 1 : 0) != 0);
							
							that.isAllPrefixedVal = that.isAllPrefixedConstrOrNull.dispose().asBool();
							that.isAllPrefixedConstrOrNull = null;
							
							break;
						}
						
						case 1:
						{
							SchemaException.ensure((that.stepsConstrOrNull != null ? 1 : 0) != 0);
							
							that.stepsVal = that.stepsConstrOrNull.dispose();
							that.stepsConstrOrNull = null;
							
							break;
						}
						
						case 2:
						{
							SchemaException.ensure((that.lastConstrOrNull != null ? 1 : 0) != 0);
							
							that.lastVal = that.lastConstrOrNull.dispose();
							that.lastConstrOrNull = null;
							
							break;
						}
						
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Opens the three fields in order. On the first call next is 0, so it opens the
				/// bool constructor and next becomes 1. The second call disposes that into
				/// isAllPrefixedVal and opens steps, making next 2. The third call disposes steps
				/// and opens last, making next 3. A fourth call disposes last and then reaches err,
				/// because only indexes 0 to 2 exist.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					
					switch (that.next++)
					{
						case 0:
						{
							that.isAllPrefixedConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(that.isAllPrefixedConstrOrNull);
						}
						
						case 1:
						{
							that.stepsConstrOrNull = XPathSteps.constructor();
							return that.stepsConstrOrNull.asUntyped();
						}
						
						case 2:
						{
							that.lastConstrOrNull = XPathFieldAccessor.constructor();
							return that.lastConstrOrNull.asUntyped();
						}
					}
					
					throw SchemaException.err();
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					that.next++;
					
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires that all three fields were opened and that done was not called before.
				/// Field 2 is finished here because no later nextFieldConstr call will dispose it.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure((!that.isDone ? 1 : 0) != 0);
					SchemaException.ensure((that.next == 3 ? 1 : 0) != 0);
					disposePrevious();
					
					that.isDone = true;
				}

				#endregion
			}

			#region Fields
			/// <summary>
			/// Index of the next field to open; it is 3 once all fields have been opened.
			/// </summary>
			private int next;
			
			private Boolean isDone;
			
			private SimpleConstr isAllPrefixedConstrOrNull;
			
			private XPathSteps.Constr stepsConstrOrNull;
			
			private XPathFieldAccessor.Constr lastConstrOrNull;
			
			/// <summary>
			/// The Val fields hold finished values, filled in by disposePrevious as each
			/// sub-constructor is closed.
			/// </summary>
			private Boolean isAllPrefixedVal;
			
			private XPathSteps stepsVal;
			
			private XPathFieldAccessor lastVal;

			#endregion

			#region Constructors
			public Constr()
			{
				next = 0;
				isDone = false;
				
				isAllPrefixedConstrOrNull = null;
				stepsConstrOrNull = null;
				lastConstrOrNull = null;
			}

			#endregion

			#region Conversion methods
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			/// <summary>
			/// Valid only after done; create then checks again that steps and last were built.
			/// </summary>
			public virtual XPathField dispose()
			{
				SchemaException.ensure(isDone);
				
				return XPathField.create(isAllPrefixedVal, stepsVal, lastVal);
			}

			#endregion
		}

		#endregion
	}
}

namespace genrap.fileformatold.types.xml
{
	using System;
	using System.Text;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using schema.runtime.err;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.types;

	/// <summary>
	/// A tagged union: variant 0 holds an XPathStep (element) and variant 1 an XPathNameTest
	/// (attr). The value is stored as Object and cast back by the as methods.
	/// </summary>
	public class XPathFieldAccessor : ImmObject
	{
		#region Static fields
		public static readonly Schema SCHEMA = new Schema(typeof(XPathFieldAccessor));

		#endregion

		#region Const fields
		public const String TYPE_NAME = "XPathFieldAccessor";
		
		private const int TYPE_HASH = 1418907588;

		#endregion

		#region Fields
		private int hash;
		
		private readonly int variant;
		
		private readonly Object value;

		#endregion

		#region Constructors
		/// <summary>
		/// The value must be non-null; the variant tags come from createElement (0) and createAttr
		/// (1).
		/// </summary>
		private XPathFieldAccessor(int variant, Object value)
		{
			hash = 0;
			
			SchemaException.ensure((value != null ? 1 : 0) != 0);
			
			this.variant = variant;
			this.value = value;
		}

		#endregion

		#region Public static methods
		public static XPathFieldAccessor createElement(XPathStep value)
		{
			return new XPathFieldAccessor(0, value);
		}

		public static XPathFieldAccessor createAttr(XPathNameTest value)
		{
			return new XPathFieldAccessor(1, value);
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		#endregion

		#region Variant methods
		public virtual Boolean isElement()
		{
			return (((variant == 0) ? 1 : 0) != 0);
		}

		/// <summary>
		/// Checks the tag with SchemaException.ensure before casting the stored value.
		/// </summary>
		public virtual XPathStep asElement()
		{
			SchemaException.ensure(isElement());
			
			return (XPathStep) value;
		}

		public virtual Boolean isAttr()
		{
			return (((variant == 1) ? 1 : 0) != 0);
		}

		public virtual XPathNameTest asAttr()
		{
			SchemaException.ensure(isAttr());
			
			return (XPathNameTest) value;
		}

		public virtual void match()
		{
			if (isElement())
			{
			}
			else
			{
				if (isAttr())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Visits the active variant by calling its accessor, which repeats the tag check; a tag
		/// other than 0 or 1 goes to Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isElement())
			{
				asElement();
			}
			else
			{
				if (isAttr())
				{
					asAttr();
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		#endregion

		#region Object methods overrides
		public override String ToString()
		{
			if (isElement())
			{
				return new StringBuilder().Append("element(").Append(asElement()).Append(")").ToString();
			}
			
			if (isAttr())
			{
				return new StringBuilder().Append("attr(").Append(asAttr()).Append(")").ToString();
			}
			
			throw SchemaException.err();
		}

		public virtual Boolean eq(XPathFieldAccessor obj)
		{
			// True for the same reference, or when the variant matches and the values are equal by
			// Object.Equals; a null argument gives false.
			return ((((obj != null && (this == obj || (variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)))))) ? 1 : 0) != 0 ? 1 : 0) != 0);
		}

		public override Boolean Equals(Object obj)
		{
			return (((obj is XPathFieldAccessor) && eq((XPathFieldAccessor) obj) ? 1 : 0) != 0);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the variant: variant 0 gives 0*(0-79)+1601 = 1601 and
				// variant 1 gives 1*(1-79)+1601 = 1523. The value's hash is then XORed in, and a
				// result of 0 is replaced by TYPE_HASH as in XPathField.
				int h = variant * (variant - 79) + 1601;
				
				if (value != null)
				{
					h = h ^ (value is String ? ((String) value).GetHashCode() : value.GetHashCode());
				}
				else
				{
					h = h ^ TYPE_HASH;
				}
				
				if (h != 0)
				{
					hash = h;
				}
				else
				{
					hash = TYPE_HASH;
				}
			}
			
			return hash;
		}

		#endregion

		#region Traverser methods
		private class VariantTraverserImpl : VariantTraverser 
		{
			private XPathFieldAccessor that;
			public VariantTraverserImpl(XPathFieldAccessor thisField) 
			{
				that = thisField;
			}
			#region VariantTraverser members
			/// <summary>
			/// Returns the traverser of whichever value is held, while getVariantName reports the
			/// same tag names that typedVariantConstr accepts.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (that.isElement())
				{
					return that.asElement().traverser();
				}
				
				if (that.isAttr())
				{
					return that.asAttr().traverser();
				}
				
				throw SchemaException.err();
			}

			public virtual String getVariantName()
			{
				if (that.isElement())
				{
					return "element";
				}
				
				if (that.isAttr())
				{
					return "attr";
				}
				
				throw SchemaException.err();
			}

			#endregion
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		#endregion

		#region Constr classes
		public class Constr
		{
			private class VariantConstrImpl : VariantConstr 
			{
				private Constr that;
				public VariantConstrImpl(Constr thisField) 
				{
					that = thisField;
				}
				#region VariantConstr members
				/// <summary>
				/// Accepts a single choice, so chosen must still be -1. The name sets the tag and
				/// opens the matching sub-constructor, which the caller fills before calling done.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					SchemaException.ensure((that.chosen == -1 ? 1 : 0) != 0);
					
					if (variantName.Equals("element"))
					{
						that.chosen = 0;
						
						that.elementConstr = XPathStep.constructor();
						return that.elementConstr.asUntyped();
					}
					
					if (variantName.Equals("attr"))
					{
						that.chosen = 1;
						
						that.attrConstr = XPathNameTest.constructor();
						return that.attrConstr.asUntyped();
					}
					
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(String variantName)
				{
					SchemaException.ensure((that.chosen == -1 ? 1 : 0) != 0);
					throw SchemaException.err();
				}

				/// <summary>
				/// Closes the chosen sub-constructor into resultOrNull. Calling done without a
				/// prior choice leaves chosen at -1 and reaches err, and a second done is refused
				/// because resultOrNull is already set.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure((that.resultOrNull == null ? 1 : 0) != 0);
					
					switch (that.chosen)
					{
						case 0:
						{
							that.resultOrNull = XPathFieldAccessor.createElement(that.elementConstr.dispose());
							break;
						}
						
						case 1:
						{
							that.resultOrNull = XPathFieldAccessor.createAttr(that.attrConstr.dispose());
							break;
						}
						
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				#endregion
			}

			#region Fields
			private XPathStep.Constr elementConstr;
			
			private XPathNameTest.Constr attrConstr;
			
			/// <summary>
			/// -1 until a variant is chosen, then 0 for element or 1 for attr.
			/// </summary>
			private int chosen;
			
			private XPathFieldAccessor resultOrNull;

			#endregion

			#region Constructors
			public Constr()
			{
				elementConstr = null;
				attrConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			#endregion

			#region Conversion methods
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			/// <summary>
			/// Returns the value built by done; before done, resultOrNull is null and the ensure
			/// check applies.
			/// </summary>
			public virtual XPathFieldAccessor dispose()
			{
				SchemaException.ensure((resultOrNull != null ? 1 : 0) != 0);
				return resultOrNull;
			}

			#endregion
		}

		#endregion
	}
}
