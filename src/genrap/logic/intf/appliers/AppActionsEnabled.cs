/*
 * Combines three top-level boolean flags and eight child objects into one immutable value. create
 * and the eight object setters pass each child's presence to SchemaException.ensure, while the
 * three boolean setters take any value. Every setter returns a new instance built through the
 * private constructor from this instance's fields plus the one replaced value. Equality, text form
 * and hash code all recurse into the children: eq calls each child's eq, ToString appends each
 * child's own text, and GetHashCode mixes in each child's hash.
 */
using System;
using schema.runtime;
using genrap.logic.intf.types;

namespace genrap.logic.intf.appliers {
    public class AppActionsEnabled : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Starting value for GetHashCode, and also the value stored when the mixed result comes
        /// out as 0.
        /// </summary>
        private const int TYPE_HASH = -303567899;
        /// <summary>
        /// Cached hash code; 0 means it has not been computed yet. The constructor sets it to 0, so
        /// a copy made by a setter never reuses the hash of the instance it came from.
        /// </summary>
        private int hash;
        /// <summary>
        /// The three plain flags. Their setters do no presence check because a bool cannot be null.
        /// </summary>
        private readonly bool enabled;
        private readonly bool oddlParamsActionsEnabled;
        private readonly bool editChartSerieEnabled;
        /// <summary>
        /// The eight children are stored by reference. A new instance made by a setter shares every
        /// child it did not replace with the instance it came from.
        /// </summary>
        private readonly ActionsEnabled logic;
        private readonly CondSelActionsEnabled condSel;
        private readonly DocumentActionsEnabled document;
        private readonly RepositoryActionsEnabled repository;
        private readonly UFSActionsEnabled ufs;
        private readonly ViewportActionsEnabled viewport;
        private readonly LinksActionsEnabled links;
        private readonly AnalysisActionsEnabled analysis;
        /// <summary>
        /// The constructor stores its arguments without any checks. The presence checks are done in
        /// create and the object setters, which are the callers shown here, so any new path that
        /// constructs an instance has to do them as well.
        /// </summary>
        private AppActionsEnabled(bool enabled, bool oddlParamsActionsEnabled, bool editChartSerieEnabled, ActionsEnabled logic, CondSelActionsEnabled condSel, DocumentActionsEnabled document, RepositoryActionsEnabled repository, UFSActionsEnabled ufs, ViewportActionsEnabled viewport, LinksActionsEnabled links, AnalysisActionsEnabled analysis) {
            hash = 0;
            this.enabled = enabled;
            this.oddlParamsActionsEnabled = oddlParamsActionsEnabled;
            this.editChartSerieEnabled = editChartSerieEnabled;
            this.logic = logic;
            this.condSel = condSel;
            this.document = document;
            this.repository = repository;
            this.ufs = ufs;
            this.viewport = viewport;
            this.links = links;
            this.analysis = analysis;
        }
        /// <summary>
        /// Argument order matches the constructor: the three flags, then logic, condSel, document,
        /// repository, ufs, viewport, links and analysis. This is the same order that eq, ToString
        /// and GetHashCode use.
        /// </summary>
        public static AppActionsEnabled create(bool enabled, bool oddlParamsActionsEnabled, bool editChartSerieEnabled, ActionsEnabled logic, CondSelActionsEnabled condSel, DocumentActionsEnabled document, RepositoryActionsEnabled repository, UFSActionsEnabled ufs, ViewportActionsEnabled viewport, LinksActionsEnabled links, AnalysisActionsEnabled analysis) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            // Every child goes through the same steps: an int set to 0 or 1 records whether the
            // child is present, and ensure receives presence != 0, so a null child gives ensure a
            // false condition. The checks run in parameter order, starting with logic and ending
            // with analysis.
            int logicSet;
            if (logic == null) {
                logicSet = 0;
            } else {
                logicSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(logicSet != 0);
            int condSelSet;
            if (condSel == null) {
                condSelSet = 0;
            } else {
                condSelSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(condSelSet != 0);
            int documentSet;
            if (document == null) {
                documentSet = 0;
            } else {
                documentSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(documentSet != 0);
            int repositorySet;
            if (repository == null) {
                repositorySet = 0;
            } else {
                repositorySet = 1;
            }
            schema.runtime.err.SchemaException.ensure(repositorySet != 0);
            int ufsSet;
            if (ufs == null) {
                ufsSet = 0;
            } else {
                ufsSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(ufsSet != 0);
            int viewportSet;
            if (viewport == null) {
                viewportSet = 0;
            } else {
                viewportSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(viewportSet != 0);
            int linksSet;
            if (links == null) {
                linksSet = 0;
            } else {
                linksSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(linksSet != 0);
            int analysisSet;
            if (analysis == null) {
                analysisSet = 0;
            } else {
                analysisSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(analysisSet != 0);
            // The constructor call comes only after ensure has been called for all eight children.
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual bool getEnabled() {
            return enabled;
        }
        public virtual bool getOddlParamsActionsEnabled() {
            return oddlParamsActionsEnabled;
        }
        public virtual bool getEditChartSerieEnabled() {
            return editChartSerieEnabled;
        }
        /// <summary>
        /// The getters return the stored child references. eq and ToString read through these
        /// virtual getters, while GetHashCode reads the fields directly.
        /// </summary>
        public virtual ActionsEnabled getLogic() {
            return logic;
        }
        public virtual CondSelActionsEnabled getCondSel() {
            return condSel;
        }
        public virtual DocumentActionsEnabled getDocument() {
            return document;
        }
        public virtual RepositoryActionsEnabled getRepository() {
            return repository;
        }
        public virtual UFSActionsEnabled getUfs() {
            return ufs;
        }
        public virtual ViewportActionsEnabled getViewport() {
            return viewport;
        }
        public virtual LinksActionsEnabled getLinks() {
            return links;
        }
        public virtual AnalysisActionsEnabled getAnalysis() {
            return analysis;
        }
        /// <summary>
        /// The boolean setters do no presence check and keep all eight children of this instance.
        /// </summary>
        public virtual AppActionsEnabled setEnabled(bool enabled) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual AppActionsEnabled setOddlParamsActionsEnabled(bool oddlParamsActionsEnabled) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual AppActionsEnabled setEditChartSerieEnabled(bool editChartSerieEnabled) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        /// <summary>
        /// Each object setter repeats create's presence check, but only for the child it replaces.
        /// For example, setLogic(null) hands ensure a false condition before the constructor runs,
        /// while setLogic(x) keeps both flags and the other seven children of this instance.
        /// </summary>
        public virtual AppActionsEnabled setLogic(ActionsEnabled logic) {
            int valueSet;
            if (logic == null) {
                valueSet = 0;
            } else {
                valueSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(valueSet != 0);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual AppActionsEnabled setCondSel(CondSelActionsEnabled condSel) {
            int valueSet;
            if (condSel == null) {
                valueSet = 0;
            } else {
                valueSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(valueSet != 0);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual AppActionsEnabled setDocument(DocumentActionsEnabled document) {
            int valueSet;
            if (document == null) {
                valueSet = 0;
            } else {
                valueSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(valueSet != 0);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual AppActionsEnabled setRepository(RepositoryActionsEnabled repository) {
            int valueSet;
            if (repository == null) {
                valueSet = 0;
            } else {
                valueSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(valueSet != 0);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual AppActionsEnabled setUfs(UFSActionsEnabled ufs) {
            int valueSet;
            if (ufs == null) {
                valueSet = 0;
            } else {
                valueSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(valueSet != 0);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual AppActionsEnabled setViewport(ViewportActionsEnabled viewport) {
            int valueSet;
            if (viewport == null) {
                valueSet = 0;
            } else {
                valueSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(valueSet != 0);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual AppActionsEnabled setLinks(LinksActionsEnabled links) {
            int valueSet;
            if (links == null) {
                valueSet = 0;
            } else {
                valueSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(valueSet != 0);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        public virtual AppActionsEnabled setAnalysis(AnalysisActionsEnabled analysis) {
            int valueSet;
            if (analysis == null) {
                valueSet = 0;
            } else {
                valueSet = 1;
            }
            schema.runtime.err.SchemaException.ensure(valueSet != 0);
            return new AppActionsEnabled(enabled, oddlParamsActionsEnabled, editChartSerieEnabled, logic, condSel, document, repository, ufs, viewport, links, analysis);
        }
        /// <summary>
        /// The type test is false for null and for any other type, so either gives false without
        /// calling eq. Otherwise eq decides.
        /// </summary>
        public override bool Equals(object obj) {
            int result;
            if (!(obj is AppActionsEnabled) || !eq((AppActionsEnabled) obj)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        /// <summary>
        /// Compares the three flags first and then the children in field order. Because ||
        /// short-circuits, a differing flag ends the comparison before any child's eq runs, and a
        /// differing child stops the remaining nested comparisons.
        /// </summary>
        public virtual bool eq(AppActionsEnabled obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            int result;
            if (!AppActionsEnabled.eqEnabled(this, obj) || !AppActionsEnabled.eqOddlParamsActionsEnabled(this, obj) || !AppActionsEnabled.eqEditChartSerieEnabled(this, obj) || !AppActionsEnabled.eqLogic(this, obj) || !AppActionsEnabled.eqCondSel(this, obj) || !AppActionsEnabled.eqDocument(this, obj) || !AppActionsEnabled.eqRepository(this, obj) || !AppActionsEnabled.eqUfs(this, obj) || !AppActionsEnabled.eqViewport(this, obj) || !AppActionsEnabled.eqLinks(this, obj) || !AppActionsEnabled.eqAnalysis(this, obj)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        private static bool eqEnabled(AppActionsEnabled o1, AppActionsEnabled o2) {
            bool first = o1.getEnabled();
            bool second = o2.getEnabled();
            return first == second;
        }
        private static bool eqOddlParamsActionsEnabled(AppActionsEnabled o1, AppActionsEnabled o2) {
            bool first = o1.getOddlParamsActionsEnabled();
            bool second = o2.getOddlParamsActionsEnabled();
            return first == second;
        }
        private static bool eqEditChartSerieEnabled(AppActionsEnabled o1, AppActionsEnabled o2) {
            bool first = o1.getEditChartSerieEnabled();
            bool second = o2.getEditChartSerieEnabled();
            return first == second;
        }
        /// <summary>
        /// Two null children count as equal and a single null counts as unequal; otherwise the
        /// child's own eq decides. create and the setters check for null, so the null branches
        /// apply only to values they do not see, such as a subclass whose getLogic override returns
        /// null.
        /// </summary>
        private static bool eqLogic(AppActionsEnabled o1, AppActionsEnabled o2) {
            ActionsEnabled first = o1.getLogic();
            ActionsEnabled second = o2.getLogic();
            int result;
            if (first == null) {
                if (second != null) {
                    result = 0;
                } else {
                    result = 1;
                }
            } else if (second == null || !first.eq(second)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        /// <summary>
        /// The same null-aware steps as eqLogic, applied to condSel. The helpers after it repeat
        /// them for document, repository, ufs, viewport, links and analysis, each using its own
        /// child type's eq.
        /// </summary>
        private static bool eqCondSel(AppActionsEnabled o1, AppActionsEnabled o2) {
            CondSelActionsEnabled first = o1.getCondSel();
            CondSelActionsEnabled second = o2.getCondSel();
            int result;
            if (first == null) {
                if (second != null) {
                    result = 0;
                } else {
                    result = 1;
                }
            } else if (second == null || !first.eq(second)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        private static bool eqDocument(AppActionsEnabled o1, AppActionsEnabled o2) {
            DocumentActionsEnabled first = o1.getDocument();
            DocumentActionsEnabled second = o2.getDocument();
            int result;
            if (first == null) {
                if (second != null) {
                    result = 0;
                } else {
                    result = 1;
                }
            } else if (second == null || !first.eq(second)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        /// <summary>
        /// For repository the result, like that of every helper here, depends only on what
        /// RepositoryActionsEnabled.eq returns, not on reference identity, unless both references
        /// are null.
        /// </summary>
        private static bool eqRepository(AppActionsEnabled o1, AppActionsEnabled o2) {
            RepositoryActionsEnabled first = o1.getRepository();
            RepositoryActionsEnabled second = o2.getRepository();
            int result;
            if (first == null) {
                if (second != null) {
                    result = 0;
                } else {
                    result = 1;
                }
            } else if (second == null || !first.eq(second)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        private static bool eqUfs(AppActionsEnabled o1, AppActionsEnabled o2) {
            UFSActionsEnabled first = o1.getUfs();
            UFSActionsEnabled second = o2.getUfs();
            int result;
            if (first == null) {
                if (second != null) {
                    result = 0;
                } else {
                    result = 1;
                }
            } else if (second == null || !first.eq(second)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        private static bool eqViewport(AppActionsEnabled o1, AppActionsEnabled o2) {
            ViewportActionsEnabled first = o1.getViewport();
            ViewportActionsEnabled second = o2.getViewport();
            int result;
            if (first == null) {
                if (second != null) {
                    result = 0;
                } else {
                    result = 1;
                }
            } else if (second == null || !first.eq(second)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        private static bool eqLinks(AppActionsEnabled o1, AppActionsEnabled o2) {
            LinksActionsEnabled first = o1.getLinks();
            LinksActionsEnabled second = o2.getLinks();
            int result;
            if (first == null) {
                if (second != null) {
                    result = 0;
                } else {
                    result = 1;
                }
            } else if (second == null || !first.eq(second)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        /// <summary>
        /// AnalysisActionsEnabled.eq compares its seven flags, so two different analysis objects
        /// with the same flags make this return true.
        /// </summary>
        private static bool eqAnalysis(AppActionsEnabled o1, AppActionsEnabled o2) {
            AnalysisActionsEnabled first = o1.getAnalysis();
            AnalysisActionsEnabled second = o2.getAnalysis();
            int result;
            if (first == null) {
                if (second != null) {
                    result = 0;
                } else {
                    result = 1;
                }
            } else if (second == null || !first.eq(second)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }

        /// <summary>
        /// Children are appended as objects, so StringBuilder.Append uses each child's ToString and
        /// the output nests, for example {enabled=true, ..., analysis={benfordOne=false, ...}}. A
        /// null child appends nothing after its name.
        /// </summary>
        public override String ToString() {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append("{");
            text.Append("enabled=");
            text.Append(getEnabled() ? "true" : "false");
            text.Append(", ");
            text.Append("oddlParamsActionsEnabled=");
            text.Append(getOddlParamsActionsEnabled() ? "true" : "false");
            text.Append(", ");
            text.Append("editChartSerieEnabled=");
            text.Append(getEditChartSerieEnabled() ? "true" : "false");
            text.Append(", ");
            text.Append("logic=");
            text.Append(getLogic());
            text.Append(", ");
            text.Append("condSel=");
            text.Append(getCondSel());
            text.Append(", ");
            text.Append("document=");
            text.Append(getDocument());
            text.Append(", ");
            text.Append("repository=");
            text.Append(getRepository());
            text.Append(", ");
            text.Append("ufs=");
            text.Append(getUfs());
            text.Append(", ");
            text.Append("viewport=");
            text.Append(getViewport());
            text.Append(", ");
            text.Append("links=");
            text.Append(getLinks());
            text.Append(", ");
            text.Append("analysis=");
            text.Append(getAnalysis());
            text.Append("}");
            return text.ToString();
        }
        /// <summary>
        /// The flags use complement pairs of constants, as in the other flag types. Each child
        /// contributes its own hash plus an offset specific to that field, so two children with
        /// equal hashes still add different values. Additions wrap on overflow in the default
        /// unchecked context.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h ^= !enabled ? -281701362 : 281701361;
                h ^= !oddlParamsActionsEnabled ? -110553272 : 110553271;
                h ^= !editChartSerieEnabled ? 1873923862 : -1873923863;
                // Child hashes are read from the fields with no null test, so this relies on every
                // instance having passed the presence checks in create and the setters.
                h ^= logic.GetHashCode() + -1602143218;
                h ^= condSel.GetHashCode() + -1452635512;
                h ^= document.GetHashCode() + -637663637;
                h ^= repository.GetHashCode() + -143655782;
                h ^= ufs.GetHashCode() + 1227390130;
                h ^= viewport.GetHashCode() + -302699018;
                h ^= links.GetHashCode() + -1602315159;
                h ^= analysis.GetHashCode() + 1771137068;
                // A result of 0 is stored as TYPE_HASH so that the cache is never mistaken for an
                // uncomputed value.
                hash = h != 0 ? h : TYPE_HASH;
            }
            // The children's hashes are mixed in once and then cached, so the cached value stays
            // correct only while each child's own hash stays the same.
            return hash;
        }
    }
}
