/*
 * Defines immutable value types for a properties dialog and a name dialog. Three of them are
 * tagged unions: an int variant plus an optional payload object. Payload-free cases come back as
 * shared static instances, while payload cases build a new instance and require a non-null
 * payload. Callers test a case with isX and unpack it with asX, which guards its cast with
 * SchemaException.ensure. PropertiesInputs is an eight-field record whose setters return modified
 * copies. Equality compares variant and payload or every field, and most hash codes are computed
 * lazily into a cached field where 0 means not yet computed.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.ufscomp.types;
using genrap.ufn.intf.types;
using genrap.ui.compLib.types;
using TreeNodesPtr = genrap.ui.compLib.types.TreeNodesPtr;
using TreeViewNodes = genrap.ui.compLib.types.TreeViewNodes;

namespace genrap.ui.appLogic.ufscomp.types
{
  /// <summary>
  /// Two-case union: ok (variant 0) carries a PropertyArray, cancel (variant 1) carries nothing and
  /// leaves value null.
  /// </summary>
  public class PropertiesDialogResult : ImmObject
  {
    public static PropertiesDialogResult createOk(PropertyArray value)
    {
      // Each call allocates a new ok instance, and the two-argument constructor rejects a null
      // payload through ensure.
      return new PropertiesDialogResult(0, value);
    }

    public static PropertiesDialogResult createCancel()
    {
      // Each call returns the one CONST_CANCEL instance, so all cancel results created here are
      // the same object.
      return CONST_CANCEL;
    }

    private static readonly PropertiesDialogResult CONST_CANCEL = new PropertiesDialogResult(1);

    /// <summary>
    /// Used only for the payload-free cancel case; value is null, which eq and GetHashCode handle
    /// as a normal state.
    /// </summary>
    private PropertiesDialogResult(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    public virtual bool isOk()
    {
      return variant == 0;
    }

    public virtual bool isCancel()
    {
      return variant == 1;
    }

    /// <summary>
    /// The ensure runs before the cast, so asking a cancel result for its payload fails the check
    /// instead of returning null.
    /// </summary>
    public virtual PropertyArray asOk()
    {
      SchemaException.ensure(this.isOk());
      return (PropertyArray) this.value;
    }

    /// <summary>
    /// A non-null payload is required here, which keeps value == null meaning exactly the
    /// payload-free variant.
    /// </summary>
    private PropertiesDialogResult(int variant, object value)
    {
      this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// The final throw is reached only for a variant other than 0 or 1, which the shown
    /// constructors are never given.
    /// </summary>
    public override string ToString()
    {
      if (this.isOk())
        return "ok(" + this.asOk() + ")";
      if (this.isCancel())
        return "cancel";
      throw SchemaException.err();
    }

    /// <summary>
    /// Only checks that the variant is a known case; an unrecognised variant raises Err.errM with
    /// this object.
    /// </summary>
    public virtual void match()
    {
      if (this.isOk())
        ;
      else if (this.isCancel())
        ;
      else
        throw Err.errM((object) this);
    }

    /// <summary>
    /// Like match, but the ok branch also calls asOk, running its variant check; the unpacked value
    /// is discarded.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (this.isOk())
        this.asOk();
      else if (this.isCancel())
        ;
      else
        throw Err.errM((object) this);
    }

    /// <summary>
    /// Value equality. Two separate createOk results holding equal PropertyArrays compare true
    /// through value.Equals, and two cancels compare true with both values null.
    /// </summary>
    public virtual bool eq(PropertiesDialogResult obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))
        return true;
      return false;
    }

    public override bool Equals(object obj)
    {
      if (obj is PropertiesDialogResult && this.eq((PropertiesDialogResult) obj))
        return true;
      return false;
    }

    /// <summary>
    /// Hash is computed once and cached, with 0 as the "not computed" marker. For cancel:
    /// 1*(1-79)+1601 = 1523, and value is null, so the result is 1523 ^ TYPE_HASH. For ok:
    /// 0*(-79)+1601 = 1601, XORed with the payload hash; a string payload would use
    /// StringImpl.hashCode, anything else ObjectImpl.hashCode.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int num = this.variant * (this.variant - 79) + 1601;
        if (this.value != null)
        {
          object obj = this.value;
          num ^= !(obj is string) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string) obj);
        }
        else
          num ^= PropertiesDialogResult.TYPE_HASH;
        // A computed hash of 0 is stored as TYPE_HASH, so the cache field never keeps the 0 marker
        // and the sum is not redone on each call.
        this.hash = num == 0 ? PropertiesDialogResult.TYPE_HASH : num;
      }
      return this.hash;
    }

    /// <summary>
    /// Mixed into the hash of payload-free variants and used in place of a zero hash.
    /// </summary>
    private const int TYPE_HASH = -101976968;
    private int hash;
    private readonly int variant;
    private readonly object value;
  }
  /// <summary>
  /// Same two-case ok/cancel shape and rules as PropertiesDialogResult, with a UFEntityElems
  /// payload and its own TYPE_HASH.
  /// </summary>
  public class PropertiesExcludedDialogResult : ImmObject
  {
    public static PropertiesExcludedDialogResult createOk(UFEntityElems value)
    {
      return new PropertiesExcludedDialogResult(0, value);
    }

    public static PropertiesExcludedDialogResult createCancel()
    {
      return CONST_CANCEL;
    }

    private static readonly PropertiesExcludedDialogResult CONST_CANCEL = new PropertiesExcludedDialogResult(1);

    private PropertiesExcludedDialogResult(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    public virtual bool isOk()
    {
      return variant == 0;
    }

    public virtual bool isCancel()
    {
      return variant == 1;
    }

    /// <summary>
    /// The ensure blocks unpacking a cancel; only variant 0 holds a payload to cast.
    /// </summary>
    public virtual UFEntityElems asOk()
    {
      SchemaException.ensure(this.isOk());
      return (UFEntityElems) this.value;
    }

    private PropertiesExcludedDialogResult(int variant, object value)
    {
      this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public override string ToString()
    {
      if (this.isOk())
        return "ok(" + this.asOk() + ")";
      if (this.isCancel())
        return "cancel";
      throw SchemaException.err();
    }

    public virtual void match()
    {
      if (this.isOk())
        ;
      else if (this.isCancel())
        ;
      else
        throw Err.errM((object) this);
    }

    public virtual void matchUnpack()
    {
      if (this.isOk())
        this.asOk();
      else if (this.isCancel())
        ;
      else
        throw Err.errM((object) this);
    }

    public virtual bool eq(PropertiesExcludedDialogResult obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))
        return true;
      return false;
    }

    public override bool Equals(object obj)
    {
      if (obj is PropertiesExcludedDialogResult && this.eq((PropertiesExcludedDialogResult) obj))
        return true;
      return false;
    }

    /// <summary>
    /// Same lazy scheme as above: cancel hashes to 1523 ^ TYPE_HASH, ok to 1601 XOR the payload
    /// hash, and 0 is swapped for TYPE_HASH.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int num = this.variant * (this.variant - 79) + 1601;
        if (this.value != null)
        {
          object obj = this.value;
          num ^= !(obj is string) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string) obj);
        }
        else
          num ^= PropertiesExcludedDialogResult.TYPE_HASH;
        this.hash = num == 0 ? PropertiesExcludedDialogResult.TYPE_HASH : num;
      }
      return this.hash;
    }

    private const int TYPE_HASH = -2035342238;
    private int hash;
    private readonly int variant;
    private readonly object value;
  }
  /// <summary>
  /// Immutable inputs for the properties dialog: property list, optional selected property name,
  /// owner and non-owner trees with their selections, expanded nodes and the ufnOnly flag.
  /// </summary>
  public class PropertiesInputs : ImmObject
  {
    /// <summary>
    /// Every reference argument except propertyOrNull must be non-null. That invariant lets
    /// GetHashCode call those fields' GetHashCode directly.
    /// </summary>
    public static PropertiesInputs create(PropertyArray properties, string propertyOrNull, TreeViewNodes nonOwners, TreeViewNodes owners, TreeNodesPtr nonOwnerSelection, TreeNodesPtr ownerSelection, ExpandedNodes expandedNodes, bool ufnOnly)
    {
      SchemaException.ensure(properties != null);
      SchemaException.ensure(nonOwners != null);
      SchemaException.ensure(owners != null);
      SchemaException.ensure(nonOwnerSelection != null);
      SchemaException.ensure(ownerSelection != null);
      SchemaException.ensure(expandedNodes != null);
      SchemaException.ensure(true);
      return new PropertiesInputs(properties, propertyOrNull, nonOwners, owners, nonOwnerSelection, ownerSelection, expandedNodes, ufnOnly);
    }

    public virtual PropertyArray getProperties()
    {
      return this.properties;
    }

    public virtual string tryGetProperty()
    {
      return this.property;
    }

    public virtual TreeViewNodes getNonOwners()
    {
      return this.nonOwners;
    }

    public virtual TreeViewNodes getOwners()
    {
      return this.owners;
    }

    public virtual TreeNodesPtr getNonOwnerSelection()
    {
      return this.nonOwnerSelection;
    }

    public virtual TreeNodesPtr getOwnerSelection()
    {
      return this.ownerSelection;
    }

    public virtual ExpandedNodes getExpandedNodes()
    {
      return this.expandedNodes;
    }

    public virtual bool getUfnOnly()
    {
      return this.ufnOnly;
    }

    /// <summary>
    /// Each setter returns a new instance with one field replaced and leaves this one untouched, so
    /// changes are made by chaining, e.g. inputs.setProperty(null).setUfnOnly(true).
    /// </summary>
    public virtual PropertiesInputs setProperties(PropertyArray properties)
    {
      SchemaException.ensure(properties != null);
      return new PropertiesInputs(properties, this.property, this.nonOwners, this.owners, this.nonOwnerSelection, this.ownerSelection, this.expandedNodes, this.ufnOnly);
    }

    /// <summary>
    /// The only setter without a null check, since property is the one optional field.
    /// </summary>
    public virtual PropertiesInputs setProperty(string propertyOrNull)
    {
      return new PropertiesInputs(this.properties, propertyOrNull, this.nonOwners, this.owners, this.nonOwnerSelection, this.ownerSelection, this.expandedNodes, this.ufnOnly);
    }

    public virtual PropertiesInputs setNonOwners(TreeViewNodes nonOwners)
    {
      SchemaException.ensure(nonOwners != null);
      return new PropertiesInputs(this.properties, this.property, nonOwners, this.owners, this.nonOwnerSelection, this.ownerSelection, this.expandedNodes, this.ufnOnly);
    }

    public virtual PropertiesInputs setOwners(TreeViewNodes owners)
    {
      SchemaException.ensure(owners != null);
      return new PropertiesInputs(this.properties, this.property, this.nonOwners, owners, this.nonOwnerSelection, this.ownerSelection, this.expandedNodes, this.ufnOnly);
    }

    public virtual PropertiesInputs setNonOwnerSelection(TreeNodesPtr nonOwnerSelection)
    {
      SchemaException.ensure(nonOwnerSelection != null);
      return new PropertiesInputs(this.properties, this.property, this.nonOwners, this.owners, nonOwnerSelection, this.ownerSelection, this.expandedNodes, this.ufnOnly);
    }

    public virtual PropertiesInputs setOwnerSelection(TreeNodesPtr ownerSelection)
    {
      SchemaException.ensure(ownerSelection != null);
      return new PropertiesInputs(this.properties, this.property, this.nonOwners, this.owners, this.nonOwnerSelection, ownerSelection, this.expandedNodes, this.ufnOnly);
    }

    public virtual PropertiesInputs setExpandedNodes(ExpandedNodes expandedNodes)
    {
      SchemaException.ensure(expandedNodes != null);
      return new PropertiesInputs(this.properties, this.property, this.nonOwners, this.owners, this.nonOwnerSelection, this.ownerSelection, expandedNodes, this.ufnOnly);
    }

    public virtual PropertiesInputs setUfnOnly(bool ufnOnly)
    {
      SchemaException.ensure(true);
      return new PropertiesInputs(this.properties, this.property, this.nonOwners, this.owners, this.nonOwnerSelection, this.ownerSelection, this.expandedNodes, ufnOnly);
    }

    /// <summary>
    /// Performs no checks; create and the setters hold the non-null rules, so any new construction
    /// path must check too.
    /// </summary>
    private PropertiesInputs(PropertyArray properties, string property, TreeViewNodes nonOwners, TreeViewNodes owners, TreeNodesPtr nonOwnerSelection, TreeNodesPtr ownerSelection, ExpandedNodes expandedNodes, bool ufnOnly)
    {
      this.hash = 0;
      this.properties = properties;
      this.property = property;
      this.nonOwners = nonOwners;
      this.owners = owners;
      this.nonOwnerSelection = nonOwnerSelection;
      this.ownerSelection = ownerSelection;
      this.expandedNodes = expandedNodes;
      this.ufnOnly = ufnOnly;
    }

    public override bool Equals(object obj)
    {
      if (obj is PropertiesInputs && this.eq((PropertiesInputs) obj))
        return true;
      return false;
    }

    /// <summary>
    /// Compares field by field with the static helpers. The &amp;&amp; chain stops at the first
    /// field that differs, so ufnOnly is compared last.
    /// </summary>
    public virtual bool eq(PropertiesInputs obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      if (PropertiesInputs.eqProperties(this, obj) && PropertiesInputs.eqProperty(this, obj) && (PropertiesInputs.eqNonOwners(this, obj) && PropertiesInputs.eqOwners(this, obj)) && (PropertiesInputs.eqNonOwnerSelection(this, obj) && PropertiesInputs.eqOwnerSelection(this, obj) && (PropertiesInputs.eqExpandedNodes(this, obj) && PropertiesInputs.eqUfnOnly(this, obj))))
        return true;
      return false;
    }

    /// <summary>
    /// Like the other reference-field helpers: two nulls count as equal, one null as unequal,
    /// otherwise the field type's own eq decides.
    /// </summary>
    private static bool eqProperties(PropertiesInputs o1, PropertiesInputs o2)
    {
      PropertyArray properties = o1.getProperties();
      PropertyArray propertyArray = o2.getProperties();
      if (properties == null ? propertyArray != null : propertyArray == null || !properties.eq(propertyArray))
        return false;
      return true;
    }

    /// <summary>
    /// The optional name is compared by value through StringImpl.equals, and two null names count
    /// as equal.
    /// </summary>
    private static bool eqProperty(PropertiesInputs o1, PropertiesInputs o2)
    {
      string str1 = o1.tryGetProperty();
      string str2 = o2.tryGetProperty();
      if (str1 == null ? str2 != null : str2 == null || !StringImpl.equals(str1, (object) str2))
        return false;
      return true;
    }

    private static bool eqNonOwners(PropertiesInputs o1, PropertiesInputs o2)
    {
      TreeViewNodes nonOwners = o1.getNonOwners();
      TreeViewNodes treeViewNodes = o2.getNonOwners();
      if (nonOwners == null ? treeViewNodes != null : treeViewNodes == null || !nonOwners.eq(treeViewNodes))
        return false;
      return true;
    }

    private static bool eqOwners(PropertiesInputs o1, PropertiesInputs o2)
    {
      TreeViewNodes owners = o1.getOwners();
      TreeViewNodes treeViewNodes = o2.getOwners();
      if (owners == null ? treeViewNodes != null : treeViewNodes == null || !owners.eq(treeViewNodes))
        return false;
      return true;
    }

    private static bool eqNonOwnerSelection(PropertiesInputs o1, PropertiesInputs o2)
    {
      TreeNodesPtr selection = o1.getNonOwnerSelection();
      TreeNodesPtr treeNodesPtr = o2.getNonOwnerSelection();
      if (selection == null ? treeNodesPtr != null : treeNodesPtr == null || !selection.eq(treeNodesPtr))
        return false;
      return true;
    }

    private static bool eqOwnerSelection(PropertiesInputs o1, PropertiesInputs o2)
    {
      TreeNodesPtr selection = o1.getOwnerSelection();
      TreeNodesPtr treeNodesPtr = o2.getOwnerSelection();
      if (selection == null ? treeNodesPtr != null : treeNodesPtr == null || !selection.eq(treeNodesPtr))
        return false;
      return true;
    }

    private static bool eqExpandedNodes(PropertiesInputs o1, PropertiesInputs o2)
    {
      ExpandedNodes expandedNodes = o1.getExpandedNodes();
      ExpandedNodes expandedNodes1 = o2.getExpandedNodes();
      if (expandedNodes == null ? expandedNodes1 != null : expandedNodes1 == null || !expandedNodes.eq(expandedNodes1))
        return false;
      return true;
    }

    /// <summary>
    /// Plain bool comparison; no null case exists for this field.
    /// </summary>
    private static bool eqUfnOnly(PropertiesInputs o1, PropertiesInputs o2)
    {
      bool ufnOnly1 = o1.getUfnOnly();
      bool ufnOnly2 = o2.getUfnOnly();
      if (ufnOnly1 == ufnOnly2)
        return true;
      return false;
    }

    /// <summary>
    /// Renders the fields in declaration order, as "{properties=…, property=…, …, ufnOnly=…}".
    /// </summary>
    public override string ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("properties=");
      stringBuffer.append(this.getProperties());
      stringBuffer.append(", ");
      stringBuffer.append("property=");
      stringBuffer.append(this.tryGetProperty());
      stringBuffer.append(", ");
      stringBuffer.append("nonOwners=");
      stringBuffer.append(this.getNonOwners());
      stringBuffer.append(", ");
      stringBuffer.append("owners=");
      stringBuffer.append(this.getOwners());
      stringBuffer.append(", ");
      stringBuffer.append("nonOwnerSelection=");
      stringBuffer.append(this.getNonOwnerSelection());
      stringBuffer.append(", ");
      stringBuffer.append("ownerSelection=");
      stringBuffer.append(this.getOwnerSelection());
      stringBuffer.append(", ");
      stringBuffer.append("expandedNodes=");
      stringBuffer.append(this.getExpandedNodes());
      stringBuffer.append(", ");
      stringBuffer.append("ufnOnly=");
      stringBuffer.append(this.getUfnOnly());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each field's hash offset by a per-field constant. Offsetting keeps equal
    /// hashes in two fields from simply cancelling each other. A null property contributes only its
    /// constant 1802441509. ufnOnly contributes -1379267066 when false and 1379267065 when true.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int num = PropertiesInputs.TYPE_HASH;
        // A null properties field would throw NullReferenceException here; create and
        // setProperties prevent that.
        num ^= this.properties.GetHashCode() + 1274457731;
        num ^= this.property != null ? StringImpl.hashCode(this.property) + 1802441509 : 1802441509;
        num ^= this.nonOwners.GetHashCode() + 906781181;
        num ^= this.owners.GetHashCode() + 1966648688;
        num ^= this.nonOwnerSelection.GetHashCode() + 1445578998;
        num ^= this.ownerSelection.GetHashCode() + 1352200553;
        num ^= this.expandedNodes.GetHashCode() - 1886708184;
        num ^= !this.ufnOnly ? -1379267066 : 1379267065;
        // Zero is reserved as the cache marker, so a zero result is stored as TYPE_HASH instead.
        this.hash = num == 0 ? PropertiesInputs.TYPE_HASH : num;
      }
      return this.hash;
    }

    private const int TYPE_HASH = -467243748;
    private int hash;
    private readonly PropertyArray properties;
    private readonly string property;
    private readonly TreeViewNodes nonOwners;
    private readonly TreeViewNodes owners;
    private readonly TreeNodesPtr nonOwnerSelection;
    private readonly TreeNodesPtr ownerSelection;
    private readonly ExpandedNodes expandedNodes;
    private readonly bool ufnOnly;
  }
  /// <summary>
  /// Three-case selection with no payload: ufnAndSchema (0), ufnOnly (1), schemaOnly (2). The
  /// private constructor is called only for the three constants, so each case has exactly one
  /// instance.
  /// </summary>
  public class SearchNamesSelection : ImmObject
  {
    public static SearchNamesSelection createUfnAndSchema()
    {
      return SearchNamesSelection.CONST_UFNANDSCHEMA;
    }

    public static SearchNamesSelection createUfnOnly()
    {
      return SearchNamesSelection.CONST_UFNONLY;
    }

    public static SearchNamesSelection createSchemaOnly()
    {
      return SearchNamesSelection.CONST_SCHEMAONLY;
    }

    private static readonly SearchNamesSelection CONST_UFNANDSCHEMA = new SearchNamesSelection(0);
    private static readonly SearchNamesSelection CONST_UFNONLY = new SearchNamesSelection(1);
    private static readonly SearchNamesSelection CONST_SCHEMAONLY = new SearchNamesSelection(2);

    private SearchNamesSelection(int variant)
    {
      this.variant = variant;
    }

    /// <summary>
    /// Only checks that the variant is one of the three cases; anything else raises Err.errM.
    /// </summary>
    public virtual void match()
    {
      if (this.isUfnAndSchema())
        ;
      else if (this.isUfnOnly())
        ;
      else if (this.isSchemaOnly())
        ;
      else
        throw Err.errM((object) this);
    }

    public virtual bool isUfnAndSchema()
    {
      return variant == 0;
    }

    public virtual bool isUfnOnly()
    {
      return variant == 1;
    }

    public virtual bool isSchemaOnly()
    {
      return variant == 2;
    }

    /// <summary>
    /// The throw is reachable only for a variant outside 0 to 2.
    /// </summary>
    public override string ToString()
    {
      if (this.isUfnAndSchema())
        return "ufnAndSchema";
      if (this.isUfnOnly())
        return "ufnOnly";
      if (this.isSchemaOnly())
        return "schemaOnly";
      throw SchemaException.err();
    }

    /// <summary>
    /// Equality depends only on variant, since there is no payload to compare.
    /// </summary>
    public virtual bool eq(SearchNamesSelection obj)
    {
      if (obj == null)
        return false;
      if (this.variant == obj.variant)
        return true;
      return false;
    }

    public override bool Equals(object obj)
    {
      if (obj is SearchNamesSelection && this.eq((SearchNamesSelection) obj))
        return true;
      return false;
    }

    /// <summary>
    /// Not cached, because it is cheap. C# applies + before ^, so variant 0 gives 1601 ^ TYPE_HASH,
    /// 1 gives 1523 ^ TYPE_HASH and 2 gives 2*(2-79)+1601 = 1447, then ^ TYPE_HASH.
    /// </summary>
    public override int GetHashCode()
    {
      return this.variant * (this.variant - 79) + 1601 ^ SearchNamesSelection.TYPE_HASH;
    }

    private const int TYPE_HASH = 1701301004;
    private readonly int variant;
  }
  /// <summary>
  /// Three-case union: content (0) carries a UFName, none (1) and abort (2) carry nothing. Only the
  /// payload-free cases have shared constants.
  /// </summary>
  public class UFNameDialogResult : ImmObject
  {
    public static UFNameDialogResult createContent(UFName value)
    {
      // Each call allocates a new instance, and the two-argument constructor rejects a null
      // UFName.
      return new UFNameDialogResult(0, value);
    }

    public static UFNameDialogResult createNone()
    {
      return UFNameDialogResult.CONST_NONE;
    }

    public static UFNameDialogResult createAbort()
    {
      return UFNameDialogResult.CONST_ABORT;
    }

    private static readonly UFNameDialogResult CONST_NONE = new UFNameDialogResult(1);
    private static readonly UFNameDialogResult CONST_ABORT = new UFNameDialogResult(2);

    private UFNameDialogResult(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    public virtual bool isContent()
    {
      return variant == 0;
    }

    public virtual bool isNone()
    {
      return variant == 1;
    }

    public virtual bool isAbort()
    {
      return variant == 2;
    }

    /// <summary>
    /// The ensure guards the cast, so a none or abort result cannot be unpacked as content.
    /// </summary>
    public virtual UFName asContent()
    {
      SchemaException.ensure(this.isContent());
      return (UFName) this.value;
    }

    private UFNameDialogResult(int variant, object value)
    {
      this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Content shows its name inside "content(...)". The throw is reachable only for a variant
    /// outside 0 to 2.
    /// </summary>
    public override string ToString()
    {
      if (this.isContent())
        return "content(" + this.asContent() + ")";
      if (this.isNone())
        return "none";
      if (this.isAbort())
        return "abort";
      throw SchemaException.err();
    }

    public virtual void match()
    {
      if (this.isContent())
        ;
      else if (this.isNone())
        ;
      else if (this.isAbort())
        ;
      else
        throw Err.errM((object) this);
    }

    /// <summary>
    /// The content branch runs asContent for its variant check and discards the result; none and
    /// abort do nothing.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (this.isContent())
        this.asContent();
      else if (this.isNone())
        ;
      else if (this.isAbort())
        ;
      else
        throw Err.errM((object) this);
    }

    /// <summary>
    /// Content results are equal when their UFName payloads are Equals; none and abort match only
    /// their own variant, with both values null.
    /// </summary>
    public virtual bool eq(UFNameDialogResult obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))
        return true;
      return false;
    }

    public override bool Equals(object obj)
    {
      if (obj is UFNameDialogResult && this.eq((UFNameDialogResult) obj))
        return true;
      return false;
    }

    /// <summary>
    /// Same lazy cached scheme. none hashes to 1523 ^ TYPE_HASH, abort to 1447 ^ TYPE_HASH, and
    /// content to 1601 XOR the UFName hash, with 0 replaced by TYPE_HASH.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int num = this.variant * (this.variant - 79) + 1601;
        if (this.value != null)
        {
          object obj = this.value;
          num ^= !(obj is string) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string) obj);
        }
        else
          num ^= UFNameDialogResult.TYPE_HASH;
        this.hash = num == 0 ? UFNameDialogResult.TYPE_HASH : num;
      }
      return this.hash;
    }

    private const int TYPE_HASH = 2101280353;
    private int hash;
    private readonly int variant;
    private readonly object value;
  }
}
