/*
 * Holds one command for the tree logic as an immutable tagged value: an int tag from 0 to 18 picks
 * one of 19 variants, and one Object field holds that variant's payload, with int and bool
 * payloads boxed and the collapse, delete and rename variants carrying none. Static create and mk
 * methods build commands, is methods test the tag, and as methods check the tag before casting the
 * payload back. Nested adapters turn a single invoke that takes a whole command into one method
 * per variant, and back again. They do this for plain handlers (MMST, MMIntfST) and for functions
 * that map a TreeState to the next TreeState (NianioFunc, NianioMMFunc). InvokerST keeps the
 * current TreeState and one accumulator, and each call made through either of its interfaces
 * replaces that state with the function's result, in the order the calls are made.
 */
using System;

using Err = ocean.common.Err;

using SchemaException = schema.runtime.err.SchemaException;


using ImmObject = schema.runtime.datatypes.ImmObject;



namespace seeshell.tree.intf.types {
  
  
  /// <summary>
  /// Command value with equality by tag and payload; apart from the lazily filled hash cache, no
  /// field changes after construction.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TreeLogicCmd :ImmObject  {
    
    /// <summary>
    /// Mixed into the hash when there is no payload. It is also stored in place of a computed hash
    /// of 0, so the cache never ends up holding its empty marker.
    /// </summary>
    private const int TYPE_HASH = 813769434;
    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode fills it on first use and
    /// never stores 0.
    /// </summary>
    private int hash;
    
    
    
    /// <summary>
    /// Shared singletons for the three variants that carry no value; the create methods for them return
    /// these instead of allocating, so reference and value equality agree for them.
    /// </summary>
    private static readonly TreeLogicCmd CONST_COLLAPSE = new TreeLogicCmd(7);
    /// <summary>
    /// Together with CONST_COLLAPSE, these are the only calls to the one-argument constructor, so
    /// the collapse, delete and rename tags are the only ones built with a null value.
    /// </summary>
    private static readonly TreeLogicCmd CONST_DELETE = new TreeLogicCmd(8);
    private static readonly TreeLogicCmd CONST_RENAME = new TreeLogicCmd(11);
    
    
    /// <summary>
    /// Tag from 0 (setContent) to 18 (setInFdState). The create methods fix this mapping and every
    /// is method compares against one of these numbers, so a new variant needs an unused number in
    /// both places.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Payload: the variant's object, a java.lang.Integer or java.lang.Boolean for the int and bool
    /// variants, or null for the three payload-free singletons.
    /// </summary>
    private readonly Object value;
    /// <summary>
    /// Runs only for the three static singletons and leaves value null.
    /// </summary>
    private TreeLogicCmd(int variant)   {
      hash = 0;
      this.variant = variant;
      this.value = null;
    }
    /// <summary>
    /// Used by every create method whose variant carries a payload.
    /// </summary>
    private TreeLogicCmd(int variant, Object value)   {
      hash = 0;
      // Every payload variant requires a value; the non-null condition is asserted through
      // SchemaException.ensure before any field is assigned.
      SchemaException.ensure(!(value == null));
      this.variant = variant;
      this.value = value;
    }

    /// <summary>Creates an instance of variant setContent.</summary>
    public static TreeLogicCmd createSetContent(TreeContent value)   { return new TreeLogicCmd(0, value); }
    
    /// <summary>Creates an instance of variant scrollHorizontal.</summary>
    public static TreeLogicCmd createScrollHorizontal(int value)   { return new TreeLogicCmd(1, new java.lang.Integer(value)); }
    
    /// <summary>Creates an instance of variant scrollVertical.</summary>
    public static TreeLogicCmd createScrollVertical(int value)   { return new TreeLogicCmd(2, new java.lang.Integer(value)); }
    
    /// <summary>Creates an instance of variant setViewPortSize.</summary>
    public static TreeLogicCmd createSetViewPortSize(seeshell.types.Size value)   { return new TreeLogicCmd(3, value); }
    
    /// <summary>Creates an instance of variant enabled.</summary>
    public static TreeLogicCmd createEnabled(bool value)   { return new TreeLogicCmd(4, new java.lang.Boolean(value)); }
    
    /// <summary>Creates an instance of variant setFocus.</summary>
    public static TreeLogicCmd createSetFocus(bool value)   { return new TreeLogicCmd(5, new java.lang.Boolean(value)); }
    
    /// <summary>Creates an instance of variant expand.</summary>
    public static TreeLogicCmd createExpand(Expand value)   { return new TreeLogicCmd(6, value); }
    
    /// <summary>Creates an instance of variant collapse.</summary>
    public static TreeLogicCmd createCollapse()   { return CONST_COLLAPSE; }
    
    /// <summary>Creates an instance of variant delete.</summary>
    public static TreeLogicCmd createDelete()   { return CONST_DELETE; }
    
    /// <summary>Creates an instance of variant accept.</summary>
    public static TreeLogicCmd createAccept(FocusOpt value)   { return new TreeLogicCmd(9, value); }
    
    /// <summary>Creates an instance of variant toggleCheckBox.</summary>
    public static TreeLogicCmd createToggleCheckBox(TreeNodePtr value)   { return new TreeLogicCmd(10, value); }
    
    /// <summary>Creates an instance of variant rename.</summary>
    public static TreeLogicCmd createRename()   { return CONST_RENAME; }
    
    /// <summary>Creates an instance of variant setLookAndFeel.</summary>
    public static TreeLogicCmd createSetLookAndFeel(TreeLookSettings value)   { return new TreeLogicCmd(12, value); }
    
    /// <summary>Creates an instance of variant moveSelection.</summary>
    public static TreeLogicCmd createMoveSelection(TreeSelectionMoveCmd value)   { return new TreeLogicCmd(13, value); }
    
    /// <summary>Creates an instance of variant OpenContextMenu.</summary>
    public static TreeLogicCmd createOpenContextMenu(ContexMenuLocation value)   { return new TreeLogicCmd(14, value); }
    
    /// <summary>Creates an instance of variant setDragStart.</summary>
    public static TreeLogicCmd createSetDragStart(seeshell.types.Drag value)   { return new TreeLogicCmd(15, value); }
    
    /// <summary>Creates an instance of variant setEditMode.</summary>
    public static TreeLogicCmd createSetEditMode(bool value)   { return new TreeLogicCmd(16, new java.lang.Boolean(value)); }
    
    /// <summary>Creates an instance of variant setTreeEditable.</summary>
    public static TreeLogicCmd createSetTreeEditable(bool value)   { return new TreeLogicCmd(17, new java.lang.Boolean(value)); }
    
    /// <summary>Creates an instance of variant setInFdState.</summary>
    public static TreeLogicCmd createSetInFdState(seeshell.textbox.intf.types.InputFieldState value)   { return new TreeLogicCmd(18, value); }
    

    /// <summary>Creates an instance of variant setContent.</summary>
    public static TreeLogicCmd  mkSetContent(TreeNodes nodes,	TreeSelection selection,	TreeNodePtr selectionAnchorOrNull,	TreeNodePtr focusedNode,	TreeNodePtrSet expandedNodes)  { return createSetContent(TreeContent.create(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes)) ; }
    
    /// <summary>Creates an instance of variant expand.</summary>
    public static TreeLogicCmd  mkExpand(FocusOpt foc,	seeshell.types.Drag setDragStart)  { return createExpand(Expand.create(foc, setDragStart)) ; }
    
    /// <summary>Creates an instance of variant setLookAndFeel.</summary>
    public static TreeLogicCmd  mkSetLookAndFeel(seeshell.types.RGBAColor selectionColor,	seeshell.types.RGBAColor unfocusedSelColor,	seeshell.types.RGBAColor objectsColor,	seeshell.types.SSFont font,	int screenResolution,	seeshell.types.RGBAColor backgr,	seeshell.textbox.intf.types.InFdLookSettings inputFieldLook)  { return createSetLookAndFeel(TreeLookSettings.create(selectionColor, unfocusedSelColor, objectsColor, font, screenResolution, backgr, inputFieldLook)) ; }
    
    /// <summary>Creates an instance of variant moveSelection.</summary>
    public static TreeLogicCmd  mkMoveSelection(bool expandSelections,	bool focusOnly,	seeshell.types.Drag setDragStart,	Direction direction)  { return createMoveSelection(TreeSelectionMoveCmd.create(expandSelections, focusOnly, setDragStart, direction)) ; }
    
    /// <summary>Creates an instance of variant OpenContextMenu.</summary>
    public static TreeLogicCmd  mkOpenContextMenu(TreeNodePtr nodePtrOrNull,	seeshell.types.Point locationOrNull)  { return createOpenContextMenu(ContexMenuLocation.create(nodePtrOrNull, locationOrNull)) ; }
    
    /// <summary>Yields true when this value is setContent.</summary>
    public virtual bool isSetContent()   { return (variant == 0) ; }

    /// <summary>The value of variant setContent.</summary>
    public virtual TreeContent asSetContent()   {
      // The tag check runs before the cast, so asking for the wrong variant's payload goes to
      // SchemaException.ensure rather than to a cast failure or a wrong value.
      SchemaException.ensure(this.isSetContent());
      return (TreeContent)(this.value); }
    
    /// <summary>Yields true when this value is scrollHorizontal.</summary>
    public virtual bool isScrollHorizontal()   { return (variant == 1) ; }

    /// <summary>The value of variant scrollHorizontal.</summary>
    public virtual int asScrollHorizontal()   {
      SchemaException.ensure(this.isScrollHorizontal());
      // createScrollHorizontal boxed the int in a java.lang.Integer, and intValue unboxes it; for
      // example, createScrollHorizontal(-3).asScrollHorizontal() yields -3.
      return ((java.lang.Integer)(this.value)).intValue(); }
    
    /// <summary>Yields true when this value is scrollVertical.</summary>
    public virtual bool isScrollVertical()   { return (variant == 2) ; }

    /// <summary>The value of variant scrollVertical.</summary>
    public virtual int asScrollVertical()   {
      // Both scroll variants box an int but have different tags (1 and 2), so eq never treats a
      // horizontal scroll as equal to a vertical one with the same amount.
      SchemaException.ensure(this.isScrollVertical());
      return ((java.lang.Integer)(this.value)).intValue(); }
    
    /// <summary>Yields true when this value is setViewPortSize.</summary>
    public virtual bool isSetViewPortSize()   { return (variant == 3) ; }

    /// <summary>The value of variant setViewPortSize.</summary>
    public virtual seeshell.types.Size asSetViewPortSize()   {
      // Returns the stored Size object itself; the Size is not copied here.
      SchemaException.ensure(this.isSetViewPortSize());
      return (seeshell.types.Size)(this.value); }
    
    /// <summary>Yields true when this value is enabled.</summary>
    public virtual bool isEnabled()   { return (variant == 4) ; }

    /// <summary>The value of variant enabled.</summary>
    public virtual bool asEnabled()   {
      // Bool payloads are stored as java.lang.Boolean and read back with booleanValue;
      // createEnabled(false).asEnabled() yields false.
      SchemaException.ensure(this.isEnabled());
      return ((java.lang.Boolean)(this.value)).booleanValue(); }
    
    /// <summary>Yields true when this value is setFocus.</summary>
    public virtual bool isSetFocus()   { return (variant == 5) ; }

    /// <summary>The value of variant setFocus.</summary>
    public virtual bool asSetFocus()   {
      // Same guarded unboxing as asEnabled, under tag 5.
      SchemaException.ensure(this.isSetFocus());
      return ((java.lang.Boolean)(this.value)).booleanValue(); }
    
    /// <summary>Yields true when this value is expand.</summary>
    public virtual bool isExpand()   { return (variant == 6) ; }

    /// <summary>The value of variant expand.</summary>
    public virtual Expand asExpand()   {
      // Returns the packed Expand; the adapters further down split it into its foc and
      // setDragStart parts.
      SchemaException.ensure(this.isExpand());
      return (Expand)(this.value); }
    
    /// <summary>Yields true when this value is collapse.</summary>
    public virtual bool isCollapse()   { return (variant == 7) ; }

    /// <summary>Yields true when this value is delete.</summary>
    public virtual bool isDelete()   { return (variant == 8) ; }

    /// <summary>Yields true when this value is accept.</summary>
    public virtual bool isAccept()   { return (variant == 9) ; }

    /// <summary>The value of variant accept.</summary>
    public virtual FocusOpt asAccept()   {
      // FocusOpt is stored as is, unlike the bool and int variants, which are boxed.
      SchemaException.ensure(this.isAccept());
      return (FocusOpt)(this.value); }
    
    /// <summary>Yields true when this value is toggleCheckBox.</summary>
    public virtual bool isToggleCheckBox()   { return (variant == 10) ; }

    /// <summary>The value of variant toggleCheckBox.</summary>
    public virtual TreeNodePtr asToggleCheckBox()   {
      // Returns the node pointer given to createToggleCheckBox.
      SchemaException.ensure(this.isToggleCheckBox());
      return (TreeNodePtr)(this.value); }
    
    /// <summary>Yields true when this value is rename.</summary>
    public virtual bool isRename()   { return (variant == 11) ; }

    /// <summary>Yields true when this value is setLookAndFeel.</summary>
    public virtual bool isSetLookAndFeel()   { return (variant == 12) ; }

    /// <summary>The value of variant setLookAndFeel.</summary>
    public virtual TreeLookSettings asSetLookAndFeel()   {
      // Returns the TreeLookSettings that mkSetLookAndFeel packs from seven separate arguments.
      SchemaException.ensure(this.isSetLookAndFeel());
      return (TreeLookSettings)(this.value); }
    
    /// <summary>Yields true when this value is moveSelection.</summary>
    public virtual bool isMoveSelection()   { return (variant == 13) ; }

    /// <summary>The value of variant moveSelection.</summary>
    public virtual TreeSelectionMoveCmd asMoveSelection()   {
      // Returns the TreeSelectionMoveCmd that mkMoveSelection packs from its four arguments.
      SchemaException.ensure(this.isMoveSelection());
      return (TreeSelectionMoveCmd)(this.value); }
    
    /// <summary>Yields true when this value is OpenContextMenu.</summary>
    public virtual bool isOpenContextMenu()   { return (variant == 14) ; }

    /// <summary>The value of variant OpenContextMenu.</summary>
    public virtual ContexMenuLocation asOpenContextMenu()   {
      // Returns the ContexMenuLocation; its two parts are read back with tryGet accessors,
      // matching the OrNull parameter names.
      SchemaException.ensure(this.isOpenContextMenu());
      return (ContexMenuLocation)(this.value); }
    
    /// <summary>Yields true when this value is setDragStart.</summary>
    public virtual bool isSetDragStart()   { return (variant == 15) ; }

    /// <summary>The value of variant setDragStart.</summary>
    public virtual seeshell.types.Drag asSetDragStart()   {
      // The drag value here stands alone, while Expand and TreeSelectionMoveCmd each carry their
      // own setDragStart part.
      SchemaException.ensure(this.isSetDragStart());
      return (seeshell.types.Drag)(this.value); }
    
    /// <summary>Yields true when this value is setEditMode.</summary>
    public virtual bool isSetEditMode()   { return (variant == 16) ; }

    /// <summary>The value of variant setEditMode.</summary>
    public virtual bool asSetEditMode()   {
      // Same guarded unboxing as the other bool variants, under tag 16.
      SchemaException.ensure(this.isSetEditMode());
      return ((java.lang.Boolean)(this.value)).booleanValue(); }
    
    /// <summary>Yields true when this value is setTreeEditable.</summary>
    public virtual bool isSetTreeEditable()   { return (variant == 17) ; }

    /// <summary>The value of variant setTreeEditable.</summary>
    public virtual bool asSetTreeEditable()   {
      // Tag 17; both edit-related bool variants box their argument separately, so they never
      // compare equal.
      SchemaException.ensure(this.isSetTreeEditable());
      return ((java.lang.Boolean)(this.value)).booleanValue(); }
    
    /// <summary>Yields true when this value is setInFdState.</summary>
    public virtual bool isSetInFdState()   { return (variant == 18) ; }

    /// <summary>The value of variant setInFdState.</summary>
    public virtual seeshell.textbox.intf.types.InputFieldState asSetInFdState()   {
      // Last tag. A new variant would take tag 19 and would also need a branch in match,
      // matchUnpack, ToString and the dispatching adapters.
      SchemaException.ensure(this.isSetInFdState());
      return (seeshell.textbox.intf.types.InputFieldState)(this.value); }
    
    /// <summary>
    /// Checks only that the tag is one of the 19 known variants and reads no payload; for any other
    /// tag it throws the error that Err.errM builds from this command.
    /// </summary>
    public virtual void match()   {
	if (!(isSetContent() ||	isScrollHorizontal() ||	isScrollVertical() ||	isSetViewPortSize() ||	isEnabled() ||	isSetFocus() ||	isExpand() ||	isCollapse() ||	isDelete() ||	isAccept() ||	isToggleCheckBox() ||	isRename() ||	isSetLookAndFeel() ||	isMoveSelection() ||	isOpenContextMenu() ||	isSetDragStart() ||	isSetEditMode() ||	isSetTreeEditable() ||	isSetInFdState()))
	  throw (Err.errM(this));
    }
    /// <summary>
    /// Calls the accessor of whichever variant is present, so the tag guard and the payload cast
    /// each run once; the results are discarded. Payload-free variants do nothing, and a payload of
    /// the wrong runtime type fails at its cast here.
    /// </summary>
    public virtual void matchUnpack()   {
	if (isSetContent())
	  this.asSetContent();
	else if (isScrollHorizontal())
	  this.asScrollHorizontal();
	else if (isScrollVertical())
	  this.asScrollVertical();
	else if (isSetViewPortSize())
	  this.asSetViewPortSize();
	else if (isEnabled())
	  this.asEnabled();
	else if (isSetFocus())
	  this.asSetFocus();
	else if (isExpand())
	  this.asExpand();
	else if (isCollapse())
	  { }
	else if (isDelete())
	  { }
	else if (isAccept())
	  this.asAccept();
	else if (isToggleCheckBox())
	  this.asToggleCheckBox();
	else if (isRename())
	  { }
	else if (isSetLookAndFeel())
	  this.asSetLookAndFeel();
	else if (isMoveSelection())
	  this.asMoveSelection();
	else if (isOpenContextMenu())
	  this.asOpenContextMenu();
	else if (isSetDragStart())
	  this.asSetDragStart();
	else if (isSetEditMode())
	  this.asSetEditMode();
	else if (isSetTreeEditable())
	  this.asSetTreeEditable();
	else if (isSetInFdState())
	  this.asSetInFdState();
	else
	  throw (Err.errM(this));
    }
    
    

    /// <summary>
    /// Renders the variant name, and for payload variants the payload in parentheses. Bool payloads
    /// print as true or false, and other payloads use their own string conversion; for example,
    /// createScrollVertical(5) gives "scrollVertical(5)" and createCollapse() gives "collapse".
    /// </summary>
    public override String ToString()   {
      if (this.isSetContent()) return ("setContent" + "(" + this.asSetContent() + ")");
      else if (this.isScrollHorizontal()) return ("scrollHorizontal" + "(" + this.asScrollHorizontal() + ")");
      else if (this.isScrollVertical()) return ("scrollVertical" + "(" + this.asScrollVertical() + ")");
      else if (this.isSetViewPortSize()) return ("setViewPortSize" + "(" + this.asSetViewPortSize() + ")");
      else if (this.isEnabled()) return ("enabled" + "(" + (this.asEnabled() ? "true" : "false") + ")");
      else if (this.isSetFocus()) return ("setFocus" + "(" + (this.asSetFocus() ? "true" : "false") + ")");
      else if (this.isExpand()) return ("expand" + "(" + this.asExpand() + ")");
      else if (this.isCollapse()) return "collapse";
      else if (this.isDelete()) return "delete";
      else if (this.isAccept()) return ("accept" + "(" + this.asAccept() + ")");
      else if (this.isToggleCheckBox()) return ("toggleCheckBox" + "(" + this.asToggleCheckBox() + ")");
      else if (this.isRename()) return "rename";
      else if (this.isSetLookAndFeel()) return ("setLookAndFeel" + "(" + this.asSetLookAndFeel() + ")");
      else if (this.isMoveSelection()) return ("moveSelection" + "(" + this.asMoveSelection() + ")");
      else if (this.isOpenContextMenu()) return ("OpenContextMenu" + "(" + this.asOpenContextMenu() + ")");
      else if (this.isSetDragStart()) return ("setDragStart" + "(" + this.asSetDragStart() + ")");
      else if (this.isSetEditMode()) return ("setEditMode" + "(" + (this.asSetEditMode() ? "true" : "false") + ")");
      else if (this.isSetTreeEditable()) return ("setTreeEditable" + "(" + (this.asSetTreeEditable() ? "true" : "false") + ")");
      else if (this.isSetInFdState()) return ("setInFdState" + "(" + this.asSetInFdState() + ")");
      else throw SchemaException.err();
    }
    /// <summary>Equality handler for TreeLogicCmd. Value semantics.</summary>
    public virtual bool eq(TreeLogicCmd obj)   { if (((obj == null))) return false; if ((Object)this == (Object)obj) return true; return ((variant == obj.variant) && Equals(this.value, obj.value)); }
    /// <summary>
    /// Accepts only TreeLogicCmd instances and compares them through eq: the tags must match, and
    /// the payloads must be equal by object.Equals, which also counts two null payloads as equal.
    /// So createSetFocus(true) matches another createSetFocus(true) but never createEnabled(true).
    /// </summary>
    public override bool Equals(Object obj)   { return obj is TreeLogicCmd && this.eq((TreeLogicCmd)obj); }
    /// <summary>
    /// Computes the hash once and returns the cache afterwards. For collapse (tag 7, no payload): 7
    /// * (7 - 79) + 1601 = -504 + 1601 = 1097, which is then XORed with TYPE_HASH; a payload
    /// variant XORs the payload's hash instead, and tag 0 starts from 1601. A result of 0 is
    /// replaced by TYPE_HASH because 0 marks the cache as empty.
    /// </summary>
    public override int GetHashCode()   { if (this.hash == 0) { int h = this.variant * (this.variant - 79) + 1601; if (this.value != null) { h ^= this.value.GetHashCode(); } else h ^= TYPE_HASH; this.hash = h == 0 ? TYPE_HASH : h; } return this.hash; }
    
    /// <summary>
    /// Hides object.MemberwiseClone with a public version that first calls ObjectImpl.clone on this
    /// and then returns a shallow copy. The copy shares the payload and carries over the cached
    /// hash, which stays valid because the tag and payload are copied as well.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
    
    
    /// <summary>
    /// Converts between two handler shapes, MMST taking whole commands and MMIntfST taking one
    /// method per variant. Each conversion only wraps the given handler in a new adapter and calls
    /// nothing on it.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class MMConvST {
      
      /// <summary>
      /// Each method called on the result builds the matching command and passes it to mm.invoke.
      /// </summary>
      public static MMIntfST asIntf(MMST mm) { return new MyMMIntf(mm); }
      
      /// <summary>
      /// The result's invoke reads the command's tag and calls the matching method of mm with the
      /// payload unpacked.
      /// </summary>
      public static MMST asSimple(MMIntfST mm) { return new MyMM(mm); }
      
      /// <summary>
      /// Holds no state; both conversions are static.
      /// </summary>
      public MMConvST()   { }
      

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
      /// <summary>
      /// Delegates to ObjectImpl.jloToString and lists no fields.
      /// </summary>
      public override System.String ToString()   { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
      
      /// <summary>
      /// Adapter from MMIntfST to MMST that keeps the wrapped handler and turns each command back
      /// into one method call.
      /// </summary>
      [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeLogicCmd+MMST;")]
      [com.ms.vjsharp.cor.JavaFlags(42)]
      private class MyMM :MMST {
	private readonly MMIntfST mm;
	
	public MyMM(MMIntfST mm) {
	  this.mm = mm;
	}
	/// <summary>
	/// Tests the tags in the same order as matchUnpack, so exactly one branch runs. Composite
	/// payloads are taken apart here: a setContent command calls mm.setContent with its five parts,
	/// and the selection anchor is read with tryGetSelectionAnchor rather than a plain getter.
	/// </summary>
	public virtual void invoke(TreeLogicCmd cmd) {	  if (cmd.isSetContent()) {	    TreeContent content = cmd.asSetContent();
	    mm.setContent(content.getNodes(), content.getSelection(), content.tryGetSelectionAnchor(), content.getFocusedNode(), content.getExpandedNodes());
	  }	  else if (cmd.isScrollHorizontal()) {
	    mm.scrollHorizontal(cmd.asScrollHorizontal());
	  }	  else if (cmd.isScrollVertical()) {
	    mm.scrollVertical(cmd.asScrollVertical());
	  }	  else if (cmd.isSetViewPortSize()) {
	    mm.setViewPortSize(cmd.asSetViewPortSize());
	  }	  else if (cmd.isEnabled()) {
	    mm.enabled(cmd.asEnabled());
	  }	  else if (cmd.isSetFocus()) {
	    mm.setFocus(cmd.asSetFocus());
	  }	  else if (cmd.isExpand()) {	    Expand expandValue = cmd.asExpand();
	    // Expand carries two parts, which go on as foc and setDragStart.
	    mm.expand(expandValue.getFoc(), expandValue.getSetDragStart());
	  }	  else if (cmd.isCollapse()) {
	    // Payload-free commands map to the no-argument methods, since the singleton holds nothing
	    // more.
	    mm.collapse();
	  }	  else if (cmd.isDelete()) {
	    mm.delete();
	  }	  else if (cmd.isAccept()) {
	    mm.accept(cmd.asAccept());
	  }	  else if (cmd.isToggleCheckBox()) {
	    mm.toggleCheckBox(cmd.asToggleCheckBox());
	  }	  else if (cmd.isRename()) {
	    mm.rename();
	  }	  else if (cmd.isSetLookAndFeel()) {	    TreeLookSettings lookSettings = cmd.asSetLookAndFeel();
	    // The seven TreeLookSettings parts go out in the same order in which mkSetLookAndFeel
	    // takes them.
	    mm.setLookAndFeel(lookSettings.getSelectionColor(), lookSettings.getUnfocusedSelColor(), lookSettings.getObjectsColor(), lookSettings.getFont(), lookSettings.getScreenResolution(), lookSettings.getBackgr(), lookSettings.getInputFieldLook());
	  }	  else if (cmd.isMoveSelection()) {	    TreeSelectionMoveCmd moveCmd = cmd.asMoveSelection();
	    // The four parts keep the order expandSelections, focusOnly, setDragStart, direction that
	    // TreeSelectionMoveCmd.create receives.
	    mm.moveSelection(moveCmd.getExpandSelections(), moveCmd.getFocusOnly(), moveCmd.getSetDragStart(), moveCmd.getDirection());
	  }	  else if (cmd.isOpenContextMenu()) {	    ContexMenuLocation menuLocation = cmd.asOpenContextMenu();
	    // Both parts are read with tryGet accessors, matching the OrNull parameters of
	    // openContextMenu.
	    mm.openContextMenu(menuLocation.tryGetNodePtr(), menuLocation.tryGetLocation());
	  }	  else if (cmd.isSetDragStart()) {
	    mm.setDragStart(cmd.asSetDragStart());
	  }	  else if (cmd.isSetEditMode()) {
	    mm.setEditMode(cmd.asSetEditMode());
	  }	  else if (cmd.isSetTreeEditable()) {
	    mm.setTreeEditable(cmd.asSetTreeEditable());
	  }	  else if (cmd.isSetInFdState()) {
	    mm.setInFdState(cmd.asSetInFdState());
	  }	  else {
	    // Reached only for a tag that no is method accepts. This adapter throws Err.err() with no
	    // argument, whereas MyNianioFunc passes the command to Err.errM.
	    throw (Err.err());
	  }
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
	public override System.String ToString()   { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
      }

      /// <summary>
      /// Adapter from MMST to MMIntfST: each method packs its arguments into one command and hands
      /// it to the wrapped invoke, building composite payloads with the same create calls as the mk
      /// methods.
      /// </summary>
      [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeLogicCmd+MMIntfST;")]
      [com.ms.vjsharp.cor.JavaFlags(42)]
      private class MyMMIntf :MMIntfST {
	private readonly MMST mm;
	
	public MyMMIntf(MMST mm) {
	  this.mm = mm;
	}
	/// <summary>
	/// Five arguments become one TreeContent and then a setContent command. If the target is a
	/// MyMM, its invoke takes them apart again, so one wrapped call creates one command along the
	/// way.
	/// </summary>
	public virtual void setContent(TreeNodes nodes,	TreeSelection selection,	TreeNodePtr selectionAnchorOrNull,	TreeNodePtr focusedNode,	TreeNodePtrSet expandedNodes) { mm.invoke(TreeLogicCmd.createSetContent(TreeContent.create(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes))) ; }
	public virtual void scrollHorizontal(int value) { mm.invoke(TreeLogicCmd.createScrollHorizontal(value)) ; }
	public virtual void scrollVertical(int value) { mm.invoke(TreeLogicCmd.createScrollVertical(value)) ; }
	public virtual void setViewPortSize(seeshell.types.Size value) { mm.invoke(TreeLogicCmd.createSetViewPortSize(value)) ; }
	public virtual void enabled(bool value) { mm.invoke(TreeLogicCmd.createEnabled(value)) ; }
	public virtual void setFocus(bool value) { mm.invoke(TreeLogicCmd.createSetFocus(value)) ; }
	public virtual void expand(FocusOpt foc,	seeshell.types.Drag setDragStart) { mm.invoke(TreeLogicCmd.createExpand(Expand.create(foc, setDragStart))) ; }
	/// <summary>
	/// Passes the shared singleton, so collapse, delete and rename allocate no command.
	/// </summary>
	public virtual void collapse() { mm.invoke(TreeLogicCmd.createCollapse()) ; }
	public virtual void delete() { mm.invoke(TreeLogicCmd.createDelete()) ; }
	public virtual void accept(FocusOpt value) { mm.invoke(TreeLogicCmd.createAccept(value)) ; }
	public virtual void toggleCheckBox(TreeNodePtr value) { mm.invoke(TreeLogicCmd.createToggleCheckBox(value)) ; }
	public virtual void rename() { mm.invoke(TreeLogicCmd.createRename()) ; }
	/// <summary>
	/// The seven look arguments are packed in the order TreeLookSettings.create takes them, which
	/// is also the order MyMM.invoke uses when it unpacks them.
	/// </summary>
	public virtual void setLookAndFeel(seeshell.types.RGBAColor selectionColor,	seeshell.types.RGBAColor unfocusedSelColor,	seeshell.types.RGBAColor objectsColor,	seeshell.types.SSFont font,	int screenResolution,	seeshell.types.RGBAColor backgr,	seeshell.textbox.intf.types.InFdLookSettings inputFieldLook) { mm.invoke(TreeLogicCmd.createSetLookAndFeel(TreeLookSettings.create(selectionColor, unfocusedSelColor, objectsColor, font, screenResolution, backgr, inputFieldLook))) ; }
	public virtual void moveSelection(bool expandSelections,	bool focusOnly,	seeshell.types.Drag setDragStart,	Direction direction) { mm.invoke(TreeLogicCmd.createMoveSelection(TreeSelectionMoveCmd.create(expandSelections, focusOnly, setDragStart, direction))) ; }
	public virtual void openContextMenu(TreeNodePtr nodePtrOrNull,	seeshell.types.Point locationOrNull) { mm.invoke(TreeLogicCmd.createOpenContextMenu(ContexMenuLocation.create(nodePtrOrNull, locationOrNull))) ; }
	public virtual void setDragStart(seeshell.types.Drag value) { mm.invoke(TreeLogicCmd.createSetDragStart(value)) ; }
	public virtual void setEditMode(bool value) { mm.invoke(TreeLogicCmd.createSetEditMode(value)) ; }
	public virtual void setTreeEditable(bool value) { mm.invoke(TreeLogicCmd.createSetTreeEditable(value)) ; }
	public virtual void setInFdState(seeshell.textbox.intf.types.InputFieldState value) { mm.invoke(TreeLogicCmd.createSetInFdState(value)) ; }
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
	public override System.String ToString()   { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
      }

    }
    
    /// <summary>
    /// Does the same conversion as MMConvST for state functions: each call takes the current
    /// TreeState and a deliverer and returns the next TreeState. The adapters pass the state and
    /// deliverer straight through.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class NianioConvFunc {
      
      /// <summary>
      /// The result implements one method per variant by building the command and returning
      /// mm.invoke's state.
      /// </summary>
      public static NianioMMFunc asNianioMMFunc(NianioFunc mm) { return new MyNianioMMFunc(mm); }
      
      /// <summary>
      /// The result's invoke dispatches on the command's tag to the matching method of mm and
      /// returns its state.
      /// </summary>
      public static NianioFunc asNianioFunc(NianioMMFunc mm) { return new MyNianioFunc(mm); }
      
      public NianioConvFunc()   { }
      

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
      public override System.String ToString()   { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
      
      /// <summary>
      /// Per-variant face over a single invoke function; it keeps nothing but the wrapped function.
      /// </summary>
      [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeLogicCmd+NianioMMFunc;")]
      [com.ms.vjsharp.cor.JavaFlags(42)]
      private class MyNianioMMFunc :NianioMMFunc {
	private readonly NianioFunc mm;
	
	public MyNianioMMFunc(NianioFunc mm) {
	  this.mm = mm;
	}
	/// <summary>
	/// The returned state is exactly what mm.invoke returns for the packed command, with the same
	/// state and deliverer passed through.
	/// </summary>
	public virtual TreeState setContent(TreeState state,	TreeNodes nodes,	TreeSelection selection,	TreeNodePtr selectionAnchorOrNull,	TreeNodePtr focusedNode,	TreeNodePtrSet expandedNodes,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createSetContent(TreeContent.create(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes)), deliverer) ; }
	public virtual TreeState scrollHorizontal(TreeState state,	int value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createScrollHorizontal(value), deliverer) ; }
	public virtual TreeState scrollVertical(TreeState state,	int value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createScrollVertical(value), deliverer) ; }
	public virtual TreeState setViewPortSize(TreeState state,	seeshell.types.Size value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createSetViewPortSize(value), deliverer) ; }
	public virtual TreeState enabled(TreeState state,	bool value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createEnabled(value), deliverer) ; }
	public virtual TreeState setFocus(TreeState state,	bool value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createSetFocus(value), deliverer) ; }
	public virtual TreeState expand(TreeState state,	FocusOpt foc,	seeshell.types.Drag setDragStart,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createExpand(Expand.create(foc, setDragStart)), deliverer) ; }
	/// <summary>
	/// Uses the collapse singleton, so this call creates no command object.
	/// </summary>
	public virtual TreeState collapse(TreeState state,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createCollapse(), deliverer) ; }
	public virtual TreeState delete(TreeState state,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createDelete(), deliverer) ; }
	public virtual TreeState accept(TreeState state,	FocusOpt value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createAccept(value), deliverer) ; }
	public virtual TreeState toggleCheckBox(TreeState state,	TreeNodePtr value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createToggleCheckBox(value), deliverer) ; }
	public virtual TreeState rename(TreeState state,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createRename(), deliverer) ; }
	/// <summary>
	/// Packs the seven look arguments in the same order as mkSetLookAndFeel before calling the
	/// single invoke.
	/// </summary>
	public virtual TreeState setLookAndFeel(TreeState state,	seeshell.types.RGBAColor selectionColor,	seeshell.types.RGBAColor unfocusedSelColor,	seeshell.types.RGBAColor objectsColor,	seeshell.types.SSFont font,	int screenResolution,	seeshell.types.RGBAColor backgr,	seeshell.textbox.intf.types.InFdLookSettings inputFieldLook,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createSetLookAndFeel(TreeLookSettings.create(selectionColor, unfocusedSelColor, objectsColor, font, screenResolution, backgr, inputFieldLook)), deliverer) ; }
	public virtual TreeState moveSelection(TreeState state,	bool expandSelections,	bool focusOnly,	seeshell.types.Drag setDragStart,	Direction direction,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createMoveSelection(TreeSelectionMoveCmd.create(expandSelections, focusOnly, setDragStart, direction)), deliverer) ; }
	public virtual TreeState openContextMenu(TreeState state,	TreeNodePtr nodePtrOrNull,	seeshell.types.Point locationOrNull,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createOpenContextMenu(ContexMenuLocation.create(nodePtrOrNull, locationOrNull)), deliverer) ; }
	public virtual TreeState setDragStart(TreeState state,	seeshell.types.Drag value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createSetDragStart(value), deliverer) ; }
	public virtual TreeState setEditMode(TreeState state,	bool value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createSetEditMode(value), deliverer) ; }
	public virtual TreeState setTreeEditable(TreeState state,	bool value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createSetTreeEditable(value), deliverer) ; }
	public virtual TreeState setInFdState(TreeState state,	seeshell.textbox.intf.types.InputFieldState value,	TreeLogicExtCmds.AccIntfFunc deliverer) { return mm.invoke(state, TreeLogicCmd.createSetInFdState(value), deliverer) ; }
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
	public override System.String ToString()   { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
      }

      /// <summary>
      /// Single-invoke face over a per-variant function; it keeps nothing but the wrapped function.
      /// </summary>
      [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeLogicCmd+NianioFunc;")]
      [com.ms.vjsharp.cor.JavaFlags(42)]
      private class MyNianioFunc :NianioFunc {
	private readonly NianioMMFunc mm;
	
	public MyNianioFunc(NianioMMFunc mm) {
	  this.mm = mm;
	}
	/// <summary>
	/// Each branch returns the wrapped method's result directly, so the one matching tag decides
	/// the next state, and the state and deliverer are handed on as given.
	/// </summary>
	public virtual TreeState invoke(TreeState state,	TreeLogicCmd cmd,	TreeLogicExtCmds.AccIntfFunc deliverer) {	  if (cmd.isSetContent()) {	    TreeContent content = cmd.asSetContent();
	    return mm.setContent(state, content.getNodes(), content.getSelection(), content.tryGetSelectionAnchor(), content.getFocusedNode(), content.getExpandedNodes(), deliverer);
	  }	  else if (cmd.isScrollHorizontal()) {
	    return mm.scrollHorizontal(state, cmd.asScrollHorizontal(), deliverer);
	  }	  else if (cmd.isScrollVertical()) {
	    return mm.scrollVertical(state, cmd.asScrollVertical(), deliverer);
	  }	  else if (cmd.isSetViewPortSize()) {
	    return mm.setViewPortSize(state, cmd.asSetViewPortSize(), deliverer);
	  }	  else if (cmd.isEnabled()) {
	    return mm.enabled(state, cmd.asEnabled(), deliverer);
	  }	  else if (cmd.isSetFocus()) {
	    return mm.setFocus(state, cmd.asSetFocus(), deliverer);
	  }	  else if (cmd.isExpand()) {	    Expand expandValue = cmd.asExpand();
	    // Expand's two parts are spread into the call, with the state first and the deliverer
	    // last, as in every other branch.
	    return mm.expand(state, expandValue.getFoc(), expandValue.getSetDragStart(), deliverer);
	  }	  else if (cmd.isCollapse()) {
	    return mm.collapse(state, deliverer);
	  }	  else if (cmd.isDelete()) {
	    return mm.delete(state, deliverer);
	  }	  else if (cmd.isAccept()) {
	    return mm.accept(state, cmd.asAccept(), deliverer);
	  }	  else if (cmd.isToggleCheckBox()) {
	    return mm.toggleCheckBox(state, cmd.asToggleCheckBox(), deliverer);
	  }	  else if (cmd.isRename()) {
	    return mm.rename(state, deliverer);
	  }	  else if (cmd.isSetLookAndFeel()) {	    TreeLookSettings lookSettings = cmd.asSetLookAndFeel();
	    // The seven TreeLookSettings parts are spread between the state and the deliverer, in the
	    // same order MyMM uses.
	    return mm.setLookAndFeel(state, lookSettings.getSelectionColor(), lookSettings.getUnfocusedSelColor(), lookSettings.getObjectsColor(), lookSettings.getFont(), lookSettings.getScreenResolution(), lookSettings.getBackgr(), lookSettings.getInputFieldLook(), deliverer);
	  }	  else if (cmd.isMoveSelection()) {	    TreeSelectionMoveCmd moveCmd = cmd.asMoveSelection();
	    return mm.moveSelection(state, moveCmd.getExpandSelections(), moveCmd.getFocusOnly(), moveCmd.getSetDragStart(), moveCmd.getDirection(), deliverer);
	  }	  else if (cmd.isOpenContextMenu()) {	    ContexMenuLocation menuLocation = cmd.asOpenContextMenu();
	    // Context-menu parts come from the tryGet accessors, as in MyMM.invoke.
	    return mm.openContextMenu(state, menuLocation.tryGetNodePtr(), menuLocation.tryGetLocation(), deliverer);
	  }	  else if (cmd.isSetDragStart()) {
	    return mm.setDragStart(state, cmd.asSetDragStart(), deliverer);
	  }	  else if (cmd.isSetEditMode()) {
	    return mm.setEditMode(state, cmd.asSetEditMode(), deliverer);
	  }	  else if (cmd.isSetTreeEditable()) {
	    return mm.setTreeEditable(state, cmd.asSetTreeEditable(), deliverer);
	  }	  else if (cmd.isSetInFdState()) {
	    return mm.setInFdState(state, cmd.asSetInFdState(), deliverer);
	  }	  else {
	    // An unknown tag throws the error that Err.errM builds from the command, and no state is
	    // returned.
	    throw (Err.errM(cmd));
	  }
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
	public override System.String ToString()   { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
      }

    }
    
    /// <summary>
    /// Runs a state function as a mutable session that holds the latest TreeState and one AccST.
    /// Every call through getIntf or getMMIntf passes the current state and the accumulator to the
    /// function and stores the result as the new state, so calls apply in the order they are made.
    /// Afterwards, getResult gives the final state and getExternalCmds reads the accumulator.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class InvokerST {
      /// <summary>
      /// Not readonly, because the inner adapters overwrite it after every call.
      /// </summary>
      private TreeState state;
      private readonly MMST mm;
      private readonly MMIntfST mmIntf;
      /// <summary>
      /// The one accumulator of the session, passed as the deliverer to every call made through
      /// either interface.
      /// </summary>
      private readonly TreeLogicExtCmds.AccST acc;
      
      /// <summary>
      /// The per-variant form is derived with NianioConvFunc, so both interfaces are available and
      /// both still reach the same given function.
      /// </summary>
      public static InvokerST create(TreeState state, NianioFunc func) { return new TreeLogicCmd.InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func)); }
      /// <summary>
      /// Mirror of the other create: the single-invoke form is derived from the per-variant
      /// function.
      /// </summary>
      public static InvokerST create(TreeState state, NianioMMFunc func) { return new TreeLogicCmd.InvokerST(state, NianioConvFunc.asNianioFunc(func), func); }
      /// <summary>
      /// The accumulator and the state are set before the adapters are built, and both adapters
      /// receive this instance, so they share one state and one acc.
      /// </summary>
      private InvokerST(TreeState state, NianioFunc func, NianioMMFunc mmFunc) {
	acc = new TreeLogicExtCmds.AccST();
	this.state = state;
	mm = new MyIntf(this, func);
	mmIntf = new MyMMIntf(this, mmFunc);
      }
      /// <summary>
      /// Returns the state after the last completed call, or the state passed to create if no call
      /// has been made yet.
      /// </summary>
      public virtual TreeState getResult() { return state; }
      public virtual MMST getIntf() { return mm; }
      public virtual MMIntfST getMMIntf() { return mmIntf; }
      /// <summary>
      /// Delegates to getResult of the shared accumulator, the one AccST instance that served as
      /// the deliverer for every call made through either interface.
      /// </summary>
      public virtual TreeLogicExtCmds getExternalCmds() { return this.acc.getResult(); }
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
      public override System.String ToString()   { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
      
      /// <summary>
      /// Whole-command entry point for the session; it writes its results back into the enclosing
      /// InvokerST.
      /// </summary>
      [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeLogicCmd+MMST;")]
      [com.ms.vjsharp.cor.JavaFlags(34)]
      [com.ms.vjsharp.cor.InnerAttribute()]
      private class MyIntf :MMST {
	
	
	private readonly NianioFunc func;
	/// <summary>
	/// Enclosing invoker whose state and acc this adapter reads and writes.
	/// </summary>
	private InvokerST outer;
	
	public MyIntf(InvokerST outer,	NianioFunc func) {
	  this.outer = outer;
	  this.func = func;
	}
	/// <summary>
	/// Reads outer.state, runs the function, then stores the result. If func throws, the assignment
	/// never runs and the previous state remains.
	/// </summary>
	public virtual void invoke(TreeLogicCmd cmd) { outer.state = func.invoke(outer.state, cmd, outer.acc) ; }
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
	public override System.String ToString()   { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
      }

      /// <summary>
      /// Per-variant entry point for the session, sharing the enclosing invoker's state and acc
      /// with MyIntf.
      /// </summary>
      [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/tree/intf/types/TreeLogicCmd+MMIntfST;")]
      [com.ms.vjsharp.cor.JavaFlags(34)]
      [com.ms.vjsharp.cor.InnerAttribute()]
      private class MyMMIntf :MMIntfST {
	
	
	private readonly NianioMMFunc func;
	/// <summary>
	/// Same enclosing invoker as the one MyIntf holds, so a call through either adapter sees the
	/// state the other one left.
	/// </summary>
	private InvokerST outer;
	
	public MyMMIntf(InvokerST outer,	NianioMMFunc func) {
	  this.outer = outer;
	  this.func = func;
	}
	/// <summary>
	/// Follows the same read, call and store sequence as MyIntf.invoke, except that the method is
	/// chosen by the caller instead of by the command's tag.
	/// </summary>
	public virtual void setContent(TreeNodes nodes,	TreeSelection selection,	TreeNodePtr selectionAnchorOrNull,	TreeNodePtr focusedNode,	TreeNodePtrSet expandedNodes) { outer.state = func.setContent(outer.state, nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes, outer.acc) ; }
	public virtual void scrollHorizontal(int value) { outer.state = func.scrollHorizontal(outer.state, value, outer.acc) ; }
	public virtual void scrollVertical(int value) { outer.state = func.scrollVertical(outer.state, value, outer.acc) ; }
	public virtual void setViewPortSize(seeshell.types.Size value) { outer.state = func.setViewPortSize(outer.state, value, outer.acc) ; }
	public virtual void enabled(bool value) { outer.state = func.enabled(outer.state, value, outer.acc) ; }
	public virtual void setFocus(bool value) { outer.state = func.setFocus(outer.state, value, outer.acc) ; }
	public virtual void expand(FocusOpt foc,	seeshell.types.Drag setDragStart) { outer.state = func.expand(outer.state, foc, setDragStart, outer.acc) ; }
	/// <summary>
	/// Payload-free variants still pass the state and accumulator and store the returned state.
	/// </summary>
	public virtual void collapse() { outer.state = func.collapse(outer.state, outer.acc) ; }
	public virtual void delete() { outer.state = func.delete(outer.state, outer.acc) ; }
	public virtual void accept(FocusOpt value) { outer.state = func.accept(outer.state, value, outer.acc) ; }
	public virtual void toggleCheckBox(TreeNodePtr value) { outer.state = func.toggleCheckBox(outer.state, value, outer.acc) ; }
	public virtual void rename() { outer.state = func.rename(outer.state, outer.acc) ; }
	public virtual void setLookAndFeel(seeshell.types.RGBAColor selectionColor,	seeshell.types.RGBAColor unfocusedSelColor,	seeshell.types.RGBAColor objectsColor,	seeshell.types.SSFont font,	int screenResolution,	seeshell.types.RGBAColor backgr,	seeshell.textbox.intf.types.InFdLookSettings inputFieldLook) { outer.state = func.setLookAndFeel(outer.state, selectionColor, unfocusedSelColor, objectsColor, font, screenResolution, backgr, inputFieldLook, outer.acc) ; }
	public virtual void moveSelection(bool expandSelections,	bool focusOnly,	seeshell.types.Drag setDragStart,	Direction direction) { outer.state = func.moveSelection(outer.state, expandSelections, focusOnly, setDragStart, direction, outer.acc) ; }
	public virtual void openContextMenu(TreeNodePtr nodePtrOrNull,	seeshell.types.Point locationOrNull) { outer.state = func.openContextMenu(outer.state, nodePtrOrNull, locationOrNull, outer.acc) ; }
	public virtual void setDragStart(seeshell.types.Drag value) { outer.state = func.setDragStart(outer.state, value, outer.acc) ; }
	public virtual void setEditMode(bool value) { outer.state = func.setEditMode(outer.state, value, outer.acc) ; }
	public virtual void setTreeEditable(bool value) { outer.state = func.setTreeEditable(outer.state, value, outer.acc) ; }
	public virtual void setInFdState(seeshell.textbox.intf.types.InputFieldState value) { outer.state = func.setInFdState(outer.state, value, outer.acc) ; }
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual System.Object MemberwiseClone()   { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
	public override System.String ToString()   { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
      }

    }
    
    /// <summary>
    /// Handler with one void method per variant; composite variants take the unpacked parts of
    /// their payload as separate parameters.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface()]
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    public interface MMIntfST  {
      /// <summary>
      /// Parameter order matches TreeContent.create, which both adapters rely on when they pack and
      /// unpack the five parts.
      /// </summary>
      void setContent(TreeNodes nodes,	TreeSelection selection,	TreeNodePtr selectionAnchorOrNull,	TreeNodePtr focusedNode,	TreeNodePtrSet expandedNodes);
      void scrollHorizontal(int value);
      void scrollVertical(int value);
      void setViewPortSize(seeshell.types.Size value);
      void enabled(bool value);
      void setFocus(bool value);
      void expand(FocusOpt foc,	seeshell.types.Drag setDragStart);
      void collapse();
      void delete();
      void accept(FocusOpt value);
      void toggleCheckBox(TreeNodePtr value);
      void rename();
      void setLookAndFeel(seeshell.types.RGBAColor selectionColor,	seeshell.types.RGBAColor unfocusedSelColor,	seeshell.types.RGBAColor objectsColor,	seeshell.types.SSFont font,	int screenResolution,	seeshell.types.RGBAColor backgr,	seeshell.textbox.intf.types.InFdLookSettings inputFieldLook);
      void moveSelection(bool expandSelections,	bool focusOnly,	seeshell.types.Drag setDragStart,	Direction direction);
      /// <summary>
      /// The OrNull names mark the two parts that ContexMenuLocation exposes through tryGet
      /// accessors.
      /// </summary>
      void openContextMenu(TreeNodePtr nodePtrOrNull,	seeshell.types.Point locationOrNull);
      void setDragStart(seeshell.types.Drag value);
      void setEditMode(bool value);
      void setTreeEditable(bool value);
      void setInFdState(seeshell.textbox.intf.types.InputFieldState value);
      
    }
    
    /// <summary>
    /// Handler that receives whole commands; the adapters here dispatch on the command's tag.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface()]
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    public interface MMST  {
      
      /// <summary>
      /// Takes one command of any variant; the MyMM and MyIntf implementations read its tag to
      /// decide what to do.
      /// </summary>
      void invoke(TreeLogicCmd cmd);

    }
    /// <summary>
    /// State function over whole commands: it takes the current state, a command and a deliverer,
    /// and returns the next state.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface()]
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    public interface NianioFunc  {
      
      /// <summary>
      /// InvokerST passes its shared AccST as the deliverer and stores the returned state as its
      /// new current state.
      /// </summary>
      TreeState invoke(TreeState state, TreeLogicCmd cmd,	TreeLogicExtCmds.AccIntfFunc deliverer);

    }
    /// <summary>
    /// State function with one method per variant, each taking the current state first and the
    /// deliverer last and returning the next state.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface()]
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    public interface NianioMMFunc  {
      
      /// <summary>
      /// Five unpacked TreeContent parts sit between the state and the deliverer, in
      /// TreeContent.create's order.
      /// </summary>
      TreeState setContent(TreeState state, TreeNodes nodes,	TreeSelection selection,	TreeNodePtr selectionAnchorOrNull,	TreeNodePtr focusedNode,	TreeNodePtrSet expandedNodes,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState scrollHorizontal(TreeState state, int value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState scrollVertical(TreeState state, int value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState setViewPortSize(TreeState state, seeshell.types.Size value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState enabled(TreeState state, bool value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState setFocus(TreeState state, bool value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState expand(TreeState state, FocusOpt foc,	seeshell.types.Drag setDragStart,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      /// <summary>
      /// Payload-free variants take only the state and the deliverer.
      /// </summary>
      TreeState collapse(TreeState state,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState delete(TreeState state,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState accept(TreeState state, FocusOpt value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState toggleCheckBox(TreeState state, TreeNodePtr value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState rename(TreeState state,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState setLookAndFeel(TreeState state, seeshell.types.RGBAColor selectionColor,	seeshell.types.RGBAColor unfocusedSelColor,	seeshell.types.RGBAColor objectsColor,	seeshell.types.SSFont font,	int screenResolution,	seeshell.types.RGBAColor backgr,	seeshell.textbox.intf.types.InFdLookSettings inputFieldLook,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState moveSelection(TreeState state, bool expandSelections,	bool focusOnly,	seeshell.types.Drag setDragStart,	Direction direction,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState openContextMenu(TreeState state, TreeNodePtr nodePtrOrNull,	seeshell.types.Point locationOrNull,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState setDragStart(TreeState state, seeshell.types.Drag value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState setEditMode(TreeState state, bool value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      TreeState setTreeEditable(TreeState state, bool value,	TreeLogicExtCmds.AccIntfFunc deliverer);
      
      /// <summary>
      /// Last variant; a new variant needs a method here and in MMIntfST, plus branches in both
      /// dispatching adapters.
      /// </summary>
      TreeState setInFdState(TreeState state, seeshell.textbox.intf.types.InputFieldState value,	TreeLogicExtCmds.AccIntfFunc deliverer);

    }
  }
}
