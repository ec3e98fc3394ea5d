/*
 * Decides whether border, cell-alignment and chart actions are enabled by turning one flag of the
 * current application logic into an object. Each filter method casts its argument to
 * AppActionsEnabled, calls getLogic and reads a single getter. No filter keeps state of its own,
 * so every call reflects the logic as it stands at that moment. The border filters and
 * ShowBordersDialogFilter wrap getCanChangeBackgroundStyle in a java.lang.Boolean, and the
 * alignment filters do the same with getCanAlignCell. The chart filters pass getIsChart or a
 * chart-part visibility getter to BoolOptionHelper.asBoolean. The argument must be an
 * AppActionsEnabled: any other type makes the cast throw InvalidCastException, and a null argument
 * fails at the getLogic call.
 */
using com.ms.vjsharp;
using genrap.logic.intf.appliers;
using genrap.ui.appLogic.helpers;
using java.lang;
using ocean.models;

namespace genrap.ui.appLogic.main {
    public partial class ActionsFactoryEnabledHelper {
        public partial class AllBordersEnabledFilter : Filter {
        }

        /// <summary>
        /// Enables the bottom-border action only while the logic reports that background style may
        /// change; when getCanChangeBackgroundStyle is false, the returned Boolean holds false.
        /// </summary>
        public /*internal*/ class BottomBordersEnabledFilter : Filter {
            /// <summary>
            /// Returns the flag boxed as a java.lang.Boolean object rather than a bare bool, so the
            /// caller receives an object in every case.
            /// </summary>
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class HorizBordersEnabledFilter : Filter {
            public virtual object filter(object o) {
                {
                    // Same test as BottomBordersEnabledFilter. If this filter should ever follow another
                    // rule, change only this class; the other background-style filters keep reading
                    // getCanChangeBackgroundStyle.
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        /// <summary>
        /// Inner-border action, sharing the getCanChangeBackgroundStyle test with the other border
        /// filters, so a true flag enables all of them together and a false flag disables them
        /// together.
        /// </summary>
        public /*internal*/ class InnerBordersEnabledFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        /// <summary>
        /// Left-border action, gated by the same background-style flag.
        /// </summary>
        public /*internal*/ class LeftBordersEnabledFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        /// <summary>
        /// The none-borders action reads the same flag, so it is disabled whenever
        /// getCanChangeBackgroundStyle is false, just like the actions that add borders.
        /// </summary>
        public /*internal*/ class NoneBordersEnabledFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        /// <summary>
        /// Outer-border action, gated by the background-style flag.
        /// </summary>
        public /*internal*/ class OuterBordersEnabledFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        /// <summary>
        /// Right-border action, gated by the background-style flag.
        /// </summary>
        public /*internal*/ class RightBordersEnabledFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        /// <summary>
        /// The borders dialog is gated by the same flag as the direct border actions, so when the
        /// logic forbids background-style changes the dialog is disabled as well.
        /// </summary>
        public /*internal*/ class ShowBordersDialogFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        /// <summary>
        /// Top-border action, gated by the background-style flag.
        /// </summary>
        public /*internal*/ class TopBordersEnabledFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        /// <summary>
        /// Vertical-border action, gated by the background-style flag.
        /// </summary>
        public /*internal*/ class VertBordersEnabledFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        /// <summary>
        /// Alignment filters follow getCanAlignCell instead of the background-style flag, so the
        /// logic can allow alignment while blocking borders, or the reverse.
        /// </summary>
        public /*internal*/ class AlignBottomCenterFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class AlignBottomLeftFilter : Filter {
            public virtual object filter(object o) {
                {
                    // Same test as AlignBottomCenterFilter. Changing the rule here does not affect the
                    // other alignment filters, since each one reads getCanAlignCell on its own.
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class AlignBottomRightFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        /// <summary>
        /// All nine alignment positions share one test; for example, if getCanAlignCell returns
        /// true, every position from top-left to bottom-right is enabled at once, and if it returns
        /// false, all nine are disabled.
        /// </summary>
        public /*internal*/ class AlignMiddleCenterFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class AlignMiddleLeftFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class AlignMiddleRightFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class AlignTopCenterFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class AlignTopLeftFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class AlignTopRightFilter : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        /// <summary>
        /// Chart filters convert through BoolOptionHelper.asBoolean instead of constructing a
        /// Boolean, so their result is whatever that helper returns for the getter's value.
        /// </summary>
        public /*internal*/ class ChartBarTypeFilter : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
                }
            }
        }

        public /*internal*/ class ChartIntoGridFilter : Filter {
            public virtual object filter(object o) {
                {
                    // Same conversion as ChartBarTypeFilter, over the same getIsChart value, so
                    // both filters give the same answer for the same state.
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
                }
            }
        }

        /// <summary>
        /// The delete-background action follows getIsChartBackgroundVisible, so it is offered only
        /// when the logic reports the chart background as visible.
        /// </summary>
        public /*internal*/ class ChartDeleteBackgroundFilter : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartBackgroundVisible());
                }
            }
        }

        /// <summary>
        /// The delete-data-area action follows getIsChartDataAreaVisible, tracking the data area's
        /// visibility in the same way.
        /// </summary>
        public /*internal*/ class ChartDeleteDataAreaFilter : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartDataAreaVisible());
                }
            }
        }

        /// <summary>
        /// The delete-horizontal-grid action follows getIsChartHGridVisible; it does not look at
        /// the wall flag, which ChartDeleteHGridWallFilter reads separately.
        /// </summary>
        public /*internal*/ class ChartDeleteHGridFilter : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridVisible());
                }
            }
        }

        /// <summary>
        /// The grid wall has its own visibility getter, so this action can be enabled or disabled
        /// independently of the horizontal grid itself.
        /// </summary>
        public /*internal*/ class ChartDeleteHGridWallFilter : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridWallVisible());
                }
            }
        }

        /// <summary>
        /// The delete-legend action follows getIsChartLegendVisible.
        /// </summary>
        public /*internal*/ class ChartDeleteLegendFilter : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartLegendVisible());
                }
            }
        }

        /// <summary>
        /// The delete-title action follows getIsChartTitleVisible.
        /// </summary>
        public /*internal*/ class ChartDeleteTitleFilter : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartTitleVisible());
                }
            }
        }

        public partial class ChartDeleteVGridFilter : Filter {
            /// <summary>
            /// The delete-vertical-grid action follows getIsChartVGridVisible, separate from the
            /// horizontal grid's flag, so the two grids are enabled independently.
            /// </summary>
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridVisible());
                }
            }
        }
    }
}
