/*
 * Represents a chart axis label as an immutable tagged value with three variants. Two of them,
 * default and unknownVariant, carry no data and are shared instances, and the third, custom, holds
 * a string. The variant number 0, 1 or 2 drives every query, comparison, hash and text form. The
 * nested Traverser names the variant and exposes the custom string, and the nested Constr rebuilds
 * a label from one variant choice followed by done and dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.document;
using java.lang;
using ocean.common;

namespace genrap.fileformat.types.document
{
	public class RSChartAxisLabel : ImmObject
	{
		
		[SuppressMessage("JavaLangue.VJSharp2CS", "V2CS0300:class is using static constructor which is not guaranteed to be triggered by Chsarp runtime. Consider moving static initialization into another method and adding static constructor EXISTS marker to it."), SuppressMessage("JavaLangue.VJSharp2CS", "V2CS0301:assigning schema to public static field which is not guaranteed to be initialized by Chsarp runtime. Consider correcting initalization.")]
		public static readonly Schema SCHEMA = new Schema(typeof(RSChartAxisLabel));
		
		public const string TYPE_NAME = "RSChartAxisLabel";
		
		private const int TYPE_HASH = 545707574;

		/// <summary> Memberwise hashcode computed once. Zero hash code if not yet computed.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Single shared instances, so createDefault and createUnknownVariant each always return
		/// the same object, and eq's identity check settles them at once.
		/// </summary>
		private static readonly RSChartAxisLabel CONST_DEFAULT = new RSChartAxisLabel(0);
		
		private static readonly RSChartAxisLabel CONST_UNKNOWNVARIANT = new RSChartAxisLabel(2);
		
		private readonly int variant;
		
		private readonly object value;

		private RSChartAxisLabel(int variant)
		{
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// For the data-carrying variant; a null value throws, so createCustom(null) fails.
		/// </summary>
		private RSChartAxisLabel(int variant, object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static RSChartAxisLabel createDefault()
		{
			return RSChartAxisLabel.CONST_DEFAULT;
		}
		
		public static RSChartAxisLabel createCustom(string value)
		{
			return new RSChartAxisLabel(1, value);
		}
		
		public static RSChartAxisLabel createUnknownVariant()
		{
			return RSChartAxisLabel.CONST_UNKNOWNVARIANT;
		}
		
		public bool isDefault()
		{
			return this.variant == 0;
		}
		
		public bool isCustom()
		{
			return this.variant == 1;
		}

		/// <summary>
		/// Throws unless the variant is custom, then casts the stored value back to string.
		/// </summary>
		public string asCustom()
		{
			SchemaException.ensure(isCustom());

			return (string) this.value;
		}
		
		public bool isUnknownVariant()
		{
			return this.variant == 2;
		}
		
		/// <summary>
		/// All branches are empty; the only effect is to throw through Err.errM for a variant
		/// outside 0 to 2.
		/// </summary>
		public void match() 
		{
			if (isDefault())
			{
			}
			else if (isCustom())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Differs from match only by reading the custom value through asCustom.
		/// </summary>
		public void matchUnpack() 
		{
			if (isDefault())
			{
			}
			else if (isCustom())
			{
				this.asCustom();
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override string ToString() 
		{
			if (isDefault()) return "default";
			if (isCustom()) return new StringBuffer().append("custom(").append(asCustom()).append(")").ToString();
			if (isUnknownVariant()) return "unknownVariant"; 
			throw SchemaException.err();
		}
		
		public bool eq(RSChartAxisLabel obj)
		{
			if (obj == null)
				return false;

			if (this == obj)
				return true;


			// Needs the same variant and equal values; the value-less variants both hold null, so
			// for them the variant alone decides.
			return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
		}
		
		public override bool Equals(object obj)
		{
			return ((obj is RSChartAxisLabel) && eq((RSChartAxisLabel) obj));
		}
		
		/// <summary>
		/// Starts from variant * (variant - 79) + 1601, giving 1601 for default, 1523 for custom
		/// and 1447 for unknownVariant. It then XORs in the string's hash for custom, or TYPE_HASH
		/// for the others. A result of 0 is stored as TYPE_HASH, so zero keeps meaning not
		/// computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = (variant * (variant - 79)) + 1601;
				if (this.value != null)
				{
					object value = this.value;
					h ^= (value is string ? ((string) value).GetHashCode() : value.GetHashCode()); 
				}
				else 
				{
					h = h ^ RSChartAxisLabel.TYPE_HASH;
				}
				this.hash = h != 0 ? h : RSChartAxisLabel.TYPE_HASH;
			}
			return this.hash;
		}
			
		public SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}
		
		public class Traverser : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSChartAxisLabel label;
		
			/// <summary>
			/// Only custom has a value to expose; the other two variants give null.
			/// </summary>
			public SchemaTraverser tryGetValue()
			{
				if (this.label.isDefault()) 
				{
					return null;
				}
				else if (this.label.isCustom()) 
				{
					return new SchemaTraverser(SimpleVal.createString(this.label.asCustom()));
				}
				else if (this.label.isUnknownVariant()) 
				{
					return null;
				}
				throw SchemaException.err();
			}
		
			public string getVariantName()
			{
				if (this.label.isDefault()) 
				{
					return "default";
				}
				else if (this.label.isCustom()) 
				{
					return "custom";
				}
				else if (this.label.isUnknownVariant()) 
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			public Traverser(RSChartAxisLabel label) 
			{ 
				this.label = label; 
			}
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>
		/// chosen stays -1 until a variant is picked, and resultOrNull is set by done and read by
		/// dispose. The order is one choice, then done, then dispose.
		/// </summary>
		public class Constr
		{
			private int chosen;
			private RSChartAxisLabel resultOrNull;
			private SimpleConstr customConstr;
			
			[SuppressMessage("JavaLangue.VJSharp2CS", "V2CS0311:assignation of inner class will result in compile error. Code review needed (removing qualifier).")]
			public Constr():base()
			{
				this.customConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
		
			public UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantAdapter(this));
			}
		
			public RSChartAxisLabel dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
	
			[SuppressMessage("JavaLangue.VJSharp2CS", "V2CS0310:Passing this in constructor and then using the link in its body.")]
			public class VariantAdapter : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private RSChartAxisLabel.Constr constr;
		
				/// <summary>
				/// Custom is the only variant with data and the only name accepted here. The
				/// returned constructor must hold the string before done reads it, and picking a
				/// variant a second time throws.
				/// </summary>
				public UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.constr.chosen == -1);
					if ( variantName.Equals("custom"))
					{
						this.constr.chosen = 1;
						this.constr.customConstr = SimpleConstr.create();
						return new UntypedConstr(this.constr.customConstr);
					}
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Accepts only the value-less variant names; custom or any other name throws.
				/// </summary>
				public void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.constr.chosen == -1);
					if (variantName.Equals("default"))
						this.constr.chosen = 0;
					else if (variantName.Equals("unknownVariant"))
						this.constr.chosen = 2;
					else
						throw SchemaException.err();
				}
				
				/// <summary>
				/// Builds the result from chosen. It throws if no variant was picked, with chosen
				/// still -1, or if done already ran, and for custom it disposes the string
				/// constructor here.
				/// </summary>
				public void done()
				{
					{
						SchemaException.ensure(this.constr.resultOrNull == null);
						switch (this.constr.chosen)
						{
							case (int) (0):
							{
								this.constr.resultOrNull = RSChartAxisLabel.createDefault();
								break;
							}
							case (int) (1):
							{
								this.constr.resultOrNull = RSChartAxisLabel.createCustom(this.constr.customConstr.dispose().asString());
								break;
							}
							case (int) (2):
							{
								this.constr.resultOrNull = RSChartAxisLabel.createUnknownVariant();
								break;
							}
							default:
							{
								throw SchemaException.err();
							}
	                    
						}
					}
				}
				public VariantAdapter(RSChartAxisLabel.Constr constr) 
				{ 
					this.constr = constr; 
				}
			}
		
		}
	}
}
