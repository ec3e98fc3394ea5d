/*
 * Represents chart title settings as an immutable record of a visibility flag and a non-null
 * colour string; the setters return new copies. Constr and its StructConstrImpl build a record
 * field by field in declaration order, visible then titleColor. Each field comes either from a
 * nested SimpleConstr or from its default, true and "#000000". dispose yields the record once done
 * has run. StructTraverserImpl exposes the two fields by index and tells the runtime which ones
 * still hold their default. Equality compares both fields, and the hash is computed once and
 * cached.
 */
using System;

using java.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using com.ms.vjsharp.lang;

namespace genrap.fileformatold.types.document
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSChartTitle : schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.Schema.load(typeof(genrap.fileformatold.types.document.RSChartTitle), "schema/G){([hiE){(ab>***rciD}*t}r{s*c$715D300p300LH0000-+++/cD{(ab>@=c$329A300p300LH1010---pD{(ab>@-c$817A300p300LH0010---Mu117");
	
	public const System.String TYPE_NAME = "RSChartTitle";
	private const int TYPE_HASH = -1649516997;
	/// <summary>
	/// Cached hash, where 0 means not computed yet.
	/// </summary>
	private int hash;
	private readonly bool visible;
	private readonly System.String titleColor;
	/// <summary>
	/// Used when a reader skips a field as defaulted, and by the traverser's isDefault check.
	/// </summary>
	private const bool DEFAULT_VISIBLE_VALUE = true;
	private const System.String DEFAULT_TITLECOLOR_VALUE = "#000000";
	private RSChartTitle(bool visible, System.String titleColor)
	{
		hash = 0;
		this.visible = visible;
		this.titleColor = titleColor;
	}
	/// <summary>
	/// Rejects a null colour, so every instance holds a string; eqTitleColor, ToString and
	/// GetHashCode rely on that.
	/// </summary>
	public static RSChartTitle create(bool visible, System.String titleColor)
	{
		SchemaException.ensure(true);
		SchemaException.ensure(titleColor != null);
		return new RSChartTitle(visible, titleColor);
	}
	public virtual bool getVisible()
	{
		return visible;
	}
	public virtual System.String getTitleColor()
	{
		return titleColor;
	}
	public virtual RSChartTitle setVisible(bool visible)
	{
		SchemaException.ensure(true);
		return new RSChartTitle(visible, titleColor);
	}
	/// <summary>
	/// Returns a new record with visible carried over; the receiver is unchanged because its fields
	/// are readonly.
	/// </summary>
	public virtual RSChartTitle setTitleColor(System.String titleColor)
	{
		SchemaException.ensure(titleColor != null);
		return new RSChartTitle(visible, titleColor);
	}
	public override bool Equals(System.Object obj)
	{
		if (!(obj is RSChartTitle) || !(eq ((RSChartTitle)obj)))
		{
			return false;
		}
		else
		{
			return true;
		}
	}
	public virtual bool eq(RSChartTitle obj)
	{
		if (obj == null)
		{
			return false;
		}
		else if (this == obj)
		{
			return true;
		}
		else if (eqVisible(this, obj) && eqTitleColor(this, obj))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	private static bool eqVisible(RSChartTitle o1, RSChartTitle o2)
	{
		bool a = o1.getVisible();
		bool b = o2.getVisible();
		return a == b;
	}
	/// <summary>
	/// Treats two nulls as equal and a single null as unequal; otherwise it defers to
	/// StringImpl.equals.
	/// </summary>
	private static bool eqTitleColor(RSChartTitle o1, RSChartTitle o2)
	{
		System.String a = o1.getTitleColor();
		System.String b = o2.getTitleColor();
		if (a == null && b == null)
		{
			return true;
		}
		else if (a != null && b != null && StringImpl.equals(a, b))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	public override System.String ToString()
	{
		System.Text.StringBuilder bld;
		bld = new System.Text.StringBuilder();
		// A visible title with colour #000000 prints as {visible=true, titleColor=#000000}.
		bld.Append("{"); bld.Append("visible="); bld.Append (getVisible () ? "true" : "false"); bld.Append(", "); bld.Append("titleColor="); bld.Append ((getTitleColor ()).ToString ()); bld.Append("}"); return bld.ToString ();
		
	}
	public override int GetHashCode()
	{
		// Starts from TYPE_HASH and XORs in a constant chosen by the flag: -1936928478 when
		// visible, 1936928477 otherwise. It then XORs in the colour's string hash plus 401143099.
		// A zero result is replaced by TYPE_HASH so the cache check above stays valid.
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= ((visible)?(- 1936928478):(1936928477));
			
			
			h ^= StringImpl.hashCode(titleColor) + 401143099;
			
			// we never hash to zero, so that we can use it as a sentinel for "not yet computed"
			hash = h != 0?h:TYPE_HASH;
		}
		return hash;
	}
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		return new SchemaTraverser(new RSChartTitle.StructTraverserImpl(this));
	}
	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static Constr constructor()
	{
		return new Constr();
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// Index of the next field to produce: 0 for visible, 1 for titleColor, and 2 once both are
		/// consumed.
		/// </summary>
		private int next;
		private bool isDone;
		/// <summary>
		/// Each field's nested constructor stays set only until the following step disposes it into
		/// visibleVal or titleColorVal.
		/// </summary>
		private SimpleConstr visibleConstrOrNull;
		private SimpleConstr titleColorConstrOrNull;
		/// <summary>
		/// Collected field values that dispose passes to create; titleColorVal must end up non-null
		/// or create's check fails.
		/// </summary>
		private bool visibleVal;
		private System.String titleColorVal;
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr()
		{
			next = 0;
			isDone = false;
			visibleConstrOrNull = null;
			titleColorConstrOrNull = null;
		}
		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			return new UntypedConstr(new RSChartTitle.Constr.StructConstrImpl(this));
		}
		/// <summary>
		/// Valid only after done. create re-checks the colour, so a titleColor field left null
		/// would fail here.
		/// </summary>
		public virtual RSChartTitle dispose()
		{
			SchemaException.ensure(isDone);
			return RSChartTitle.create(visibleVal, titleColorVal);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private RSChartTitle.Constr constr;

			/// <summary>
			/// Finishes the field just before next. next-1 is -1 at the start, when there is
			/// nothing to do; 0 reads the visible constructor as a bool; 1 reads the colour as a
			/// string. A field skipped as default has no constructor, so nothing is read and its
			/// stored default stays.
			/// </summary>
			private void disposePrevious()
			{
				switch (constr.next - 1)
				{
					case -1:
						break;
					case 0:
						if (constr.visibleConstrOrNull != null)
						{
							constr.visibleVal = constr.visibleConstrOrNull.dispose().asBool();
							constr.visibleConstrOrNull = null;
						}
						break;
					case 1:
						if (constr.titleColorConstrOrNull != null)
						{
							constr.titleColorVal = constr.titleColorConstrOrNull.dispose().asString();
							constr.titleColorConstrOrNull = null;
						}
						break;
					default:
						throw SchemaException.err();
				}
			}
			/// <summary>
			/// Disposes the previous field first, then hands out a fresh constructor for the field
			/// at next and advances it; a third call finds next at 2 and fails.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
			{
				disposePrevious();
				switch (constr.next++)
				{
					case 0:
						constr.visibleConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(constr.visibleConstrOrNull);
					case 1:
						constr.titleColorConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(constr.titleColorConstrOrNull);
					default:
						throw SchemaException.err();
				}
			}
			public virtual void skipNextOptField()
			{
				disposePrevious();
				constr.next++;
				throw SchemaException.err();
			}
			/// <summary>
			/// For example, after nextFieldConstr has filled visible, this call reads visible
			/// (next-1 = 0), stores "#000000" as titleColorVal and moves next to 2.
			/// </summary>
			public virtual void skipNextDefField()
			{
				disposePrevious();
				switch (constr.next++)
				{
					case 0:
						constr.visibleVal = RSChartTitle.DEFAULT_VISIBLE_VALUE;
						break;
					case 1:
						constr.titleColorVal = RSChartTitle.DEFAULT_TITLECOLOR_VALUE;
						break;
					default:
						throw SchemaException.err();
				}
			}
			/// <summary>
			/// Needs both fields consumed (next == 2) and then disposes the last one. isDone guards
			/// against a second call and lets dispose proceed.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(!constr.isDone);
				SchemaException.ensure(constr.next == 2);
				disposePrevious();
				constr.isDone = true;
			}
			public StructConstrImpl(RSChartTitle.Constr constr)
			{
				this.constr = constr;
				if (constr == null)
				{
					ObjectImpl.getClass(constr);
				}
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

		} // end of class StructConstrImpl

	} // end of class Constr

	[com.ms.vjsharp.cor.InnerAttribute]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private RSChartTitle owner;

		/// <summary>
		/// Field 0 is the flag and field 1 the colour, the same order in which StructConstrImpl
		/// fills them; any other index fails.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
		{
			switch(fieldIndex) {
                case 0:   return new SchemaTraverser (SimpleVal.createBool (owner.getVisible ())); case 1:   return new SchemaTraverser (SimpleVal.createString (owner.getTitleColor ())); default: throw SchemaException.err (); }
		}
		/// <summary>
		/// Reports whether a field equals its default: visible true matches at index 0, and colour
		/// "#000000" matches at index 1. Unknown indexes return false rather than failing.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			switch(fieldIndex) { case 0: return  RSChartTitle.DEFAULT_VISIBLE_VALUE == owner.getVisible () ; case 1: return owner.getTitleColor () != null && RSChartTitle.DEFAULT_TITLECOLOR_VALUE.Equals (owner.getTitleColor ()) ; default: return false; }
		}
		public StructTraverserImpl(RSChartTitle owner)
		{
			this.owner = owner;
			if (owner == null)
			{
				ObjectImpl.getClass(owner);
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

	} // end of class StructTraverserImpl

} // end of class RSChartTitle

} // end of namespace genrap.fileformatold.types.document
