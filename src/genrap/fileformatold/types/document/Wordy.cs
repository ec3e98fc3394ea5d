/*
 * Immutable record with three required VarRef fields (value, major text, minor text) and two
 * optional ones, a format string and a WordyLang, plus schema runtime support for building it and
 * reading it back. create rejects null only for the three required fields; the optional ones may
 * stay null, and the tryGet accessors return them as stored. Constr's FieldConstr hands out
 * sub-constructors in fixed order, indices 0 to 4, finalizes each one when the next is requested,
 * and lets the two optional fields be skipped. FieldTraverser reads the fields back by the same
 * indices and returns null for an absent optional field.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using schema;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{



public class Wordy : ImmObject
{
	public static readonly Schema SCHEMA = new Schema(typeof(Wordy));
	public const System.String TYPE_NAME = "Wordy";
	private const int TYPE_HASH = 83765903;
	/// <summary>
	/// Cached hash code. Zero means it has not been computed yet, and GetHashCode fills it on first
	/// use.
	/// </summary>
	private int hash;
	private readonly VarRef value;
	private readonly VarRef majorText;
	private readonly VarRef minorText;
	private readonly System.String /* > schema.types.String */ formatText;
	private readonly WordyLang textLang;
	private Wordy(VarRef value, VarRef majorText, VarRef minorText, System.String /* > schema.types.String */ formatText, WordyLang textLang)
	{
		this.hash = 0;
		this.value = value;
		this.majorText = majorText;
		this.minorText = minorText;
		this.formatText = formatText;
		this.textLang = textLang;
	}
	public static Wordy /* -> genrap.fileformatold.types.document.Wordy */ create(VarRef value, VarRef majorText, VarRef minorText, System.String /* > schema.types.String */ formatTextOrNull, WordyLang textLangOrNull)
	{
		// Only the first three fields are checked. formatTextOrNull and textLangOrNull pass
		// through unchecked and may be null.
		SchemaException.ensure(value != null);
		SchemaException.ensure(majorText != null);
		SchemaException.ensure(minorText != null);
		return new Wordy(value, majorText, minorText, formatTextOrNull, textLangOrNull);
	}
	public virtual VarRef getValue()
	{
		return this.value;
	}
	public virtual VarRef getMajorText()
	{
		return this.majorText;
	}
	public virtual VarRef getMinorText()
	{
		return this.minorText;
	}
	public virtual System.String /* > schema.types.String */ tryGetFormatText()
	{
		return this.formatText;
	}
	public virtual WordyLang tryGetTextLang()
	{
		return this.textLang;
	}
	public virtual Wordy setValue(VarRef value)
	{
		SchemaException.ensure(value != null);
		return new Wordy(value, this.majorText, this.minorText, this.formatText, this.textLang);
	}
	public virtual Wordy setMajorText(VarRef majorText)
	{
		SchemaException.ensure(majorText != null);
		return new Wordy(this.value, majorText, this.minorText, this.formatText, this.textLang);
	}
	public virtual Wordy setMinorText(VarRef minorText)
	{
		SchemaException.ensure(minorText != null);
		return new Wordy(this.value, this.majorText, minorText, this.formatText, this.textLang);
	}
	/// <summary>
	/// There is no null check here, so passing null clears the optional format text in the copy.
	/// </summary>
	public virtual Wordy setFormatText(System.String /* > schema.types.String */ formatTextOrNull)
	{
		return new Wordy(this.value, this.majorText, this.minorText, formatTextOrNull, this.textLang);
	}
	public virtual Wordy setTextLang(WordyLang textLangOrNull)
	{
		return new Wordy(this.value, this.majorText, this.minorText, this.formatText, textLangOrNull);
	}
	public override bool Equals(System.Object obj)
	{
		return obj is Wordy && eq((Wordy) obj);
	}
	public virtual bool eq(Wordy obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Fields are compared in declaration order, and && stops at the first mismatch. VarRef and
		// WordyLang fields use their own eq, while the format text is compared by string content.
		return eqValue(this, obj) && eqMajorText(this, obj) && eqMinorText(this, obj) && eqFormatText(this, obj) && eqTextLang(this, obj);
	}
	private static bool eqValue(Wordy o1, Wordy o2)
	{
		VarRef f1 = o1.getValue();
		VarRef f2 = o2.getValue();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null 
		         || !f1.eq(f2))
		{
			return false;
		}
		return true;
	}
	private static bool eqMajorText(Wordy o1, Wordy o2)
	{
		VarRef f1 = o1.getMajorText();
		VarRef f2 = o2.getMajorText();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null 
		         || !f1.eq(f2))
		{
			return false;
		}
		return true;
	}
	private static bool eqMinorText(Wordy o1, Wordy o2)
	{
		VarRef f1 = o1.getMinorText();
		VarRef f2 = o2.getMinorText();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null 
		         || !f1.eq(f2))
		{
			return false;
		}
		return true;
	}
	private static bool eqFormatText(Wordy o1, Wordy o2)
	{
		System.String /* > schema.types.String */ f1 = o1.tryGetFormatText();
		System.String /* > schema.types.String */ f2 = o2.tryGetFormatText();
		// Two absent format texts count as equal. One absent and one present do not.
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null 
		         || !StringImpl.equals(f1, f2))
		{
			return false;
		}
		return true;
	}
	private static bool eqTextLang(Wordy o1, Wordy o2)
	{
		WordyLang f1 = o1.tryGetTextLang();
		WordyLang f2 = o2.tryGetTextLang();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null 
		         || !f1.eq(f2))
		{
			return false;
		}
		return true;
	}
	public override System.String /* > schema.types.String */ ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("value=");
		sb.append((System.Object) getValue());
		sb.append(", ");
		sb.append("majorText=");
		sb.append((System.Object) getMajorText());
		sb.append(", ");
		sb.append("minorText=");
		sb.append((System.Object) getMinorText());
		sb.append(", ");
		sb.append("formatText=");
		sb.append(tryGetFormatText());
		sb.append(", ");
		sb.append("textLang=");
		sb.append((System.Object) tryGetTextLang());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int h = TYPE_HASH;
			h ^= value.GetHashCode() + -1593319903;
			h ^= majorText.GetHashCode() + 1445420854;
			h ^= minorText.GetHashCode() + 1758049074;
			// An absent optional field adds only its constant. This keeps the term in the XOR
			// chain without calling a method on null.
			h ^= this.formatText != null 
			     ? StringImpl.hashCode(this.formatText) + -1770651884 
			     : -1770651884;
			h ^= this.textLang != null 
			     ? this.textLang.GetHashCode() + 1791697419 
			     : 1791697419;
			// Zero marks the hash as not computed, so a zero result is replaced by TYPE_HASH and
			// later calls do not recompute it.
			this.hash = h != 0 
			            ? h 
			            : TYPE_HASH;
		}
		return this.hash;
	}
	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(new Wordy.FieldTraverser(this));
	}
	public static Wordy.Constr constructor()
	{
		return new Wordy.Constr();
	}
public class Constr
	{
		/// <summary>
		/// Index of the next field to handle. Both nextFieldConstr and skipNextOptField advance it,
		/// and it reaches 5 once all five fields have been handed out or skipped.
		/// </summary>
		private int next;
		private bool isDone;
		private VarRef.Constr valueConstrOrNull;
		private VarRef.Constr majorTextConstrOrNull;
		private VarRef.Constr minorTextConstrOrNull;
		private SimpleConstr formatTextConstrOrNull;
		private WordyLang.Constr textLangConstrOrNull;
		private VarRef valueVal;
		private VarRef majorTextVal;
		private VarRef minorTextVal;
		private System.String /* > schema.types.String */ formatTextVal;
		private WordyLang textLangVal;
		public Constr()
		{
			this.next = 0;
			this.isDone = false;
			this.valueConstrOrNull = null;
			this.majorTextConstrOrNull = null;
			this.minorTextConstrOrNull = null;
			this.formatTextConstrOrNull = null;
			this.textLangConstrOrNull = null;
		}
		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(new Wordy.Constr.FieldConstr(this));
		}
		public virtual Wordy dispose()
		{
			// Fails unless FieldConstr.done has run. create then checks the three required values
			// again.
			SchemaException.ensure(this.isDone);
			return Wordy.create(this.valueVal, this.majorTextVal, this.minorTextVal, this.formatTextVal, this.textLangVal);
		}
		public override System.String /* > schema.types.String */ ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	public class FieldConstr : StructConstr
	{
		private Constr constr;
		public FieldConstr(Constr constr)
		{
			this.constr = constr;
		}
		/// <summary>
		/// Finalizes the field at index next - 1, copies its built value into the Constr and clears
		/// its sub-constructor. Case -1, at next 0, means nothing has been handed out yet.
		/// </summary>
		private void disposePrevious()
		{
			switch (this.constr.next - 1)
			{
				case -1:
					break;
				
				case 0:
					SchemaException.ensure(this.constr.valueConstrOrNull != null);
					this.constr.valueVal = this.constr.valueConstrOrNull.dispose();
					this.constr.valueConstrOrNull = null;
					break;
				
				case 1:
					SchemaException.ensure(this.constr.majorTextConstrOrNull != null);
					this.constr.majorTextVal = this.constr.majorTextConstrOrNull.dispose();
					this.constr.majorTextConstrOrNull = null;
					break;
				
				case 2:
					SchemaException.ensure(this.constr.minorTextConstrOrNull != null);
					this.constr.minorTextVal = this.constr.minorTextConstrOrNull.dispose();
					this.constr.minorTextConstrOrNull = null;
					break;
				
				case 3:
					// An optional field may have been skipped, which leaves no sub-constructor. In
					// that case the null set by skipNextOptField stays in place.
					if (this.constr.formatTextConstrOrNull != null)
					{
						this.constr.formatTextVal = this.constr.formatTextConstrOrNull.dispose().asString();
						this.constr.formatTextConstrOrNull = null;
					}
					break;
				
				case 4:
					if (this.constr.textLangConstrOrNull != null)
					{
						this.constr.textLangVal = this.constr.textLangConstrOrNull.dispose();
						this.constr.textLangConstrOrNull = null;
					}
					break;
				
				default:
					throw SchemaException.err();
			}
		}
		public virtual UntypedConstr nextFieldConstr()
		{
			this.disposePrevious();
			// The switch sees the current index while next advances for the following call. For
			// example, at next 2 the major text is finalized, the minor text constructor is
			// returned, and next becomes 3.
			switch (this.constr.next++)
			{
				case 0:
					return (this.constr.valueConstrOrNull = VarRef.constructor()).asUntyped();
				
				case 1:
					return (this.constr.majorTextConstrOrNull = VarRef.constructor()).asUntyped();
				
				case 2:
					return (this.constr.minorTextConstrOrNull = VarRef.constructor()).asUntyped();
				
				case 3:
					return new UntypedConstr(this.constr.formatTextConstrOrNull = SimpleConstr.create());
				
				case 4:
					return (this.constr.textLangConstrOrNull = WordyLang.constructor()).asUntyped();
			}
			// Reached when next was already 5 or more. Field 4 has been finalized by then, but
			// there is no further field to hand out.
			throw SchemaException.err();
		}
		public virtual void skipNextOptField()
		{
			this.disposePrevious();
			// Only indices 3 and 4 can be skipped. At next 3, skipping finalizes the minor text,
			// advances next to 4 and leaves formatTextVal null. The next call's disposePrevious
			// then finds no format constructor and does nothing. Skipping a required index throws,
			// with next already advanced.
			switch (this.constr.next++)
			{
				case 3:
					this.constr.formatTextVal = null;
					break;
				
				case 4:
					this.constr.textLangVal = null;
					break;
				
				default:
					throw SchemaException.err();
			}
		}
		public virtual void skipNextDefField()
		{
			// No field has a default value, so skipping a field as defaulted always throws.
			throw SchemaException.err();
		}
		public virtual void done()
		{
			SchemaException.ensure(!this.constr.isDone);
			// All five fields must have been requested or skipped. The last one is finalized here.
			SchemaException.ensure(this.constr.next == 5);
			this.disposePrevious();
			this.constr.isDone = true;
		}
		public override System.String /* > schema.types.String */ ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
public class FieldTraverser : StructTraverser
	{
		private Wordy owner;
		public FieldTraverser(Wordy owner)
		{
			this.owner = owner;
		}
		public virtual SchemaTraverser tryGetField(int fieldIndex)
		{
			// Indices follow the same order as the constructor: 0 value, 1 major text, 2 minor
			// text, 3 format text, 4 text language.
			switch (fieldIndex)
			{
				case 0:
					return this.owner.getValue().traverser();
				
				case 1:
					return this.owner.getMajorText().traverser();
				
				case 2:
					return this.owner.getMinorText().traverser();
				
				case 3:
					// Null here marks an absent optional field and is not an error. Indices
					// outside 0 to 4 throw below.
					if (this.owner.tryGetFormatText() == null)
					{
						return null;
					}
					return new SchemaTraverser(SimpleVal.createString(this.owner.tryGetFormatText()));
				
				case 4:
					if (this.owner.tryGetTextLang() == null)
					{
						return null;
					}
					return this.owner.tryGetTextLang().traverser();
			}
			throw SchemaException.err();
		}
		public virtual bool isDefault(int fieldIndex)
		{
			return false;
		}
		public override System.String /* > schema.types.String */ ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
}
