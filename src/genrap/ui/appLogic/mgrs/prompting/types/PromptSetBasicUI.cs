/*
 * Holds one prompt's settings in their user-interface form: a name, a required flag, label and
 * description texts, and display and read-only conditions of type PromptSetCondUI. The layout
 * matches PromptSetBasicState, but the two condition fields hold UI conditions instead of
 * condition states. create and the setters check every reference for null, and each setter returns
 * a fresh record with one field swapped. eq walks the fields through the private helpers, and
 * GetHashCode XORs the same fields into a per-instance cached value.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using System.Text;

namespace genrap.ui.appLogic.mgrs.prompting.types {
//SCHEMA: datatype PromptSetBasicUI

/**
*** Value type [PromptSetBasicUI] returned by
*** expression form "pkg:mgrs/prompting/types.PromptSetBasicUI.new(name: arg1, required: arg2, label: arg3, description: arg4, display: arg5,
***  ..readOnly: arg6)" and others.
***
*** Immutable type.
*** Plain record type.
**/
  public class PromptSetBasicUI
     : ImmObject {

    /// <summary>
    /// Cached hash, empty while 0, and filled by the first GetHashCode call on this instance.
    /// </summary>
    private int hash = 0;
    private const int TYPE_HASH = -405331676;

    // field declarations
    private readonly string name;
    private readonly bool required;
    private readonly EnableableString label;
    private readonly EnableableString description;
    /// <summary>
    /// UI form of the visibility condition. It is compared through PromptSetCondUI.eq and hashed
    /// with its own GetHashCode.
    /// </summary>
    private readonly PromptSetCondUI display;
    private readonly PromptSetCondUI readOnly;

    // private constructors

    private PromptSetBasicUI(
        string name, bool required, EnableableString label, EnableableString description, PromptSetCondUI display, PromptSetCondUI readOnly
    ) {
      // Assigns without validation; only create and the setters call it, after their null checks.
      this.name = name;
      this.required = required;
      this.label = label;
      this.description = description;
      this.display = display;
      this.readOnly = readOnly;
    }

    // expression factories

    public static PromptSetBasicUI create(
        string name, bool required, EnableableString label, EnableableString description, PromptSetCondUI display, PromptSetCondUI readOnly
    ) {
      // Rejects null for each reference argument. This keeps the eq helpers off their null
      // branches and lets GetHashCode call each field's hash directly.
      SchemaException.ensure(name != null);
      SchemaException.ensure(required || !required);
      SchemaException.ensure(label != null);
      SchemaException.ensure(description != null);
      SchemaException.ensure(display != null);
      SchemaException.ensure(readOnly != null);

      // Each call allocates a new record, so identity cannot stand in for equality; use eq or
      // Equals.
      return new PromptSetBasicUI(name, required, label, description, display, readOnly);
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

    public virtual PromptSetCondUI getDisplay() {
      return this.display;
    }

    public virtual PromptSetCondUI getReadOnly() {
      return this.readOnly;
    }

    // modifiers

    public virtual PromptSetBasicUI setName(string name) {
      SchemaException.ensure(name != null);
      // Keeps the other five fields by reference; only the name differs from the receiver.
      return new PromptSetBasicUI(name, this.required, this.label, this.description, this.display, this.readOnly);
    }

    public virtual PromptSetBasicUI setRequired(bool required) {
      SchemaException.ensure(required || !required);
      return new PromptSetBasicUI(this.name, required, this.label, this.description, this.display, this.readOnly);
    }

    public virtual PromptSetBasicUI setLabel(EnableableString label) {
      SchemaException.ensure(label != null);
      return new PromptSetBasicUI(this.name, this.required, label, this.description, this.display, this.readOnly);
    }

    public virtual PromptSetBasicUI setDescription(EnableableString description) {
      SchemaException.ensure(description != null);
      // Swaps in the new description; label, the flag and both conditions are carried over as they
      // were.
      return new PromptSetBasicUI(this.name, this.required, this.label, description, this.display, this.readOnly);
    }

    public virtual PromptSetBasicUI setDisplay(PromptSetCondUI display) {
      SchemaException.ensure(display != null);
      return new PromptSetBasicUI(this.name, this.required, this.label, this.description, display, this.readOnly);
    }

    public virtual PromptSetBasicUI setReadOnly(PromptSetCondUI readOnly) {
      SchemaException.ensure(readOnly != null);
      // Changes only the read-only condition, leaving display as it was.
      return new PromptSetBasicUI(this.name, this.required, this.label, this.description, this.display, readOnly);
    }

    // object methods

    public override bool Equals(Object obj) {
      // Objects of any other type, including PromptSetBasicState with the same fields, compare
      // unequal here.
      return obj is PromptSetBasicUI && this.eq((PromptSetBasicUI)obj);
    }

    public virtual bool eq(PromptSetBasicUI obj) {
      if (obj == null) {
        return false;
      } // end if
      if (this == obj) {
        return true;
      } // end if
      // Stops at the first field that differs, checking name, then required, label, description,
      // display and readOnly in that order.
      return  PromptSetBasicUI.eqName(this, obj) && PromptSetBasicUI.eqRequired(this, obj) && PromptSetBasicUI.eqLabel(this, obj) && PromptSetBasicUI.eqDescription(this, obj) && PromptSetBasicUI.eqDisplay(this, obj) && PromptSetBasicUI.eqReadOnly(this, obj);
    }

    private static bool eqName(PromptSetBasicUI o1, PromptSetBasicUI o2) {
      string o1P = o1.getName();
      string o2P = o2.getName();
      // Ordinal, case-sensitive string comparison, so names differing only in letter case are
      // unequal.
      return o1P == null ? o2P == null : o1P.Equals(o2P);
    }

    private static bool eqRequired(PromptSetBasicUI o1, PromptSetBasicUI o2) {
      bool o1P = o1.getRequired();
      bool o2P = o2.getRequired();
      return o1P == o2P;
    }

    private static bool eqLabel(PromptSetBasicUI o1, PromptSetBasicUI o2) {
      EnableableString o1P = o1.getLabel();
      EnableableString o2P = o2.getLabel();
      return o1P == null ? o2P == null : o1P.eq(o2P);
    }

    private static bool eqDescription(PromptSetBasicUI o1, PromptSetBasicUI o2) {
      EnableableString o1P = o1.getDescription();
      EnableableString o2P = o2.getDescription();
      return o1P == null ? o2P == null : o1P.eq(o2P);
    }

    private static bool eqDisplay(PromptSetBasicUI o1, PromptSetBasicUI o2) {
      PromptSetCondUI o1P = o1.getDisplay();
      PromptSetCondUI o2P = o2.getDisplay();
      // Delegates to PromptSetCondUI.eq, so two separately built display conditions can still be
      // equal.
      return o1P == null ? o2P == null : o1P.eq(o2P);
    }

    private static bool eqReadOnly(PromptSetBasicUI o1, PromptSetBasicUI o2) {
      PromptSetCondUI o1P = o1.getReadOnly();
      PromptSetCondUI o2P = o2.getReadOnly();
      return o1P == null ? o2P == null : o1P.eq(o2P);
    }

    public override string ToString() {
      StringBuilder buf = new StringBuilder();
      // Writes the fields in declaration order as name=value pairs joined by commas, inside
      // braces.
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
        // Starts from this type's TYPE_HASH, then XORs each field hash shifted by a per-field
        // constant. Equal values in different fields therefore contribute different terms.
        hash = hash ^ ( this.name.GetHashCode() + -605825061 );
        // The flag adds one of two fixed constants, so records differing only in required hash
        // differently.
        hash = hash ^ ( this.required ? -1892523793 : 1892523792 );
        hash = hash ^ ( this.label.GetHashCode() + -1602565212 );
        hash = hash ^ ( this.description.GetHashCode() + 2066779308 );
        hash = hash ^ ( this.display.GetHashCode() + -731907726 );
        hash = hash ^ ( this.readOnly.GetHashCode() + 1927899058 );
        // A computed 0 becomes TYPE_HASH because 0 in the cache field means nothing has been
        // computed yet.
        this.hash = hash != 0 ? hash : TYPE_HASH;
      } // end if
      return this.hash;
    }

  }
}
