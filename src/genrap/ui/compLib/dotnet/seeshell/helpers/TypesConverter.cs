/*
 * Converts values between the compLib and framework types and the seeshell types. It handles icons
 * from an ImageSet, tree nodes and their children, node paths and sets of paths, input-field caret
 * or selection in both directions, list items and selections, colors and fonts. The icon
 * collection built by convertIcons is the lookup table that the tree and list-view conversions
 * later search by key. Every collection is built by reassigning the value returned from add or put
 * at each step.
 */
using System.Drawing;
using genrap.ui.compLib.types;
using genrap.ui.framework.types;
using java.lang;
using ocean.common;
using seeshell.tree.intf.types;
using Complib = genrap.ui.compLib.types;

namespace genrap.ui.compLib.dotnet.seeshell.helpers
{
    using seeshell = global::seeshell;
    using Color = System.Drawing.Color;


    public class TypesConverter
    {
        /// <summary>
        /// Each image gets an icon whose key comes from the image set. Its seeshell image is 16x16,
        /// and its data is the position i. SSPainter.drawImage later passes that data back to
        /// imageSet.getImage, so the order here ties each icon to its bitmap.
        /// </summary>
        public static seeshell.types.Icons convertIcons(genrap.ui.framework.ImageSet imageSet)
        {
            seeshell.types.Icons ssIcons = seeshell.types.Icons.create();

            for (int i = 0; i < imageSet.getImagesCount(); ++i)
            {
                string iconKey = imageSet.getIconKey(i).getKey();
                seeshell.types.Image ssImage = seeshell.types.Image.create(16, 16, i);
                seeshell.types.Icon ssIcon = seeshell.types.Icon.create(iconKey, ssImage);

                ssIcons = ssIcons.put(ssIcon);
            }

            return ssIcons;

        }

        /// <summary>
        /// Converts nodes in their original order and recurses through convertTreeChildren, so the
        /// whole eagerly loaded subtree is converted in one call.
        /// </summary>
        public static TreeNodes convertTreeViewNodes(TreeViewNodes nodes, seeshell.types.Icons icons)
        {
            TreeNodes ssNodes = TreeNodes.EMPTY;
            for (int i = 0; i < nodes.size(); ++i)
            {
                TreeViewNode viewNode = nodes.get(i);

                string id = viewNode.getId();
                string textToDisplay = viewNode.getTextToDisplay();
                string tooltip = viewNode.tryGetTooltip();


                // The recursion stops at nodes whose children are none or lazy.
                seeshell.tree.intf.types.TreeChildren treeChildren = convertTreeChildren(icons, viewNode.getChildren());  
                EditableOption isEditable = viewNode.getEditableOption();

                // A node is not editable by default. It becomes editable only when the source
                // option is Yes, and then the Yes value is carried over.
                EditOption editable = EditOption.createNo();
                if (isEditable.isYes())
                {
                    editable = EditOption.createYes(isEditable.asYes());
                }

                // refreshView is always passed to TreeNode.create as null.
                seeshell.types.BoolOption refreshView = null; 

                TreeNodeView postNodeView = convertTreeViewNode(viewNode, icons);

                TreeNode node = TreeNode.create(id, textToDisplay, editable, postNodeView, tooltip, refreshView, treeChildren);

                ssNodes = ssNodes.add(node);
            }

            return ssNodes;
        }

        /// <summary>
        /// Both images are resolved through the icon set. An image whose key is not found gives a
        /// null icon key, and the node shows no icon for that state.
        /// </summary>
        private static TreeNodeView convertTreeViewNode(TreeViewNode node, seeshell.types.Icons icons)
        {
            seeshell.types.SSFontMod fontMod = null; // nie potrzebny

            genrap.ui.framework.types.Image imgExpanded = node.getExpandedIcon();
            genrap.ui.framework.types.Image imgCollapsed = node.getCollapsedIcon();

            string keyExpandedImage = imgExpanded.getKey();
            string keyCollapsedImage = imgCollapsed.getKey();

            seeshell.types.Icon expandedIcon = icons.tryGet(keyExpandedImage);
            seeshell.types.Icon ssCollapsedIcon = icons.tryGet(keyCollapsedImage);

            string expandedIconKey = null;
            string collapsedIconKey = null;
            if (expandedIcon != null)
            {
                expandedIconKey = expandedIcon.getIconKey();
            }
            if (ssCollapsedIcon != null)
            {
                collapsedIconKey = ssCollapsedIcon.getIconKey();
            }

            TreeNodeView postNodeView = TreeNodeView.create(expandedIconKey, collapsedIconKey, fontMod);

            return postNodeView;
        }

        /// <summary>
        /// Maps the three child states: none stays none, and lazy becomes collapsed. Otherwise the
        /// child list is converted recursively with the same icon set.
        /// </summary>
        private static seeshell.tree.intf.types.TreeChildren convertTreeChildren(seeshell.types.Icons icons, genrap.ui.compLib.types.TreeChildren children)
        {
            if (children.isNone())
            {
                return seeshell.tree.intf.types.TreeChildren.createNone();
            }
            if (children.isLazy())
            {
                return seeshell.tree.intf.types.TreeChildren.createCollapsed();
            }
            return seeshell.tree.intf.types.TreeChildren.createChildren(convertTreeViewNodes(children.asChildren(), icons));
        }

        /// <summary>
        /// Copies the path segments in order. An empty path gives TreeNodePtr.EMPTY.
        /// </summary>
        public static Complib.TreeNodePtr convertToCLTreeNodePtr(seeshell.tree.intf.types.TreeNodePtr selPtr)
        {
            Complib.TreeNodePtr ptr = Complib.TreeNodePtr.EMPTY;

            for (int i = 0; i < selPtr.size(); ++i)
            {
                ptr = ptr.add(selPtr.get(i));
            }

            return ptr;
        }

        /// <summary>
        /// The arguments go in R, G, B, A order, unlike Color.FromArgb.
        /// </summary>
        public static seeshell.types.RGBAColor convertToRGBAColor(Color c)
        {
            return seeshell.types.RGBAColor.create(c.R, c.G, c.B, c.A);
        }

        public static seeshell.types.RGBColor convertToRGBColor(Color c)
        {
            return seeshell.types.RGBColor.create(c.R, c.G, c.B);
        }

        /// <summary>
        /// The size passed is the font's line spacing from GetHeight(), truncated to an int.
        /// checked makes an out-of-range value throw instead of wrapping. The color is always
        /// SystemColors.WindowText, whatever the source font.
        /// </summary>
        public static seeshell.types.SSFont convertSSFont(System.Drawing.Font font)
        {
            seeshell.types.SSFont ssFont = seeshell.types.SSFont.create(font.Bold, font.Italic, font.FontFamily.Name,
                                                            checked((int) font.GetHeight()), 1, convertToRGBColor(SystemColors.WindowText));
            return ssFont;
        }

        public static seeshell.tree.intf.types.TreeNodePtr convertTreeNodePtr(genrap.ui.compLib.types.TreeNodePtr ptr)
        {
            seeshell.tree.intf.types.TreeNodePtr treeNodePtr = seeshell.tree.intf.types.TreeNodePtr.EMPTY;

            for (int i = 0; i < ptr.size(); ++i)
            {
                string key = ptr.get(i);
                treeNodePtr = treeNodePtr.add(key);
            }
            return treeNodePtr;
        }


        /// <summary>
        /// A caret-before value maps to before, and a selection copies its first and last indices.
        /// Any other variant throws Err.errM with the value. The text is copied unchanged.
        /// </summary>
        public static Complib.InputFieldContent convertToCLInputFieldContent(seeshell.textbox.intf.types.InputFieldContent content)
        {
            seeshell.textbox.intf.types.InFdSel val = content.getCaret();

            string text = content.getText();

            Complib.InFdSel caretOrSelection;
            if (val.isBefore())
            {
                caretOrSelection = Complib.InFdSel.createBefore(val.asBefore());
            }
            else
                if (val.isSelection())
                {
                    seeshell.textbox.intf.types.Selection sel = val.asSelection();
                    int first = sel.getFirst();
                    int last = sel.getLast();
                    caretOrSelection = Complib.InFdSel.createSelection(Complib.Selection.create(first, last));
                }
                else
                {
                    throw Err.errM(val);
                }


            Complib.InputFieldContent complibContent = Complib.InputFieldContent.create(text, caretOrSelection);

            return complibContent;
        }

        /// <summary>
        /// This is the reverse of convertToCLInputFieldContent, with the same variant handling.
        /// Converting back and forth keeps the text and caret.
        /// </summary>
        public static seeshell.textbox.intf.types.InputFieldContent convertToInputFieldContent(Complib.InputFieldContent content)
        {
            Complib.InFdSel val = content.getCaret();
            seeshell.textbox.intf.types.InFdSel caretOrSelection;

            if (val.isBefore())
            {
                caretOrSelection = seeshell.textbox.intf.types.InFdSel.createBefore(val.asBefore());
            }
            else
                if (val.isSelection())
                {
                    Complib.Selection selection = val.asSelection();
                    caretOrSelection = seeshell.textbox.intf.types.InFdSel.createSelection (
                        seeshell.textbox.intf.types.Selection.create(selection.getFirst(), selection.getLast()));
                }
                else
                {
                    throw Err.errM(val);
                }


            seeshell.textbox.intf.types.InputFieldContent ssContent =
                seeshell.textbox.intf.types.InputFieldContent.create(content.getText(), caretOrSelection);

            return ssContent;
        }

        /// <summary>
        /// Converts only the caret or selection part, using the same rules as
        /// convertToInputFieldContent. An unknown variant throws.
        /// </summary>
        public static seeshell.textbox.intf.types.InFdSel convertInFdSel(Complib.InFdSel caret)
        {
            seeshell.textbox.intf.types.InFdSel inFdSel;

            if (caret.isBefore())
            {
                inFdSel = seeshell.textbox.intf.types.InFdSel.createBefore(caret.asBefore());
            }
            else
            if (caret.isSelection())
            {
                inFdSel = seeshell.textbox.intf.types.InFdSel.createSelection(
                    seeshell.textbox.intf.types.Selection.create(caret.asSelection().getFirst(), caret.asSelection().getLast()));
            }
            else
            {
                throw Err.errM(caret);
            }

            return inFdSel;
        }

        /// <summary>
        /// Converts each path segment by segment, keeping both the order of paths and the order of
        /// segments.
        /// </summary>
        public static TreeNodePtrs convertComplibPtrs(TreeNodesPtr complibPtrs)
        {
            TreeNodePtrs ssPtrs = TreeNodePtrs.EMPTY;

            for (int i = 0; i < complibPtrs.size(); ++i)
            {

                Complib.TreeNodePtr complibPtr = complibPtrs.get(i);
                seeshell.tree.intf.types.TreeNodePtr ssPtr = seeshell.tree.intf.types.TreeNodePtr.EMPTY;                

                for (int j = 0; j < complibPtr.size(); ++j)
                {
                    string stringPtr = complibPtr.get(j);
                    ssPtr = ssPtr.add(stringPtr);
                }

                ssPtrs = ssPtrs.add(ssPtr);
            }

            return ssPtrs;
        }

        /// <summary>
        /// Wraps one path in a one-element list. An empty input path still yields a list holding
        /// one empty path.
        /// </summary>
        public static TreeNodePtrs convertComplibPtr(Complib.TreeNodePtr complibPtr)
        {
            TreeNodePtrs  ssPtrs = TreeNodePtrs.EMPTY;
            seeshell.tree.intf.types.TreeNodePtr ssPtr = seeshell.tree.intf.types.TreeNodePtr.EMPTY;
            for (int j = 0; j < complibPtr.size(); ++j)
            {
                string stringPtr = complibPtr.get(j);
                ssPtr = ssPtr.add(stringPtr);
            }
            ssPtrs = ssPtrs.add(ssPtr); 
            return ssPtrs;
        }

        /// <summary>
        /// Recurses into each element's children, so nested expansion state is kept at every depth.
        /// The key and the containsThis flag are copied.
        /// </summary>
        public static seeshell.tree.intf.types.TreeNodePtrSet convertTreeNodePtrSet(Complib.TreeNodePtrSet expandedNodes)
        {
            seeshell.tree.intf.types.TreeNodePtrSet set = seeshell.tree.intf.types.TreeNodePtrSet.EMPTY;
            Complib.TreeNodePtrSetElem[] all = expandedNodes.getAll();
            for (int i = 0; i < all.Length; ++i)
            {
                Complib.TreeNodePtrSetElem elem = all[i];
                // Null entries in the array from getAll are skipped rather than converted.
                if (elem != null)
                {
                    seeshell.tree.intf.types.TreeNodePtrSet children = convertTreeNodePtrSet(elem.getChildren());
                    seeshell.tree.intf.types.TreeNodePtrSetElem convertedElem = seeshell.tree.intf.types.TreeNodePtrSetElem.create(elem.getKey(),
                        elem.getContainsThis() ,children);
                    set = set.put(convertedElem);
                }
            }

            return set;
        }

        /// <summary>
        /// The list item's icon number is looked up as a decimal string, so icon 3 is looked up
        /// under "3". The view gets an icon key only if that string is a key in icons. A missing
        /// number or a failed lookup gives a view with no icon.
        /// </summary>
        public static seeshell.list.intf.types.ListItemView convertListItemView(ListItem item, seeshell.types.Icons icons)
        {

            Integer i = item.tryGetIcon();
            if (i == null)
            {
                return seeshell.list.intf.types.ListItemView.create(null, null);
            }
            seeshell.types.Icon icon = null;

            string s = "" + i.intValue();
            icon  = icons.tryGet( s);
            if( icon != null)
            {
                return seeshell.list.intf.types.ListItemView.create(icon.getIconKey(), null);
            }
            return seeshell.list.intf.types.ListItemView.create(null, null);
        }

        /// <summary>
        /// Unlike convertListItemView, this uses the icon number's string form as the key without
        /// checking it against any icon set.
        /// </summary>
        public static seeshell.list.intf.types.ListItems convertToSSListItems(ListItems items)
        {

            seeshell.list.intf.types.ListItems ssItems = seeshell.list.intf.types.ListItems.EMPTY;

            for (int i = 0; i < items.size(); ++i)
            {
                ListItem item = items.get(i);

                Integer icon = item.tryGetIcon();
                string ssIconKey = null;
                if (icon != null)
                {
                    ssIconKey = icon.ToString();
                } 
                
                // The item's position i in the list is passed as the first argument, along with
                // the display text, data, tooltip and view.
                seeshell.list.intf.types.ListItem ssItem = seeshell.list.intf.types.ListItem.create(i, item.getDisplay(),
                    item.tryGetData(), item.tryGetTooltip(), seeshell.list.intf.types.ListItemView.create(ssIconKey, null));
                ssItems = ssItems.add(ssItem);
            }
            return ssItems;
        }

        /// <summary>
        /// Copies the selected entries in their original order. An empty selection gives
        /// ListSelection.EMPTY.
        /// </summary>
        public static seeshell.list.intf.types.ListSelection convertToSSListSelection(Complib.ListSelection selectedItems)
        {
            seeshell.list.intf.types.ListSelection ssSel = seeshell.list.intf.types.ListSelection.EMPTY;
            for (int i = 0; i < selectedItems.size(); ++i)
            {
                ssSel = ssSel.add(selectedItems.get(i));
            }

            return ssSel;
        }
    }
}
