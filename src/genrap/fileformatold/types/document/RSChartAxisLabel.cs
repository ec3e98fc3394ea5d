/*
 * Represents an axis label as a two-case value: a default case with no payload and a custom case
 * carrying text. The variant number (0 default, 1 custom) decides which accessors succeed.
 * createDefault always returns one shared instance, while createCustom makes a new one each time.
 * Constr and VariantConstrImpl let the schema runtime pick a case by name and build the value.
 * VariantTraverserImpl reports the case name and payload back under the same names.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using ocean.common;

namespace genrap.fileformatold.types.document
{
    
	///	<summary>
	///	<para>Javadoc comment: 
	///	 etykieta lub stała, jeśli label jest null</para>
	///	</summary>
	public class RSChartAxisLabel : ImmObject
	{
		
	public static readonly Schema SCHEMA = new Schema(typeof(RSChartAxisLabel));
		
	public const String TYPE_NAME = "RSChartAxisLabel";
		
	private const int TYPE_HASH = 545707574;
		
	/// <summary>
	/// Cached hash, where zero means not yet computed.
	/// </summary>
	private int hash;

		/// <summary>
		/// createDefault returns this one instance, so all default labels are the same object and
		/// eq returns on the reference check.
		/// </summary>
		private static readonly RSChartAxisLabel CONST_DEFAULT = new RSChartAxisLabel(0);

		private readonly int variant;
		private readonly Object value;

		private RSChartAxisLabel(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Because of the null check, createCustom(null) throws, so a custom label always carries
		/// text.
		/// </summary>
		private RSChartAxisLabel(int variant, Object value)
		{
			hash = 0;
			SchemaException.ensure((value) != (null));
			this.variant = variant;
			this.value = value;
		}
		public static RSChartAxisLabel createDefault()
		{
			return RSChartAxisLabel.CONST_DEFAULT;
		}
		public static RSChartAxisLabel createCustom(String value)
		{
			return new RSChartAxisLabel(1, value);
		}
		public virtual bool isDefault()
		{
			return ((variant) == (0));
		}
		public virtual bool isCustom()
		{
			return ((variant) == (1));
		}
		/// <summary>
		/// Throws unless this is the custom case; the cast is to String because createCustom stores
		/// only strings.
		/// </summary>
		public virtual String asCustom()
		{
			SchemaException.ensure(isCustom());
			return (String)value;
		}
		/// <summary>
		/// Throws through Err.errM when the variant is neither known case. matchUnpack also reads
		/// the custom payload.
		/// </summary>
		public virtual void match()
		{
			if (isDefault())
			{
				return;
			}
			if (isCustom())
			{
				return;
			}
			throw Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			if (isDefault())
			{
				return;
			}
			if (isCustom())
			{
				asCustom();
				return;
			}
			throw Err.errM(this);
		}
		public override String ToString()
		{
			if (isDefault())
			{
				return "default";
			}
			if (isCustom())
			{
				return new java.lang.StringBuffer().append("custom(").append(asCustom()).append(")").ToString();
			}
			throw SchemaException.err();
		}
		/// <summary>
		/// Equal when the variants match and the payloads are both null or equal by Equals. A
		/// default label never equals a custom one because their variants differ.
		/// </summary>
		public virtual bool eq(RSChartAxisLabel obj)
		{
			if ((obj) == (null))
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				if ((this.value) != (null))
				{
					Object value1 = this.value;
					Object value2 = obj.value;
					if ((value1) == (null))
					{
						return ((value2) == (null));
					}
					if ((value2) == (null))
					{
						return false;
					}
					return value1.Equals(value2);
				}
				else
				{
					if ((obj.value) == (null))
					{
						return true;
					}
				}
			}
			return false;
		}
		public override bool Equals(Object obj)
		{
			return (((obj) is RSChartAxisLabel) && eq((RSChartAxisLabel)obj));
		}
		/// <summary>
		/// Example: variant 0 gives 0*(0-79)+1601 = 1601, XORed with TYPE_HASH because it has no
		/// payload. Variant 1 gives 1*(1-79)+1601 = 1523, XORed with the text's hash. A zero result
		/// is replaced by TYPE_HASH to keep the cache check valid.
		/// </summary>
		public override int GetHashCode()
		{
			if ((hash) == (0))
			{
				int h = variant * (variant - 79) + 1601;
				if ((value) != (null))
				{
					Object v = value;
					h ^= ((!((v) is String)) ? (com.ms.vjsharp.lang.ObjectImpl.hashCode(v)) : (com.ms.vjsharp.lang.StringImpl.hashCode((String)v)));
				}
				else
				{
					h ^= RSChartAxisLabel.TYPE_HASH;
				}
				hash = (((h) != (0)) ? (h) : (RSChartAxisLabel.TYPE_HASH));
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}
        /// <summary>
        /// chosen stays -1 until a case is picked; done fills resultOrNull and dispose reads it.
        /// </summary>
        public class Constr
        {
			
			private SimpleConstr customConstr;
			
			private int chosen;
			
			private RSChartAxisLabel resultOrNull;

			public Constr()
			{
				customConstr = null;
				chosen = -1;
				resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual RSChartAxisLabel dispose()
			{
				SchemaException.ensure((resultOrNull) != (null));
				return resultOrNull;
			}
            public class VariantConstrImpl : VariantConstr
            {
                private Constr owner;

                /// <summary>
                /// "custom" is the only case with a payload, so it is the only name accepted here,
                /// and it returns a simple builder for the text. Choosing a case a second time
                /// throws, because chosen must still be -1.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    SchemaException.ensure((owner.chosen) == (-1));
                    if (variantName.Equals("custom"))
                    {
                        owner.chosen = 1;
                        owner.customConstr = SimpleConstr.create();
                        return new UntypedConstr(owner.customConstr);
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Accepts only "default", the case with no payload, and also throws once a case is
                /// already chosen.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure((owner.chosen) == (-1));
                    if (variantName.Equals("default"))
                    {
                        owner.chosen = 0;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Throws if run twice or if no case was chosen. For custom it reads the finished
                /// text builder, so that builder must be complete first.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure((owner.resultOrNull) == (null));
                    int chosenVariant = owner.chosen;
                    if (chosenVariant.Equals(0))
                    {
                        owner.resultOrNull = RSChartAxisLabel.createDefault();
                    }
                    else
                    {
                        if (chosenVariant.Equals(1))
                        {
                            owner.resultOrNull = RSChartAxisLabel.createCustom(owner.customConstr.dispose().asString());
                        }
                        else
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                public VariantConstrImpl(RSChartAxisLabel.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }
        public class VariantTraverserImpl : VariantTraverser
        {
            private RSChartAxisLabel owner;

            /// <summary>
            /// The default case has no payload, so null is returned instead of a traverser.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (owner.isDefault())
                {
                    return null;
                }
                if (owner.isCustom())
                {
                    return new SchemaTraverser(SimpleVal.createString(owner.asCustom()));
                }
                else
                {
                    throw SchemaException.err();
                }
            }
            /// <summary>
            /// These names match the ones VariantConstrImpl accepts, so a traversed label can be
            /// rebuilt.
            /// </summary>
            public virtual String getVariantName()
            {
                if (owner.isDefault())
                {
                    return "default";
                }
                if (owner.isCustom())
                {
                    return "custom";
                }
                else
                {
                    throw SchemaException.err();
                }
            }


            public VariantTraverserImpl(RSChartAxisLabel owner)
            {
                this.owner = owner;
            }
		}
	}
}
