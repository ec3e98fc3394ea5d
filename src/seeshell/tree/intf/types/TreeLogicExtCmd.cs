using System;

namespace seeshell.tree.intf.types
{
    /// <summary>
    /// Command for operating the tree. This is a pack type with syntax:
    /// <pre>
    /// TreeLogicExtCmd = setContent(TreeContent)
    ///                 | expand(TreeNodePtr)
    ///                 | accept(TreeNodePtrs)
    ///                 | showContextMenu(Point)
    ///                 | setVScroll(SetScrollCmd)
    ///                 | setHScroll(SetScrollCmd)
    ///                 | setFocus(boolean)
    ///                 | rename(InputFieldState)
    ///                 | setInFdViewPort(InFdViewPort)
    ///                 | cancelRename()
    ///                 | collapse(TreeNodePtr)
    /// </pre>
    /// See the documentation of the <code>createXXX()</code> and <code>isXXX()</code>
    /// methods for these constructors.
    /// </summary>
    public class TreeLogicExtCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash of the cancelRename variant, the only one with a null payload, and the
        /// fallback when the computed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -2017216071;
        /// <summary>
        /// Lazily computed hash cache. Zero means not yet computed, which is why GetHashCode never
        /// stores zero.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Shared instance for cancelRename. It carries no payload, so one object can serve every
        /// request.
        /// </summary>
        private static readonly seeshell.tree.intf.types.TreeLogicExtCmd CONST_CANCELRENAME;
        /// <summary>
        /// Variant tag from 0 to 10, in the order of the syntax list except that collapse is 10 and
        /// cancelRename is 9. The isXXX tests, asXXX casts and hash depend on these exact numbers,
        /// so renumbering changes hash values.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for the variant. It is null only for cancelRename. setFocus stores a boxed
        /// java.lang.Boolean here, not a bool.
        /// </summary>
        private readonly System.Object value;
        
        /// <summary>
        /// Payload-free constructor, used only to build the cancelRename constant.
        /// </summary>
        private TreeLogicExtCmd(int variant)
        {
            this.variant = variant;
            this.value = ((System.Object)(null));
        }
        
        /// <summary>
        /// Every variant that carries data goes through here, so a null argument to any createXXX
        /// throws instead of producing a command with no payload.
        /// </summary>
        private TreeLogicExtCmd(int variant, System.Object value)
        {
            schema.runtime.err.SchemaException.ensure(((System.Object)(value) != null));
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Builds the single cancelRename instance once, when the type is first used.
        /// </summary>
        static TreeLogicExtCmd()
        {
            CONST_CANCELRENAME = new seeshell.tree.intf.types.TreeLogicExtCmd(9);
        }
        
        /// <summary>Syntax: <code>setContent(TreeContent)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createSetContent(seeshell.tree.intf.types.TreeContent value)
        {
            return new seeshell.tree.intf.types.TreeLogicExtCmd(0, ((System.Object)(value)));
        }
        
        /// <summary>Syntax: <code>expand(TreeNodePtr)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createExpand(seeshell.tree.intf.types.TreeNodePtr value)
        {
            return new seeshell.tree.intf.types.TreeLogicExtCmd(1, ((System.Object)(value)));
        }
        
        /// <summary>Syntax: <code>accept(TreeNodePtrs)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createAccept(seeshell.tree.intf.types.TreeNodePtrs value)
        {
            return new seeshell.tree.intf.types.TreeLogicExtCmd(2, ((System.Object)(value)));
        }
        
        /// <summary>Syntax: <code>showContextMenu(Point)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createShowContextMenu(seeshell.types.Point value)
        {
            return new seeshell.tree.intf.types.TreeLogicExtCmd(3, ((System.Object)(value)));
        }
        
        /// <summary>Syntax: <code>setVScroll(SetScrollCmd)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createSetVScroll(seeshell.types.SetScrollCmd value)
        {
            return new seeshell.tree.intf.types.TreeLogicExtCmd(4, ((System.Object)(value)));
        }
        
        /// <summary>Syntax: <code>setHScroll(SetScrollCmd)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createSetHScroll(seeshell.types.SetScrollCmd value)
        {
            return new seeshell.tree.intf.types.TreeLogicExtCmd(5, ((System.Object)(value)));
        }
        
        /// <summary>Syntax: <code>setFocus(boolean)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createSetFocus(bool value)
        {
            // The flag is wrapped in a java.lang.Boolean so it fits the object payload. asSetFocus
            // unwraps it, and eq and GetHashCode compare the box by value.
            return new seeshell.tree.intf.types.TreeLogicExtCmd(6, ((java.lang.Boolean)(new java.lang.Boolean(value))));
        }
        
        /// <summary>Syntax: <code>rename(InputFieldState)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createRename(seeshell.textbox.intf.types.InputFieldState value)
        {
            return new seeshell.tree.intf.types.TreeLogicExtCmd(7, ((System.Object)(value)));
        }
        
        /// <summary>Syntax: <code>setInFdViewPort(InFdViewPort)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createSetInFdViewPort(seeshell.textbox.intf.types.InFdViewPort value)
        {
            return new seeshell.tree.intf.types.TreeLogicExtCmd(8, ((System.Object)(value)));
        }
        
        /// <summary>Syntax: <code>cancelRename()</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createCancelRename()
        {
            // Returns the shared instance, so every cancelRename command is the same object and eq
            // short-circuits on reference equality.
            return seeshell.tree.intf.types.TreeLogicExtCmd.CONST_CANCELRENAME;
        }
        
        /// <summary>Syntax: <code>collapse(TreeNodePtr)</code>.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd createCollapse(seeshell.tree.intf.types.TreeNodePtr value)
        {
            return new seeshell.tree.intf.types.TreeLogicExtCmd(10, ((System.Object)(value)));
        }
        
        /// <summary>Variant factory method for createSetContent() - see the documentation
        /// of that method.</summary>
        public static seeshell.tree.intf.types.TreeLogicExtCmd mkSetContent(seeshell.tree.intf.types.TreeNodes nodes, seeshell.tree.intf.types.TreeSelection selection, seeshell.tree.intf.types.TreeNodePtr selectionAnchorOrNull, seeshell.tree.intf.types.TreeNodePtr focusedNode, seeshell.tree.intf.types.TreeNodePtrSet expandedNodes)
        {
            // Convenience overload that builds the TreeContent first. Whatever TreeContent.create
            // checks about its arguments, including the anchor it allows to be null, applies
            // before the command is made.
            return seeshell.tree.intf.types.TreeLogicExtCmd.createSetContent(seeshell.tree.intf.types.TreeContent.create(nodes, selection, selectionAnchorOrNull, focusedNode, expandedNodes));
        }

        /// <summary>Kind test method for setContent() - see the documentation for
        /// createSetContent().
        /// </summary>
        public virtual bool isSetContent()
        {
            return (this.variant == 0);
        }
        
        /// <summary>Kind test method for expand() - see the documentation for
        /// createExpand().
        /// </summary>
        public virtual bool isExpand()
        {
            return (this.variant == 1);
        }
        
        /// <summary>Kind test method for accept() - see the documentation for
        /// createAccept().
        /// </summary>
        public virtual bool isAccept()
        {
            return (this.variant == 2);
        }
        
        /// <summary>Kind test method for showContextMenu() - see the documentation for
        /// createShowContextMenu().
        /// </summary>
        public virtual bool isShowContextMenu()
        {
            return (this.variant == 3);
        }
        
        /// <summary>Kind test method for setVScroll() - see the documentation for
        /// createSetVScroll().
        /// </summary>
        public virtual bool isSetVScroll()
        {
            return (this.variant == 4);
        }
        
        /// <summary>Kind test method for setHScroll() - see the documentation for
        /// createSetHScroll().
        /// </summary>
        public virtual bool isSetHScroll()
        {
            return (this.variant == 5);
        }
        
        /// <summary>Kind test method for setFocus() - see the documentation for
        /// createSetFocus().
        /// </summary>
        public virtual bool isSetFocus()
        {
            return (this.variant == 6);
        }
        
        /// <summary>Kind test method for rename() - see the documentation for
        /// createRename().
        /// </summary>
        public virtual bool isRename()
        {
            return (this.variant == 7);
        }
        
        /// <summary>Kind test method for setInFdViewPort() - see the documentation for
        /// createSetInFdViewPort().
        /// </summary>
        public virtual bool isSetInFdViewPort()
        {
            return (this.variant == 8);
        }
        
        /// <summary>Kind test method for cancelRename() - see the documentation for
        /// createCancelRename().
        /// </summary>
        public virtual bool isCancelRename()
        {
            return (this.variant == 9);
        }
        
        /// <summary>Kind test method for collapse() - see the documentation for
        /// createCollapse().
        /// </summary>
        public virtual bool isCollapse()
        {
            return (this.variant == 10);
        }
        
        /// <summary>Deconstructor for setContent() - see the documentation for
        /// createSetContent().
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeContent asSetContent()
        {
            // Each asXXX checks the variant before the cast, so calling the wrong deconstructor
            // throws SchemaException rather than an invalid cast.
            schema.runtime.err.SchemaException.ensure(this.isSetContent());
            return ((seeshell.tree.intf.types.TreeContent)(this.value));
        }
        
        /// <summary>Deconstructor for expand() - see the documentation for
        /// createExpand().
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeNodePtr asExpand()
        {
            schema.runtime.err.SchemaException.ensure(this.isExpand());
            return ((seeshell.tree.intf.types.TreeNodePtr)(this.value));
        }
        
        /// <summary>Deconstructor for accept() - see the documentation for
        /// createAccept().
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeNodePtrs asAccept()
        {
            schema.runtime.err.SchemaException.ensure(this.isAccept());
            return ((seeshell.tree.intf.types.TreeNodePtrs)(this.value));
        }
        
        /// <summary>Deconstructor for showContextMenu() - see the documentation for
        /// createShowContextMenu().
        /// </summary>
        public virtual seeshell.types.Point asShowContextMenu()
        {
            schema.runtime.err.SchemaException.ensure(this.isShowContextMenu());
            return ((seeshell.types.Point)(this.value));
        }
        
        /// <summary>Deconstructor for setVScroll() - see the documentation for
        /// createSetVScroll().
        /// </summary>
        public virtual seeshell.types.SetScrollCmd asSetVScroll()
        {
            schema.runtime.err.SchemaException.ensure(this.isSetVScroll());
            return ((seeshell.types.SetScrollCmd)(this.value));
        }
        
        /// <summary>Deconstructor for setHScroll() - see the documentation for
        /// createSetHScroll().
        /// </summary>
        public virtual seeshell.types.SetScrollCmd asSetHScroll()
        {
            schema.runtime.err.SchemaException.ensure(this.isSetHScroll());
            return ((seeshell.types.SetScrollCmd)(this.value));
        }
        
        /// <summary>Deconstructor for setFocus() - see the documentation for
        /// createSetFocus().
        /// </summary>
        public virtual bool asSetFocus()
        {
            schema.runtime.err.SchemaException.ensure(this.isSetFocus());
            // Unboxes the java.lang.Boolean stored by createSetFocus. The variant check above
            // guarantees the payload is that type.
            return ((java.lang.Boolean)(this.value)).booleanValue();
        }
        
        /// <summary>Deconstructor for rename() - see the documentation for
        /// createRename().
        /// </summary>
        public virtual seeshell.textbox.intf.types.InputFieldState asRename()
        {
            schema.runtime.err.SchemaException.ensure(this.isRename());
            return ((seeshell.textbox.intf.types.InputFieldState)(this.value));
        }
        
        /// <summary>Deconstructor for setInFdViewPort() - see the documentation for
        /// createSetInFdViewPort().
        /// </summary>
        public virtual seeshell.textbox.intf.types.InFdViewPort asSetInFdViewPort()
        {
            schema.runtime.err.SchemaException.ensure(this.isSetInFdViewPort());
            return ((seeshell.textbox.intf.types.InFdViewPort)(this.value));
        }
        
        /// <summary>Deconstructor for collapse() - see the documentation for
        /// createCollapse().
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeNodePtr asCollapse()
        {
            schema.runtime.err.SchemaException.ensure(this.isCollapse());
            return ((seeshell.tree.intf.types.TreeNodePtr)(this.value));
        }
        
        /// <summary>Generic match method. Throws an exception if the variant is not
        /// successfully matched with the match variant patterns. 
        /// </summary>
        public virtual void match()
        {
            // The empty branches only confirm that the tag is one of the eleven known variants.
            // Any other value falls through to the error.
            if (this.isSetContent())
            {
            }

            else if (this.isExpand())
            {
            }
            else if (this.isAccept())
            {
            }
            else if (this.isShowContextMenu())
            {
            }

            else if (this.isSetVScroll())
            {
            }
            else if (this.isSetHScroll())
            {
            }
            else if (this.isSetFocus())
            {
            }
            else if (this.isRename())
            {
            }

            else if (this.isSetInFdViewPort())
            {
            }
            else if (this.isCancelRename())
            {
            }
            else if (this.isCollapse())
            {
            }

            else
            {
                // Only an unknown variant tag reaches this line.
                throw ocean.common.Err.errM(this);
            }

        }
        
        /// <summary>Generic match and deconstructor method: complete match of pattern and
        /// unpacking of all components. 
        /// </summary>
        public virtual void matchUnpack()
        {
            // Runs each deconstructor once to check that the payload cast succeeds. cancelRename
            // has no payload, so its branch is empty.
            if (this.isSetContent())
            {
                this.asSetContent();
            }
            else if (this.isExpand())
            {
                this.asExpand();
            }
            else if (this.isAccept())
            {
                this.asAccept();
            }

            else if (this.isShowContextMenu())
            {
                this.asShowContextMenu();
            }
            else if (this.isSetVScroll())
            {
                this.asSetVScroll();
            }
            else if (this.isSetHScroll())
            {
                this.asSetHScroll();
            }

            else if (this.isSetFocus())
            {
                this.asSetFocus();
            }
            else if (this.isRename())
            {
                this.asRename();
            }
            else if (this.isSetInFdViewPort())
            {
                this.asSetInFdViewPort();
            }

            else if (this.isCancelRename())
            {
            }
            else if (this.isCollapse())
            {
                this.asCollapse();
            }

            else
            {
                throw ocean.common.Err.errM(this);
            }

        }
        
        ///<summary>Returns string representation of the specified value of the type.</summary>
        public override System.String ToString()
        {
            if (this.isSetContent()) {
                return "setContent(" + this.asSetContent() + ")";
            }
            if (this.isExpand()) {
                return "expand(" + this.asExpand() + ")";
            }
            if (this.isAccept()) {
                return "accept(" + this.asAccept() + ")";
            }
            if (this.isShowContextMenu()) {
                return "showContextMenu(" + this.asShowContextMenu() + ")";
            }
            if (this.isSetVScroll()) {
                return "setVScroll(" + this.asSetVScroll() + ")";
            }
            if (this.isSetHScroll()) {
                return "setHScroll(" + this.asSetHScroll() + ")";
            }
            if (this.isSetFocus()) {
                // Written out explicitly so the text reads lowercase true or false in the same
                // syntax as the other variants.
                return "setFocus(" + (this.asSetFocus() ? "true" : "false") + ")";
            }
            if (this.isRename()) {
                return "rename(" + this.asRename() + ")";
            }
            if (this.isSetInFdViewPort()) {
                return "setInFdViewPort(" + this.asSetInFdViewPort() + ")";
            }
            if (this.isCancelRename()) {
                return ("cancelRename");
            }
            if (this.isCollapse()) {
                return "collapse(" + this.asCollapse() + ")";
            }
            // Only an unknown variant tag reaches this line, because every known variant returns
            // above.
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>Method to test structural equivalence between two variants.
        /// </summary>
        public virtual bool eq(seeshell.tree.intf.types.TreeLogicExtCmd obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Structural equality means the same tag and equal payloads. Both payloads are null
            // only for cancelRename. Otherwise the payload's own Equals decides.
            return (this.variant == obj.variant) && ((((System.Object)(this.value) == null)) ? (((System.Object)(obj.value) == null)) : ((((System.Object)(obj.value) != null)) && (this.value.Equals((System.Object)(obj.value)))));
        }
        
        public override bool Equals(System.Object obj)
        {
            return ((((obj is seeshell.tree.intf.types.TreeLogicExtCmd)) && this.eq(((seeshell.tree.intf.types.TreeLogicExtCmd)(obj))))) ? (true) : (false);
        }
        
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Mixes the variant into the seed. For example, variant 1 gives 1*(1-79)+1601 =
                // 1523, and variant 0 gives 1601.
                int h = ((((this.variant * (this.variant - 79)) + 1601)));
                if ((System.Object)(this.value) != null)
                {
                    System.Object val_ = this.value;
                    // Strings are hashed with the Java string hash, so hashes match the Java-side
                    // algorithm rather than .NET's String.GetHashCode.
                    h ^= ((((val_ is System.String)) ? (com.ms.vjsharp.lang.StringImpl.hashCode((System.String)(val_))) : (val_.GetHashCode())));
                }

                else
                {
                    // This branch is reached only by cancelRename, whose payload is null.
                    h ^= TYPE_HASH;
                }

                // A result of zero would look like an empty cache and be recomputed every call, so
                // zero is replaced with TYPE_HASH.
                this.hash = ((h != 0) ? (h) : (TYPE_HASH));
            }            

            return this.hash;
        }
    }
}
