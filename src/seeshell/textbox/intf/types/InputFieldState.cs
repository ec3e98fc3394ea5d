/*
 * Holds one immutable snapshot of an input field's state: its content, displayed text, geometry,
 * look settings and six boolean flags. Apart from cloning, instances come only from create or from
 * the set methods. Each of these checks its reference arguments with SchemaException.ensure and
 * builds a fresh object with one field replaced, leaving the receiver as it was. Equality compares
 * every field in turn through the static eq helpers. GetHashCode mixes the same fields once and
 * caches the result. All reference fields pass non-null checks on the way in, so GetHashCode
 * dereferences them without guarding.
 */
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
namespace seeshell.textbox.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class InputFieldState : ImmObject {

	/// <summary>
	/// Seed for the hash mix. It is also stored in place of the mixed value when that value comes
	/// out as zero, since zero marks the cache as empty.
	/// </summary>
	const int TYPE_HASH = -1702037759;
	/// <summary>
	/// Cached hash code, where 0 means not yet computed. It is the only field that is not readonly,
	/// and only GetHashCode writes it.
	/// </summary>
	int hash;

	readonly InputFieldContent content;
	readonly DisplayedText displayText;
	readonly seeshell.types.Point location;
	readonly seeshell.types.Size size;
	readonly seeshell.types.Size preferredViewportSize;
	readonly bool autoResizeToTextLength;
	readonly bool isPassword;
	readonly bool preserveSelection;
	readonly bool enabled;
	readonly bool hasFocus;
	readonly bool dragStart;
	readonly InFdLookSettings lookSettings;

	/// <summary>
	/// Private constructor that stores its arguments as given, with no checks. Its only callers are
	/// create and the set methods, and each of them validates first.
	/// </summary>
	InputFieldState( InputFieldContent content, DisplayedText displayText, seeshell.types.Point location, seeshell.types.Size size, seeshell.types.Size preferredViewportSize, bool autoResizeToTextLength, bool isPassword, bool preserveSelection, bool enabled, bool hasFocus, bool dragStart, InFdLookSettings lookSettings ) {
		this.content = content;
		this.displayText = displayText;
		this.location = location;
		this.size = size;
		this.preferredViewportSize = preferredViewportSize;
		this.autoResizeToTextLength = autoResizeToTextLength;
		this.isPassword = isPassword;
		this.preserveSelection = preserveSelection;
		this.enabled = enabled;
		this.hasFocus = hasFocus;
		this.dragStart = dragStart;
		this.lookSettings = lookSettings;
	}

	/// <summary>
	/// Public factory that checks each of the six reference arguments is non-null before
	/// construction. The boolean arguments have no constraint, so their checks are passed true.
	/// </summary>
	public static InputFieldState create( InputFieldContent content, DisplayedText displayText, seeshell.types.Point location, seeshell.types.Size size, seeshell.types.Size preferredViewportSize, bool autoResizeToTextLength, bool isPassword, bool preserveSelection, bool enabled, bool hasFocus, bool dragStart, InFdLookSettings lookSettings ) {
		SchemaException.ensure( content != null );
		SchemaException.ensure( displayText != null );
		SchemaException.ensure( location != null );
		SchemaException.ensure( size != null );
		SchemaException.ensure( preferredViewportSize != null );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		SchemaException.ensure( lookSettings != null );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}


	/// <summary>
	/// Getters return the stored references directly, so the caller receives the same objects this
	/// state holds.
	/// </summary>
	public virtual InputFieldContent getContent () {
		return content;
	}

	public virtual DisplayedText getDisplayText () {
		return displayText;
	}

	public virtual seeshell.types.Point getLocation () {
		return location;
	}

	public virtual seeshell.types.Size getSize () {
		return size;
	}

	public virtual seeshell.types.Size getPreferredViewportSize () {
		return preferredViewportSize;
	}

	public virtual bool getAutoResizeToTextLength () {
		return autoResizeToTextLength;
	}

	public virtual bool getIsPassword () {
		return isPassword;
	}

	public virtual bool getPreserveSelection () {
		return preserveSelection;
	}

	public virtual bool getEnabled () {
		return enabled;
	}

	public virtual bool getHasFocus () {
		return hasFocus;
	}

	public virtual bool getDragStart () {
		return dragStart;
	}

	public virtual InFdLookSettings getLookSettings () {
		return lookSettings;
	}

	/// <summary>
	/// Returns a copy with only content replaced. Every set method follows this pattern and
	/// rechecks just the value it changes, so s.setEnabled(false).setHasFocus(false) yields two new
	/// objects and leaves s unchanged.
	/// </summary>
	public virtual InputFieldState setContent ( InputFieldContent content ) {
		SchemaException.ensure( content != null );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setDisplayText ( DisplayedText displayText ) {
		SchemaException.ensure( displayText != null );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setLocation ( seeshell.types.Point location ) {
		SchemaException.ensure( location != null );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setSize ( seeshell.types.Size size ) {
		SchemaException.ensure( size != null );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setPreferredViewportSize ( seeshell.types.Size preferredViewportSize ) {
		SchemaException.ensure( preferredViewportSize != null );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	/// <summary>
	/// Boolean setters have nothing to validate: the new flag is copied in and every other field is
	/// reused.
	/// </summary>
	public virtual InputFieldState setAutoResizeToTextLength ( bool autoResizeToTextLength ) {
		SchemaException.ensure( true );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setIsPassword ( bool isPassword ) {
		SchemaException.ensure( true );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setPreserveSelection ( bool preserveSelection ) {
		SchemaException.ensure( true );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setEnabled ( bool enabled ) {
		SchemaException.ensure( true );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setHasFocus ( bool hasFocus ) {
		SchemaException.ensure( true );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setDragStart ( bool dragStart ) {
		SchemaException.ensure( true );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	public virtual InputFieldState setLookSettings ( InFdLookSettings lookSettings ) {
		SchemaException.ensure( lookSettings != null );
		return new InputFieldState( content, displayText, location, size, preferredViewportSize, autoResizeToTextLength, isPassword, preserveSelection, enabled, hasFocus, dragStart, lookSettings );
	}

	/// <summary>
	/// Accepts InputFieldState or a subclass and then defers to eq. A null or differently typed
	/// argument gives false.
	/// </summary>
	public override bool Equals(object obj) {
		return ( obj is InputFieldState ) &&
				eq( (InputFieldState) obj );
	}

	/// <summary>
	/// Field-wise equality with a reference-identity shortcut first. The &amp;&amp; chain stops at
	/// the first field that differs, so the order of the checks affects only speed, not the result.
	/// </summary>
	public virtual bool eq( InputFieldState obj ) {
		if ( obj == null ) return false;
		if ( this == obj ) return true;
		return true &&
				eqContent( this, obj ) &&
				eqDisplayText( this, obj ) &&
				eqLocation( this, obj ) &&
				eqSize( this, obj ) &&
				eqPreferredViewportSize( this, obj ) &&
				eqAutoResizeToTextLength( this, obj ) &&
				eqIsPassword( this, obj ) &&
				eqPreserveSelection( this, obj ) &&
				eqEnabled( this, obj ) &&
				eqHasFocus( this, obj ) &&
				eqDragStart( this, obj ) &&
				eqLookSettings( this, obj );
	}

	/// <summary>
	/// Null-tolerant comparison: two nulls count as equal, one null counts as unequal, and
	/// otherwise the field type's own eq decides. The other reference-field helpers below use the
	/// same rule.
	/// </summary>
	static bool eqContent( InputFieldState o1, InputFieldState o2 ) {
		InputFieldContent v1 = o1.getContent();
		InputFieldContent v2 = o2.getContent();
		return ( v1 == null && v2 == null ||
				v1 != null && v2 != null && v1.eq( v2 ) );
	}

	static bool eqDisplayText( InputFieldState o1, InputFieldState o2 ) {
		DisplayedText v1 = o1.getDisplayText();
		DisplayedText v2 = o2.getDisplayText();
		return ( v1 == null && v2 == null ||
				v1 != null && v2 != null && v1.eq( v2 ) );
	}

	static bool eqLocation( InputFieldState o1, InputFieldState o2 ) {
		seeshell.types.Point v1 = o1.getLocation();
		seeshell.types.Point v2 = o2.getLocation();
		return ( v1 == null && v2 == null ||
				v1 != null && v2 != null && v1.eq( v2 ) );
	}

	static bool eqSize( InputFieldState o1, InputFieldState o2 ) {
		seeshell.types.Size v1 = o1.getSize();
		seeshell.types.Size v2 = o2.getSize();
		return ( v1 == null && v2 == null ||
				v1 != null && v2 != null && v1.eq( v2 ) );
	}

	static bool eqPreferredViewportSize( InputFieldState o1, InputFieldState o2 ) {
		seeshell.types.Size v1 = o1.getPreferredViewportSize();
		seeshell.types.Size v2 = o2.getPreferredViewportSize();
		return ( v1 == null && v2 == null ||
				v1 != null && v2 != null && v1.eq( v2 ) );
	}

	/// <summary>
	/// Primitive flags compare with ==, and the five other boolean helpers have the same form.
	/// </summary>
	static bool eqAutoResizeToTextLength( InputFieldState o1, InputFieldState o2 ) {
		bool v1 = o1.getAutoResizeToTextLength();
		bool v2 = o2.getAutoResizeToTextLength();
		return v1 == v2;
	}

	static bool eqIsPassword( InputFieldState o1, InputFieldState o2 ) {
		bool v1 = o1.getIsPassword();
		bool v2 = o2.getIsPassword();
		return v1 == v2;
	}

	static bool eqPreserveSelection( InputFieldState o1, InputFieldState o2 ) {
		bool v1 = o1.getPreserveSelection();
		bool v2 = o2.getPreserveSelection();
		return v1 == v2;
	}

	static bool eqEnabled( InputFieldState o1, InputFieldState o2 ) {
		bool v1 = o1.getEnabled();
		bool v2 = o2.getEnabled();
		return v1 == v2;
	}

	static bool eqHasFocus( InputFieldState o1, InputFieldState o2 ) {
		bool v1 = o1.getHasFocus();
		bool v2 = o2.getHasFocus();
		return v1 == v2;
	}

	static bool eqDragStart( InputFieldState o1, InputFieldState o2 ) {
		bool v1 = o1.getDragStart();
		bool v2 = o2.getDragStart();
		return v1 == v2;
	}

	static bool eqLookSettings( InputFieldState o1, InputFieldState o2 ) {
		InFdLookSettings v1 = o1.getLookSettings();
		InFdLookSettings v2 = o2.getLookSettings();
		return ( v1 == null && v2 == null ||
				v1 != null && v2 != null && v1.eq( v2 ) );
	}

	/// <summary>
	/// Builds a brace-wrapped, comma-separated list of name=value pairs in declaration order, such
	/// as {content=..., displayText=..., ..., lookSettings=...}. Nested values appear as
	/// StringBuffer.append renders them.
	/// </summary>
	public override string ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("content=");
		sb.append(getContent());
		sb.append(", ");
		sb.append("displayText=");
		sb.append(getDisplayText());
		sb.append(", ");
		sb.append("location=");
		sb.append(getLocation());
		sb.append(", ");
		sb.append("size=");
		sb.append(getSize());
		sb.append(", ");
		sb.append("preferredViewportSize=");
		sb.append(getPreferredViewportSize());
		sb.append(", ");
		sb.append("autoResizeToTextLength=");
		sb.append(getAutoResizeToTextLength());
		sb.append(", ");
		sb.append("isPassword=");
		sb.append(getIsPassword());
		sb.append(", ");
		sb.append("preserveSelection=");
		sb.append(getPreserveSelection());
		sb.append(", ");
		sb.append("enabled=");
		sb.append(getEnabled());
		sb.append(", ");
		sb.append("hasFocus=");
		sb.append(getHasFocus());
		sb.append(", ");
		sb.append("dragStart=");
		sb.append(getDragStart());
		sb.append(", ");
		sb.append("lookSettings=");
		sb.append(getLookSettings());
		sb.append("}");
		return sb.ToString();
	}

	/// <summary>
	/// Computed on the first call and stored in hash. Each reference field adds its own distinct
	/// constant to its hash before the XOR, so two fields with equal hashes still contribute
	/// different values. Each flag XORs one of two bitwise-complement constants (for example,
	/// ~-71124095 is 71124094), so flipping a flag inverts every bit of h.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			h ^= content.GetHashCode() + -1452141271;
			h ^= displayText.GetHashCode() + 1210689983;
			h ^= location.GetHashCode() + 401659141;
			h ^= size.GetHashCode() + -605668015;
			h ^= preferredViewportSize.GetHashCode() + 929897880;
			h ^= ( autoResizeToTextLength ? -71124095 : 71124094 );
			h ^= ( isPassword ? -1670741195 : 1670741194 );
			h ^= ( preserveSelection ? 196214096 : -196214097 );
			h ^= ( enabled ? 281701361 : -281701362 );
			h ^= ( hasFocus ? -1381787730 : 1381787729 );
			h ^= ( dragStart ? 441334846 : -441334847 );
			h ^= lookSettings.GetHashCode() + 1766909234;
			// If the mix lands exactly on 0, TYPE_HASH is stored instead. Otherwise the cache
			// check above would treat the result as missing and recompute it on every call.
			hash = ( h != 0 ? h : TYPE_HASH );
		}
		return hash;
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	public new virtual object MemberwiseClone(){
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}
}
