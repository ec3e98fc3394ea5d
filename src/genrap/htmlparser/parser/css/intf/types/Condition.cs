extern alias vjsharp;

namespace genrap.htmlparser.parser.css.intf.types
{
	using System;
	[vjsharp::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Condition : schema.runtime.datatypes.ImmObject
	{
		public static genrap.htmlparser.parser.css.intf.types.Condition createAttributeCondition(genrap.htmlparser.parser.css.intf.types.AttributeCondition value)
		{
			// The private two-argument constructor rejects a null payload, so each
			// payload-carrying create method fails on null.
			return new genrap.htmlparser.parser.css.intf.types.Condition(variant:  0, value:  value);
		}

		public static genrap.htmlparser.parser.css.intf.types.Condition createSpaceAttrCondition(genrap.htmlparser.parser.css.intf.types.SpaceAttrCondition value)
		{
			return new genrap.htmlparser.parser.css.intf.types.Condition(variant:  1, value:  value);
		}

		public static genrap.htmlparser.parser.css.intf.types.Condition createPipeAttrCondition(genrap.htmlparser.parser.css.intf.types.PipeAttrCondition value)
		{
			return new genrap.htmlparser.parser.css.intf.types.Condition(variant:  2, value:  value);
		}

		public static genrap.htmlparser.parser.css.intf.types.Condition createPseudoClassCondition(genrap.htmlparser.parser.css.intf.types.PseudoClassCondition value)
		{
			return new genrap.htmlparser.parser.css.intf.types.Condition(variant:  3, value:  value);
		}

		public static genrap.htmlparser.parser.css.intf.types.Condition createNegativeCondition()
		{
			// Returns the single instance built in the static constructor instead of a new object.
			// All negative conditions are therefore one reference, and eq accepts them through its
			// reference check.
			return genrap.htmlparser.parser.css.intf.types.Condition.CONST_NEGATIVECONDITION;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public static genrap.htmlparser.parser.css.intf.types.Condition mkAttributeCondition(string name, string valueOrNull)
		{
			// The mk* builders only turn strings into a payload. Checks such as a non-null name
			// happen inside AttributeCondition.create and the other payload types' create methods.
			return genrap.htmlparser.parser.css.intf.types.Condition.createAttributeCondition(genrap.htmlparser.parser.css.intf.types.AttributeCondition.create(name, valueOrNull));
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public static genrap.htmlparser.parser.css.intf.types.Condition mkSpaceAttrCondition(string name, string value)
		{
			return genrap.htmlparser.parser.css.intf.types.Condition.createSpaceAttrCondition(genrap.htmlparser.parser.css.intf.types.SpaceAttrCondition.create(name, value));
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public static genrap.htmlparser.parser.css.intf.types.Condition mkPipeAttrCondition(string name, string value)
		{
			return genrap.htmlparser.parser.css.intf.types.Condition.createPipeAttrCondition(genrap.htmlparser.parser.css.intf.types.PipeAttrCondition.create(name, value));
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public static genrap.htmlparser.parser.css.intf.types.Condition mkPseudoClassCondition(string value)
		{
			return genrap.htmlparser.parser.css.intf.types.Condition.createPseudoClassCondition(genrap.htmlparser.parser.css.intf.types.PseudoClassCondition.create(value));
		}

		public virtual bool isAttributeCondition()
		{
			return this.variant == 0;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.htmlparser.parser.css.intf.types.AttributeCondition asAttributeCondition()
		{
			// Unpacking the wrong variant fails this ensure check before the cast runs, so a
			// mismatch surfaces as a SchemaException rather than an InvalidCastException.
			schema.runtime.err.SchemaException.ensure(this.isAttributeCondition());
			return (genrap.htmlparser.parser.css.intf.types.AttributeCondition)this.value;
		}

		public virtual bool isSpaceAttrCondition()
		{
			return this.variant == 1;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.htmlparser.parser.css.intf.types.SpaceAttrCondition asSpaceAttrCondition()
		{
			schema.runtime.err.SchemaException.ensure(isSpaceAttrCondition());
			return (genrap.htmlparser.parser.css.intf.types.SpaceAttrCondition)this.value;
		}

		public virtual bool isPipeAttrCondition()
		{
			return this.variant == 2;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.htmlparser.parser.css.intf.types.PipeAttrCondition asPipeAttrCondition()
		{
			schema.runtime.err.SchemaException.ensure(isPipeAttrCondition());
			return (genrap.htmlparser.parser.css.intf.types.PipeAttrCondition)this.value;
		}

		public virtual bool isPseudoClassCondition()
		{
			return this.variant == 3;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.htmlparser.parser.css.intf.types.PseudoClassCondition asPseudoClassCondition()
		{
			schema.runtime.err.SchemaException.ensure(isPseudoClassCondition());
			return (genrap.htmlparser.parser.css.intf.types.PseudoClassCondition)this.value;
		}

		public virtual bool isNegativeCondition()
		{
			return this.variant == 4;
		}

		/// <exception cref="ocean.common.ErrException" />
		public virtual void match()
		{
			// Each variant is tested in order, and the method returns on the first match without
			// using the payload. If no variant matches, it throws the error built by Err.errM from
			// this condition.
			if(this.isAttributeCondition() != false)
			{
					return;
			}
			
			if(this.isSpaceAttrCondition() != false)
			{
					return;
			}
			
			if(this.isPipeAttrCondition() != false)
			{
					return;
			}
			
			if(this.isPseudoClassCondition() != false)
			{
					return;
			}
			
			if(this.isNegativeCondition() != false)
			{
					return;
			}
			
			throw ocean.common.Err.errM((object)this);
		}

		/// <exception cref="ocean.common.ErrException" />
		public virtual void matchUnpack()
		{
			// Works like match but also calls the matching as* accessor, which re-checks the
			// variant and casts the payload, then discards the result. The negative variant has no
			// payload to unpack.
			if(this.isAttributeCondition() != false)
			{
					this.asAttributeCondition();
				return;
			}
			
			if(this.isSpaceAttrCondition() != false)
			{
					this.asSpaceAttrCondition();
				return;
			}
			
			if(this.isPipeAttrCondition() != false)
			{
					this.asPipeAttrCondition();
				return;
			}
			
			if(this.isPseudoClassCondition() != false)
			{
					this.asPseudoClassCondition();
				return;
			}
			
			if(this.isNegativeCondition() != false)
			{
					return;
			}
			
			throw ocean.common.Err.errM((object)this);
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public override System.String ToString()
		{
			// Each payload's own ToString is wrapped in the variant's name. An attribute condition
			// with name href and value x prints as attributeCondition({name=href, value=x}).
			if(this.isAttributeCondition() != false)
			{
				return new vjsharp::java.lang.StringBuffer().append("attributeCondition(").append((object)this.asAttributeCondition()).append(")").ToString();
			}
			
			if(this.isSpaceAttrCondition() != false)
			{
				return new vjsharp::java.lang.StringBuffer().append("spaceAttrCondition(").append((object)this.asSpaceAttrCondition()).append(")").ToString();
			}
			
			if(this.isPipeAttrCondition() != false)
			{
				return new vjsharp::java.lang.StringBuffer().append("pipeAttrCondition(").append((object)this.asPipeAttrCondition()).append(")").ToString();
			}
			
			if(this.isPseudoClassCondition() != false)
			{
				return new vjsharp::java.lang.StringBuffer().append("pseudoClassCondition(").append((object)this.asPseudoClassCondition()).append(")").ToString();
			}
			
			if(this.isNegativeCondition() != false)
			{
					return "negativeCondition";
			}
			
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(genrap.htmlparser.parser.css.intf.types.Condition obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Different variants are never equal, even if their payloads would compare equal. A
			// null payload, used only by the negative variant, equals only another null. Other
			// payloads are compared with their Equals, which for the payload types here routes to
			// eq.
			if (this.variant != obj.variant)
				return false;
			if (this.value == null)
				return obj.value == null;
			return obj.value != null && this.value.Equals(obj.value);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is genrap.htmlparser.parser.css.intf.types.Condition) && this.eq((genrap.htmlparser.parser.css.intf.types.Condition)obj);
		}

		public override int GetHashCode()
		{
			if(this.hash == 0)
			{
				// The seed depends only on the variant: 0 gives 1601, 1 gives 1523, 2 gives 1447,
				// 3 gives 1373 and 4 gives 1301. A string payload is hashed with
				// StringImpl.hashCode and any other payload with ObjectImpl.hashCode. The negative
				// condition's null payload instead XORs in TYPE_HASH, giving 1301 ^ 1142656251.
				int val_1 = this.variant * (this.variant - 79) + 1601;
				if(this.value != null)
				{
					System.Object val_2 = this.value;
					val_1 = val_1 ^ ((!(val_2 is string)) ? vjsharp::com.ms.vjsharp.lang.ObjectImpl.hashCode(val_2) : vjsharp::com.ms.vjsharp.lang.StringImpl.hashCode((string)val_2));
				}
				else
				{
						val_1 = val_1 ^ (TYPE_HASH);
				}
				
				// A zero mix is stored as TYPE_HASH, so 0 still means not computed.
				this.hash = ((val_1 == 0) ? TYPE_HASH : (val_1));
			}
			
			return this.hash;
		}

		[vjsharp::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[vjsharp::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			vjsharp::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Payload-free constructor, called from the static constructor for variant 4. value stays
		/// null.
		/// </summary>
		private Condition(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private Condition(int variant, System.Object value)
		{
			this.hash = 0;
			// A null payload is rejected before variant and value are assigned.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		static Condition()
		{
			// Builds the one shared negative-condition instance that createNegativeCondition
			// returns.
			genrap.htmlparser.parser.css.intf.types.Condition.CONST_NEGATIVECONDITION = new genrap.htmlparser.parser.css.intf.types.Condition(variant:  4);
		}

		private const int TYPE_HASH = 1142656251;

		private int hash;

		private static readonly genrap.htmlparser.parser.css.intf.types.Condition CONST_NEGATIVECONDITION;

		private readonly int variant;

		private readonly System.Object value;
	}
}
