/*
 * Immutable three-field record holding a bool flag, a non-null XPathSteps and a non-null
 * XPathFieldAccessor, with value equality and a lazily cached hash. Each set method returns a new
 * instance instead of changing this one. The nested Constr builds an instance field by field: the
 * caller asks FieldsConstr for each field's constructor in order 0, 1, 2, fills it, calls done,
 * then Constr.dispose. FieldsTraverser walks an existing instance the other way, giving out one
 * traverser per field index in the same order.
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
public class XPathField : schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XPathField));
	public const string TYPE_NAME = "XPathField";
	private const int TYPE_HASH = 1489641053;
	/// <summary>
	/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
	/// </summary>
	private int hash = 0;

	private readonly bool isAllPrefixed;

	/// <summary>
	/// Never null once built through create, a setter or Constr, since each passes through a
	/// SchemaException.ensure check; GetHashCode relies on this.
	/// </summary>
	private readonly XPathSteps steps;

	private readonly XPathFieldAccessor last;

	private XPathField(bool isAllPrefixed, XPathSteps steps, XPathFieldAccessor last)
	{
		this.isAllPrefixed = isAllPrefixed;
		this.steps = steps;
		this.last = last;
	}

	/// <summary>
	/// Non-null checks happen here because the private constructor checks nothing.
	/// </summary>
	public static XPathField create(bool isAllPrefixed, XPathSteps steps, XPathFieldAccessor last)
	{
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(steps != null);
		schema.runtime.err.SchemaException.ensure(last != null);
		return new XPathField(isAllPrefixed, steps, last);
	}

	public virtual bool getIsAllPrefixed()
	{
		return this.isAllPrefixed;
	}

	public virtual XPathSteps getSteps()
	{
		return this.steps;
	}

	public virtual XPathFieldAccessor getLast()
	{
		return this.last;
	}

	/// <summary>
	/// Returns a copy with only the flag changed; steps and last are shared with this instance.
	/// </summary>
	public virtual XPathField setIsAllPrefixed(bool isAllPrefixed)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new XPathField(isAllPrefixed, this.steps, this.last);
	}

	public virtual XPathField setSteps(XPathSteps steps)
	{
		schema.runtime.err.SchemaException.ensure(steps != null);
		return new XPathField(this.isAllPrefixed, steps, this.last);
	}

	public virtual XPathField setLast(XPathFieldAccessor last)
	{
		schema.runtime.err.SchemaException.ensure(last != null);
		return new XPathField(this.isAllPrefixed, this.steps, last);
	}

	public override bool Equals(object obj)
	{
		return obj is XPathField && eq((XPathField)obj);
	}

	/// <summary>
	/// Returns early on null and on the same reference, then compares the flag by value and the
	/// other two fields through their own eq methods.
	/// </summary>
	public virtual bool eq(XPathField obj)
	{
		if (obj == null) {
			return false;
		}
		if ((System.Object)this == (System.Object)obj) {
			return true;
		}
		return eqIsAllPrefixed(this, obj) && eqSteps(this, obj) && eqLast(this, obj);
	}

	private static bool eqIsAllPrefixed(XPathField o1, XPathField o2)
	{
		bool l1 = o1.getIsAllPrefixed();
		bool l2 = o2.getIsAllPrefixed();
		return l1 == l2;
	}
	private static bool eqSteps(XPathField o1, XPathField o2)
	{
		XPathSteps l1 = o1.getSteps();
		XPathSteps l2 = o2.getSteps();
		// Tolerates null on either side, though create keeps both sides non-null.
		return l1 == null ? l2 == null : l2 != null && l1.eq(l2);
	}
	private static bool eqLast(XPathField o1, XPathField o2)
	{
		XPathFieldAccessor l1 = o1.getLast();
		XPathFieldAccessor l2 = o2.getLast();
		return l1 == null ? l2 == null : l2 != null && l1.eq(l2);
	}

	/// <summary>
	/// Produces text like {isAllPrefixed=true, steps=..., last=...}, each nested part rendered by
	/// its own ToString.
	/// </summary>
	public override string ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("isAllPrefixed=");
		sb.append(getIsAllPrefixed());
		sb.append(", ");
		sb.append("steps=");
		sb.append(getSteps());
		sb.append(", ");
		sb.append("last=");
		sb.append(getLast());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		// Computed once and reused, since all three fields are readonly.
		if (hash == 0) {
			int result = TYPE_HASH;
			// The flag picks one of two constants so true and false instances hash differently;
			// the other two fields are each offset by a constant before the XOR.
			result ^= this.isAllPrefixed ? -1193326440 : 1193326439;
			result ^= this.steps.GetHashCode() + -1595531305;
			result ^= this.last.GetHashCode() + -605884442;
			// If the XOR comes out as 0, TYPE_HASH is stored instead, because 0 would mark the
			// cache empty and force a recompute on every call.
			hash = result == 0 ? TYPE_HASH : result;
		}
		return hash;
	}

	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		// The traverser reads this instance by field index through FieldsTraverser.
		return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldsTraverser(this));
	}

	[JavaFlags(25)]
	public static XPathField.Constr constructor()
	{
		return new XPathField.Constr();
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
		/// <summary>
		/// Index of the next field to hand out; disposePrevious uses next - 1 to find the field
		/// whose constructor is still open.
		/// </summary>
		private int next = 0;
		private bool isDone = false;
		/// <summary>
		/// Each per-field constructor is non-null only while its field is being filled;
		/// disposePrevious turns it into the matching Val field and clears it.
		/// </summary>
		private schema.runtime.accessors.constructors.SimpleConstr isAllPrefixedConstrOrNull = null;
		private global::genrap.fileformat.types.xml.XPathSteps.Constr stepsConstrOrNull = null;
		private global::genrap.fileformat.types.xml.XPathFieldAccessor.Constr lastConstrOrNull = null;
		private bool isAllPrefixedVal;
		private global::genrap.fileformat.types.xml.XPathSteps stepsVal;
		private global::genrap.fileformat.types.xml.XPathFieldAccessor lastVal;

		[JavaFlags(2)]
		public Constr()
		{
		}

		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			// FieldsConstr writes straight into this Constr's fields, so values gathered through
			// the untyped view are what dispose later uses.
			return new schema.runtime.accessors.constructors.UntypedConstr(new FieldsConstr(this));
		}

		/// <summary>
		/// Valid only after FieldsConstr.done; the gathered values then pass the same non-null
		/// checks as create.
		/// </summary>
		public virtual XPathField dispose()
		{
			schema.runtime.err.SchemaException.ensure(isDone);
			return XPathField.create(isAllPrefixedVal, stepsVal, lastVal);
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
		[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[global::com.ms.vjsharp.cor.InnerAttribute()]
		public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private XPathField.Constr outer;

			/// <summary>
			/// Finishes the field handed out most recently: with next = 2, previous is 1, so the
			/// steps constructor is disposed into stepsVal and dropped. With next = 0 nothing has
			/// been handed out yet and nothing happens.
			/// </summary>
			private void disposePrevious()
			{
				int previous = outer.next - 1;
				if (previous != -1)
				{
					switch (previous)
					{

						case 0: 
							schema.runtime.err.SchemaException.ensure(outer.isAllPrefixedConstrOrNull != null);
							// asBool reads the finished simple value as the flag.
							outer.isAllPrefixedVal = outer.isAllPrefixedConstrOrNull.dispose().asBool();
							outer.isAllPrefixedConstrOrNull = null;
							break;

						case 1: 
							schema.runtime.err.SchemaException.ensure(outer.stepsConstrOrNull != null);
							outer.stepsVal = outer.stepsConstrOrNull.dispose();
							outer.stepsConstrOrNull = null;
							break;

						case 2: 
							schema.runtime.err.SchemaException.ensure(outer.lastConstrOrNull != null);
							outer.lastVal = outer.lastConstrOrNull.dispose();
							outer.lastConstrOrNull = null;
							break;

						default: 
							throw schema.runtime.err.SchemaException.err();

					}
				}
			}

			/// <summary>
			/// Trace: the first call has next 0, disposes nothing, returns a constructor for the
			/// flag and leaves next at 1; the second disposes the flag and returns the steps
			/// constructor; the third returns the last constructor. A fourth call disposes field 2,
			/// moves next to 4 and throws, after which done can no longer pass its next == 3 check.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
			{
				disposePrevious();
				int current;
                // Post-increment: current keeps the old index while next already points past it.
                outer.next = (current = outer.next) + 1;
				switch (current)
				{

					case 0: 
						outer.isAllPrefixedConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(outer.isAllPrefixedConstrOrNull);

					case 1: 
						outer.stepsConstrOrNull = XPathSteps.constructor();
						return outer.stepsConstrOrNull.asUntyped();

					case 2: 
						outer.lastConstrOrNull = XPathFieldAccessor.constructor();
						return outer.lastConstrOrNull.asUntyped();

					default: 
						break;

				}
				throw schema.runtime.err.SchemaException.err();
			}

			public virtual void skipNextOptField()
			{
				disposePrevious();
                outer.next = outer.next + 1;
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Every call throws; none of the three fields can be skipped as a default.
			/// </summary>
			public virtual void skipNextDefField()
			{
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Requires exactly three fields handed out and no earlier done; it disposes field 2
			/// itself, since no later nextFieldConstr call would.
			/// </summary>
			public virtual void done()
			{
                schema.runtime.err.SchemaException.ensure(outer.isDone ^ true);
                schema.runtime.err.SchemaException.ensure(outer.next == 3);
                this.disposePrevious();
                outer.isDone = true;
			}

			public FieldsConstr(XPathField.Constr outer) : base()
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

	[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	[JavaFlags(32)]
	[global::com.ms.vjsharp.cor.InnerAttribute()]
	public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
	{
		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private XPathField outer;

		/// <summary>
		/// Index order matches Constr: 0 is the flag wrapped as a simple bool value, 1 is steps, 2
		/// is last; any other index throws.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
		{
			switch (fieldIndex)
			{

				case 0: 
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(outer.getIsAllPrefixed()));

				case 1: 
					return outer.getSteps().traverser();

				case 2: 
					return outer.getLast().traverser();

				default: 
					break;

			}
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// No field has a default value, so every index reports false.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			return false;
		}

		public FieldsTraverser(XPathField outer) : base()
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
