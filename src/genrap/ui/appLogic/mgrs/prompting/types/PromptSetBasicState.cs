/*
 * Holds one prompt's settings as an immutable record: a name, a required flag, label and
 * description texts, and display and read-only condition states. create and every setter reject
 * null references, so all six reference fields are set in any instance. Each setter returns a new
 * record with one field replaced and leaves the receiver unchanged. eq compares field by field
 * through the private eq helpers, and GetHashCode mixes the same six fields and caches the result
 * per instance.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using System.Text;

namespace genrap.ui.appLogic.mgrs.prompting.types {
//SCHEMA: datatype PromptSetBasicState

/**
*** Value type [PromptSetBasicState] returned by
*** expression form "pkg:mgrs/prompting/types.PromptSetBasicState.new(name: arg1, required: arg2, label: arg3, description: arg4, display: arg5,
***  ..readOnly: arg6)" and others.
***
*** Immutable type.
*** Plain record type.
**/
  public class PromptSetBasicState
     : ImmObject {

    /// <summary>
    /// Per-instance hash cache, where 0 means not yet computed. A setter's new record starts with
    /// its own empty cache.
    /// </summary>
    private int hash = 0;
    private const int TYPE_HASH = -2083359775;

    // field declarations
    private readonly string name;
    private readonly bool required;
    private readonly EnableableString label;
    private readonly EnableableString description;
    /// <summary>
    /// Condition states for visibility and read-only. They are compared with PromptSetCondState.eq
    /// rather than Equals.
    /// </summary>
    private readonly PromptSetCondState display;
    private readonly PromptSetCondState readOnly;

    // private constructors

    private PromptSetBasicState(
        string name, bool required, EnableableString label, EnableableString description, PromptSetCondState display, PromptSetCondState readOnly
    ) {
      // No checks happen here; create and the setters validate their arguments before calling this
      // constructor.
      this.name = name;
      this.required = required;
      this.label = label;
      this.description = description;
      this.display = display;
      this.readOnly = readOnly;
    }

    // expression factories

    public static PromptSetBasicState create(
        string name, bool required, EnableableString label, EnableableString description, PromptSetCondState display, PromptSetCondState readOnly
    ) {
      // Every reference argument must be non-null. GetHashCode depends on this, because it calls
      // GetHashCode on each field without a null test.
      SchemaException.ensure(name != null);
      SchemaException.ensure(required || !required);
      SchemaException.ensure(label != null);
      SchemaException.ensure(description != null);
      SchemaException.ensure(display != null);
      SchemaException.ensure(readOnly != null);

      // A new record is returned on each call, so two records with equal fields are separate
      // objects that still compare equal through eq.
      return new PromptSetBasicState(name, required, label, description, display, readOnly);
    }

    // getters

    public virtual string getName() {
      return this.name;
    }

    public virtual bool getRequired() {
      return this.required;
    }

    public virtual EnableableString getLabel() {
      return this.label;
    }

    public virtual EnableableString getDescription() {
      return this.description;
    }

    public virtual PromptSetCondState getDisplay() {
      return this.display;
    }

    public virtual PromptSetCondState getReadOnly() {
      return this.readOnly;
    }

    // modifiers

    public virtual PromptSetBasicState setName(string name) {
      SchemaException.ensure(name != null);
      // Copies the other five fields by reference. The result differs from the receiver only in
      // its name.
      return new PromptSetBasicState(name, this.required, this.label, this.description, this.display, this.readOnly);
    }

    public virtual PromptSetBasicState setRequired(bool required) {
      SchemaException.ensure(required || !required);
      return new PromptSetBasicState(this.name, required, this.label, this.description, this.display, this.readOnly);
    }

    public virtual PromptSetBasicState setLabel(EnableableString label) {
      // Only the label changes; the receiver keeps its old label, so earlier holders of it see no
      // change.
      SchemaException.ensure(label != null);
      return new PromptSetBasicState(this.name, this.required, label, this.description, this.display, this.readOnly);
    }

    public virtual PromptSetBasicState setDescription(EnableableString description) {
      SchemaException.ensure(description != null);
      return new PromptSetBasicState(this.name, this.required, this.label, description, this.display, this.readOnly);
    }

    public virtual PromptSetBasicState setDisplay(PromptSetCondState display) {
      // Replacing display leaves readOnly untouched, because the two conditions are independent
      // fields.
      SchemaException.ensure(display != null);
      return new PromptSetBasicState(this.name, this.required, this.label, this.description, display, this.readOnly);
    }

    public virtual PromptSetBasicState setReadOnly(PromptSetCondState readOnly) {
      SchemaException.ensure(readOnly != null);
      return new PromptSetBasicState(this.name, this.required, this.label, this.description, this.display, readOnly);
    }

    // object methods

    public override bool Equals(Object obj) {
      return obj is PromptSetBasicState && this.eq((PromptSetBasicState)obj);
    }

    /// <summary>
    /// Null never equals a record, and the same reference is equal without comparing fields.
    /// </summary>
    public virtual bool eq(PromptSetBasicState obj) {
      if (obj == null) {
        return false;
      } // end if
      if (this == obj) {
        return true;
      } // end if
      // Short-circuits on the first differing field in declaration order, so records with
      // different names never reach the condition comparisons.
      return  PromptSetBasicState.eqName(this, obj) && PromptSetBasicState.eqRequired(this, obj) && PromptSetBasicState.eqLabel(this, obj) && PromptSetBasicState.eqDescription(this, obj) && PromptSetBasicState.eqDisplay(this, obj) && PromptSetBasicState.eqReadOnly(this, obj);
    }

    private static bool eqName(PromptSetBasicState o1, PromptSetBasicState o2) {
      string o1P = o1.getName();
      string o2P = o2.getName();
      // Names compare by string Equals, which is ordinal and case-sensitive, so Age and age count
      // as different.
      return o1P == null ? o2P == null : o1P.Equals(o2P);
    }

    private static bool eqRequired(PromptSetBasicState o1, PromptSetBasicState o2) {
      bool o1P = o1.getRequired();
      bool o2P = o2.getRequired();
      return o1P == o2P;
    }

    private static bool eqLabel(PromptSetBasicState o1, PromptSetBasicState o2) {
      EnableableString o1P = o1.getLabel();
      EnableableString o2P = o2.getLabel();
      // Uses EnableableString.eq, so label equality follows that type's own rules rather than
      // reference identity.
      return o1P == null ? o2P == null : o1P.eq(o2P);
    }

    private static bool eqDescription(PromptSetBasicState o1, PromptSetBasicState o2) {
      EnableableString o1P = o1.getDescription();
      EnableableString o2P = o2.getDescription();
      return o1P == null ? o2P == null : o1P.eq(o2P);
    }

    private static bool eqDisplay(PromptSetBasicState o1, PromptSetBasicState o2) {
      PromptSetCondState o1P = o1.getDisplay();
      PromptSetCondState o2P = o2.getDisplay();
      return o1P == null ? o2P == null : o1P.eq(o2P);
    }

    private static bool eqReadOnly(PromptSetBasicState o1, PromptSetBasicState o2) {
      PromptSetCondState o1P = o1.getReadOnly();
      PromptSetCondState o2P = o2.getReadOnly();
      return o1P == null ? o2P == null : o1P.eq(o2P);
    }

    public override string ToString() {
      StringBuilder buf = new StringBuilder();
      // Produces {name=..., required=true, label=..., description=..., display=..., readOnly=...}.
      // The flag is spelled as true or false, and the other fields use their own ToString.
      buf.Append("{");
      buf.Append("name");
      buf.Append("=");
      buf.Append(this.getName());
      buf.Append(", ");
      buf.Append("required");
      buf.Append("=");
      buf.Append(this.getRequired() ? "true" : "false");
      buf.Append(", ");
      buf.Append("label");
      buf.Append("=");
      buf.Append(this.getLabel());
      buf.Append(", ");
      buf.Append("description");
      buf.Append("=");
      buf.Append(this.getDescription());
      buf.Append(", ");
      buf.Append("display");
      buf.Append("=");
      buf.Append(this.getDisplay());
      buf.Append(", ");
      buf.Append("readOnly");
      buf.Append("=");
      buf.Append(this.getReadOnly());
      buf.Append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        int hash = TYPE_HASH;
        // Each field hash is offset by its own constant before the XOR. If label and description
        // hash the same, their terms still differ and do not cancel out.
        hash = hash ^ ( this.name.GetHashCode() + -605825061 );
        // required contributes one of two fixed constants, so flipping only the flag changes the
        // hash.
        hash = hash ^ ( this.required ? -1892523793 : 1892523792 );
        hash = hash ^ ( this.label.GetHashCode() + -1602565212 );
        hash = hash ^ ( this.description.GetHashCode() + 2066779308 );
        hash = hash ^ ( this.display.GetHashCode() + -731907726 );
        hash = hash ^ ( this.readOnly.GetHashCode() + 1927899058 );
        // A result of 0 is stored as TYPE_HASH so later calls do not recompute it.
        this.hash = hash != 0 ? hash : TYPE_HASH;
      } // end if
      return this.hash;
    }

  }
}
