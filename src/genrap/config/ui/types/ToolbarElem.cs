namespace genrap.config.ui.types {

using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.lang;
using java.lang;

/// An immutable tagged union. The alternatives of this union are the following:
/// 
/// <ul>
/// <li>toolbarCombo;
/// <li>toolbarButton;
/// <li>comboBox;
/// <li>colorChooser;
/// <li>textBox;
/// <li>label;
/// <li>separator.
/// </ul>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ToolbarElem : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Mixed into every hash of this type; also used as the fallback when a computed hash is zero.
	/// </summary>
	private const int TYPE_HASH = -811729526;
	/// <summary>
	/// Cached hash; zero means not yet computed, so a computed zero is replaced by TYPE_HASH to
	/// keep the cache from recomputing.
	/// </summary>
	private int hash;
	private static readonly ToolbarElem CONST_SEPARATOR = new ToolbarElem(6);
	private readonly int variant;
	/// <summary>
	/// Null only for the separator variant; every other variant is built through the two-argument
	/// constructor, which refuses null.
	/// </summary>
	private readonly object value;

	/// <summary>
	/// Used only for the value-less separator constant.
	/// </summary>
	private ToolbarElem(int variant)
	{
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}

	private ToolbarElem(int variant, object value)
	{
		this.hash = 0;
		// Refuses null so that only the separator can hold a null value.
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	/// Constructor for the ToolbarCombo selector.
	/// 
	/// @param value value for the ToolbarCombo enumeration
	public static ToolbarElem createToolbarCombo(ToolbarComboElem value)
	{
		return new ToolbarElem(0, value);
	}

	/// Constructor for the ToolbarButton action.
	/// 
	/// @param value value for the ToolbarButton enumeration
	public static ToolbarElem createToolbarButton(ActionType value)
	{
		return new ToolbarElem(1, value);
	}

	/// Constructor for the ComboBox selector.
	/// 
	/// @param value value for the ComboBox enumeration
	public static ToolbarElem createComboBox(ToolbarComboBoxElem value)
	{
		return new ToolbarElem(2, value);
	}

	/// Constructor for the ColorChooser selector.
	/// 
	/// @param value value for the ColorChooser enumeration
	public static ToolbarElem createColorChooser(ToolbarColorChooserElem value)
	{
		return new ToolbarElem(3, value);
	}

	/// Constructor for the TextBox selector.
	/// 
	/// @param value value for the TextBox enumeration
	public static ToolbarElem createTextBox(ToolbarTextBoxElem value)
	{
		return new ToolbarElem(4, value);
	}

	/// Constructor for the Label key.
	/// 
	/// @param value value for the Label enumeration
	public static ToolbarElem createLabel(DictLabelKey value)
	{
		return new ToolbarElem(5, value);
	}

	/// There is no corresponding getter. It can only be invoked to construct an instance, and
	/// cannot be used to access any value already stored in an existing instance.
	public static ToolbarElem createSeparator()
	{
		// The same shared instance is returned every time, so reference checks on separators
		// succeed.
		return CONST_SEPARATOR;
	}

	/// Returns true if this value is the ToolbarCombo selector.
	public virtual bool isToolbarCombo()
	{
		return this.variant == 0;
	}

	/// Returns the value of this union, if the variant is ToolbarCombo.
	/// 
	/// @exception SchemaException if the variant is incorrect
	public virtual ToolbarComboElem asToolbarCombo()
	{
		bool b = this.isToolbarCombo();
		schema.runtime.err.SchemaException.ensure(b);
		// The cast cannot fail, because the variant number fixes the type of the stored value.
		return (ToolbarComboElem)this.value;
	}

	/// Returns true if this value is the ToolbarButton action.
	public virtual bool isToolbarButton()
	{
		return this.variant == 1;
	}

	/// Returns the value of this union, if the variant is ToolbarButton.
	/// 
	/// @exception SchemaException if the variant is incorrect
	public virtual ActionType asToolbarButton()
	{
		bool b = this.isToolbarButton();
		schema.runtime.err.SchemaException.ensure(b);
		return (ActionType)this.value;
	}

	/// Returns true if this value is the ComboBox selector.
	public virtual bool isComboBox()
	{
		return this.variant == 2;
	}

	/// Returns the value of this union, if the variant is ComboBox.
	/// 
	/// @exception SchemaException if the variant is incorrect
	public virtual ToolbarComboBoxElem asComboBox()
	{
		bool b = this.isComboBox();
		schema.runtime.err.SchemaException.ensure(b);
		return (ToolbarComboBoxElem)this.value;
	}

	/// Returns true if this value is the ColorChooser selector.
	public virtual bool isColorChooser()
	{
		return this.variant == 3;
	}

	/// Returns the value of this union, if the variant is ColorChooser.
	/// 
	/// @exception SchemaException if the variant is incorrect
	public virtual ToolbarColorChooserElem asColorChooser()
	{
		bool b = this.isColorChooser();
		schema.runtime.err.SchemaException.ensure(b);
		return (ToolbarColorChooserElem)this.value;
	}

	/// Returns true if this value is the TextBox selector.
	public virtual bool isTextBox()
	{
		return this.variant == 4;
	}

	/// Returns the value of this union, if the variant is TextBox.
	/// 
	/// @exception SchemaException if the variant is incorrect
	public virtual ToolbarTextBoxElem asTextBox()
	{
		bool b = this.isTextBox();
		schema.runtime.err.SchemaException.ensure(b);
		return (ToolbarTextBoxElem)this.value;
	}

	/// Returns true if this value is the Label key.
	public virtual bool isLabel()
	{
		return this.variant == 5;
	}

	/// Returns the value of this union, if the variant is Label.
	/// 
	/// @exception SchemaException if the variant is incorrect
	public virtual DictLabelKey asLabel()
	{
		bool b = this.isLabel();
		schema.runtime.err.SchemaException.ensure(b);
		return (DictLabelKey)this.value;
	}

	/// Returns true if this value is the <code>unit</code> separator.
	public virtual bool isSeparator()
	{
		return this.variant == 6;
	}

	public virtual void match()
	{
		if (!this.isToolbarCombo()
			&& !this.isToolbarButton()
			&& !this.isComboBox()
			&& !this.isColorChooser()
			&& !this.isTextBox()
			&& !this.isLabel()
			&& !this.isSeparator())
			throw ocean.common.Err.errM(this);
	}

	/// Equivalent to match, but unpacks the value.  It is more
	/// convenient to use, but probably a little bit slower.
	public virtual void matchUnpack()
	{
		// Each as* call re-checks its own variant, so this both checks the tag and tests that the
		// stored value casts to the expected type.
		if (this.isToolbarCombo())
			this.asToolbarCombo();
		else if (this.isToolbarButton())
			this.asToolbarButton();
		else if (this.isComboBox())
			this.asComboBox();
		else if (this.isColorChooser())
			this.asColorChooser();
		else if (this.isTextBox())
			this.asTextBox();
		else if (this.isLabel())
			this.asLabel();
		else if (!this.isSeparator())
			throw ocean.common.Err.errM(this);
	}

	/// Returns a string representation of the value of this representation.  The
	/// string has the form "'tag'('value')" where 'tag' is the name of the variant and
	/// 'value' the string representation of the variant value.  In such variant
	/// has no value, then the value part of the string and the surrounding brackets are
	/// omitted.
	public override string ToString()
	{
		// A variant with a value prints as "tag(value)"; the separator prints only its tag.
		if (this.isToolbarCombo())
			return new StringBuffer().append("toolbarCombo(").append((object)this.asToolbarCombo()).append(")").ToString();
		if (this.isToolbarButton())
			return new StringBuffer().append("toolbarButton(").append((object)this.asToolbarButton()).append(")").ToString();
		if (this.isComboBox())
			return new StringBuffer().append("comboBox(").append((object)this.asComboBox()).append(")").ToString();
		if (this.isColorChooser())
			return new StringBuffer().append("colorChooser(").append((object)this.asColorChooser()).append(")").ToString();
		if (this.isTextBox())
			return new StringBuffer().append("textBox(").append((object)this.asTextBox()).append(")").ToString();
		if (this.isLabel())
			return new StringBuffer().append("label(").append((object)this.asLabel()).append(")").ToString();
		if (this.isSeparator())
			return "separator";
		throw schema.runtime.err.SchemaException.err();
	}

	/// Returns true if the given object is a union by structural equality.
	///
	/// <p>
	/// Two unions are structurally equal if they have the same alternative and equal values.
	/// </p>
	public virtual bool eq(ToolbarElem obj)
	{
		if (obj == null)
			return false;
		// Shortcut for the shared separator instance and repeated comparisons.
		if ((object)this == (object)obj)
			return true;
		if (this.variant != obj.variant)
			return false;
		if (this.value == null)
			return obj.value == null;
		// Value equality goes through the component's own Equals, so nested lists compare
		// structurally.
		return obj.value != null && this.value.Equals(obj.value);
	}

	/// Returns true if the given object is an enumeration value by structural equality.
	///
	/// <p>
	/// Two enumerations are structurally equal if they have the same structure and all their
	/// components are structurally equal.
	/// </p>
	public override bool Equals(object obj)
	{
		return obj is ToolbarElem && this.eq((ToolbarElem)obj);
	}

	/// The hash function used by structural equality.
	///
	/// <p>
	/// The hash function of a union is defined to be some transformation of the
	/// alternative and its value.
	/// </p>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			// Same base spread as the enumeration types; for variant 1 this is 1 * (1 - 79) + 1601
			// = 1523.
			int h = this.variant * (this.variant - 79) + 1601;
			if (this.value != null)
			{
				object v = this.value;
				// Strings are hashed with the Java string hash so hashes match the Java form of
				// the value.
				h = h ^ (v is string ? StringImpl.hashCode((string)v) : ObjectImpl.hashCode(v));
			}
			else
			{
				h = h ^ ToolbarElem.TYPE_HASH;
			}
			// Zero is reserved for "not computed", so a zero result is stored as TYPE_HASH.
			this.hash = h != 0 ? h : ToolbarElem.TYPE_HASH;
		}
		return this.hash;
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
