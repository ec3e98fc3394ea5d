/*
 * Builds and reads an immutable tagged union of four expression kinds: global (an RSQueryVarRef),
 * local (a NewLocalExpr), error (a string) and unknownVariant (no payload). An integer tag and one
 * object payload hold the state; create factories set them, and each is/as pair checks the tag
 * before casting the payload back. Equality compares the tag, then the payload, and the hash is
 * computed once and cached. ValueTraverser exposes the variant name and payload for generic
 * walking. Constr builds an instance in steps: choose one variant, fill its child builder, call
 * done, then dispose.
 */
namespace genrap.fileformat.types.document
{

using System;
using System.ComponentModel;

using schema.runtime;

using schema.runtime.err;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

using schema.runtime.datatypes;
using schema.runtime.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


using genrap.fileformat.types.query;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprKind : ImmObject
{
    
    //
    // Static
    //
	
	public static readonly Schema SCHEMA = new Schema(typeof(ExprKind));
	public const System.String TYPE_NAME = "ExprKind";
	
	/// <summary>
	/// Mixed into the hash of the payload-free variant, and used in place of any hash that comes
	/// out as zero.
	/// </summary>
	private const int TYPE_HASH = -1859794103;
	
	
	//
	// Methods
	//

	private int hash;
	
	/// <summary>
	/// Only used for the shared unknownVariant instance at the bottom of the class.
	/// </summary>
	private ExprKind(int variant)
	{
		this.hash = 0;
		this.variant = variant;
		value = null;
	}
	
	private ExprKind(int variant, Object value)
	{
		this.hash = 0;
		// Payload variants must carry a non-null value, so the as-accessors can cast directly.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	/// <summary>
	/// Tags 0 to 3 here match the is checks below and the chosen codes in Constr.
	/// </summary>
	public static ExprKind createGlobal(RSQueryVarRef value)
	{
		return new ExprKind(0, value);
	}
	
	public static ExprKind createLocal(NewLocalExpr value)
	{
		return new ExprKind(1, value);
	}
	
	public static ExprKind createError(System.String value)
	{
		return new ExprKind(2, value);
	}
	
	public static ExprKind createUnknownVariant()
	{
		// Shared instance for the only payload-free variant.
		return CONST_UNKNOWNVARIANT;
	}
	
	/// <summary>
	/// Shortcut that builds the NewLocalExpr from text and kind first, then wraps it as a local
	/// variant.
	/// </summary>
	public static ExprKind mkLocal(System.String text, NewLocalExprKind kind)
	{
		return createLocal(NewLocalExpr.create(text, kind));
	}
	
	public virtual bool isGlobal()
	{
		return variant == 0;
	}
	
	public virtual RSQueryVarRef asGlobal()
	{
		// Fails on the wrong variant instead of producing a bad cast.
		SchemaException.ensure(isGlobal());

		return (RSQueryVarRef)value;
	}
	
	public virtual bool isLocal()
	{
		return variant == 1;
	}
	
	public virtual NewLocalExpr asLocal()
	{
		SchemaException.ensure(isLocal());

		return (NewLocalExpr)value;
	}
	
	public virtual bool isError()
	{
		return variant == 2;
	}
	
	public virtual System.String asError()
	{
		SchemaException.ensure(isError());

		return (System.String)value;
	}
	
	public virtual bool isUnknownVariant()
	{
		return variant == 3;
	}
	
	/// <summary>
	/// Only checks that the tag is one of the four known values, without touching the payload; any
	/// other tag throws the error built by ocean.common.Err.errM.
	/// </summary>
	public virtual void match()
	{
		if(isGlobal()) {
			// DO NOTHING
			//
		}
		else if(isLocal()) {
			// do nothing
			//
		}
		else if(isError()) {
			// do nothing
			//
		}
		else if(isUnknownVariant()) {
			// do nothing
			//
		}
		else {
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Runs each payload accessor, so a payload of the wrong type fails here.
	/// </summary>
	public virtual void matchUnpack()
	{
		if(isGlobal()) {
			asGlobal();
		}
		else if(isLocal()) {
			asLocal();
		}
		else if(isError()) {
			asError();
		}
		else if(isUnknownVariant()) {
			// do nothing
			//
		}
		else {
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Output is the variant name with its payload in parentheses, so an error holding "x" prints
	/// as "error(x)".
	/// </summary>
	public override System.String ToString()
	{
		if(isGlobal())
			return new java.lang.StringBuffer().append("global(").append((object)asGlobal()).append(")").ToString();
		if(isLocal())
			return new java.lang.StringBuffer().append("local(").append((object)asLocal()).append(")").ToString();
		if(isError())
			return new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
		if(isUnknownVariant())
			return "unknownVariant";
		throw SchemaException.err();
	}
	
	public virtual bool eq(ExprKind obj)
	{
		if(obj == null)
			return false;
		else if((object)this == (object)obj)
			return true;
		else if(variant != obj.variant)
			return false;
		// Same tag, then payload equality; the null branch covers unknownVariant only.
		return value == null ? obj.value == null : obj.value != null && value.Equals(obj.value);
	}
	
	public override bool Equals(System.Object obj)
	{
		return obj is ExprKind && eq((ExprKind)obj);
	}
	
	/// <summary>
	/// Fields are readonly, so the cached value cannot go stale once stored.
	/// </summary>
	public override int GetHashCode()
	{
		if(hash == 0) {
			// Per-tag seed; for variant 2 this is 2*(2-79)+1601 = 1447.
			int hash1 = variant * (variant - 79) + 1601;
			if(value != null) {
				Object o = value;
				// String payloads (error text) hash through StringImpl to follow the Java string
				// hash.
				hash1 = hash1 ^ (o is System.String ? StringImpl.hashCode((System.String)o) : ObjectImpl.hashCode(o));
			}
			else
				hash1 = hash1 ^ TYPE_HASH;
			// Zero is the "not cached" marker, so it is never stored as a result.
			hash = hash1 != 0 ? hash1 : TYPE_HASH;
		}
		
		return hash;
	}
	
	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(new ValueTraverser(this));
	}
	
	[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	public class ValueTraverser : VariantTraverser
	{
	[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
	private ExprKind owner;
		
		/// <summary>
		/// Payload variants return the payload's own traverser. Error text is wrapped as a simple
		/// string value, and unknownVariant returns null to show there is no payload.
		/// </summary>
		public virtual SchemaTraverser tryGetValue()
		{
			if(((owner)).isGlobal())
				return ((owner)).asGlobal().traverser();
			else if(((owner)).isLocal())
				return ((owner)).asLocal().traverser();
			else if(((owner)).isError())
				return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(((owner)).asError()));
			else if(((owner)).isUnknownVariant())
				return null;
			else
				throw SchemaException.err();
		}
		
		/// <summary>
		/// These names are the same strings that ValueConstr accepts when a variant is chosen.
		/// </summary>
		public virtual System.String getVariantName()
		{
			if(((owner)).isGlobal())
				return "global";
			else if(((owner)).isLocal())
				return "local";
			else if(((owner)).isError())
				return "error";
			else if(((owner)).isUnknownVariant())
				return "unknownVariant";
			else
				throw SchemaException.err();
		}
		
		public ValueTraverser(ExprKind a)
		{
			owner = a;
			// getClass on null throws, which rejects a null owner.
			if(a == null)
				ObjectImpl.getClass(a);
		}
	}
	
	[JavaFlags(25)]
	public static Constr constructor()
	{
		return new Constr();
	}
	
	[JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// Only the child builder for the chosen variant is ever set; the other two stay null.
		/// </summary>
		private RSQueryVarRef.Constr globalConstr;
		
		private NewLocalExpr.Constr localConstr;
		
		private schema.runtime.accessors.constructors.SimpleConstr errorConstr;
		
		/// <summary>
		/// -1 until a variant is chosen; a second choice is rejected.
		/// </summary>
		private int chosen;
		
		/// <summary>
		/// Set once by done and returned by dispose.
		/// </summary>
		private ExprKind resultOrNull;
		
		[JavaFlags(2)]
		public Constr()
		{
			globalConstr = null;
			localConstr = null;
			errorConstr = null;
			chosen = -1;
			resultOrNull = null;
		}
		
		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(new ValueConstr(this));
		}
		
		/// <summary>
		/// Fails until done has run. After that, each call returns the same instance.
		/// </summary>
		public virtual ExprKind dispose()
		{
			SchemaException.ensure(resultOrNull != null);

			return resultOrNull;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(32)]
		public class ValueConstr : VariantConstr
		{
		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
		private Constr owner;
			
			/// <summary>
			/// Used for the three payload variants. It records the tag and creates that variant's
			/// child builder, which the caller must fill before done. Any other name throws,
			/// including unknownVariant, which takes no payload.
			/// </summary>
			public virtual UntypedConstr typedVariantConstr(System.String variantName)
			{
				SchemaException.ensure(((owner)).chosen == -1);
				if(StringImpl.equals(variantName, (Object)("global")))
				{
					((owner)).chosen = 0;
					((owner)).globalConstr = RSQueryVarRef.constructor();
					return ((owner)).globalConstr.asUntyped();
				}
				if(StringImpl.equals(variantName, (Object)("local")))
				{
					((owner)).chosen = 1;
					((owner)).localConstr = NewLocalExpr.constructor();
					return ((owner)).localConstr.asUntyped();
				}
				// Error is a payload variant backed by a simple string builder; its text is read
				// back with asString in done.
				if(StringImpl.equals(variantName, (Object)("error")))
				{
					((owner)).chosen = 2;
					((owner)).errorConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
					return new UntypedConstr(((owner)).errorConstr);
				}
				else
					throw SchemaException.err();
			}
			
			/// <summary>
			/// Used for variants without a payload. Choosing here also blocks any later
			/// typedVariantConstr call, because chosen is no longer -1.
			/// </summary>
			public virtual void untypedVariantConstr(System.String variantName)
			{
				SchemaException.ensure(((owner)).chosen == -1);
				// unknownVariant is the only payload-free variant, so no other name is accepted
				// here.
				if(StringImpl.equals(variantName, (Object)("unknownVariant")))
					((owner)).chosen = 3;
				else
					throw SchemaException.err();
			}
			
			public virtual void done()
			{
				// done may run only once; dispose depends on it having run.
				SchemaException.ensure(((owner)).resultOrNull == null);
				// Each case disposes the child builder made for that tag, so the child must be
				// complete by now. For example, with chosen 2 the text comes from errorConstr, and
				// createError then rejects a null string.
				switch((((owner)).chosen))
				{
				case 0:
					((owner)).resultOrNull = ExprKind.createGlobal(((owner)).globalConstr.dispose());
					break;
				case 1:
					((owner)).resultOrNull = ExprKind.createLocal(((owner)).localConstr.dispose());
					break;
				case 2:
					((owner)).resultOrNull = ExprKind.createError(((owner)).errorConstr.dispose().asString());
					break;
				case 3:
					((owner)).resultOrNull = ExprKind.createUnknownVariant();
					break;
				default:
					// Reached if done runs before any variant was chosen.
					throw SchemaException.err();
				}
				;
			}
			
			/// <summary>
			/// Uses the same null-owner rejection as ValueTraverser.
			/// </summary>
			public ValueConstr(Constr a)
			{
				owner = a;
				if(a == null)
					ObjectImpl.getClass(a);
			}
			
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
	
	/// <summary>
	/// Every unknownVariant produced through createUnknownVariant, including those from done, is
	/// this one object, so eq returns early on the reference check.
	/// </summary>
	private static readonly ExprKind CONST_UNKNOWNVARIANT = new ExprKind(3);
	
	/// <summary>
	/// Fixed at construction to a value from 0 to 3.
	/// </summary>
	private readonly int variant;
	
	/// <summary>
	/// Null only for the unknownVariant tag; the payload constructor rejects null for the other
	/// three.
	/// </summary>
	private readonly Object value;
}

} /* namespace genrap.fileformat.types.document */
