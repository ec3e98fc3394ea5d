/*
 * Adapts ConfigDialog's configuration data to UI bindings through small nested objects, each built
 * with the dialog and keeping a reference to it. Filter types map one value to another: a
 * FullConfig becomes its toolbar flags or a history array, an array becomes a Boolean telling
 * whether it has elements, and the current ObjectOption selection becomes a Boolean telling
 * whether a real entry is chosen. ListFilter types turn one zoom, language or history element into
 * a ListItem. Proc types either reset a selection model to a none constant or pass the selection
 * or a callback to the dialog's doClear and doDel methods, which make the actual history changes.
 */
using System;
using System.ComponentModel;

namespace genrap.ui.appLogic.mgrs
{
    public partial class ConfigDialog
    {
        #region DialogToolbarFlagsFilter

        public partial class DialogToolbarFlagsFilter
            : ocean.models.Filter
        {

            /// <summary>
            /// Back-reference to the owning dialog; filter below does not read it and works only on
            /// its argument.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;

            /// <summary>
            /// Stores the dialog first and only then tests it for null; every nested type in this
            /// file repeats this constructor pattern.
            /// </summary>
            public DialogToolbarFlagsFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    // On null, the only action is ObjectImpl.getClass on that null reference; by
                    // then the field already holds the null.
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #region Methods

            /// <summary>
            /// The toolbar flags of the whole config held by the dialog.
            /// </summary>
            public virtual object filter(object o)
            {
                // Reads from the argument, not from the dialog field: o must be a FullConfig or
                // the cast throws InvalidCastException, and a null o passes the cast but fails at
                // getConfig.
                genrap.config.FullConfig fullConfig = (genrap.config.FullConfig)o;
                // Returned untyped, so any consumer must know the type that getToolbarFlags
                // yields.
                return fullConfig.getConfig().getToolbarFlags();
            }

            /// <summary>
            /// Public clone entry point that hides the protected Object.MemberwiseClone every class
            /// inherits.
            /// </summary>
            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                // Called first and its return value discarded; the object handed back always comes
                // from the next line.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                // Shallow copy from base.MemberwiseClone, so the copy refers to the same
                // ConfigDialog as the original.
                return base.MemberwiseClone();
            }


            /// <summary>
            /// Text form comes from ObjectImpl.jloToString instead of the default Object.ToString,
            /// which would give only the type name.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion
        }

        #endregion // DialogToolbarFlagsFilter

        #region ZoomListFilter

        /// <summary>
        /// Labels Zoom values for a list: a normal zoom becomes a percent string, and the
        /// page-width and all-page modes take their labels from the dialog's dictionary.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ZoomListFilter
            : genrap.ui.compLib.@base.ListFilter
        {
            #region Fields

            /// <summary>
            /// Read only for the two dictionary lookups, so a null dialog surfaces as a
            /// NullReferenceException only when a page-width or all-page zoom is converted.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Constructors

            public ZoomListFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Methods

            /// <summary>
            /// Tests the zoom kinds in the order normal, page width, all page; the first that
            /// matches decides the label, and a zoom matching none of them is an error.
            /// </summary>
            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                // o must be a Zoom; a null o passes the cast and fails at isNormal.
                genrap.logic.intf.appliers.Zoom zoom = (genrap.logic.intf.appliers.Zoom)o;
                if (zoom.isNormal())
                {
                    // The normal zoom value is multiplied by 100 for the label, e.g. 1.5 gives
                    // 150.0 and then 150 after doubleToInt.
                    int percent = com.ms.vjsharp.util.Utilities.doubleToInt((double)(zoom.asNormal() * 100.0));

                    // Leading space and a space before the sign: a percent of 150 gives the label
                    // " 150 %".
                    string text = " " + percent + " %";

                    // Only the label is supplied; the three trailing ListItem.create arguments are
                    // null, as in every list filter in this file.
                    genrap.ui.compLib.types.ListItem item =
                        genrap.ui.compLib.types.ListItem.create(text,
                        (string)null, (string)null, (java.lang.Integer)null);
                    return item;
                }
                else if (zoom.isPageWidth())
                {
                    // The page-width label is looked up in the dialog's dictionary on each call
                    // under the OtherlabelDictLabelKeys.getPageWidthZoom key, unwrapped with get()
                    // and turned into a string by VerifierFix.genCastToString.
                    genrap.ui.compLib.types.ListItem item =
                        genrap.ui.compLib.types.ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString((object)this.dialog.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPageWidthZoom()).@get()), (string)null, (string)null, (java.lang.Integer)null);
                    return item;
                }
                else if (zoom.isAllPage())
                {
                    // Same lookup as the page-width branch, with the all-page key instead.
                    genrap.ui.compLib.types.ListItem item =
                        genrap.ui.compLib.types.ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString((object)this.dialog.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAllPageZoom()).@get()), (string)null, (string)null, (java.lang.Integer)null);
                    return item;
                }
                else
                {
                    // Any other zoom kind throws the error Err.errM builds from the zoom itself,
                    // so a new kind of zoom needs its own branch above.
                    throw ocean.common.Err.errM((object)zoom);
                }
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                // Same clone sequence as the other nested types: the ObjectImpl.clone result is
                // ignored and the shallow copy is returned.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // ZoomListFilter

        #region LangListFilter

        /// <summary>
        /// Labels each Lang in a list with the text of its getLangName result.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class LangListFilter : genrap.ui.compLib.@base.ListFilter
        {

            #region Constructors

            public LangListFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Fields

            /// <summary>
            /// Kept for the shared constructor pattern; convert below uses only its argument.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Methods

            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                // o must be a Lang; the label is the name exactly as getLangName returns it, with
                // no padding or dictionary lookup.
                genrap.lang.Lang lang = (genrap.lang.Lang)o;
                genrap.ui.compLib.types.ListItem item =
                    genrap.ui.compLib.types.ListItem.create(lang.getLangName(), (string)null,
                    (string)null, (java.lang.Integer)null);
                return item;
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                // The shallow copy shares the dialog reference with the original filter.
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // LangListFilter

        #region DsHistListFilter

        /// <summary>
        /// Labels database server history entries using DataSourceWizardHelper.prettyPrint together
        /// with the dialog's dictionary.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class DsHistListFilter : genrap.ui.compLib.@base.ListFilter
        {

            /// <summary>
            /// Its dictionary is read on every convert call, so it must be non-null before the list
            /// renders any entry.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ConfigDialog dialog;

            #region Constructors

            public DsHistListFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Methods

            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                // o must be a DatabaseServerOption; all formatting, including what the true
                // argument selects, is left to prettyPrint.
                genrap.config.DatabaseServerOption server = (genrap.config.DatabaseServerOption)o;
                genrap.ui.compLib.types.ListItem item =
                    genrap.ui.compLib.types.ListItem.create(genrap.ui.appLogic.mgrs.helpers.DataSourceWizardHelper.prettyPrint(server, true, this.dialog.dictionary), (string)null, (string)null, (java.lang.Integer)null);
                return item;
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                // ToString here, as in the other nested types, goes through jloToString rather
                // than listing the server.
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // DsHistListFilter

        #region ClearDsSelectionProc

        /// <summary>
        /// Resets the server selection model to ConfigDialog.NONE_SERVER; the server history itself
        /// is not touched.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ClearDsSelectionProc : ocean.common.Proc
        {
            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;
            /// <summary>
            /// Model whose value run replaces; fixed at construction and never null-checked, so a
            /// null model fails only when run is called.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly ocean.models.SimpleModel serverModel;

            #endregion // Fields

            #region Constructors

            public ClearDsSelectionProc(ConfigDialog dialog, ocean.models.SimpleModel serverModel)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
                this.serverModel = serverModel;
            }

            #endregion // Constructors

            #region Methods

            public virtual void run()
            {
                // Overwrites whatever was selected, so running it twice leaves the same
                // NONE_SERVER value in the model.
                this.serverModel.@set((object)ConfigDialog.NONE_SERVER);
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // ClearDsSelectionProc

        #region NotEmptyDsListFilter

        /// <summary>
        /// Turns an array of servers into a Boolean telling whether the array has any entries.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class NotEmptyDsListFilter : ocean.models.Filter
        {
            #region Fields

            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Constructors

            public NotEmptyDsListFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Methods

            public virtual object filter(object o)
            {
                // o must be a DatabaseServerOption array; a null array passes the cast and fails
                // on Length.
                genrap.config.DatabaseServerOption[] servers = (genrap.config.DatabaseServerOption[])o;
                int notEmpty;
                // Zero elements give notEmpty 0 and so false; any count from one up gives 1 and so
                // true, e.g. three servers yield true.
                if (servers.Length == 0)
                {
                    notEmpty = 0;
                }
                else
                {
                    notEmpty = 1;
                }
                // The result is a java.lang.Boolean object, not a boxed System.Boolean, so readers
                // must unwrap it through that type rather than cast to bool.
                return new java.lang.Boolean((notEmpty != 0));
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // NotEmptyDsListFilter

        #region DsSelectedFilter

        /// <summary>
        /// Tells whether the current server selection holds a real server rather than an empty
        /// option or a value that ConfigDialog.isNone marks as none.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class DsSelectedFilter : ocean.models.Filter
        {
            #region Constructors

            public DsSelectedFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Methods

            public virtual object filter(object o)
            {
                // Fixed at true, so the XOR below simply inverts isNone.
                bool negate = true;
                genrap.ui.compLib.@base.ObjectOption option =
                    (genrap.ui.compLib.@base.ObjectOption)o;
                object obj;
                // The option has three outcomes here: it holds a value, it is none, or neither,
                // and the last is treated as an error.
                if (option.isValue())
                {
                    genrap.config.DatabaseServerOption server =
                        (genrap.config.DatabaseServerOption)option.asValue();
                    // ConfigDialog.isNone decides whether the held server counts as the none
                    // entry.
                    bool isNoneServer = ConfigDialog.isNone(server);

                    // true XOR isNone: a server that isNone reports gives false, any other server
                    // gives true.
                    bool result = isNoneServer ^ negate;
                    obj = new java.lang.Boolean(result);
                }
                else if (option.isNone())
                {
                    // An empty option counts as not selected, the same answer a none server gets.
                    obj = new java.lang.Boolean(false);
                }
                else
                {
                    // Neither value nor none: throws the error Err.errM builds from the option.
                    throw ocean.common.Err.errM((object)option);
                }
                return obj;
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // DsSelectedFilter

        #region ClearDsHistProc

        /// <summary>
        /// Hands clearing of the server history to the dialog, passing along the callback given at
        /// construction.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ClearDsHistProc : ocean.common.Proc
        {

            #region Constructors

            public ClearDsHistProc(ConfigDialog dialog, ocean.common.Proc onCleared)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
                this.onCleared = onCleared;
            }

            #endregion // Constructors

            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;
            /// <summary>
            /// Callback passed unchanged to doClearDsHist; whether and when it runs is decided by
            /// that method.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly ocean.common.Proc onCleared;

            #endregion // Fields

            #region Methods

            public virtual void run()
            {
                // run adds no work of its own; every effect comes from doClearDsHist.
                this.dialog.doClearDsHist(this.onCleared);
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // ClearDsHistProc

        #region DelFromDsHistProc

        /// <summary>
        /// Removes the currently selected server from the server history through the dialog.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class DelFromDsHistProc : ocean.common.Proc
        {
            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;
            /// <summary>
            /// Source of the selection, and also passed to doDelFromDsHist along with the chosen
            /// server.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly ocean.models.SimpleModel serverModel;

            #endregion // Fields

            #region Constructors

            public DelFromDsHistProc(ConfigDialog dialog, ocean.models.SimpleModel serverModel)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
                this.serverModel = serverModel;
            }

            #endregion // Constructors

            #region Methods

            public virtual void run()
            {
                // The selection is read at run time, not at construction, so this acts on whatever
                // is selected when triggered; the model must hold an ObjectOption or the cast
                // throws.
                genrap.ui.compLib.@base.ObjectOption option =
                    (genrap.ui.compLib.@base.ObjectOption)this.serverModel.@get();
                // Only an option holding a value leads to a delete; no ConfigDialog.isNone test is
                // made here, so any held server is passed on.
                if (option.isValue())
                {
                    genrap.config.DatabaseServerOption server =
                        (genrap.config.DatabaseServerOption)option.asValue();
                    this.dialog.doDelFromDsHist(server, this.serverModel);
                }
                else
                {
                    // An empty option does nothing; any other state that is not a value is an
                    // error via Err.errM.
                    if (!option.isNone())
                    {
                        throw ocean.common.Err.errM((object)option);
                    }
                }
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // DelFromDsHistProc

        #region DsHistoryFilter

        /// <summary>
        /// Extracts the server history from a FullConfig and returns it as an array.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class DsHistoryFilter : ocean.models.Filter
        {

            #region Constructors

            public DsHistoryFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Methods

            public virtual object filter(object o)
            {
                genrap.config.FullConfig fullConfig = (genrap.config.FullConfig)o;
                // Reads the history from the config inside o, not from the dialog field.
                genrap.config.ServerHistory history = fullConfig.getConfig().getServerHistory();
                // Two-step conversion: ConfigHelper.convertHist first builds a
                // DatabaseServerOptionList, then ConfigDialog.convertDsToArr turns that list into
                // the returned value.
                genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList servers =
                    genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convertHist(history);
                return ConfigDialog.convertDsToArr(servers);
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // DsHistoryFilter

        #region GrsHistListFilter

        /// <summary>
        /// Labels Grs history entries with the path of their file name.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class GrsHistListFilter
            : genrap.ui.compLib.@base.ListFilter
        {

            #region Constructors

            public GrsHistListFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Methods

            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                // o must be a GrsWithLimit; only getFileName().getPath() reaches the label, and no
                // other part of the entry does.
                genrap.config.GrsWithLimit grs = (genrap.config.GrsWithLimit)o;
                genrap.ui.compLib.types.ListItem item =
                    genrap.ui.compLib.types.ListItem.create(
                    grs.getFileName().getPath(),
                    (string)null, (string)null, (java.lang.Integer)null);

                return item;
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // GrsHistListFilter

        #region ClearGrsSelectionProc

        /// <summary>
        /// Resets the Grs selection model to ConfigDialog.NONE_GRS and leaves the Grs history as it
        /// is.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ClearGrsSelectionProc : ocean.common.Proc
        {
            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;
            /// <summary>
            /// Set once in the constructor; a null model fails only when run calls set.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly ocean.models.SimpleModel grsModel;

            #endregion // Fields

            #region Constructors

            public ClearGrsSelectionProc(ConfigDialog dialog, ocean.models.SimpleModel grsModel)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
                this.grsModel = grsModel;
            }

            #endregion // Constructors

            #region Methods

            public virtual void run()
            {
                // Overwrites the current selection; repeated runs leave the same NONE_GRS value.
                this.grsModel.@set((object)ConfigDialog.NONE_GRS);
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // ClearGrsSelectionProc

        #region NotEmptyGrsListFilter

        /// <summary>
        /// Turns a GrsWithLimit array into a Boolean telling whether it has any entries.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class NotEmptyGrsListFilter : ocean.models.Filter
        {
            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Constructors

            public NotEmptyGrsListFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Methods

            public virtual object filter(object o)
            {
                // o must be a GrsWithLimit array; a null array passes the cast and fails on
                // Length.
                genrap.config.GrsWithLimit[] grsList = (genrap.config.GrsWithLimit[])o;
                int notEmpty;
                // An empty array gives false; one or more entries give true.
                if (grsList.Length == 0)
                {
                    notEmpty = 0;
                }
                else
                {
                    notEmpty = 1;
                }
                // Returns a java.lang.Boolean, so code reading the result must not cast it
                // straight to bool.
                return new java.lang.Boolean((notEmpty != 0));
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // NotEmptyGrsListFilter

        #region GrsSelectedFilter

        /// <summary>
        /// Tells whether the current Grs selection holds a real entry rather than an empty option
        /// or a none entry.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class GrsSelectedFilter : ocean.models.Filter
        {

            #region Constructors

            public GrsSelectedFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Fields

            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Methods

            public virtual object filter(object o)
            {
                // negate stays true, making the XOR a plain inversion of isNone.
                bool negate = true;
                genrap.ui.compLib.@base.ObjectOption option =
                    (genrap.ui.compLib.@base.ObjectOption)o;
                object obj;
                if (option.isValue())
                {
                    genrap.config.GrsWithLimit grs =
                        (genrap.config.GrsWithLimit)option.asValue();
                    // A GrsWithLimit that ConfigDialog.isNone reports as none makes the result
                    // false.
                    bool isNoneGrs = ConfigDialog.isNone(grs);

                    // Example: isNoneGrs false gives false XOR true, which is true, meaning a real
                    // entry is selected.
                    bool result = isNoneGrs ^ negate;
                    obj = new java.lang.Boolean(result);
                }
                else if (option.isNone())
                {
                    // An empty option reads as not selected.
                    obj = new java.lang.Boolean(false);
                }
                else
                {
                    // An option that is neither value nor none throws the error Err.errM builds
                    // from it.
                    throw ocean.common.Err.errM((object)option);
                }
                return obj;
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // GrsSelectedFilter

        #region ClearGrsHistProc

        /// <summary>
        /// Hands clearing of the Grs history to the dialog's doClearGrsHist with the stored
        /// callback.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ClearGrsHistProc : ocean.common.Proc
        {

            #region Constructors

            public ClearGrsHistProc(ConfigDialog dialog, ocean.common.Proc onCleared)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
                this.onCleared = onCleared;
            }

            #endregion // Constructors

            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;
            /// <summary>
            /// Passed through unchanged; this class never calls it itself.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly ocean.common.Proc onCleared;

            #endregion // Fields

            #region Methods

            public virtual void run()
            {
                // All clearing behaviour, including any use of onCleared, lives in doClearGrsHist.
                this.dialog.doClearGrsHist(this.onCleared);
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // ClearGrsHistProc

        #region DelFromGrsHistProc

        /// <summary>
        /// Removes the selected Grs entry from the Grs history through the dialog.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class DelFromGrsHistProc : ocean.common.Proc
        {
            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;
            /// <summary>
            /// Supplies the selection and is also passed to doDelFromGrsHist with the chosen entry.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly ocean.models.SimpleModel grsModel;

            #endregion // Fields

            #region Constructors

            public DelFromGrsHistProc(ConfigDialog dialog, ocean.models.SimpleModel grsModel)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
                this.grsModel = grsModel;
            }

            #endregion // Constructors

            #region Methods

            public virtual void run()
            {
                // The selection is read when run is called; the model must hold an ObjectOption or
                // the cast throws.
                genrap.ui.compLib.@base.ObjectOption option =
                    (genrap.ui.compLib.@base.ObjectOption)this.grsModel.@get();
                // A held value goes to doDelFromGrsHist together with the model, with no isNone
                // check made here.
                if (option.isValue())
                {
                    genrap.config.GrsWithLimit grs =
                        (genrap.config.GrsWithLimit)option.asValue();
                    this.dialog.doDelFromGrsHist(grs, this.grsModel);
                }
                else
                {
                    // An empty selection does nothing; an option that is neither value nor none is
                    // an error.
                    if (!option.isNone())
                    {
                        throw ocean.common.Err.errM((object)option);
                    }
                }
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // DelFromGrsHistProc

        #region GrsHistoryFilter

        /// <summary>
        /// Extracts the Grs history from a FullConfig as an array.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class GrsHistoryFilter : ocean.models.Filter
        {
            #region Constructors

            public GrsHistoryFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Methods

            public virtual object filter(object o)
            {
                genrap.config.FullConfig fullConfig = (genrap.config.FullConfig)o;
                // Unlike the server history, the GrsHistory goes straight to
                // ConfigDialog.convertGrsToArr with no intermediate list.
                genrap.config.GrsHistory history = fullConfig.getConfig().getGrsHistory();
                return ConfigDialog.convertGrsToArr(history);
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                // The copy shares the dialog reference with the original.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // GrsHistoryFilter

        #region UfsHistListFilter

        /// <summary>
        /// Labels Ufs history paths with their getPath text.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class UfsHistListFilter
            : genrap.ui.compLib.@base.ListFilter
        {

            #region Constructors

            public UfsHistListFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Fields

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Methods

            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                // o must be an FSPath; the label is its getPath string unchanged, with no
                // dictionary lookup.
                genrap.config.FSPath path = (genrap.config.FSPath)o;
                genrap.ui.compLib.types.ListItem item =
                    genrap.ui.compLib.types.ListItem.create(path.getPath(),
                    (string)null, (string)null, (java.lang.Integer)null);
                return item;
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // UfsHistListFilter

        #region ClearUfsSelectionProc

        /// <summary>
        /// Resets the Ufs selection model to ConfigDialog.NONE_UFS without touching any history.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ClearUfsSelectionProc
            : ocean.common.Proc
        {

            #region Constructors

            public ClearUfsSelectionProc(ConfigDialog dialog, ocean.models.SimpleModel ufsModel)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
                this.ufsModel = ufsModel;
            }

            #endregion // Constructors

            #region Fields

            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ConfigDialog dialog;
            /// <summary>
            /// Set once in the constructor and never null-checked, so a null model fails only
            /// inside run.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly ocean.models.SimpleModel ufsModel;

            #endregion // Fields

            #region Methods

            public virtual void run()
            {
                // Overwrites the current selection, so repeated runs leave the same NONE_UFS
                // value.
                this.ufsModel.@set((object)ConfigDialog.NONE_UFS);
            }

            #region Overrides

            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #endregion // Overrides

            #endregion // Methods
        }

        #endregion // ClearUfsSelectionProc

        #region NotEmptyUfsListFilter

        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public partial class NotEmptyUfsListFilter : ocean.models.Filter
        {

            #region Constructors

            /// <summary>
            /// Same store-then-check constructor as the other nested types.
            /// </summary>
            public NotEmptyUfsListFilter(ConfigDialog dialog)
            {
                this.dialog = dialog;
                if (dialog == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(dialog);
                }
            }

            #endregion // Constructors

            #region Fields

            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ConfigDialog dialog;

            #endregion // Fields

            #region Methods

            public virtual object filter(object o)
            {
                // o must be an FSPath array; a null array passes the cast and fails on Length.
                genrap.config.FSPath[] paths = (genrap.config.FSPath[])o;
                int notEmpty;
                // Example: 0 paths give notEmpty 0 and so false; 2 paths give 1 and so true.
                if (paths.Length == 0)
                {
                    notEmpty = 0;
                }
                else
                {
                    notEmpty = 1;
                }
                // Like the other NotEmpty filters, the answer is a java.lang.Boolean object rather
                // than a bool.
                return new java.lang.Boolean((notEmpty != 0));
            }

            #endregion // Methods
        }

        #endregion // NotEmptyUfsListFilter
    }
}
