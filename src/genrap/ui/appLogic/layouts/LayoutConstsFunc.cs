/*
 * Builds the spacing values for layouts: integer constants, plus a set of shared Insets objects
 * made from them once, when the class is first used. The static constructor pairs four top/bottom
 * amounts (connected 2, group 4, normal 10, zero) with four left/right amounts (connected 2, group
 * 5, normal 10, zero). It then repeats those sixteen pairs twice, once with DIVIDER_INDENT (5)
 * added to top and bottom and once with INDENT (12) added. Every set goes through createInsets,
 * which reorders the sides for Insets.create. DIVIDER_INSETS and TOP_DIVIDER_INSETS are derived
 * from sets built before them, so their lines must stay last.
 */
namespace genrap.ui.appLogic.layouts
{
    using System;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// Holds only static state. Every Insets field is readonly and assigned once in the static
    /// constructor, which the runtime runs before any static field is read or an instance is made,
    /// so readers outside the class never see them unset.
    /// </summary>
    public class LayoutConstsFunc
    {
        // JLS NOTE: Static initializer
        static LayoutConstsFunc()
        {
            {
                // Uses MAIN_PANEL_MARGIN on every side, giving 12 all round.
                MAIN_PANEL_MARGINS = createInsets(MAIN_PANEL_MARGIN, MAIN_PANEL_MARGIN, MAIN_PANEL_MARGIN, MAIN_PANEL_MARGIN);
                // In the plain sets the VERT part fills top and bottom and the HORIZ part fills
                // left and right; for example, VERT_CONN_HORIZ_NORMAL_INSETS comes out as top 2,
                // left 10, bottom 2, right 10.
                VERT_CONN_HORIZ_CONN_INSETS = createInsets(CONTROLS_CONNECTED_SPACE, CONTROLS_CONNECTED_SPACE, CONTROLS_CONNECTED_SPACE, CONTROLS_CONNECTED_SPACE);
                VERT_CONN_HORIZ_GROUP_INSETS = createInsets(CONTROLS_CONNECTED_SPACE, CONTROL_IN_GROUP_SPACE, CONTROLS_CONNECTED_SPACE, CONTROL_IN_GROUP_SPACE);
                VERT_CONN_HORIZ_NORMAL_INSETS = createInsets(CONTROLS_CONNECTED_SPACE, CONTROL_SPACE, CONTROLS_CONNECTED_SPACE, CONTROL_SPACE);
                VERT_CONN_HORIZ_ZERO_INSETS = createInsets(CONTROLS_CONNECTED_SPACE, 0, CONTROLS_CONNECTED_SPACE, 0);
                // A vertical GROUP side takes VERTICAL_BUTTONS_IN_GROUP_SPACE (4) while a
                // horizontal GROUP side takes CONTROL_IN_GROUP_SPACE (5), so
                // VERT_GROUP_HORIZ_GROUP_INSETS is top 4, left 5, bottom 4, right 5 rather than
                // equal on all sides.
                VERT_GROUP_HORIZ_CONN_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE, CONTROLS_CONNECTED_SPACE, VERTICAL_BUTTONS_IN_GROUP_SPACE, CONTROLS_CONNECTED_SPACE);
                VERT_GROUP_HORIZ_GROUP_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE, CONTROL_IN_GROUP_SPACE, VERTICAL_BUTTONS_IN_GROUP_SPACE, CONTROL_IN_GROUP_SPACE);
                VERT_GROUP_HORIZ_NORMAL_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE, CONTROL_SPACE, VERTICAL_BUTTONS_IN_GROUP_SPACE, CONTROL_SPACE);
                VERT_GROUP_HORIZ_ZERO_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE, 0, VERTICAL_BUTTONS_IN_GROUP_SPACE, 0);
                VERT_NORMAL_HORIZ_CONN_INSETS = createInsets(CONTROL_SPACE, CONTROLS_CONNECTED_SPACE, CONTROL_SPACE, CONTROLS_CONNECTED_SPACE);
                VERT_NORMAL_HORIZ_GROUP_INSETS = createInsets(CONTROL_SPACE, CONTROL_IN_GROUP_SPACE, CONTROL_SPACE, CONTROL_IN_GROUP_SPACE);
                VERT_NORMAL_HORIZ_NORMAL_INSETS = createInsets(CONTROL_SPACE, CONTROL_SPACE, CONTROL_SPACE, CONTROL_SPACE);
                VERT_NORMAL_HORIZ_ZERO_INSETS = createInsets(CONTROL_SPACE, 0, CONTROL_SPACE, 0);
                VERT_ZERO_HORIZ_CONN_INSETS = createInsets(0, CONTROLS_CONNECTED_SPACE, 0, CONTROLS_CONNECTED_SPACE);
                VERT_ZERO_HORIZ_GROUP_INSETS = createInsets(0, CONTROL_IN_GROUP_SPACE, 0, CONTROL_IN_GROUP_SPACE);
                VERT_ZERO_HORIZ_NORMAL_INSETS = createInsets(0, CONTROL_SPACE, 0, CONTROL_SPACE);
                // Every side is 0.
                VERT_ZERO_HORIZ_ZERO_INSETS = createInsets(0, 0, 0, 0);
                // This block adds DIVIDER_INDENT only to top and bottom; left and right match the
                // plain set of the same name. For example,
                // DIVIDER_INDENT_VERT_NORMAL_HORIZ_GROUP_INSETS is 10 + 5 = 15 on top and bottom
                // and 5 on left and right.
                DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS = createInsets(CONTROLS_CONNECTED_SPACE + DIVIDER_INDENT, CONTROLS_CONNECTED_SPACE, CONTROLS_CONNECTED_SPACE + DIVIDER_INDENT, CONTROLS_CONNECTED_SPACE);
                DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS = createInsets(CONTROLS_CONNECTED_SPACE + DIVIDER_INDENT, CONTROL_IN_GROUP_SPACE, CONTROLS_CONNECTED_SPACE + DIVIDER_INDENT, CONTROL_IN_GROUP_SPACE);
                DIVIDER_INDENT_VERT_CONN_HORIZ_NORMAL_INSETS = createInsets(CONTROLS_CONNECTED_SPACE + DIVIDER_INDENT, CONTROL_SPACE, CONTROLS_CONNECTED_SPACE + DIVIDER_INDENT, CONTROL_SPACE);
                DIVIDER_INDENT_VERT_CONN_HORIZ_ZERO_INSETS = createInsets(CONTROLS_CONNECTED_SPACE + DIVIDER_INDENT, 0, CONTROLS_CONNECTED_SPACE + DIVIDER_INDENT, 0);
                DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE + DIVIDER_INDENT, CONTROLS_CONNECTED_SPACE, VERTICAL_BUTTONS_IN_GROUP_SPACE + DIVIDER_INDENT, CONTROLS_CONNECTED_SPACE);
                DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE + DIVIDER_INDENT, CONTROL_IN_GROUP_SPACE, VERTICAL_BUTTONS_IN_GROUP_SPACE + DIVIDER_INDENT, CONTROL_IN_GROUP_SPACE);
                DIVIDER_INDENT_VERT_GROUP_HORIZ_NORMAL_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE + DIVIDER_INDENT, CONTROL_SPACE, VERTICAL_BUTTONS_IN_GROUP_SPACE + DIVIDER_INDENT, CONTROL_SPACE);
                DIVIDER_INDENT_VERT_GROUP_HORIZ_ZERO_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE + DIVIDER_INDENT, 0, VERTICAL_BUTTONS_IN_GROUP_SPACE + DIVIDER_INDENT, 0);
                DIVIDER_INDENT_VERT_NORMAL_HORIZ_CONN_INSETS = createInsets(CONTROL_SPACE + DIVIDER_INDENT, CONTROLS_CONNECTED_SPACE, CONTROL_SPACE + DIVIDER_INDENT, CONTROLS_CONNECTED_SPACE);
                DIVIDER_INDENT_VERT_NORMAL_HORIZ_GROUP_INSETS = createInsets(CONTROL_SPACE + DIVIDER_INDENT, CONTROL_IN_GROUP_SPACE, CONTROL_SPACE + DIVIDER_INDENT, CONTROL_IN_GROUP_SPACE);
                DIVIDER_INDENT_VERT_NORMAL_HORIZ_NORMAL_INSETS = createInsets(CONTROL_SPACE + DIVIDER_INDENT, CONTROL_SPACE, CONTROL_SPACE + DIVIDER_INDENT, CONTROL_SPACE);
                DIVIDER_INDENT_VERT_NORMAL_HORIZ_ZERO_INSETS = createInsets(CONTROL_SPACE + DIVIDER_INDENT, 0, CONTROL_SPACE + DIVIDER_INDENT, 0);
                // With a zero vertical part the top and bottom reduce to DIVIDER_INDENT alone, 5.
                DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS = createInsets(DIVIDER_INDENT, CONTROLS_CONNECTED_SPACE, DIVIDER_INDENT, CONTROLS_CONNECTED_SPACE);
                DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS = createInsets(DIVIDER_INDENT, CONTROL_IN_GROUP_SPACE, DIVIDER_INDENT, CONTROL_IN_GROUP_SPACE);
                DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS = createInsets(DIVIDER_INDENT, CONTROL_SPACE, DIVIDER_INDENT, CONTROL_SPACE);
                DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS = createInsets(DIVIDER_INDENT, 0, DIVIDER_INDENT, 0);
                // This block adds INDENT (12) to top and bottom only. For example,
                // INDENT_VERT_GROUP_HORIZ_CONN_INSETS is 4 + 12 = 16 on top and bottom and 2 on
                // left and right.
                INDENT_VERT_CONN_HORIZ_CONN_INSETS = createInsets(CONTROLS_CONNECTED_SPACE + INDENT, CONTROLS_CONNECTED_SPACE, CONTROLS_CONNECTED_SPACE + INDENT, CONTROLS_CONNECTED_SPACE);
                INDENT_VERT_CONN_HORIZ_GROUP_INSETS = createInsets(CONTROLS_CONNECTED_SPACE + INDENT, CONTROL_IN_GROUP_SPACE, CONTROLS_CONNECTED_SPACE + INDENT, CONTROL_IN_GROUP_SPACE);
                INDENT_VERT_CONN_HORIZ_NORMAL_INSETS = createInsets(CONTROLS_CONNECTED_SPACE + INDENT, CONTROL_SPACE, CONTROLS_CONNECTED_SPACE + INDENT, CONTROL_SPACE);
                INDENT_VERT_CONN_HORIZ_ZERO_INSETS = createInsets(CONTROLS_CONNECTED_SPACE + INDENT, 0, CONTROLS_CONNECTED_SPACE + INDENT, 0);
                INDENT_VERT_GROUP_HORIZ_CONN_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE + INDENT, CONTROLS_CONNECTED_SPACE, VERTICAL_BUTTONS_IN_GROUP_SPACE + INDENT, CONTROLS_CONNECTED_SPACE);
                INDENT_VERT_GROUP_HORIZ_GROUP_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE + INDENT, CONTROL_IN_GROUP_SPACE, VERTICAL_BUTTONS_IN_GROUP_SPACE + INDENT, CONTROL_IN_GROUP_SPACE);
                INDENT_VERT_GROUP_HORIZ_NORMAL_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE + INDENT, CONTROL_SPACE, VERTICAL_BUTTONS_IN_GROUP_SPACE + INDENT, CONTROL_SPACE);
                INDENT_VERT_GROUP_HORIZ_ZERO_INSETS = createInsets(VERTICAL_BUTTONS_IN_GROUP_SPACE + INDENT, 0, VERTICAL_BUTTONS_IN_GROUP_SPACE + INDENT, 0);
                INDENT_VERT_NORMAL_HORIZ_CONN_INSETS = createInsets(CONTROL_SPACE + INDENT, CONTROLS_CONNECTED_SPACE, CONTROL_SPACE + INDENT, CONTROLS_CONNECTED_SPACE);
                INDENT_VERT_NORMAL_HORIZ_GROUP_INSETS = createInsets(CONTROL_SPACE + INDENT, CONTROL_IN_GROUP_SPACE, CONTROL_SPACE + INDENT, CONTROL_IN_GROUP_SPACE);
                INDENT_VERT_NORMAL_HORIZ_NORMAL_INSETS = createInsets(CONTROL_SPACE + INDENT, CONTROL_SPACE, CONTROL_SPACE + INDENT, CONTROL_SPACE);
                INDENT_VERT_NORMAL_HORIZ_ZERO_INSETS = createInsets(CONTROL_SPACE + INDENT, 0, CONTROL_SPACE + INDENT, 0);
                // With a zero vertical part the top and bottom are INDENT alone, 12.
                INDENT_VERT_ZERO_HORIZ_CONN_INSETS = createInsets(INDENT, CONTROLS_CONNECTED_SPACE, INDENT, CONTROLS_CONNECTED_SPACE);
                INDENT_VERT_ZERO_HORIZ_GROUP_INSETS = createInsets(INDENT, CONTROL_IN_GROUP_SPACE, INDENT, CONTROL_IN_GROUP_SPACE);
                INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS = createInsets(INDENT, CONTROL_SPACE, INDENT, CONTROL_SPACE);
                INDENT_VERT_ZERO_HORIZ_ZERO_INSETS = createInsets(INDENT, 0, INDENT, 0);
                // Reads the four sides back from DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS, so
                // that field must be assigned first. With these constants the result is top 7,
                // left 2, bottom 7, right 2.
                DIVIDER_INSETS = createInsets(DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS.getTop(), DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS.getLeft(), DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS.getBottom(), DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS.getRight());
                // The top is the negated top of DIVIDER_INSETS, currently -7, so a divider placed
                // first pulls upward by the same amount a normal divider pads above itself. This
                // depends on DIVIDER_INSETS being assigned on the line before; moving it earlier
                // would dereference null.
                // Every user hands it to NewGridLayout, which takes no negative margin: the first
                // divider gets no space above it (0, not -7).
                TOP_DIVIDER_INSETS = createInsets(System.Math.Max(0, -DIVIDER_INSETS.getTop()), 0, 0, 0);
            }
        } // static LayoutConstsFunc()

        /// <summary>
        /// Takes the sides in the order the sets above are written (top, left, bottom, right) and
        /// passes them on in the order of Insets.create (top, bottom, left, right).
        /// </summary>
        private static genrap.ui.framework.types.Insets createInsets(int top, int left, int bottom, int right)
        {
            // Every set built in this class has top equal to bottom and left equal to right. A
            // top/bottom swap here would go unseen, but mixing a vertical side with a horizontal
            // one would change the layout.
            return genrap.ui.framework.types.Insets.create(top, bottom, left, right);
        }

        /// <summary>
        /// These are C# constants, so their values are compiled into each caller. Changing one
        /// means rebuilding the code that uses it, not only this class.
        /// </summary>
        public const int MAIN_PANEL_MARGIN = 12;
        public const int INDENT = 12;
        public const int DIVIDER_INDENT = 5;
        /// <summary>
        /// Feeds every NORMAL side, both vertical and horizontal, and also the CONTROL_SPACE +
        /// INDENT sums.
        /// </summary>
        public const int CONTROL_SPACE = 10;
        /// <summary>
        /// Feeds only the horizontal GROUP sides; vertical GROUP sides use
        /// VERTICAL_BUTTONS_IN_GROUP_SPACE.
        /// </summary>
        public const int CONTROL_IN_GROUP_SPACE = 5;
        /// <summary>
        /// Feeds every CONN side in both directions, and DIVIDER_INSETS through the
        /// DIVIDER_INDENT_VERT_CONN_HORIZ_CONN set.
        /// </summary>
        public const int CONTROLS_CONNECTED_SPACE = 2;
        public const int BUTTON_SPACE = 8;
        public const int NEXT_PREV_WIZARD_BUTTON_SPACE = 4;
        /// <summary>
        /// Feeds only the vertical GROUP sides of the Insets sets.
        /// </summary>
        public const int VERTICAL_BUTTONS_IN_GROUP_SPACE = 4;
        public const int DIVIDER_SPACE = 5;

        /// <summary>
        /// Each field holds one Insets object that all readers share. Within the static
        /// constructor, a field read before its own assignment would still be null.
        /// </summary>
        public static readonly genrap.ui.framework.types.Insets MAIN_PANEL_MARGINS;

        public static readonly genrap.ui.framework.types.Insets VERT_CONN_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_CONN_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_CONN_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_CONN_HORIZ_ZERO_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_GROUP_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_GROUP_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_GROUP_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_GROUP_HORIZ_ZERO_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_NORMAL_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_NORMAL_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_NORMAL_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_NORMAL_HORIZ_ZERO_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_ZERO_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_ZERO_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_ZERO_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets VERT_ZERO_HORIZ_ZERO_INSETS;

        /// <summary>
        /// The DIVIDER_INDENT sets differ from their plain counterparts only in top and bottom,
        /// which are 5 larger.
        /// </summary>
        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_CONN_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_CONN_HORIZ_ZERO_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_GROUP_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_GROUP_HORIZ_ZERO_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_NORMAL_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_NORMAL_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_NORMAL_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_NORMAL_HORIZ_ZERO_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS;

        /// <summary>
        /// The INDENT sets differ from their plain counterparts only in top and bottom, which are
        /// 12 larger.
        /// </summary>
        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_CONN_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_CONN_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_CONN_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_CONN_HORIZ_ZERO_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_GROUP_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_GROUP_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_GROUP_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_GROUP_HORIZ_ZERO_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_NORMAL_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_NORMAL_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_NORMAL_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_NORMAL_HORIZ_ZERO_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_ZERO_HORIZ_CONN_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_ZERO_HORIZ_GROUP_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS;

        public static readonly genrap.ui.framework.types.Insets INDENT_VERT_ZERO_HORIZ_ZERO_INSETS;

        /// <summary>
        /// Has the same side values as DIVIDER_INDENT_VERT_CONN_HORIZ_CONN_INSETS (7, 2, 7, 2)
        /// because it is built from that set's getters.
        /// </summary>
        public static readonly genrap.ui.framework.types.Insets DIVIDER_INSETS;

        /// <summary>
        /// Uses only the top side of DIVIDER_INSETS; left, bottom and right are fixed at 0, and
        /// with the current constants the top is 0 as well.
        /// </summary>
        public static readonly genrap.ui.framework.types.Insets TOP_DIVIDER_INSETS;

        /// <summary>
        /// Takes no arguments and sets nothing, because the class keeps no per-instance state.
        /// </summary>
        public LayoutConstsFunc()
        {
        }

        /// <summary>
        /// Hides object's protected MemberwiseClone with a public virtual one, and its attribute
        /// declares CloneNotSupportedException. It calls ObjectImpl.clone on this object and
        /// ignores the result.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // The returned object is the runtime's shallow copy, which carries no data here
            // because the class has no instance fields.
            return base.MemberwiseClone();
        } // MemberwiseClone()

        /// <summary>
        /// The text comes entirely from ObjectImpl.jloToString for this object; nothing from this
        /// class is added.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        } // ToString()
    } // LayoutConstsFunc
} // genrap.ui.appLogic.layouts
