/*
 * Nested helper classes adapt UI callbacks to the owning DataSourceDialog. Each keeps a reference
 * to that dialog, set in its constructor. ChooseFromHistoryProc, FlipRetrieveMetaDataProc and
 * LotusDBNameHandler turn the callback argument, if any, into a DataSourceCmd and pass it to
 * invokeNianioCmd. ServerOptionListFilter works the other way: it turns each DatabaseServerOption
 * into a ListItem whose text comes from DataSourceWizardHelper.prettyPrint and the dialog's
 * dictionary. An instance must be built with its owner before any run or convert call, because
 * every one of those calls goes through the stored dialog.
 */
using System;
using com.ms.vjsharp.cor;
using genrap.config;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.mgrs.types;
using java.lang;
using ocean.common;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap;
using System.ComponentModel;
using ListItem = genrap.ui.compLib.types.ListItem;

namespace genrap.ui.appLogic.mgrs.dialogs.datasource
{
    public partial class DataSourceDialog
    {
        public partial class LotusDBNameHandler : ArgProc
        {
            /// <summary>
            /// The owning dialog. It is written only in the constructor, and run sends every
            /// command through it.
            /// </summary>
            private DataSourceDialog dialog;

			/// <summary>
			/// The argument goes through genCastToString. The set-DB-name-file command is built
			/// first and then wrapped in a Lotus step command, so the dialog gets the outer step
			/// command with the file name inside it.
			/// </summary>
			public virtual void run(System.Object o)
            {
                this.dialog.invokeNianioCmd(DataSourceCmd.createLotusStepCmd(DataSourceLotusStepCmd.createSetDBNameFileCmd(com.ms.vjsharp.lang.ObjectImpl.genCastToString(o))));
            }

            public LotusDBNameHandler(DataSourceDialog owner)
            {
                this.dialog = owner;
                if (owner == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                // The result of ObjectImpl.clone is thrown away. The object returned is
                // base.MemberwiseClone, a shallow copy, so the copy shares the same dialog
                // reference.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                // The text comes from jloToString, not from the default .NET Object.ToString.
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

        }

        [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        public class ServerOptionListFilter : ListFilter
        {
            [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private DataSourceDialog dialog;
            [JavaFlags(16)]
            public readonly bool prettyPrintFlag;
            
			public virtual ListItem convert(System.Object o)
            {
                // Any item that is not a DatabaseServerOption makes this cast throw
                // InvalidCastException, so the list fed to this filter must hold only server
                // options.
                DatabaseServerOption server = (DatabaseServerOption)o;
                // The dialog's dictionary is read on each call, so the text follows whatever
                // dictionary the dialog holds at that moment.
                System.String text = DataSourceWizardHelper.prettyPrint(server, this.prettyPrintFlag, this.dialog.dictionary);
                // Only the display text is set; the other three ListItem arguments are null.
                return ListItem.create(text, null, null, null);
            }

            public ServerOptionListFilter(DataSourceDialog owner, System.Boolean prettyPrintFlag)
            {
                this.dialog = owner;
                if (owner == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
                this.prettyPrintFlag = prettyPrintFlag;
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

        }

        [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;ocean/common/ArgProc;")]
        public class ChooseFromHistoryProc : ArgProc
        {
            [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private DataSourceDialog dialog;
            
			public virtual void run(System.Object param)
            {
                // The picked history entry is cast to DatabaseServerOption and carried by the
                // command. An argument of any other type throws here before anything reaches the
                // dialog.
                this.dialog.invokeNianioCmd(DataSourceCmd.createChooseFromHistoryListCmd((DatabaseServerOption)param));
            }

            public ChooseFromHistoryProc(DataSourceDialog owner)
            {
                this.dialog = owner;
                if (owner == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

        }

        [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;ocean/common/Proc;")]
        public class FlipRetrieveMetaDataProc : ocean.common.Proc
        {
            [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private DataSourceDialog dialog;
            
			public virtual void run()
            {
                // The factory takes no arguments, so the command carries no value. What changes is
                // left to whatever handles the command.
                this.dialog.invokeNianioCmd(DataSourceCmd.createFlipRetrieveMetaDataCmd());
            }

            public FlipRetrieveMetaDataProc(DataSourceDialog owner)
            {
                // The owner is stored before the null check, matching the other handler
                // constructors in this file.
                this.dialog = owner;
                if (owner == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

        }

    }

}
