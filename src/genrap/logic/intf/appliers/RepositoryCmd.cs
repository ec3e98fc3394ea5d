/*
 * RepositoryCmd is an immutable tagged union of fifteen repository and report commands, held as an
 * int tag from 0 to 14 plus an optional payload object. The create* factories build a variant from
 * a ready payload, and the three variants without a payload share singleton instances. The mk*
 * helpers first build the payload from plain arguments. The is* methods test the tag, and the as*
 * methods check it before casting the payload out. The nested MM type is a single-callback
 * handler, MMIntf is a handler with one method per variant, and MMConv adapts one to the other by
 * packing arguments into a command or unpacking a command into a method call. Equality compares
 * tag and payload, and the hash is computed lazily and cached.
 */
using System;
using schema.runtime.err;
using genrap.reportschema.document;
using genrap.reportschema.repository;
using ocean.common;

namespace genrap.logic.intf.appliers
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RepositoryCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Handler shape that takes a whole command and does its own dispatch on the tag.
        /// MMConv.asIntf turns it into the one-method-per-variant MMIntf shape.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface MM
        {
            void invoke(RepositoryCmd cmd);
        }

        /// <summary>
        /// Stateless holder of static adapters between the MM and MMIntf handler shapes. Its
        /// instances carry no fields.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class MMConv
        {
            /// <summary>
            /// Wraps an MM so that callers can use the per-variant MMIntf methods. Each call is
            /// packed into a RepositoryCmd and passed to the wrapped invoke.
            /// </summary>
            public static RepositoryCmd.MMIntf asIntf(RepositoryCmd.MM mm)
            {
                return new RepositoryCmd.MMConv.MyMMIntf(mm);
            }

            /// <summary>
            /// Reverse adapter: the resulting MM decodes each command it receives and calls the
            /// matching MMIntf method. Passing that result to asIntf gives calls that arrive at the
            /// original MMIntf with the same arguments.
            /// </summary>
            public static RepositoryCmd.MM asSimple(RepositoryCmd.MMIntf mm)
            {
                return new RepositoryCmd.MMConv.MyMM(mm);
            }

            public MMConv()
            {
            }

            /// <summary>
            /// The attribute declares CloneNotSupportedException for this method. ObjectImpl.clone
            /// runs on this instance before base.MemberwiseClone makes the shallow copy that is
            /// returned.
            /// </summary>
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                // Delegates to the J# runtime's ObjectImpl.jloToString, so this stateless helper
                // prints the runtime's default object text.
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/logic/intf/appliers/RepositoryCmd+MM;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMM : RepositoryCmd.MM
            {
                /// <summary>
                /// Per-variant handler that every decoded command is forwarded to. It is set once
                /// in the constructor.
                /// </summary>
                private readonly RepositoryCmd.MMIntf mm;

                public MyMM(RepositoryCmd.MMIntf mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Walks the tags in factory order and calls the MMIntf method for the first match.
                /// Payload records are split into their fields, so the handler never sees the
                /// wrapper objects. delete and moveTreeNode hand over the ReposedReportPath payload
                /// itself, because those variants store the path with no wrapper record.
                /// </summary>
                public virtual void invoke(RepositoryCmd cmd)
                {
                    if (cmd.isOpenRepository())
                    {
                        OpenRepositoryCmd openRepositoryCmd = cmd.asOpenRepository();
                        this.mm.openRepository(openRepositoryCmd.getRep(), openRepositoryCmd.getPath());
                    }
                    else if (cmd.isSaveRepositoryAs())
                    {
                        SaveRepositoryAsCmd saveRepositoryAsCmd = cmd.asSaveRepositoryAs();
                        this.mm.saveRepositoryAs(saveRepositoryAsCmd.getPath());
                    }
                    else if (cmd.isSetNewEmptyRepository())
                    {
                        SetNewEmptyRepositoryCmd setNewEmptyRepositoryCmd = cmd.asSetNewEmptyRepository();
                        this.mm.setNewEmptyRepository(setNewEmptyRepositoryCmd.getLabel());
                    }
                    else if (cmd.isCloseRepository())
                    {
                        // closeRepository, setRepositoryUnchanged and closeReport carry no
                        // payload, so their handler methods take no arguments.
                        this.mm.closeRepository();
                    }
                    else if (cmd.isSetRepositoryUnchanged())
                    {
                        this.mm.setRepositoryUnchanged();
                    }
                    else if (cmd.isSetOpenedReport())
                    {
                        SetOpenedReportCmd setOpenedReportCmd = cmd.asSetOpenedReport();
                        this.mm.setOpenedReport(setOpenedReportCmd.getPath());
                    }
                    else if (cmd.isCloseReport())
                    {
                        this.mm.closeReport();
                    }
                    else if (cmd.isCreateDirectory())
                    {
                        CreateRepositoryDirectoryCmd createRepositoryDirectoryCmd = cmd.asCreateDirectory();
                        this.mm.createDirectory(createRepositoryDirectoryCmd.getPath(), createRepositoryDirectoryCmd.getLabel());
                    }
                    else if (cmd.isCreateEmptyReport())
                    {
                        CreateRepEmptyReportCmd createRepEmptyReportCmd = cmd.asCreateEmptyReport();
                        this.mm.createEmptyReport(createRepEmptyReportCmd.getPath(), createRepEmptyReportCmd.getLabel());
                    }
                    else if (cmd.isCreateReport())
                    {
                        CreateRepReportCmd createRepReportCmd = cmd.asCreateReport();
                        // Only createReport forwards four values, including the setAsCurrent flag,
                        // in the order of the MMIntf signature.
                        this.mm.createReport(createRepReportCmd.getRep(), createRepReportCmd.getPath(), createRepReportCmd.getLabel(), createRepReportCmd.getSetAsCurrent());
                    }
                    else if (cmd.isDelete())
                    {
                        this.mm.delete(cmd.asDelete());
                    }
                    else if (cmd.isSetReportInPath())
                    {
                        SetReportInPathCmd setReportInPathCmd = cmd.asSetReportInPath();
                        this.mm.setReportInPath(setReportInPathCmd.getRep(), setReportInPathCmd.getPath());
                    }
                    else if (cmd.isSetLabel())
                    {
                        SelLabelCmd selLabelCmd = cmd.asSetLabel();
                        this.mm.setLabel(selLabelCmd.getPath(), selLabelCmd.getLabel());
                    }
                    else if (cmd.isMoveTreeNode())
                    {
                        this.mm.moveTreeNode(cmd.asMoveTreeNode());
                    }
                    else
                    {
                        // The last branch tests pasteTreeNode explicitly rather than assuming it.
                        // Any tag outside the fifteen known ones ends in Err.err(), which the
                        // private constructors as called in this class never produce.
                        if (!cmd.isPasteTreeNode())
                        {
                            throw ocean.common.Err.err();
                        }
                        PasteTreeNodeCmd pasteTreeNodeCmd = cmd.asPasteTreeNode();
                        this.mm.pasteTreeNode(pasteTreeNodeCmd.getFrom(), pasteTreeNodeCmd.getTo());
                    }
                }

                /// <summary>
                /// The attribute declares CloneNotSupportedException. The copy is shallow, so it
                /// keeps the same mm target as the original adapter.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
            }

            [com.ms.vjsharp.cor.JavaFlags(42)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/logic/intf/appliers/RepositoryCmd+MMIntf;")]
            private class MyMMIntf : RepositoryCmd.MMIntf
            {
                /// <summary>
                /// Single-callback handler that receives every command built by the per-variant
                /// methods below.
                /// </summary>
                private readonly RepositoryCmd.MM mm;

                public MyMMIntf(RepositoryCmd.MM mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Each method here is the inverse of one MyMM branch. It builds the payload record
                /// with its create method, wraps it with the matching RepositoryCmd factory, and
                /// passes the result to invoke.
                /// </summary>
                public virtual void openRepository(ReportRepository rep, FSPath path)
                {
                    this.mm.invoke(RepositoryCmd.createOpenRepository(OpenRepositoryCmd.create(rep, path)));
                }

                public virtual void saveRepositoryAs(FSPath path)
                {
                    this.mm.invoke(RepositoryCmd.createSaveRepositoryAs(SaveRepositoryAsCmd.create(path)));
                }

                public virtual void setNewEmptyRepository(string label)
                {
                    this.mm.invoke(RepositoryCmd.createSetNewEmptyRepository(SetNewEmptyRepositoryCmd.create(label)));
                }

                public virtual void closeRepository()
                {
                    // Payload-free variants reuse the shared singleton, so this call allocates no
                    // command.
                    this.mm.invoke(RepositoryCmd.createCloseRepository());
                }

                public virtual void setRepositoryUnchanged()
                {
                    this.mm.invoke(RepositoryCmd.createSetRepositoryUnchanged());
                }

                public virtual void setOpenedReport(ReposedReportPath path)
                {
                    this.mm.invoke(RepositoryCmd.createSetOpenedReport(SetOpenedReportCmd.create(path)));
                }

                public virtual void closeReport()
                {
                    this.mm.invoke(RepositoryCmd.createCloseReport());
                }

                public virtual void createDirectory(ReposedReportPath path, string label)
                {
                    this.mm.invoke(RepositoryCmd.createCreateDirectory(CreateRepositoryDirectoryCmd.create(path, label)));
                }

                public virtual void createEmptyReport(ReposedReportPath path, string label)
                {
                    this.mm.invoke(RepositoryCmd.createCreateEmptyReport(CreateRepEmptyReportCmd.create(path, label)));
                }

                public virtual void createReport(ReposedReport rep, ReposedReportPath path, string label, bool setAsCurrent)
                {
                    this.mm.invoke(RepositoryCmd.createCreateReport(CreateRepReportCmd.create(rep, path, label, setAsCurrent)));
                }

                public virtual void delete(ReposedReportPath value)
                {
                    // The delete and moveTreeNode variants store the path directly, so no payload
                    // record is built.
                    this.mm.invoke(RepositoryCmd.createDelete(value));
                }

                public virtual void setReportInPath(ReposedReport rep, ReposedReportPath path)
                {
                    this.mm.invoke(RepositoryCmd.createSetReportInPath(SetReportInPathCmd.create(rep, path)));
                }

                public virtual void setLabel(ReposedReportPath path, string label)
                {
                    this.mm.invoke(RepositoryCmd.createSetLabel(SelLabelCmd.create(path, label)));
                }

                public virtual void moveTreeNode(ReposedReportPath value)
                {
                    this.mm.invoke(RepositoryCmd.createMoveTreeNode(value));
                }

                public virtual void pasteTreeNode(ReposedReportPath from, ReposedReportPath to)
                {
                    // Builds the pasteTreeNode payload from the source and destination paths,
                    // keeping their from/to order.
                    this.mm.invoke(RepositoryCmd.createPasteTreeNode(PasteTreeNodeCmd.create(from, to)));
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    // The copy is shallow: the clone shares the same wrapped MM as the original.
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// One method per variant, with parameters that mirror the payload fields. Implementers get
        /// typed arguments instead of dispatching on the tag.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface MMIntf
        {
            void openRepository(ReportRepository rep, FSPath path);

            void saveRepositoryAs(FSPath path);

            void setNewEmptyRepository(string label);

            void closeRepository();

            void setRepositoryUnchanged();

            void setOpenedReport(ReposedReportPath path);

            void closeReport();

            void createDirectory(ReposedReportPath path, string label);

            void createEmptyReport(ReposedReportPath path, string label);

            void createReport(ReposedReport rep, ReposedReportPath path, string label, bool setAsCurrent);

            void delete(ReposedReportPath value);

            void setReportInPath(ReposedReport rep, ReposedReportPath path);

            void setLabel(ReposedReportPath path, string label);

            void moveTreeNode(ReposedReportPath value);

            void pasteTreeNode(ReposedReportPath from, ReposedReportPath to);
        }

        /// <summary>
        /// Mixed into the hash when the payload is null. It also replaces a computed hash of zero,
        /// so the cache field never ends up storing zero.
        /// </summary>
        private const int TYPE_HASH = 1900618096;

        /// <summary>
        /// Lazy cache for GetHashCode. Zero means the hash has not been computed yet.
        /// </summary>
        private int hash;

        /// <summary>
        /// Shared instances for the payload-free tags 3, 4 and 6. The matching create* methods
        /// return these, so every such command of one kind is the same reference.
        /// </summary>
        private static readonly RepositoryCmd CONST_CLOSEREPOSITORY = new RepositoryCmd(3);

        private static readonly RepositoryCmd CONST_SETREPOSITORYUNCHANGED = new RepositoryCmd(4);

        private static readonly RepositoryCmd CONST_CLOSEREPORT = new RepositoryCmd(6);

        /// <summary>
        /// Tag from 0 to 14. The numbering must stay in step across the factories, the is* tests
        /// and the GetHashCode formula, which all use these literals.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload object whose type depends on the tag. It is null only for the singleton tags 3,
        /// 4 and 6, because the other constructor rejects null.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only to build the three payload-free singletons, which is why the payload is left
        /// null here.
        /// </summary>
        private RepositoryCmd(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        private RepositoryCmd(int variant, object value)
        {
            // A null payload fails this check before any field is set. Only the payload-free
            // constructor can leave value null.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Tag 0. The other create* factories follow the same pattern with their own tag, and each
        /// is* and as* pair relies on that same number.
        /// </summary>
        public static RepositoryCmd createOpenRepository(OpenRepositoryCmd value)
        {
            return new RepositoryCmd(0, value);
        }

        public static RepositoryCmd createSaveRepositoryAs(SaveRepositoryAsCmd value)
        {
            return new RepositoryCmd(1, value);
        }

        public static RepositoryCmd createSetNewEmptyRepository(SetNewEmptyRepositoryCmd value)
        {
            return new RepositoryCmd(2, value);
        }

        /// <summary>
        /// Returns the shared instance instead of allocating, so reference comparison between two
        /// closeRepository commands also holds.
        /// </summary>
        public static RepositoryCmd createCloseRepository()
        {
            return CONST_CLOSEREPOSITORY;
        }

        public static RepositoryCmd createSetRepositoryUnchanged()
        {
            return CONST_SETREPOSITORYUNCHANGED;
        }

        public static RepositoryCmd createSetOpenedReport(SetOpenedReportCmd value)
        {
            return new RepositoryCmd(5, value);
        }

        public static RepositoryCmd createCloseReport()
        {
            return CONST_CLOSEREPORT;
        }

        public static RepositoryCmd createCreateDirectory(CreateRepositoryDirectoryCmd value)
        {
            return new RepositoryCmd(7, value);
        }

        public static RepositoryCmd createCreateEmptyReport(CreateRepEmptyReportCmd value)
        {
            return new RepositoryCmd(8, value);
        }

        public static RepositoryCmd createCreateReport(CreateRepReportCmd value)
        {
            return new RepositoryCmd(9, value);
        }

        /// <summary>
        /// The delete variant (tag 10) takes a bare path as its payload, not a wrapper record.
        /// asDelete casts back to ReposedReportPath.
        /// </summary>
        public static RepositoryCmd createDelete(ReposedReportPath value)
        {
            return new RepositoryCmd(10, value);
        }

        public static RepositoryCmd createSetReportInPath(SetReportInPathCmd value)
        {
            return new RepositoryCmd(11, value);
        }

        public static RepositoryCmd createSetLabel(SelLabelCmd value)
        {
            return new RepositoryCmd(12, value);
        }

        public static RepositoryCmd createMoveTreeNode(ReposedReportPath value)
        {
            return new RepositoryCmd(13, value);
        }

        public static RepositoryCmd createPasteTreeNode(PasteTreeNodeCmd value)
        {
            return new RepositoryCmd(14, value);
        }

        /// <summary>
        /// Convenience builder: it creates the payload record from raw arguments and then wraps it.
        /// There are no mk* helpers for the payload-free variants or for delete and moveTreeNode,
        /// whose create* factories already take simple arguments.
        /// </summary>
        public static RepositoryCmd mkOpenRepository(ReportRepository rep, FSPath path)
        {
            return RepositoryCmd.createOpenRepository(OpenRepositoryCmd.create(rep, path));
        }

        public static RepositoryCmd mkSaveRepositoryAs(FSPath path)
        {
            return RepositoryCmd.createSaveRepositoryAs(SaveRepositoryAsCmd.create(path));
        }

        public static RepositoryCmd mkSetNewEmptyRepository(string label)
        {
            return RepositoryCmd.createSetNewEmptyRepository(SetNewEmptyRepositoryCmd.create(label));
        }

        public static RepositoryCmd mkSetOpenedReport(ReposedReportPath path)
        {
            return RepositoryCmd.createSetOpenedReport(SetOpenedReportCmd.create(path));
        }

        public static RepositoryCmd mkCreateDirectory(ReposedReportPath path, string label)
        {
            return RepositoryCmd.createCreateDirectory(CreateRepositoryDirectoryCmd.create(path, label));
        }

        public static RepositoryCmd mkCreateEmptyReport(ReposedReportPath path, string label)
        {
            return RepositoryCmd.createCreateEmptyReport(CreateRepEmptyReportCmd.create(path, label));
        }

        /// <summary>
        /// Same two-step build as the other mk* helpers: CreateRepReportCmd.create first, then the
        /// tag-9 wrapper.
        /// </summary>
        public static RepositoryCmd mkCreateReport(ReposedReport rep, ReposedReportPath path, string label, bool setAsCurrent)
        {
            return RepositoryCmd.createCreateReport(CreateRepReportCmd.create(rep, path, label, setAsCurrent));
        }

        public static RepositoryCmd mkSetReportInPath(ReposedReport rep, ReposedReportPath path)
        {
            return RepositoryCmd.createSetReportInPath(SetReportInPathCmd.create(rep, path));
        }

        public static RepositoryCmd mkSetLabel(ReposedReportPath path, string label)
        {
            return RepositoryCmd.createSetLabel(SelLabelCmd.create(path, label));
        }

        public static RepositoryCmd mkPasteTreeNode(ReposedReportPath from, ReposedReportPath to)
        {
            return RepositoryCmd.createPasteTreeNode(PasteTreeNodeCmd.create(from, to));
        }

        /// <summary>
        /// Tag tests like this are plain integer comparisons and never touch the payload.
        /// </summary>
        public virtual bool isOpenRepository()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// The ensure call guards the cast: asking a closeReport command for its OpenRepositoryCmd
        /// fails the check instead of casting a null or wrong-typed payload. The other as*
        /// accessors follow the same guard-then-cast pattern.
        /// </summary>
        public virtual OpenRepositoryCmd asOpenRepository()
        {
            schema.runtime.err.SchemaException.ensure(this.isOpenRepository());
            return (OpenRepositoryCmd)this.value;
        }

        public virtual bool isSaveRepositoryAs()
        {
            return this.variant == 1;
        }

        public virtual SaveRepositoryAsCmd asSaveRepositoryAs()
        {
            schema.runtime.err.SchemaException.ensure(this.isSaveRepositoryAs());
            return (SaveRepositoryAsCmd)this.value;
        }

        public virtual bool isSetNewEmptyRepository()
        {
            return this.variant == 2;
        }

        public virtual SetNewEmptyRepositoryCmd asSetNewEmptyRepository()
        {
            schema.runtime.err.SchemaException.ensure(this.isSetNewEmptyRepository());
            return (SetNewEmptyRepositoryCmd)this.value;
        }

        public virtual bool isCloseRepository()
        {
            return this.variant == 3;
        }

        public virtual bool isSetRepositoryUnchanged()
        {
            return this.variant == 4;
        }

        public virtual bool isSetOpenedReport()
        {
            return this.variant == 5;
        }

        public virtual SetOpenedReportCmd asSetOpenedReport()
        {
            schema.runtime.err.SchemaException.ensure(this.isSetOpenedReport());
            return (SetOpenedReportCmd)this.value;
        }

        public virtual bool isCloseReport()
        {
            return this.variant == 6;
        }

        public virtual bool isCreateDirectory()
        {
            return this.variant == 7;
        }

        public virtual CreateRepositoryDirectoryCmd asCreateDirectory()
        {
            schema.runtime.err.SchemaException.ensure(this.isCreateDirectory());
            return (CreateRepositoryDirectoryCmd)this.value;
        }

        public virtual bool isCreateEmptyReport()
        {
            return this.variant == 8;
        }

        public virtual CreateRepEmptyReportCmd asCreateEmptyReport()
        {
            schema.runtime.err.SchemaException.ensure(this.isCreateEmptyReport());
            return (CreateRepEmptyReportCmd)this.value;
        }

        public virtual bool isCreateReport()
        {
            return this.variant == 9;
        }

        public virtual CreateRepReportCmd asCreateReport()
        {
            schema.runtime.err.SchemaException.ensure(this.isCreateReport());
            return (CreateRepReportCmd)this.value;
        }

        public virtual bool isDelete()
        {
            return this.variant == 10;
        }

        /// <summary>
        /// Returns the path stored directly as the payload, since delete has no wrapper record.
        /// </summary>
        public virtual ReposedReportPath asDelete()
        {
            schema.runtime.err.SchemaException.ensure(this.isDelete());
            return (ReposedReportPath)this.value;
        }

        public virtual bool isSetReportInPath()
        {
            return this.variant == 11;
        }

        public virtual SetReportInPathCmd asSetReportInPath()
        {
            schema.runtime.err.SchemaException.ensure(this.isSetReportInPath());
            return (SetReportInPathCmd)this.value;
        }

        public virtual bool isSetLabel()
        {
            return this.variant == 12;
        }

        public virtual SelLabelCmd asSetLabel()
        {
            schema.runtime.err.SchemaException.ensure(this.isSetLabel());
            return (SelLabelCmd)this.value;
        }

        public virtual bool isMoveTreeNode()
        {
            return this.variant == 13;
        }

        /// <summary>
        /// Like asDelete, this returns the stored path itself rather than a record.
        /// </summary>
        public virtual ReposedReportPath asMoveTreeNode()
        {
            schema.runtime.err.SchemaException.ensure(this.isMoveTreeNode());
            return (ReposedReportPath)this.value;
        }

        public virtual bool isPasteTreeNode()
        {
            return this.variant == 14;
        }

        public virtual PasteTreeNodeCmd asPasteTreeNode()
        {
            schema.runtime.err.SchemaException.ensure(this.isPasteTreeNode());
            return (PasteTreeNodeCmd)this.value;
        }

        /// <summary>
        /// Checks the tags in order and returns at the first match without reading the payload. It
        /// throws Err.errM(this) only when the tag is none of the fifteen, so it serves as a check
        /// that the tag is known.
        /// </summary>
        public virtual void match()
        {
            if (this.isOpenRepository())
            {
                return;
            }
            if (this.isSaveRepositoryAs())
            {
                return;
            }
            if (this.isSetNewEmptyRepository())
            {
                return;
            }
            if (this.isCloseRepository())
            {
                return;
            }
            if (this.isSetRepositoryUnchanged())
            {
                return;
            }
            if (this.isSetOpenedReport())
            {
                return;
            }
            if (this.isCloseReport())
            {
                return;
            }
            if (this.isCreateDirectory())
            {
                return;
            }
            if (this.isCreateEmptyReport())
            {
                return;
            }
            if (this.isCreateReport())
            {
                return;
            }
            if (this.isDelete())
            {
                return;
            }
            if (this.isSetReportInPath())
            {
                return;
            }
            if (this.isSetLabel())
            {
                return;
            }
            if (this.isMoveTreeNode())
            {
                return;
            }
            if (this.isPasteTreeNode())
            {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Like match, but for payload variants it also calls the as* accessor, which reruns the
        /// ensure check and performs the cast. A payload of the wrong type would fail at that cast,
        /// and the extracted values are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isOpenRepository())
            {
                this.asOpenRepository();
                return;
            }
            else if (this.isSaveRepositoryAs())
            {
                this.asSaveRepositoryAs();
                return;
            }
            else if (this.isSetNewEmptyRepository())
            {
                this.asSetNewEmptyRepository();
                return;
            }
            else if (this.isCloseRepository())
            {
                // The payload-free variants have nothing to unpack, so they return straight away.
                return;
            }
            else if (this.isSetRepositoryUnchanged())
            {
                return;
            }
            else if (this.isSetOpenedReport())
            {
                this.asSetOpenedReport();
                return;
            }
            else if (this.isCloseReport())
            {
                return;
            }
            else if (this.isCreateDirectory())
            {
                this.asCreateDirectory();
                return;
            }
            else if (this.isCreateEmptyReport())
            {
                this.asCreateEmptyReport();
                return;
            }
            else if (this.isCreateReport())
            {
                this.asCreateReport();
                return;
            }
            else if (this.isDelete())
            {
                this.asDelete();
                return;
            }
            else if (this.isSetReportInPath())
            {
                this.asSetReportInPath();
                return;
            }
            else if (this.isSetLabel())
            {
                this.asSetLabel();
                return;
            }
            else if (this.isMoveTreeNode())
            {
                this.asMoveTreeNode();
                return;
            }
            else
            {
                if (!this.isPasteTreeNode())
                {
                    throw ocean.common.Err.errM(this);
                }
                this.asPasteTreeNode();
                return;
            }
        }

        /// <summary>
        /// Renders payload variants as name(payload), where the payload part comes from the
        /// payload's own text form. For example, a delete command prints as "delete(" plus the
        /// path's text plus ")". Payload-free variants return just the bare name.
        /// </summary>
        public override string ToString()
        {
            if (this.isOpenRepository())
            {
                return new java.lang.StringBuffer().append("openRepository(").append(this.asOpenRepository()).append(")").ToString();
            }
            else if (this.isSaveRepositoryAs())
            {
                return new java.lang.StringBuffer().append("saveRepositoryAs(").append(this.asSaveRepositoryAs()).append(")").ToString();
            }
            else if (this.isSetNewEmptyRepository())
            {
                return new java.lang.StringBuffer().append("setNewEmptyRepository(").append(this.asSetNewEmptyRepository()).append(")").ToString();
            }
            else if (this.isCloseRepository())
            {
                // The singleton variants have no payload, so they print as the bare variant name
                // with no parentheses.
                return "closeRepository";
            }
            else if (this.isSetRepositoryUnchanged())
            {
                return "setRepositoryUnchanged";
            }
            else if (this.isSetOpenedReport())
            {
                return new java.lang.StringBuffer().append("setOpenedReport(").append(this.asSetOpenedReport()).append(")").ToString();
            }
            else if (this.isCloseReport())
            {
                return "closeReport";
            }
            else if (this.isCreateDirectory())
            {
                return new java.lang.StringBuffer().append("createDirectory(").append(this.asCreateDirectory()).append(")").ToString();
            }
            else if (this.isCreateEmptyReport())
            {
                return new java.lang.StringBuffer().append("createEmptyReport(").append(this.asCreateEmptyReport()).append(")").ToString();
            }
            else if (this.isCreateReport())
            {
                return new java.lang.StringBuffer().append("createReport(").append(this.asCreateReport()).append(")").ToString();
            }
            else if (this.isDelete())
            {
                return new java.lang.StringBuffer().append("delete(").append(this.asDelete()).append(")").ToString();
            }
            else if (this.isSetReportInPath())
            {
                return new java.lang.StringBuffer().append("setReportInPath(").append(this.asSetReportInPath()).append(")").ToString();
            }
            else if (this.isSetLabel())
            {
                return new java.lang.StringBuffer().append("setLabel(").append(this.asSetLabel()).append(")").ToString();
            }
            else if (this.isMoveTreeNode())
            {
                return new java.lang.StringBuffer().append("moveTreeNode(").append(this.asMoveTreeNode()).append(")").ToString();
            }
            else
            {
                // An unknown tag throws SchemaException.err() here, while match and matchUnpack
                // use Err.errM for the same case.
                if (!this.isPasteTreeNode())
                {
                    throw schema.runtime.err.SchemaException.err();
                }
                return new java.lang.StringBuffer().append("pasteTreeNode(").append(this.asPasteTreeNode()).append(")").ToString();
            }
        }

        /// <summary>
        /// Value equality: null gives false and the same reference gives true. Otherwise both the
        /// tags and the payloads must match, where payloads are compared with Equals and two null
        /// payloads count as equal.
        /// </summary>
        public virtual bool eq(RepositoryCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // For example, two separate createDelete(p) commands built from paths whose Equals
            // holds are eq, even though they are different objects.
            if (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value))))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any argument that is not a RepositoryCmd, including null, yields false before eq is
        /// reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is RepositoryCmd && this.eq((RepositoryCmd)obj);
        }

        /// <summary>
        /// Computes the hash once and reuses the stored result, so a later change to the payload's
        /// own hash would not be seen.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds the hash from the tag. For tag 0 this gives 0*(0-79)+1601 = 1601; for tag
                // 3 it gives 3*(-76)+1601 = 1373, which is then XORed with TYPE_HASH because
                // closeRepository has no payload.
                int num = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    object obj = this.value;
                    // String payloads use the J# runtime's string hash, and other payloads use
                    // ObjectImpl.hashCode. Either result is XORed into the seed.
                    num ^= ((obj is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj));
                }
                else
                {
                    num ^= TYPE_HASH;
                }
                // A zero result would look like "not yet computed" and force a recompute on every
                // call, so it is replaced with TYPE_HASH.
                this.hash = ((num == 0) ? TYPE_HASH : num);
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // The shallow copy shares the payload reference and also copies the cached hash value.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
