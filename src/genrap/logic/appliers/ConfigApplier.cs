/*
 * Holds the application's full configuration and applies edits to it, each edit replacing the
 * stored FullConfig with a new value built by the config types' setters. Callers get a ConfigMM
 * from getMM, whose methods forward to private do methods that read the Configuration, change one
 * part and write it back into fConf. dispose returns whatever value is current. Path and server
 * histories are kept most-recent-first, with duplicates removed and a size cap; paths are matched
 * with eq and servers with a per-kind field comparison. Toggles flip a bool, and commands whose
 * kind is not handled throw through Err.errM.
 */
namespace genrap.logic.appliers {
    
    using genrap.config;
    using genrap.config.ui.types;
    using genrap.logic.appliers.helpers;
    using genrap.logic.intf.appliers;
    using genrap.logic.intf.types;
    using ocean.common;
    using RGBColors = genrap.logic.intf.types.RGBColors;
    using Zoom = genrap.config.Zoom;
    
    public class ConfigApplier {
        
        /// <summary>
        /// Current configuration. Every change replaces it with a new value built by the setters,
        /// and dispose returns it.
        /// </summary>
        private genrap.config.FullConfig fConf;
        
        public ConfigApplier(genrap.config.FullConfig fConf) {
            this.fConf = fConf;
        }
        
        public virtual genrap.config.FullConfig dispose() {
            return fConf;
        }

        /// <summary>
        /// Each call gives a new ConfigMM bound to this applier, so all of them read and write the
        /// same fConf.
        /// </summary>
        public virtual genrap.logic.intf.appliers.ConfigCmd.MMIntf getMM() {
            ConfigApplier _this = this;
            return _this.createConfigMM();
        }

        private genrap.logic.intf.appliers.ConfigCmd.MMIntf createConfigMM() {
            return new ConfigMM(this);
        }
        
        /// <summary>
        /// Like most do methods, this reads the Configuration, replaces one part and stores it back
        /// into fConf. Leaving out the last step would drop the change, because the setters return
        /// new values rather than altering the old ones.
        /// </summary>
        private void doSetUFSFilterOptions(genrap.config.UFSFilterConfig value) {
            Configuration config = fConf.getConfig();
            config = config.setUfsFilterConfig(value);
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// Flips one toolbar flag chosen by type. XOR with true inverts a bool, so true becomes
        /// false and false becomes true. Types not handled here throw, and no flag is changed.
        /// </summary>
        private ToolbarFlags toggleVisibility(ToolbarFlags tf, ToolbarType type) {
            bool vis = true;
            ToolbarFlags result;
            if (type.isAdvFormatting()) {
                result = tf.setAdvancedFormat(tf.getAdvancedFormat() ^ vis);
            } else {
                // Some types map to flags with other names: AdvListingOper to DataAdvance, Listing
                // to DataToolbar and Navigation to Page.
                if (type.isAdvListingOper()) {
                    result = tf.setDataAdvance(tf.getDataAdvance() ^ vis);
                } else {
                    if (type.isCharts()) {
                        result = tf.setCharts(tf.getCharts() ^ vis);
                    } else {
                        if (type.isCondSel()) {
                            result = tf.setCondSel(tf.getCondSel() ^ vis);
                        } else {
                            if (type.isExpression()) {
                                result = tf.setExpr(tf.getExpr() ^ vis);
                            } else {
                                if (type.isFormatting()) {
                                    result = tf.setFormat(tf.getFormat() ^ vis);
                                } else {
                                    if (type.isLinks()) {
                                        result = tf.setLinks(tf.getLinks() ^ vis);
                                    } else {
                                        if (type.isListing()) {
                                            result = tf.setDataToolbar(tf.getDataToolbar() ^ vis);
                                        } else {
                                            if (type.isNavigation()) {
                                                result = tf.setPage(tf.getPage() ^ vis);
                                            } else {
                                                if (type.isOddl()) {
                                                    result = tf.setOddl(tf.getOddl() ^ vis);
                                                } else {
                                                    if (type.isRepository()) {
                                                        result = tf.setRepository(tf.getRepository() ^ vis);
                                                    } else {
                                                        if (type.isRepositoryToolbox()) {
                                                            result = tf.setRepositoryToolbox(tf.getRepositoryToolbox() ^ vis);
                                                        } else {
                                                            if (type.isStandard()) {
                                                                result = tf.setStandard(tf.getStandard() ^ vis);
                                                            } else {
                                                                if (type.isTableAndBorder()) {
                                                                    result = tf.setTableAndBorder(tf.getTableAndBorder() ^ vis);
                                                                } else {
                                                                    if (type.isUfsMain()) {
                                                                        result = tf.setUfsMain(tf.getUfsMain() ^ vis);
                                                                    } else {
                                                                        if (type.isUfsFilter()) {
                                                                            result = tf.setUfsFilter(tf.getUfsFilter() ^ vis);
                                                                        } else {
                                                                            if (type.isView()) {
                                                                                result = tf.setView(tf.getView() ^ vis);
                                                                            } else {
                                                                                throw Err.errM(type);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Only the prompting-dialog and expression-wizard commands are handled. Any other command
        /// kind throws before fConf is touched.
        /// </summary>
        private void doSetDialogConfig(DialogConfigCmd cmd) {
            Configuration config = fConf.getConfig();
            WizardsConfig wz = config.getWizards();
            if (cmd.isSetPromptingDialogConfig()) {
                wz = wz.setPromptingDialog(cmd.asSetPromptingDialogConfig());
            } else {
                if (cmd.isSetExpressionWizardConfig()) {
                    wz = wz.setExpressionWizard(cmd.asSetExpressionWizardConfig());
                } else {
                    throw Err.errM(cmd);
                }
            }
            // Each level is written back from the inside out, wizards into config and config into
            // fConf, since each setter returns a new value.
            config = config.setWizards(wz);
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// The logic-side path is rebuilt as a config path from its string, then moved to the front
        /// of the export history, which keeps at most 10 entries.
        /// </summary>
        private void doSetExportPath(genrap.logic.intf.appliers.FSPath path) {
            genrap.config.FSPath np = genrap.config.FSPath.create(path.getPath());
            Configuration config = fConf.getConfig();
            ExportPaths paths = config.getExportPaths();
            FSPathHistory hist = ConfigApplier.updateHist(paths.getExportPathHistory(), np, 10);
            paths = paths.setExportPathHistory(hist);
            config = config.setExportPaths(paths);
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// Same as doSetExportPath, but for the images history kept in the same ExportPaths part.
        /// </summary>
        private void doSetImagesPath(genrap.logic.intf.appliers.FSPath path) {
            genrap.config.FSPath np = genrap.config.FSPath.create(path.getPath());
            Configuration config = fConf.getConfig();
            ExportPaths paths = config.getExportPaths();
            FSPathHistory hist = ConfigApplier.updateHist(paths.getImagesPathHistory(), np, 10);
            paths = paths.setImagesPathHistory(hist);
            config = config.setExportPaths(paths);
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// Replaces the whole configuration at once, so earlier changes made through this applier
        /// survive only if the passed value holds them.
        /// </summary>
        private void doOpenConfig(genrap.config.FullConfig config) {
            fConf = config;
        }
        
        /// <summary>
        /// The server history keeps up to 100 entries; servers that canAdd rejects leave it
        /// unchanged.
        /// </summary>
        private void doAddServerToHistory(ServerWithState value) {
            Configuration config = fConf.getConfig();
            ServerHistory hist = ConfigApplier.updateServHist(config.getServerHistory(), value, 100);
            config = config.setServerHistory(hist);
            fConf = fConf.setConfig(config);
        }
        
        private void doSetToolbarFlags(ToolbarFlags tf) {
            Configuration config = fConf.getConfig();
            config = config.setToolbarFlags(tf);
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// XOR with true inverts the flag. The toggles that follow work the same way on other
        /// visual flags.
        /// </summary>
        private void doConfigToggleShowSpecialSigns() {
            bool vis = true;
            Configuration config = fConf.getConfig();
            VisualFlags vf = config.getVisualFlags();
            config = config.setVisualFlags(vf.setShowSpecialSigns(vf.getShowSpecialSigns() ^ vis));
            fConf = fConf.setConfig(config);
        }
        
        private void doConfigToggleShowTableLines() {
            bool vis = true;
            Configuration config = fConf.getConfig();
            VisualFlags vf = config.getVisualFlags();
            config = config.setVisualFlags(vf.setShowTableLines(vf.getShowTableLines() ^ vis));
            fConf = fConf.setConfig(config);
        }
        
        private void doConfigToggleShowAllVariables() {
            bool vis = true;
            Configuration config = fConf.getConfig();
            VisualFlags vf = config.getVisualFlags();
            config = config.setVisualFlags(vf.setShowAllVariables(vf.getShowAllVariables() ^ vis));
            fConf = fConf.setConfig(config);
        }
        
        private void doConfigToggleShowFormulas() {
            bool vis = true;
            Configuration config = fConf.getConfig();
            VisualFlags vf = config.getVisualFlags();
            config = config.setVisualFlags(vf.setShowFormulas(vf.getShowFormulas() ^ vis));
            fConf = fConf.setConfig(config);
        }
        
        private void doConfigToggleToolboxVisible() {
            bool vis = true;
            Configuration config = fConf.getConfig();
            VisualFlags vf = config.getVisualFlags();
            config = config.setVisualFlags(vf.setShowToolbox(vf.getShowToolbox() ^ vis));
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// Same toggle, but on the conditional-selection flags, whose show-conditions value
        /// CondSelCompApplier.updateFromConfig copies into its list.
        /// </summary>
        private void doConfigToggleShowConditions() {
            bool vis = true;
            Configuration config = fConf.getConfig();
            CondSelFlags cs = config.getCondSelFlags();
            config = config.setCondSelFlags(cs.setShowConditions(cs.getShowConditions() ^ vis));
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// Replaces only the zoom inside the visual flags; the other visual flags are carried over
        /// from the current value.
        /// </summary>
        private void doConfigSetZoom(Zoom z) {
            Configuration config = fConf.getConfig();
            VisualFlags vf = config.getVisualFlags();
            config = config.setVisualFlags(vf.setZoom(z));
            fConf = fConf.setConfig(config);
        }
        
        private void doConfigSetPrintPreviewZoom(Zoom z) {
            Configuration config = fConf.getConfig();
            VisualFlags vf = config.getVisualFlags();
            config = config.setVisualFlags(vf.setPrintPreviewZoom(z));
            fConf = fConf.setConfig(config);
        }
        
        private void doSetLang(string lang) {
            Configuration config = fConf.getConfig();
            config = config.setLang(lang);
            fConf = fConf.setConfig(config);
        }
        
        private void doSetUFSCompConf(UFSCompConfig ucc) {
            Configuration config = fConf.getConfig();
            config = config.setUfsCompConfig(ucc);
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// Switches ReadOnly to ReadWrite and back. Any other mode kind throws, leaving fConf
        /// unchanged.
        /// </summary>
        private void doConfigToggleMode() {
            Configuration config = fConf.getConfig();
            ConfigMode mode = config.getMode();
            ConfigMode nmode;
            if (mode.isReadOnly()) {
                nmode = ConfigMode.createReadWrite();
            } else {
                if (mode.isReadWrite()) {
                    nmode = ConfigMode.createReadOnly();
                } else {
                    throw Err.errM(mode);
                }
            }
            config = config.setMode(nmode);
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// Colors, and data limits below, are stored in the config's own types through
        /// ConfigHelper.convert.
        /// </summary>
        private void doSetUserColors(RGBColors colors) {
            Configuration config = fConf.getConfig();
            config = config.setColors(ConfigHelper.convert(colors));
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// The grs history stores paths paired with a fetch-all data limit, built in the GrsHistory
        /// overload of updateHist, and keeps at most 10 entries.
        /// </summary>
        private void doSetGrsPath(genrap.logic.intf.appliers.FSPath path) {
            genrap.config.FSPath np = genrap.config.FSPath.create(path.getPath());
            Configuration config = fConf.getConfig();
            GrsHistory hist = ConfigApplier.updateHist(config.getGrsHistory(), np, 10);
            config = config.setGrsHistory(hist);
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// Ufn paths go into the ufs history, also capped at 10.
        /// </summary>
        private void doSetUfnPath(genrap.logic.intf.appliers.FSPath path) {
            genrap.config.FSPath np = genrap.config.FSPath.create(path.getPath());
            Configuration config = fConf.getConfig();
            FSPathHistory hist = ConfigApplier.updateHist(config.getUfsHistory(), np, 10);
            config = config.setUfsHistory(hist);
            fConf = fConf.setConfig(config);
        }
        
        private void doSetDataLimit(genrap.odl.intf.types.query.DataLimit limit) {
            Configuration config = fConf.getConfig();
            config = config.setDataLimit(ConfigHelper.convert(limit));
            fConf = fConf.setConfig(config);
        }
        
        /// <summary>
        /// Wraps the path with a fetch-all limit, removes every entry eq to that wrapped item,
        /// inserts it at the front and trims from the end down to maxSize. Only entries equal to
        /// the whole wrapped item are removed.
        /// </summary>
        private static GrsHistory updateHist(GrsHistory hist, genrap.config.FSPath cPath, int maxSize) {
            GrsWithLimit item = GrsWithLimit.create(cPath, ConfigHelper.convert(genrap.odl.intf.types.query.DataLimit.createFetchAll()));
            // Scanning backwards keeps the indices still to be visited valid after each remove.
            for (int i = hist.size() - 1; i >= 0; --i) {
                GrsWithLimit x = hist.get(i);
                if (x.eq(item)) {
                    hist = hist.remove(i);
                }
            }
            hist = hist.insert(0, item);
            // Empty-bodied loop that drops the last entry until the size is at most maxSize.
            // Example with maxSize 10: 11 entries after the insert lose the oldest one.
            for (; hist.size() > maxSize; hist = hist.remove(hist.size() - 1)) {
            }
            return hist;
        }
        
        /// <summary>
        /// Builds a most-recent-first list without eq duplicates. Example: [A, B, C] plus B gives
        /// [B, A, C]; with maxSize 3, a new D gives [D, A, B].
        /// </summary>
        private static FSPathHistory updateHist(FSPathHistory hist, genrap.config.FSPath cPath, int maxSize) {
            for (int i = hist.size() - 1; i >= 0; --i) {
                genrap.config.FSPath x = hist.get(i);
                if (x.eq(cPath)) {
                    hist = hist.remove(i);
                }
            }
            hist = hist.insert(0, cPath);
            for (; hist.size() > maxSize; hist = hist.remove(hist.size() - 1)) {
            }
            return hist;
        }
        
        /// <summary>
        /// Same move-to-front scheme as updateHist, but duplicates are found by isSame rather than
        /// eq. Entries that differ only in fields isSame ignores are therefore replaced by the new
        /// one.
        /// </summary>
        private static ServerHistory updateServHist(ServerHistory hist, ServerWithState sws, int maxSize) {
            ServerHistory result;
            if (!(ConfigApplier.canAdd(sws))) {
                result = hist;
            } else {
                for (int i = hist.size() - 1; i >= 0; --i) {
                    ServerWithState x = hist.get(i);
                    if (ConfigApplier.isSame(x, sws)) {
                        hist = hist.remove(i);
                    }
                }
                hist = hist.insert(0, sws);
                for (; hist.size() > maxSize; hist = hist.remove(hist.size() - 1)) {
                }
                result = hist;
            }
            return result;
        }
        
        /// <summary>
        /// A none server and an empty multi are not recorded. An unknown kind throws.
        /// </summary>
        private static bool canAdd(ServerWithState sws) {
            DatabaseServerOption server = sws.getServer();
            bool result;
            if (server.isNone()) {
                result = false;
            } else {
                // Single-server kinds are recorded whatever their fields hold; a multi is recorded
                // only when it lists at least one source.
                if (server.isServer() || server.isDb2() || server.isXml() || server.isOracle() || server.isLotus()) {
                    result = true;
                } else {
                    if (server.isMulti()) {
                        result = server.asMulti().size() > 0;
                    } else {
                        throw Err.errM(server);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Two entries match only if their states are eq and their servers match by kind.
        /// </summary>
        private static bool isSame(ServerWithState s, ServerWithState sws) {
            bool result;
            if (!(s.getState().eq(sws.getState()))) {
                result = false;
            } else {
                result = ConfigApplier.isSame(s.getServer(), sws.getServer());
            }
            return result;
        }
        
        /// <summary>
        /// An exact eq always matches. Otherwise none, xml and lotus never match, and the other
        /// kinds match only against the same kind, comparing selected fields. A kind not listed
        /// here throws.
        /// </summary>
        private static bool isSame(DatabaseServerOption server1, DatabaseServerOption server2) {
            bool result;
            if (server1.eq(server2)) {
                result = true;
            } else {
                if (server1.isNone() || server1.isXml() || server1.isLotus()) {
                    result = false;
                } else {
                    if (server1.isServer()) {
                        if (server2.isServer()) {
                            result = ConfigApplier.isSame(server1.asServer(), server2.asServer());
                        } else {
                            result = false;
                        }
                    } else {
                        if (server1.isDb2()) {
                            if (server2.isDb2()) {
                                result = ConfigApplier.isSame(server1.asDb2(), server2.asDb2());
                            } else {
                                result = false;
                            }
                        } else {
                            if (server1.isOracle()) {
                                if (server2.isOracle()) {
                                    result = ConfigApplier.isSame(server1.asOracle(), server2.asOracle());
                                } else {
                                    result = false;
                                }
                            } else {
                                if (server1.isMulti()) {
                                    if (server2.isMulti()) {
                                        result = ConfigApplier.isSame(server1.asMulti(), server2.asMulti());
                                    } else {
                                        result = false;
                                    }
                                } else {
                                    throw Err.errM(server1);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Oracle entries match on descriptor and user, so other fields may differ.
        /// </summary>
        private static bool isSame(OracleDatabaseServer server1, OracleDatabaseServer server2) {
            return server1.getDescriptor().eq(server2.getDescriptor()) && server1.getUser().Equals(server2.getUser());
        }
        
        /// <summary>
        /// DB2 entries match on address, database and user.
        /// </summary>
        private static bool isSame(DB2DatabaseServer server1, DB2DatabaseServer server2) {
            return (server1.getAddress().Equals(server2.getAddress()) && server1.getDatabase().Equals(server2.getDatabase())) && server1.getUser().Equals(server2.getUser());
        }
        
        /// <summary>
        /// Plain server entries match on address, database and login.
        /// </summary>
        private static bool isSame(DatabaseServer server1, DatabaseServer server2) {
            return (server1.getAddress().Equals(server2.getAddress()) && server1.getDatabase().Equals(server2.getDatabase())) && server1.getLogin().eq(server2.getLogin());
        }
        
        /// <summary>
        /// Multi entries match when both hold the same number of sources and every source name of
        /// the first is a key in the second; order and other source fields are not compared.
        /// Example: {a, b} and {b, a} match; {a, b} and {a, c} do not.
        /// </summary>
        private static bool isSame(DataSources sources1, DataSources sources2) {
            bool result;
            if (sources1.size() != sources2.size()) {
                result = false;
            } else {
                result = true;
                // Stops at the first name missing from the second set, which already decides the
                // result.
                foreach (DataSource x in sources1.getAll()) {
                    Err.errN(x);
                    if (!(sources2.hasKey(x.getName()))) {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Implements the command interface. Each method forwards to one do method of the owner,
        /// except changeToolbarVisibility, which works inline on the owner's fConf.
        /// </summary>
        public class ConfigMM : genrap.logic.intf.appliers.ConfigCmd.MMIntf {
            
            private ConfigApplier owner;
            
            public virtual void openConfig(genrap.config.FullConfig config) {
                owner.doOpenConfig(config);
            }
            
            public virtual void addServerToHistory(ServerWithState value) {
                owner.doAddServerToHistory(value);
            }
            
            public virtual void setToolbarFlags(ToolbarFlags value) {
                owner.doSetToolbarFlags(value);
            }
            
            public virtual void configToggleShowSpecialSigns() {
                owner.doConfigToggleShowSpecialSigns();
            }
            
            public virtual void configToggleShowTableLines() {
                owner.doConfigToggleShowTableLines();
            }
            
            public virtual void configToggleShowAllVariables() {
                owner.doConfigToggleShowAllVariables();
            }
            
            public virtual void configToggleShowFormulas() {
                owner.doConfigToggleShowFormulas();
            }
            
            public virtual void configToggleToolboxVisible() {
                owner.doConfigToggleToolboxVisible();
            }
            
            public virtual void configToggleShowConditions() {
                owner.doConfigToggleShowConditions();
            }
            
            /// <summary>
            /// Takes a zoom already in config form and stores it without conversion.
            /// </summary>
            public virtual void configSetZoom(Zoom value) {
                owner.doConfigSetZoom(value);
            }
            
            public virtual void configSetPrintPreviewZoom(Zoom value) {
                owner.doConfigSetPrintPreviewZoom(value);
            }
            
            // ConfigCmd hands over the logic's zoom type; it is stored as the configuration's zoom.
            public virtual void configSetZoom(genrap.logic.intf.appliers.Zoom value) {
                owner.doConfigSetZoom(toConfigZoom(value));
            }
            
            public virtual void configSetPrintPreviewZoom(genrap.logic.intf.appliers.Zoom value) {
                owner.doConfigSetPrintPreviewZoom(toConfigZoom(value));
            }
            
            /// <summary>
            /// Normal keeps its value, while page-width and all-page carry none. Any other kind
            /// throws, so no zoom is stored.
            /// </summary>
            private static Zoom toConfigZoom(genrap.logic.intf.appliers.Zoom z) {
                if (z.isNormal()) return Zoom.createNormal(z.asNormal());
                if (z.isPageWidth()) return Zoom.createPageWidth();
                if (z.isAllPage()) return Zoom.createAllPage();
                throw ocean.common.Err.errM(z);
            }
            
            public virtual void setLang(string value) {
                owner.doSetLang(value);
            }
            
            public virtual void setUFSCompConf(UFSCompConfig value) {
                owner.doSetUFSCompConf(value);
            }
            
            public virtual void configToggleMode() {
                owner.doConfigToggleMode();
            }
            
            public virtual void setUserColors(genrap.logic.intf.types.RGBColors value) {
                owner.doSetUserColors(value);
            }
            
            public virtual void setExportPath(genrap.logic.intf.appliers.FSPath path) {
                owner.doSetExportPath(path);
            }
            
            public virtual void setImagesPath(genrap.logic.intf.appliers.FSPath path) {
                owner.doSetImagesPath(path);
            }
            
            public virtual void setGrsPath(genrap.logic.intf.appliers.FSPath path) {
                owner.doSetGrsPath(path);
            }
            
            public virtual void setUfnPath(genrap.logic.intf.appliers.FSPath path) {
                owner.doSetUfnPath(path);
            }
            
            /// <summary>
            /// Reads the current flags, flips the one for the given type through toggleVisibility
            /// and stores the result back. An unknown type throws before fConf is assigned, leaving
            /// it unchanged.
            /// </summary>
            public virtual void changeToolbarVisibility(genrap.config.ui.types.ToolbarType value) {
                Configuration config = owner.fConf.getConfig();
                ToolbarFlags tf = owner.toggleVisibility(config.getToolbarFlags(), value);
                config = config.setToolbarFlags(tf);
                owner.fConf = owner.fConf.setConfig(config);
            }
            
            public virtual void setDialogConfig(genrap.logic.intf.appliers.DialogConfigCmd value) {
                owner.doSetDialogConfig(value);
            }
            
            public virtual void setDataLimit(genrap.odl.intf.types.query.DataLimit limit) {
                owner.doSetDataLimit(limit);
            }
            
            public virtual void setUFSFilterOptions(genrap.config.UFSFilterConfig value) {
                owner.doSetUFSFilterOptions(value);
            }
            
            public ConfigMM(ConfigApplier a) {
                this.owner = a;
            }
        }
    }
}
