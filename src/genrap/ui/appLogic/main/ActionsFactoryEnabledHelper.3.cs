using com.ms.vjsharp;
using genrap.logic.intf.appliers;
using genrap.ui.appLogic.helpers;
using java.lang;
using ocean.models;

namespace genrap.ui.appLogic.main {
    public partial class ActionsFactoryEnabledHelper {
        public partial class kk : Filter {
        }

        public /*internal*/ class kl : Filter {
            /// <summary>
            /// The argument must be an AppActionsEnabled. Any other type throws
            /// InvalidCastException, and a null argument fails with NullReferenceException when
            /// getLogic is called. The filter has no fallback value.
            /// </summary>
            public virtual object filter(object o) {
                {
                    // The result is a boxed java.lang.Boolean from the J# runtime, not a
                    // System.Boolean. Callers that cast the returned object must expect that type.
                    // A new instance is built on every call, so compare it by value, never by
                    // reference.
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class km : Filter {
            public virtual object filter(object o) {
                {
                    // Same test as kl. If this filter should ever follow another rule, change only
                    // this class; the other background-style filters keep reading
                    // getCanChangeBackgroundStyle.
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class kn : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class ko : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class kp : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class kq : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class kr : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class ks : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class kt : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class ku : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanChangeBackgroundStyle());
                }
            }
        }

        public /*internal*/ class kv : Filter {
            public virtual object filter(object o) {
                {
                    // The answer comes only from getCanAlignCell, read fresh on each call. Nothing
                    // is cached, so the result follows the current editing state every time the
                    // filter runs.
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class kw : Filter {
            public virtual object filter(object o) {
                {
                    // Same test as kv. Changing the rule here does not affect the other alignment
                    // filters, since each one reads getCanAlignCell on its own.
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class kx : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class ky : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class kz : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class la : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class lb : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class lc : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class ld : Filter {
            public virtual object filter(object o) {
                {
                    return (object)new Boolean(((AppActionsEnabled)o).getLogic().getCanAlignCell());
                }
            }
        }

        public /*internal*/ class le : Filter {
            public virtual object filter(object o) {
                {
                    // Unlike the filters above, this one does not wrap a plain bool in a new
                    // Boolean. The logic's value goes through BoolOptionHelper.asBoolean, so
                    // whatever that helper returns is exactly what the caller receives.
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
                }
            }
        }

        public /*internal*/ class lf : Filter {
            public virtual object filter(object o) {
                {
                    // Same conversion as le, over the same getIsChart value, so both filters give
                    // the same answer for the same state.
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
                }
            }
        }

        public /*internal*/ class lg : Filter {
            public virtual object filter(object o) {
                {
                    // The chart visibility filters from here on each read one getter from the
                    // logic and hand its value to BoolOptionHelper.asBoolean. They never consult
                    // getIsChart, so none of them checks first whether a chart is selected.
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartBackgroundVisible());
                }
            }
        }

        public /*internal*/ class lh : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartDataAreaVisible());
                }
            }
        }

        public /*internal*/ class li : Filter {
            public virtual object filter(object o) {
                {
                    // The horizontal grid and the horizontal grid wall are read through separate
                    // getters, getIsChartHGridVisible and getIsChartHGridWallVisible, so they can
                    // report different states.
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridVisible());
                }
            }
        }

        public /*internal*/ class lj : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridWallVisible());
                }
            }
        }

        public /*internal*/ class lk : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartLegendVisible());
                }
            }
        }

        public /*internal*/ class ll : Filter {
            public virtual object filter(object o) {
                {
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartTitleVisible());
                }
            }
        }

        public partial class lm : Filter {
            public virtual object filter(object o) {
                {
                    // The vertical grid uses getIsChartVGridVisible, which is separate from both
                    // horizontal getters.
                    return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridVisible());
                }
            }
        }
    }
}
