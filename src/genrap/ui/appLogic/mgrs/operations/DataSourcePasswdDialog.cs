/*
 * Shows a modal dialog that asks for the password, and for some server kinds the user name, needed
 * to open a data source, and returns what the user chose. The static show method builds an
 * instance whose constructor creates the observable models, the initial dialog state and the
 * component tree, then runs the init command; doShow opens the dialog modally and returns the
 * stored result. Every user action, whether a button press or an edit in the user or password box,
 * becomes a command that invokeNianioCmd runs against the current state held in stateSM. The
 * invoker returns a new state plus a list of external commands, which sendExternal turns into
 * model changes, a stored result or a dialog close.
 */
using System;

using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.operations
{
    /// <summary>
    /// Instances serve a single show call, because the constructor is private and show creates a
    /// fresh one each time; the models below are bound to components once and afterwards changed
    /// only by sendExternal.
    /// </summary>
    public class DataSourcePasswdDialog
    {
        /// <summary>
        /// Width of the user and password boxes, 20 character units; both boxes are one row high.
        /// </summary>
        private static readonly genrap.ui.framework.types.CharGraphicUnit TEXT_BOX_WIDTH = genrap.ui.framework.types.CharGraphicUnit.create(20);
        /// <summary>
        /// Shared always-true model, used as the enabled state of the password and user boxes and
        /// of the Offline and Cancel buttons, so those cannot be disabled through their models.
        /// </summary>
        private static readonly ocean.models.Model TRUE_MODEL = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
        /// <summary>
        /// Holds the current DataSourcePasswdDialogState; after construction only invokeNianioCmd
        /// replaces it, reading it, running one command and writing the new state back.
        /// </summary>
        private readonly ocean.models.SimpleModel stateSM;
        private readonly genrap.ui.compLib.@base.DialogHandle dialog;
        private readonly genrap.ui.framework.Panel mainPanel;
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        private readonly genrap.ui.lang.Dictionary dictionary;
        private readonly genrap.ui.framework.ParentComp parentComp;
        /// <summary>
        /// Set by getButtonsPanel to the Connect button and handed to the dialog as its default
        /// button; null until fillMainPanel runs.
        /// </summary>
        private genrap.ui.framework.CompHandle defaultButtonHandleOrNull;
        /// <summary>
        /// Set by fillMainPanel to the password box, which the dialog receives as the component to
        /// focus first.
        /// </summary>
        private genrap.ui.framework.CompHandle initialFocusedCompHandleOrNull;
        /// <summary>
        /// Text shown in the user box; this code writes it only from SetUser external commands,
        /// while edits in the box are sent as SetUser commands instead of being stored here
        /// directly.
        /// </summary>
        private readonly ocean.models.SimpleModel userSM;
        /// <summary>
        /// Text shown in the password box; like userSM, written only from SetPasswd external
        /// commands, while edits go out as SetPasswd commands.
        /// </summary>
        private readonly ocean.models.SimpleModel passwdSM;
        /// <summary>
        /// Header text color, black for the normal prompt and red for an empty-field error, as
        /// sendExternal sets it.
        /// </summary>
        private readonly ocean.models.SimpleModel colorSM;
        /// <summary>
        /// Header text; starts empty and is filled when a SetHeader external command arrives.
        /// </summary>
        private readonly ocean.models.SimpleModel headerSM;
        /// <summary>
        /// Enabled state of the Connect button, starting true and changed by SetConnectEnabled
        /// external commands.
        /// </summary>
        private readonly ocean.models.SimpleModel connEnabledSM;
        /// <summary>
        /// Value returned by show; starts as cancel, so if no CreateResult external command arrives
        /// before the dialog ends, show returns cancel.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogResult result;

        private DataSourcePasswdDialog(
            genrap.ui.framework.ParentComp parentComp
            , genrap.ui.compLib.@base.CompsFactory cFactory
            , genrap.ui.lang.Dictionary dictionary
            , genrap.ufn.intf.types.DatabaseServerOption server
        )
        {
            DataSourcePasswdDialog this_ = this;

            defaultButtonHandleOrNull = null;
            initialFocusedCompHandleOrNull = null;
            // All view models are created before the state and the components, since fillMainPanel
            // binds the boxes, header and Connect button to them.
            userSM = new ocean.models.SimpleModel((object)"");
            passwdSM = new ocean.models.SimpleModel((object)"");
            colorSM = new ocean.models.SimpleModel((object)genrap.ui.appLogic.helpers.ColorHelper.BLACK);
            headerSM = new ocean.models.SimpleModel((object)"");
            connEnabledSM = new ocean.models.SimpleModel((object)java.lang.Boolean.TRUE);
            result = genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogResult.createCancel();

            // The initial state is derived from the server option: for example an Oracle server
            // gives allow-empty false and its configured user, while a trusted SQL Server login
            // gives true and an empty user.
            stateSM = new ocean.models.SimpleModel((object)this_.createInitialState(server));

            // Uses the constructor parameters, not the fields, because the cFactory and dictionary
            // fields are assigned a few lines below.
            this.dialog = cFactory.createDialog(dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getPasswdDialog()));
            mainPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout());
            
            // These fields must be set before fillMainPanel, which reaches the factory, dictionary
            // and parent only through them.
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            this.parentComp = parentComp;

            // Fills mainPanel and, as a side effect, sets the default-button and initial-focus
            // handles that are read next.
            this_.fillMainPanel(server);

            genrap.ui.framework.CompHandle a = defaultButtonHandleOrNull;
            genrap.ui.framework.CompHandle b = initialFocusedCompHandleOrNull;

            ocean.common.Err.errN((object)a);
            ocean.common.Err.errN((object)b);

            // The dialog hosts the whole main panel, with Connect as its default button and the
            // password box focused first.
            this.dialog.setCompWithDefaultButton(mainPanel.getHandle().getComp(), a.getComp(), b.getComp());

            // Runs last so that whatever external commands init produces are applied to models the
            // components are already bound to.
            this_.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd.createInitCmd());
        }

        /// <summary>
        /// Lays out the dialog as a header on top, a grid of server rows plus the password row in
        /// the center, and the button row at the bottom.
        /// </summary>
        private void fillMainPanel(genrap.ufn.intf.types.DatabaseServerOption server)
        {
            DataSourcePasswdDialog this_ = this;

            // Inner grid for server info and the password; in each createConstrain call the first
            // two numbers span the column and the last two the row, so server, database and user
            // or login use rows 0 to 2 and the password uses row 3.
            genrap.ui.framework.Panel a = genrap.ui.framework.FrameworkCreator.createPanelWithInsets(
                genrap.ui.appLogic.layouts.LayoutConstsFunc.MAIN_PANEL_MARGINS,
                new genrap.ui.appLogic.layouts.NewGridLayout()
            );

            // Adds no rows for server kinds without address details, leaving the password row as
            // the only grid content.
            this_.addServerInfo(server, a);

            a.add(
                cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getPassField())),
                genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 3, 4, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS)
            );

            // Password edits go through PasswdSetter as SetPasswd commands; the box shows passwdSM
            // and is always enabled.
            genrap.ui.framework.CompHandle b = cFactory.createPasswordBox(genrap.ui.framework.types.RowGraphicUnit.create(1), TEXT_BOX_WIDTH, passwdSM.getModel(), this_.getPasswdSetter(), TRUE_MODEL);

            initialFocusedCompHandleOrNull = b;

            a.add(b, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 3, 4, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS));

            mainPanel.add(
                this_.getHeader(),
                genrap.ui.appLogic.layouts.GridLayout.createLocation(genrap.ui.appLogic.layouts.GridLocation.createTop())
            );

            mainPanel.add(
                a.getHandle(),
                genrap.ui.appLogic.layouts.GridLayout.createLocation(genrap.ui.appLogic.layouts.GridLocation.createCenter())
            );

            mainPanel.add(
                this_.getButtonsPanel(),
                genrap.ui.appLogic.layouts.GridLayout.createLocation(genrap.ui.appLogic.layouts.GridLocation.createBottom())
            );
        }

        /// <summary>
        /// Builds the header strip with one rich text label whose text comes from headerSM and
        /// which is colored by colorSM over a transparent background, so SetHeader commands restyle
        /// it in place.
        /// </summary>
        private genrap.ui.framework.CompHandle getHeader()
        {
            genrap.ui.framework.Panel a = genrap.ui.framework.FrameworkCreator.createHeader(
                new genrap.ui.appLogic.layouts.UniLayout(0, 0)
            );

            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(a, cFactory.createRichTextLabel(
                -1,
                colorSM.getModel(),
                new ocean.models.ConstModel((object)genrap.ui.compLib.types.Color.createTransparent()),
                false,
                headerSM.getModel(),
                (genrap.ui.framework.types.CharGraphicUnit)null,
                false
            ));

            genrap.ui.framework.CompHandle b = a.getHandle();

            return b;
        }

        /// <summary>
        /// Builds the Connect, Offline and Cancel buttons in that order; only Connect has a
        /// changeable enabled model, connEnabledSM, and it is recorded as the default button.
        /// </summary>
        private genrap.ui.framework.CompHandle getButtonsPanel()
        {
            DataSourcePasswdDialog this_ = this;

            // A 10-unit margin on every side of the button row.
            genrap.ui.framework.Panel a = genrap.ui.framework.FrameworkCreator.createPanelWithInsets(
                genrap.ui.framework.types.Insets.create(10, 10, 10, 10),
                new genrap.ui.appLogic.layouts.ButtonsLayout(false)
            );

            genrap.ui.framework.CompHandle b = this_.getButton(genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd.createPressConnectCmd(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getPasswdDialogConnect()), connEnabledSM.getModel());
            defaultButtonHandleOrNull = b;

            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(a, b);

            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(a, this_.getButton(genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd.createPressOfflineCmd(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getPasswdDialogOffline()), TRUE_MODEL));
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(a, this_.getButton(genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd.createPressCancelCmd(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getCancel()), TRUE_MODEL));

            genrap.ui.framework.CompHandle c = a.getHandle();

            return c;
        }

        /// <summary>
        /// Wraps a command in a button: pressing it runs a CmdProc that feeds buttonCmd to
        /// invokeNianioCmd, with the label from textM and the enabled state from enabledM.
        /// </summary>
        private genrap.ui.framework.CompHandle getButton(
            genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd buttonCmd,
            ocean.models.Model textM,
            ocean.models.Model enabledM
        )
        {
            ocean.common.Proc proc = new DataSourcePasswdDialog.CmdProc(this, buttonCmd);

            genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(
                proc,
                genrap.ui.framework.types.ImageOption.createNone(),
                genrap.ui.compLib.types.Shortcut.createNone(),
                textM,
                enabledM,
                (ocean.models.Model)null
            );

            // The button's second procedure is an EmptyProc, whose run does nothing.
            ocean.common.Proc proc2 = new DataSourcePasswdDialog.EmptyProc(this);
            return cFactory.createButton(action, proc2);
        }

        /// <summary>
        /// Each call returns a new PasswdSetter bound to this dialog.
        /// </summary>
        private ocean.common.ArgProc getPasswdSetter()
        {
            return new DataSourcePasswdDialog.PasswdSetter(this);
        }

        /// <summary>
        /// Runs one command through the state machine: it takes the current state, lets a fresh
        /// DataSourcePasswdDialogCommandInvoker compute the next state and a list of side effects,
        /// stores the state, then performs the side effects.
        /// </summary>
        private void invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd cmd)
        {
            genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogState a = (genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogState)stateSM.get();
            genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd.NianioMMFunc nianioMMFunc = new DataSourcePasswdDialogCommandInvoker();
            genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd.InvokerST invokerST = genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd.InvokerST.create(a, nianioMMFunc);
            invokerST.getIntf().invoke(cmd);

            genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogState b = invokerST.getResult();
            // Stored before sendExternal, so a command issued while the external commands run
            // starts from the new state, not the old one.
            stateSM.set((object)b);

            sendExternal(invokerST.getExternalCmds());
        }

        /// <summary>
        /// Applies external commands one at a time in list order; an empty list changes nothing.
        /// </summary>
        private void sendExternal(genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogExtCmds externalCmds)
        {
            DataSourcePasswdDialog this_ = this;

            for (int i2 = 0; i2 < externalCmds.size(); i2++) {
                genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogExtCmd a = externalCmds.get(i2);
                this_.sendExternal(a);
            }
        }

        /// <summary>
        /// Maps one external command to its effect: user or password text, header text and color,
        /// the stored result, closing the dialog, or the Connect button's enabled state; an unknown
        /// variant throws the error built by Err.errM.
        /// </summary>
        private void sendExternal(genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogExtCmd externalCmd)
        {
            if (externalCmd.isSetUserExtCmd())
            {
                string a = externalCmd.asSetUserExtCmd();
                userSM.set((object)a);
            }
            else if (externalCmd.isSetPasswdExtCmd())
            {
                string b = externalCmd.asSetPasswdExtCmd();
                passwdSM.set((object)b);
            }
            else if (externalCmd.isSetHeaderExtCmd())
            {
                genrap.ui.appLogic.mgrs.types.DSPasswdHeader c = externalCmd.asSetHeaderExtCmd();

                // Each header variant picks a dictionary text and a color: normal gives the prompt
                // text in black, and the two empty-field errors give the generic empty message
                // filled with the user or password label, in red.
                if (c.isNormal())
                {
                    headerSM.set((object)dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getPasswdDialogText()).get());
                    colorSM.set((object)genrap.ui.appLogic.helpers.ColorHelper.BLACK);
                }
                else if (c.isEmptyUserError())
                {
                    headerSM.set((object)dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getUserObject())).get());
                    colorSM.set((object)genrap.ui.appLogic.helpers.ColorHelper.RED);
                }
                else if (c.isEmptyPasswdError())
                {
                    headerSM.set((object)dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPassObject())).get());
                    colorSM.set((object)genrap.ui.appLogic.helpers.ColorHelper.RED);
                }
                else
                {
                    // An unknown header variant fails with the error built by Err.errM.
                    throw Err.errM((object)c);
                }
            }
            else if (externalCmd.isCreateResult())
            {
                genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogResult d = externalCmd.asCreateResult();
                // Only stored here; doShow returns whatever value was stored last.
                result = d;
            }
            else if (externalCmd.isCloseDialogExtCmd())
            {
                // After the modal show ends, doShow disposes the main panel and returns the result
                // stored so far.
                dialog.close();
            }
            else if (externalCmd.isSetConnectEnabledExtCmd())
            {
                bool e = externalCmd.asSetConnectEnabledExtCmd();
                // The bool is boxed as java.lang.Boolean, the same type used for the initial value
                // and by TRUE_MODEL.
                connEnabledSM.set((object)new java.lang.Boolean(e));
            }
            else
            {
                throw Err.errM((object)externalCmd);
            }
        }

        /// <summary>
        /// Builds the starting state: allow-empty from getAllowEmpty, user from getUser, an empty
        /// password and the normal header.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogState createInitialState(genrap.ufn.intf.types.DatabaseServerOption server)
        {
            DataSourcePasswdDialog this_ = this;

            bool a = this_.getAllowEmpty(server);
            string b = this_.getUser(server);

            // The allow-empty flag fills both the first and fourth arguments, so Oracle starts
            // with false in both and every other supported kind with true in both.
            genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogState c = genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogState.create(
                a,
                b,
                "",
                a,
                genrap.ui.appLogic.mgrs.types.DSPasswdHeader.createNormal()
            );

            return c;
        }

        /// <summary>
        /// Returns the user name to prefill: the login user for SQL Server with user and password,
        /// the stored user for DB2 and Oracle, and an empty string for no server, trusted SQL
        /// logins, XML, multi and Lotus sources.
        /// </summary>
        private string getUser(genrap.ufn.intf.types.DatabaseServerOption server)
        {
            string a;

            if (server.isNone())
            {
                a = "";
            }
            else if (server.isServer())
            {
                genrap.ufn.intf.types.SQLLogin sQLLogin = server.asServer().getLogin();

                if (sQLLogin.isTrusted())
                {
                    a = "";
                }
                else
                {
                    if (sQLLogin.isUserpwd())
                    {
                        a = sQLLogin.asUserpwd().getUser();
                        // Returns at once; the shared return at the end serves the other branches.
                        return a;
                    }
                    // A SQL login that is neither trusted nor user and password throws.
                    throw Err.errM((object)sQLLogin);
                }
            }
            else
            {
                if (server.isDb2())
                {
                    a = server.asDb2().getUser();
                }
                else if (server.isXml())
                {
                    a = "";
                }
                else if (server.isOracle())
                {
                    a = server.asOracle().getUser();
                }
                else if (server.isMulti())
                {
                    a = "";
                }
                else
                {
                    // Lotus is the last accepted kind; anything else throws.
                    if (!server.isLotus())
                    {
                        throw Err.errM((object)server);
                    }
                    a = "";
                }
            }

            return a;
        }

        /// <summary>
        /// Entry point: builds a fresh dialog for the given server and returns the result that
        /// doShow reads after the modal show.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogResult show(genrap.ui.framework.ParentComp parentComp, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.lang.Dictionary dictionary, genrap.ufn.intf.types.DatabaseServerOption server)
        {
            DataSourcePasswdDialog dataSourcePasswdDialog = new DataSourcePasswdDialog(parentComp, cFactory, dictionary, server);
            return dataSourcePasswdDialog.doShow();
        }

        /// <summary>
        /// Disposes the main panel after the modal show, then returns the result, which is still
        /// the cancel value unless a CreateResult external command replaced it.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogResult doShow()
        {
            dialog.showModal(parentComp, true);
            mainPanel.getHandle().dispose();
            return result;
        }

        /// <summary>
        /// Yields false only for Oracle and true for no server, SQL Server, DB2, XML, multi and
        /// Lotus; an unrecognised variant throws.
        /// </summary>
        private bool getAllowEmpty(genrap.ufn.intf.types.DatabaseServerOption server)
        {
            bool a;

            if (server.isNone() || server.isServer() || server.isDb2() || server.isXml() || server.isMulti() || server.isLotus())
            {
                a = true;
            }
            else if (server.isOracle())
            {
                a = false;
            }
            else
            {
                throw Err.errM((object)server);
            }

            return a;
        }

        /// <summary>
        /// Adds read-only server rows above the password row for the kinds that carry address
        /// details, SQL Server, DB2 and Oracle; none, XML, Lotus and multi add nothing, and an
        /// unknown kind throws.
        /// </summary>
        private void addServerInfo(genrap.ufn.intf.types.DatabaseServerOption server, genrap.ui.framework.Panel panel)
        {
            DataSourcePasswdDialog this_ = this;

            if (server.isNone())
            {
            }
            else if (server.isServer())
            {
                genrap.ufn.intf.types.DatabaseServer sqlServ = server.asServer();
                genrap.ufn.intf.types.SQLLogin sqlLogin = sqlServ.getLogin();

                // A trusted login passes a null user, which makes row 2 show the
                // trusted-connection text instead of a user box.
                if (sqlLogin.isTrusted())
                {
                    this_.addServerInfo(panel, sqlServ.getAddress(), sqlServ.getDatabase(), (string)null);
                }
                else
                {
                    if (sqlLogin.isUserpwd())
                    {
                        this_.addServerInfo(panel, sqlServ.getAddress(), sqlServ.getDatabase(), sqlLogin.asUserpwd().getUser());
                    }
                    else
                    {
                        throw Err.errM((object)sqlLogin);
                    }
                }
            }
            else if (server.isDb2())
            {
                genrap.ufn.intf.types.DB2DatabaseServer db2 = server.asDb2();
                this_.addServerInfo(panel, db2.getAddress(), db2.getDatabase(), db2.getUser());
            }
            else if (server.isXml())
            {
            }
            else if (server.isLotus())
            {
            }
            else if (server.isOracle())
            {
                genrap.ufn.intf.types.OracleDatabaseServer orclServ = server.asOracle();
                genrap.ufn.intf.types.OracleDatabaseServerDescriptor orclDesc = orclServ.getDescriptor();

                string text = "";
                string text2 = "";

                // A JDBC thin descriptor supplies address and database directly; an Oracle client
                // descriptor is laid out by the descriptor overload.
                if (orclDesc.isJdbcThin())
                {
                    genrap.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor orclJdbcThinDesc = orclDesc.asJdbcThin();
                    text = orclJdbcThinDesc.getAddress();
                    text2 = orclJdbcThinDesc.getDatabase();

                    this_.addServerInfo(panel, text, text2, orclServ.getUser());
                }
                else if (orclDesc.isOracleClient())
                {
                    this_.addServerInfo(orclDesc.asOracleClient(), panel, orclServ.getUser());
                }
                else
                {
                    throw Err.errM((object)orclDesc);
                }
            }
            else
            {
                if (!server.isMulti())
                {
                    throw Err.errM((object)server);
                }
            }
        }

        /// <summary>
        /// Adds a plain text label bound to textM at the given grid cell.
        /// </summary>
        private void addTextLabel(genrap.ui.framework.Panel panel, ocean.models.Model textM, genrap.ui.framework.types.ImmOption constrain)
        {
            panel.add(cFactory.createTextLabel(textM), constrain);
        }

        /// <summary>
        /// Takes the same arguments as addTextLabel; the spacing comes from the insets in the
        /// constraint the caller passes.
        /// </summary>
        private void addTextLabelWithInsets(genrap.ui.framework.Panel panel, ocean.models.Model textM, genrap.ui.framework.types.ImmOption constrain)
        {
            panel.add(cFactory.createTextLabel(textM), constrain);
        }

        /// <summary>
        /// Adds an editable one-row user box showing textM; edits go through a new UserSetter as
        /// SetUser commands.
        /// </summary>
        private void addUserTextBox(genrap.ui.framework.Panel panel, ocean.models.Model textM, string value, genrap.ui.framework.types.ImmOption constrain)
        {
            DataSourcePasswdDialog this_ = this;

            ocean.common.ArgProc userSetter = this_.getUserSetter();

            panel.add(cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), TEXT_BOX_WIDTH, textM, userSetter, TRUE_MODEL), constrain);
        }

        private ocean.common.ArgProc getUserSetter()
        {
            return new DataSourcePasswdDialog.UserSetter(this);
        }

        /// <summary>
        /// Fills rows 0 to 2 with label and value pairs: server address, database, then either the
        /// trusted-connection text for a null user or an editable user box.
        /// </summary>
        private void addServerInfo(genrap.ui.framework.Panel panel, string server, string @base, string userOrNull)
        {
            DataSourcePasswdDialog this_ = this;

            this_.addTextLabel(panel, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getServerField()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
            this_.addTextLabelWithInsets(panel, new ocean.models.ConstModel((object)server), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            this_.addTextLabel(panel, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getDbField()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
            
            this_.addTextLabelWithInsets(panel,
                new ocean.models.ConstModel((object)@base),
                genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS)
            );

            if (userOrNull == null)
            {
                this_.addTextLabel(panel, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getLoginField()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
                this_.addTextLabelWithInsets(panel, dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getTrustedConnVal()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
            }
            else
            {
                this_.addTextLabel(panel, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getUserField()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
                
                this_.addUserTextBox(panel,
                    userSM.getModel(),
                    userOrNull, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS)
                );
            }
        }

        /// <summary>
        /// Oracle client layout: a TNS name fills row 0 alone, while a detailed descriptor fills
        /// rows 0 and 1 with address and database; either way row 2 holds the editable user box,
        /// and an unknown descriptor throws before that row is added.
        /// </summary>
        private void addServerInfo(genrap.ufn.intf.types.OracleClientDescriptor desc, genrap.ui.framework.Panel panel, string user)
        {
            DataSourcePasswdDialog this_ = this;

            if (desc.isTnsname())
            {
                this_.addTextLabel(panel, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getTnsnameField()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
                
                this_.addTextLabelWithInsets(panel,
                    new ocean.models.ConstModel((object)desc.asTnsname()),
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS)
                );
            }
            else if (desc.isDetailed())
            {
                genrap.ufn.intf.types.OracleClientDetailedDescriptor orclDesc = desc.asDetailed();
                
                this_.addTextLabel(panel, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getServerField()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));
                
                this_.addTextLabelWithInsets(panel,
                    new ocean.models.ConstModel((object)orclDesc.getAddress()),
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS)
                );

                this_.addTextLabel(panel, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getDbField()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));

                this_.addTextLabelWithInsets(panel,
                    new ocean.models.ConstModel((object)orclDesc.getDatabase()),
                    genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS)
                );
            }
            else
            {
                throw Err.errM((object)desc);
            }

            this_.addTextLabel(panel, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getUserField()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));

            this_.addUserTextBox(panel,
                userSM.getModel(),
                user, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS)
            );
        }

        /// <summary>
        /// Button action that forwards its fixed command to the owning dialog's invokeNianioCmd
        /// each time it runs.
        /// </summary>
        public class CmdProc : ocean.common.Proc
        {
            private DataSourcePasswdDialog owner;

            public readonly genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd cmd;
            
            public virtual void run()
            {
                owner.invokeNianioCmd(cmd);
            }

            public CmdProc(DataSourcePasswdDialog p0, genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd p1)
            {
                owner = p0;
                cmd = p1;
            }
        }

        /// <summary>
        /// Procedure whose run does nothing, used as the buttons' second procedure.
        /// </summary>
        public class EmptyProc : ocean.common.Proc
        {
            private DataSourcePasswdDialog owner;

            public virtual void run()
            {
            }

            public EmptyProc(DataSourcePasswdDialog p0)
            {
                owner = p0;
            }
        }

        /// <summary>
        /// Password box setter: turns the new value into a string and sends it as a SetPasswd
        /// command.
        /// </summary>
        public class PasswdSetter : ocean.common.ArgProc
        {
            private DataSourcePasswdDialog owner;

            public virtual void run(object value)
            {
                // Convert.ToString turns a null object into an empty string, so a null edit is
                // sent as an empty password.
                string p = Convert.ToString(value);
                owner.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd.createSetPasswdCmd(p));
            }

            public PasswdSetter(DataSourcePasswdDialog p0)
            {
                owner = p0;
            }
        }

        /// <summary>
        /// User box setter, mirroring PasswdSetter but sending a SetUser command.
        /// </summary>
        public class UserSetter : ocean.common.ArgProc
        {
            private DataSourcePasswdDialog owner;

            public virtual void run(object o)
            {
                // As in PasswdSetter, a null value becomes an empty string before the command is
                // built.
                string p = Convert.ToString(o);
                owner.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourcePasswdDialogCmd.createSetUserCmd(p));
            }

            public UserSetter(DataSourcePasswdDialog p0)
            {
                owner = p0;
            }
        }
    }
}
