/*
 * Represents an immutable XPath step as a two-way variant. A thisStep carries no value and is a
 * single shared instance, while a nameTest carries a non-null XPathNameTest. The integer variant
 * tag selects the case, and the is and as methods, match, ToString, equality, hashing and the
 * traverser all branch on it. Constr builds a step from the variant callbacks in XPathStepConstr:
 * exactly one variant is chosen, a nameTest opens a nested XPathNameTest constructor, and done
 * produces the result that dispose returns. XPathStepTraverser reports the variant name and, for a
 * nameTest, the traverser of its value.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformatold.types.xml
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XPathStep:ImmObject
	{
		public static readonly Schema SCHEMA = XPathTypesSchema.SCHEMA;

		public const String TYPE_NAME = "XPathStep";

		private const int TYPE_HASH = 1156829449;

		/** hashCode cached.<br><tt>0</tt> means not computed. */
		private int hash = 0;

		/// <summary>
		/// Every thisStep value is this one instance, so comparing two thisSteps takes the identity
		/// shortcut in eq.
		/// </summary>
		private static readonly XPathStep CONST_THISSTEP = new XPathStep(0);
		/**<tt>0</tt> means thisStep*/
		private readonly int variant;

		/**optional*/
		private readonly Object value;


		private XPathStep(int variant)
		{
			this.variant = variant; this.value = null;
		}

		/// <summary>
		/// Only variants with a value use this constructor, and it refuses a null value.
		/// </summary>
		private XPathStep(int variant, Object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant; this.value = value;
		}


		public static XPathStep createThisStep() {return CONST_THISSTEP;}
		public static XPathStep createNameTest(XPathNameTest value) {return new XPathStep(1, value);}

		public virtual bool isThisStep() {return this.variant==0;}
		public virtual bool isNameTest() {return this.variant==1;}

		/// <summary>
		/// Throws unless the variant is nameTest, so callers check isNameTest first.
		/// </summary>
		public virtual XPathNameTest asNameTest() {SchemaException.ensure(this.isNameTest());return (XPathNameTest)this.value;}

		/// <summary>
		/// Both match methods throw through Err.errM for any tag other than 0 or 1. matchUnpack
		/// also calls asNameTest for a nameTest and discards the result.
		/// </summary>
		public virtual void match()
		{
			if (isThisStep()) return;else
			if (isNameTest()) return;else
				throw Err.errM(this);
		}

		public virtual void matchUnpack()
		{
			if (isThisStep()) return;else
			if (isNameTest()) {XPathNameTest unpackedValue=asNameTest();}else
				throw Err.errM(this);
		}


		public override String ToString()
		{
			if (this.isThisStep()) return "thisStep";
			else if (this.isNameTest()) return new java.lang.StringBuffer().append("nameTest(").append((Object)this.asNameTest()).append(")").ToString();
			else throw SchemaException.err();
		}


		public virtual bool eq(XPathStep obj)
		{
			if (obj == null)
				return false;
			if (this == obj) //performance
				return true;
			// Two steps are equal only when their tags match and their values are both absent or
			// equal by Equals.
			return (this.variant==obj.variant &&
				(this.value==null ? obj.value==null : (obj.value!=null && this.value.Equals(obj.value))));
		}

		/**Structural equality.*/
		public override bool Equals(Object obj)
		{
			return ((obj is XPathStep) && (this.eq((XPathStep)obj)));
		}

		/**If all fields are immutable and primitive values are not converted, hashCode is persistent (never changes for an object instance).*/
		public override int GetHashCode()
		{
			if (this.hash == 0) {
				// Example: variant 0 gives the base 1601, and variant 1 gives 1*(1-79)+1601 =
				// 1523. The value's hash is then mixed in, or TYPE_HASH when there is no value.
				int hash = variant*(variant-79)+1601; //some random base number for each variant
				if (value != null) {
					hash ^= value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value);
				} else {
					hash ^= TYPE_HASH;
				}
				// Zero marks an uncomputed hash, so a computed result of zero is stored as
				// TYPE_HASH.
				this.hash = (hash==0 ? TYPE_HASH : hash);
			}
			return this.hash;
		}


		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new XPathStepTraverser(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}


		/**
	 * Constructs {@link XPathStep} imperatively.
	 */
		public class Constr
		{
			private XPathNameTest.Constr nameTestConstr = null;
			/**<tt>-1</tt> means none chosen yet*/
			private int chosen = -1;
			private XPathStep resultOrNull = null;

			public Constr(){}//defeat java and C# obvious-constructor-warning
			

			/**Implemented in the imperative style: this influences subsequent calls.*/
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new XPathStepConstr(this));
			}

			public virtual XPathStep dispose()
			{
				SchemaException.ensure(resultOrNull!=null);
				return resultOrNull;
			}


			[JavaFlags(32)]
			public class XPathStepConstr:VariantConstr
			{
				[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private XPathStep.Constr constr;
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					// A variant may be chosen only once per constructor, so a second choice of
					// either kind throws.
					SchemaException.ensure(this.constr.chosen==-1);
					// nameTest is the only variant with a value, and the caller must complete the
					// returned constructor before calling done.
					if (StringImpl.equals(variantName, "nameTest")) {
						this.constr.chosen = 1;
						this.constr.nameTestConstr = XPathNameTest.constructor();
						return this.constr.nameTestConstr.asUntyped();
					} else {
						throw SchemaException.err();
					}
				}

				public virtual void untypedVariantConstr(String variantName)
				{
					SchemaException.ensure(this.constr.chosen==-1);
					if (StringImpl.equals(variantName, "thisStep")) {
						this.constr.chosen = 0;

					} else {
						throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					// done may run only once, and with no variant chosen it throws in the default
					// case.
					SchemaException.ensure(this.constr.resultOrNull==null);

					switch (this.constr.chosen) {
					case 0:
						this.constr.resultOrNull = createThisStep();
						break;
					case 1:
						// The nested XPathNameTest constructor is disposed here, so its own
						// construction must already be finished.
						this.constr.resultOrNull = createNameTest(this.constr.nameTestConstr.dispose());
						break;
					default:
						throw SchemaException.err();
					}
				}
				
				public XPathStepConstr(XPathStep.Constr constr){this.constr = constr;}
			}
		}

		[JavaFlags(32)]
		public class XPathStepTraverser:VariantTraverser
		{
			[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private XPathStep step;
			public virtual SchemaTraverser tryGetValue()
			{
				// A null result means the chosen variant has no value.
				if (this.step.isThisStep()) return null;
				else if (this.step.isNameTest()) return this.step.asNameTest().traverser();
				else throw SchemaException.err();
			}

			public virtual String getVariantName()
			{
				// These names match the ones accepted by typedVariantConstr and
				// untypedVariantConstr.
				if (this.step.isThisStep()) return "thisStep";
				else if (this.step.isNameTest()) return "nameTest";
				else throw SchemaException.err();
			}
			
			public XPathStepTraverser(XPathStep step){this.step = step;}
		}
	}
}
