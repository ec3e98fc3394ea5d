/*
 * ForExprVal is an immutable two-way choice that holds either a ForExpr (variant 0) or a reference
 * string (variant 1), and its value is never null. The static create methods fix the variant. Each
 * isX reports the variant, and the matching asX returns the value but fails unless its isX holds.
 * Constr builds a value step by step: its VariantBuilder picks a variant by name, hands out a
 * constructor for that variant's value and, on done, wraps the result so dispose can return it.
 * ValueTraverser walks the other way, reporting the same variant names and a traverser for the
 * held value.
 */
namespace genrap.fileformatold.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ForExprVal : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ForExprVal));
		public const string TYPE_NAME = "ForExprVal";
		private const int TYPE_HASH = 1832515587;
		/// <summary>
		/// Cached hash code. 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		/// <summary>
		/// 0 for a ForExpr and 1 for a reference string. The private constructor is only reached
		/// through the two factories, so no other code is produced, and the branching methods throw
		/// on any other.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		
		private ForExprVal(int variant, object value)
		{
			hash = 0;
			// Both factories pass through this check, so value is never null after construction.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static ForExprVal createForExpr(ForExpr value)
		{
			return new ForExprVal(0, value);
		}
		
		public static ForExprVal createRef(string value)
		{
			return new ForExprVal(1, value);
		}
		
		public virtual bool isForExpr()
		{
			return variant == 0;
		}
		
		public virtual ForExpr asForExpr()
		{
			schema.runtime.err.SchemaException.ensure(isForExpr());
			return ((ForExpr) value);
		}
		
		public virtual bool isRef()
		{
			return variant == 1;
		}
		
		public virtual string asRef()
		{
			schema.runtime.err.SchemaException.ensure(isRef());
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
		}
		
		/// <summary>
		/// Only checks that the variant is one of the two known codes. It throws through Err.errM
		/// for any other code and does nothing otherwise.
		/// </summary>
		public virtual void  match()
		{
			if (isForExpr());
			else if (isRef());
			else
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Performs the same check as match, but also runs the matching accessor, whose ensure
		/// re-checks the variant.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isForExpr())
			{
				asForExpr();
			}
			else if (isRef())
			{
				asRef();
			}
			else
				throw ocean.common.Err.errM(this);
		}
		
		public override string ToString()
		{
			// A reference value built from "x" prints as ref(x). A ForExpr value prints as
			// forExpr(...) around the ForExpr's own text.
			if (isForExpr())
			{
				return new java.lang.StringBuffer().append("forExpr(").append(asForExpr()).append(")").ToString();
			}
			else if (isRef())
			{
				return new java.lang.StringBuffer().append("ref(").append(asRef()).append(")").ToString();
			}
			else
				throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(ForExprVal obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Equal only when both the variant code and the held value match by Equals, so a
			// ForExpr value and a reference value are never equal.
			return variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
		
		public override bool Equals(object obj)
		{
			return obj is ForExprVal && eq((ForExprVal) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the variant alone: variant 0 gives 0*(0-79)+1601 = 1601 and
				// variant 1 gives 1*(1-79)+1601 = 1523, so the two variants start apart even when
				// their values hash alike. String values hash through the Java string rule and
				// other values through the Java object rule.
				int hashCode = variant * (variant - 79) + 1601;
				if (value != null)
					hashCode = hashCode ^ (value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				else
					hashCode ^= TYPE_HASH;
				// A result of 0 is replaced by TYPE_HASH, so the cached value is never 0 and the
				// check above does not recompute it on every call.
				hash = hashCode == 0?TYPE_HASH:hashCode;
			}
			return hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new ValueTraverser(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			private ForExpr.Constr forExprConstr;
			private schema.runtime.accessors.constructors.SimpleConstr refConstr;
			/// <summary>
			/// Holds -1 until typedVariantConstr picks a variant, then 0 for forExpr or 1 for ref,
			/// matching ForExprVal's variant codes.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Set by VariantBuilder.done. dispose refuses to return before that.
			/// </summary>
			private ForExprVal resultOrNull;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				forExprConstr = null;
				refConstr = null;
				chosen = - 1;
				resultOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantBuilder(this));
			}
			
			public virtual ForExprVal dispose()
			{
				schema.runtime.err.SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class VariantBuilder : schema.runtime.accessors.constructors.VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private Constr owner;
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
				{
					// A variant may be chosen only once per Constr. A second call fails here
					// before any state changes.
					schema.runtime.err.SchemaException.ensure(owner.chosen == - 1);
					// Names are compared exactly, so only forExpr and ref are accepted. The chosen
					// code and its sub-constructor are stored so that done can read the result
					// back.
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "forExpr"))
					{
						owner.chosen = 0;
						owner.forExprConstr = ForExpr.constructor();
						return owner.forExprConstr.asUntyped();
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "ref"))
					{
						owner.chosen = 1;
						owner.refConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.refConstr);
					}
					else
						throw schema.runtime.err.SchemaException.err();
				}
				
				public virtual void  untypedVariantConstr(string variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == - 1);
					// Any call that passes the check still throws, so a variant of this type is
					// only chosen through typedVariantConstr.
					throw schema.runtime.err.SchemaException.err();
				}
				
				public virtual void  done()
				{
					// done may run only once. It takes the finished value from the dispose of
					// whichever sub-constructor typedVariantConstr created, and it fails if no
					// variant was chosen.
					schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						
						case 0: 
							owner.resultOrNull = ForExprVal.createForExpr(owner.forExprConstr.dispose());
							break;
						
						case 1: 
							// The ref value comes from a SimpleConstr and is read back as a
							// string.
							owner.resultOrNull = ForExprVal.createRef(owner.refConstr.dispose().asString());
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				public VariantBuilder(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class ValueTraverser : schema.runtime.accessors.traversers.VariantTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private ForExprVal owner;
			
			/// <summary>
			/// Returns the held ForExpr's own traverser. For a reference, it wraps the string as a
			/// SimpleVal string, so the string is walked like any simple value.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				if (owner.isForExpr())
				{
					return owner.asForExpr().traverser();
				}
				else if (owner.isRef())
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.asRef()));
				}
				else
					throw schema.runtime.err.SchemaException.err();
			}
			
			/// <summary>
			/// Reports the same names that VariantBuilder.typedVariantConstr accepts.
			/// </summary>
			public virtual string getVariantName()
			{
				if (owner.isForExpr())
				{
					return "forExpr";
				}
				else if (owner.isRef())
				{
					return "ref";
				}
				else
					throw schema.runtime.err.SchemaException.err();
			}
			public ValueTraverser(ForExprVal owner)
			{
				this.owner = owner;
				if (owner == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
