/*
 * Keeps a WinForms scroll bar and a Scroll model in step both ways. doScrollChanged copies total,
 * offset, amount and change into the control whenever the model changes, and doValueChanged sends
 * each user scroll position to valueSetter as an Integer. While the model is applied the
 * applyingModel flag is set, and the MyHScroll and MyVScroll subclasses then skip base OnScroll,
 * so no Scroll handler fires and the model's own values are not sent back. The bar is built on the
 * UI thread, and gotoClose stops further model updates.
 */
using java.lang;
namespace genrap.ui.compLib.dotnet.comps {
    using ocean.common;
    using ocean.delegates;
    using ocean.models;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.compLib.@base;
    using genrap.ui.compLib.types;
    using genrap.ui.compLib.dotnet.helpers;
    using System.Windows.Forms;
    using Orientation = genrap.ui.compLib.types.Orientation;

    public class ScrollBar {
        /// <summary>
        /// Horizontal bar whose OnScroll skips the base call, and with it the Scroll event, while
        /// the owner is applying the model.
        /// </summary>
        private class MyHScroll : HScrollBar {
            private ScrollBar parent;
            public MyHScroll(ScrollBar parent) : base() {
                this.parent = parent;
            }
            protected override void OnScroll(ScrollEventArgs e) {
                if (!parent.isApplyingModel()) {
                    base.OnScroll(e);
                }
            }
        }
        private class MyVScroll : VScrollBar {
            private ScrollBar parent;
            public MyVScroll(ScrollBar parent) : base() {
                this.parent = parent;
            }
            protected override void OnScroll(ScrollEventArgs e) {
                if (!parent.isApplyingModel()) {
                    base.OnScroll(e);
                }
            }
        }

        // provided
        private readonly Model scrollModel;
        /// <summary>
        /// Receives each user-chosen value as an Integer; the model itself is only read here.
        /// </summary>
        private readonly ArgProc valueSetter;

        // created
        private readonly Disposable disposer;
        private readonly System.Windows.Forms.ScrollBar comp;

        private bool disposing = false;
        /// <summary>
        /// True only inside doScrollChanged while control properties are written.
        /// </summary>
        private bool applyingModel = false;

        public static CompHandle create(Orientation orientation,
                                               Model scrollModel,
                                               ArgProc valueSetter) {
            Create dlg = new Create(invokeCreate);
            return (CompHandle) UIThread.postDlg(dlg,
                orientation, scrollModel, valueSetter);
        }

        private delegate CompHandle Create(Orientation orientation,
                                                  Model scrollModel,
                                                  ArgProc valueSetter);

        private static CompHandle invokeCreate(Orientation orientation,
                                                      Model scrollModel,
                                                      ArgProc valueSetter) {
            return new ScrollBar(orientation,
                                          scrollModel,
                                          valueSetter).getHandle();
        }

        /// <summary>
        /// The orientation picks the subclass; the Scroll handler is attached before the model is
        /// applied once and the listener registered.
        /// </summary>
        private ScrollBar(Orientation orientation,
                         Model scrollModel,
                         ArgProc valueSetter) {
            this.scrollModel = scrollModel;
            this.valueSetter = valueSetter;

            if (orientation.isHorizontal()) {
                comp = new MyHScroll(this);
            } else {
                comp = new MyVScroll(this);
            }
            comp.Scroll +=
                new ScrollEventHandler(doValueChanged);

            Proc model2comp = new ProcDelegate(new ProcHandler(
                                                  doScrollChanged));
            // Applies the current model once so the control starts with its values.
            model2comp.run();

            disposer = scrollModel.addListener(
                WinFormsHelper.createWinFormsProc(comp, model2comp));

            CompHelper.initControl(comp);
        }

        private bool isApplyingModel() {
            return applyingModel;
        }

        private CompHandle getHandle() {
            Model preferredSize = CompHelper.getConstPreferredSizeModel(comp);
            return CompHelper.createHandleWithDisposer(
                                 comp,
                                 preferredSize,
                                 disposer,
                                 new CompHelper.GotoClose(gotoClose));
        }

        private void gotoClose() {
            disposing = true;
        }

        /// <summary>
        /// Reports e.NewValue, the position the user scrolled to.
        /// </summary>
        private void doValueChanged(object sender, ScrollEventArgs e) {
            // comp                -> scrollModel
            valueSetter.run(new Integer(e.NewValue));
        }

        private void doScrollChanged() {
            // scrollModel     -> comp
            if (disposing) {
                return;
            }
            applyingModel = true;
            Scroll scroll = (Scroll) scrollModel.get();
            // Maximum is set before Value because WinForms throws when Value lies outside
            // Minimum..Maximum.
            comp.Maximum = scroll.getTotal();
            comp.Value = scroll.getOffset();
            // WinForms lets Value reach Maximum - LargeChange + 1, so the + 1 limits it to total -
            // amount: total 100 and amount 20 give LargeChange 21 and a highest value of 80.
            comp.LargeChange = scroll.getAmount() + 1;
            comp.SmallChange = scroll.getChange();
            applyingModel = false;
        }
    }
}
