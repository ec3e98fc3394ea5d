/*
 * Immutable tagged union with three cases: element carrying an XPathStep, attr carrying an
 * XPathNameTest, and unknownVariant carrying nothing. The int variant selects the case as 0, 1 or
 * 2, and value holds the payload, null only in the unknown case, which is one shared instance.
 * Constr builds a value by case name: VariantsConstr picks a case once, the caller fills the
 * payload constructor, done creates the result and Constr.dispose returns it. VariantsTraverser
 * gives the case name and a traverser over the payload.
 */
using System;
using System.ComponentModel;
using java.lang;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using ocean.common;
using genrap.fileformat.types.xml;
namespace genrap.fileformat.types.xml
{


[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XPathFieldAccessor : schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XPathFieldAccessor));
	public const string TYPE_NAME = "XPathFieldAccessor";
	private const int TYPE_HASH = 1418907588;
	private int hash = 0;

	/// <summary>
	/// Shared instance for the case without payload, so createUnknownVariant allocates nothing; eq
	/// still treats two such values as equal by value.
	/// </summary>
	private static readonly XPathFieldAccessor CONST_UNKNOWNVARIANT = new XPathFieldAccessor(2);

	private readonly int variant;

	private readonly System.Object value;

	private XPathFieldAccessor(int variant)
	{
		this.variant = variant;
		this.value = null;
	}

	/// <summary>
	/// Used only for payload cases; a null payload fails the ensure check.
	/// </summary>
	private XPathFieldAccessor(int variant, System.Object value)
	{
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static XPathFieldAccessor createElement(XPathStep value)
	{
		return new XPathFieldAccessor(0, value);
	}

	public static XPathFieldAccessor createAttr(XPathNameTest value)
	{
		return new XPathFieldAccessor(1, value);
	}

	public static XPathFieldAccessor createUnknownVariant()
	{
		return CONST_UNKNOWNVARIANT;
	}

	public virtual bool isElement()
	{
		return variant == 0;
	}

	/// <summary>
	/// The variant check comes before the cast, so asking an attr value for its element fails in
	/// ensure rather than in the cast.
	/// </summary>
	public virtual XPathStep asElement()
	{
		schema.runtime.err.SchemaException.ensure(isElement());
		return (XPathStep)value;
	}

	public virtual bool isAttr()
	{
		return variant == 1;
	}

	public virtual XPathNameTest asAttr()
	{
		schema.runtime.err.SchemaException.ensure(isAttr());
		return (XPathNameTest)value;
	}

	public virtual bool isUnknownVariant()
	{
		return variant == 2;
	}

	public virtual void match()
	{
		if (isElement()) {
		}
		else if (isAttr()) {
		}
		else if (isUnknownVariant()) {
		}
		else {
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// Like match, but also reads the payload through asElement or asAttr, so their variant checks
	/// run.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isElement()) {
			this.asElement();
		}
		else if (isAttr()) {
			this.asAttr();
		}
		else if (isUnknownVariant()) {
		}
		else {
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// Renders as element(...) or attr(...) around the payload's own text, or the plain word
	/// unknownVariant.
	/// </summary>
	public override string ToString()
	{
		if (isElement()) {
			return new StringBuffer().append("element(").append(asElement()).append(")").ToString();
		}
		if (isAttr()) {
			return new StringBuffer().append("attr(").append(asAttr()).append(")").ToString();
		}
		if (isUnknownVariant()) {
			return "unknownVariant";
		}
		throw schema.runtime.err.SchemaException.err();
	}

	public virtual bool eq(XPathFieldAccessor obj)
	{
		if (obj == null) {
			return false;
		}
		if ((System.Object)this == (System.Object)obj) {
			return true;
		}
		// Needs the same variant and payloads equal by Equals; two unknown values both have null
		// payloads and so compare equal.
		if (this.variant == obj.variant) {
            if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) 
                return true;
		}
        return false;
	}

	public override bool Equals(System.Object obj)
	{
		return obj is XPathFieldAccessor && eq((XPathFieldAccessor)obj);
	}

	public override int GetHashCode()
	{
		if (hash == 0) {
			// The seed depends only on the variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, 2
			// gives 2*(-77)+1601 = 1447.
			int result = variant * (variant - 79) + 1601;
			if (value != null) {
				System.Object jloVal = value;
				// Strings go through StringImpl.hashCode, any other payload through
				// ObjectImpl.hashCode.
				if (jloVal is string) result ^= StringImpl.hashCode((string)jloVal); else result ^= ObjectImpl.hashCode(jloVal);
            } else {
                // Only the unknown case, which has no payload, reaches this branch.
                result ^= TYPE_HASH;
            }
			// 0 is replaced by TYPE_HASH because 0 marks the cache as empty.
			hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}

	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantsTraverser(this));
	}

	[JavaFlags(25)]
	public static XPathFieldAccessor.Constr constructor()
	{
		return new XPathFieldAccessor.Constr();
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[JavaFlags(41)]
	public class Constr
	{
		private global::genrap.fileformat.types.xml.XPathStep.Constr elementConstr = null;
		private global::genrap.fileformat.types.xml.XPathNameTest.Constr attrConstr = null;
		/// <summary>
		/// -1 until a case is chosen, then 0, 1 or 2 with the same meaning as variant.
		/// </summary>
		private int chosen = -1;
		/// <summary>
		/// Set once by VariantsConstr.done; dispose fails until then.
		/// </summary>
		private global::genrap.fileformat.types.xml.XPathFieldAccessor resultOrNull = null;

		[JavaFlags(2)]
		public Constr()
		{
		}

		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			return new schema.runtime.accessors.constructors.UntypedConstr(new VariantsConstr(this));
		}

		public virtual XPathFieldAccessor dispose()
		{
			schema.runtime.err.SchemaException.ensure(resultOrNull != null);
			return resultOrNull;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
		[global::com.ms.vjsharp.cor.InnerAttribute()]
		public class VariantsConstr : schema.runtime.accessors.constructors.VariantConstr
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private XPathFieldAccessor.Constr outer;

			/// <summary>
			/// Picks a payload case by name and returns the constructor the caller must fill before
			/// done; any name other than element or attr throws, and a second choice fails the
			/// chosen == -1 check.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
			{
				schema.runtime.err.SchemaException.ensure(outer.chosen == -1);
				if (StringImpl.equals(variantName, "element")) {
					outer.chosen = 0;
					outer.elementConstr = XPathStep.constructor();
					return outer.elementConstr.asUntyped();
				}
				if (StringImpl.equals(variantName, "attr")) {
					outer.chosen = 1;
					outer.attrConstr = XPathNameTest.constructor();
					return outer.attrConstr.asUntyped();
				}
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// For the case without payload; only the name unknownVariant is accepted, and only if
			/// no case was chosen before.
			/// </summary>
			public virtual void untypedVariantConstr(string variantName)
			{
				schema.runtime.err.SchemaException.ensure(outer.chosen == -1);
                if (StringImpl.equals(variantName, "unknownVariant")) 
                    outer.chosen = 2;
                else
				    throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Turns the chosen payload constructor into the result; fails if nothing was chosen or
			/// if done has already run.
			/// </summary>
			public virtual void done()
			{
				schema.runtime.err.SchemaException.ensure(outer.resultOrNull == null);
				if (outer.chosen == 0) {
					outer.resultOrNull = XPathFieldAccessor.createElement(outer.elementConstr.dispose());
				}
				else if (outer.chosen == 1) {
					outer.resultOrNull = XPathFieldAccessor.createAttr(outer.attrConstr.dispose());
				}
				else if (outer.chosen == 2) {
					outer.resultOrNull = XPathFieldAccessor.createUnknownVariant();
				}
				else {
					throw schema.runtime.err.SchemaException.err();
				}
			}

			public VariantsConstr(XPathFieldAccessor.Constr outer) : base()
			{
				this.outer = outer;
				if (outer == null) ObjectImpl.getClass(outer);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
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

	[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	[JavaFlags(32)]
	[global::com.ms.vjsharp.cor.InnerAttribute()]
	public class VariantsTraverser : schema.runtime.accessors.traversers.VariantTraverser
	{
		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XPathFieldAccessor outer;

		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
		{
			if (outer.isElement()) return outer.asElement().traverser();
			if (outer.isAttr()) return outer.asAttr().traverser();
			// The unknown case has no payload, so callers get null here instead of a traverser.
			if (outer.isUnknownVariant()) return null;
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Names match those accepted by VariantsConstr, so a traversed value can be rebuilt
		/// through Constr.
		/// </summary>
		public virtual string getVariantName()
		{
			if (outer.isElement()) return "element";
			if (outer.isAttr()) return "attr";
			if (outer.isUnknownVariant()) return "unknownVariant";
			throw schema.runtime.err.SchemaException.err();
		}

		public VariantsTraverser(XPathFieldAccessor outer) : base()
		{
			this.outer = outer;
			if (outer == null) ObjectImpl.getClass(outer);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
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
