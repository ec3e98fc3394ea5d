/*
 * Applies editing commands to a DocumentDoc that bundles a document option (report file, UFN file,
 * and a store holding server state and ODDL), a logic section, and UFS, outline and cond-sel
 * component states. For each command, the nested DocumentMM builds a short-lived sub-applier from
 * the current section, drives it through the object returned by its getMM(), and writes the
 * section returned by its dispose() back into the owner's doc field. Derived components are then
 * refreshed from the stored logic, and action enablement is recomputed. Each refresh reads the
 * logic already stored, so logic must be written first. The static convert methods translate
 * ufn-side server and data-source descriptions into odl-side server values, and the caller takes
 * the final DocumentDoc from dispose().
 */
using genrap.logic.intf.appliers;
using genrap.logic.appliers.helpers;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.ufn.helpers;
using ocean.common;

namespace genrap.logic.appliers
{
/// <summary>
/// Holds one DocumentDoc plus fixed settings. All changes go through DocumentMM, which writes
/// straight into the private doc field.
/// </summary>
public class DocumentApplier {
public static readonly genrap.logic.intf.appliers.Document EMPTY;
/// <summary>
/// Current state. Every update assigns it the value returned by a setter or by a sub-applier's
/// dispose(), and dispose() sets it to null.
/// </summary>
private genrap.logic.intf.appliers.DocumentDoc doc;
private readonly genrap.logic.intf.FontMS fontms;
/// <summary>
/// Only passed on to DocumentActionsFunc when action enablement is recomputed.
/// </summary>
private readonly bool isRepositoryOpen;
/// <summary>
/// Passed to both the UFS component applier and the action enablement function.
/// </summary>
private readonly genrap.logic.intf.appliers.RunFlags runFlags;
/// <summary>
/// Read only in setUnfChangedIfNeeded, to decide whether ODDL changes mark the UFN file as changed.
/// </summary>
private readonly genrap.logic.intf.appliers.InfoStoringStruct stInfo;
public DocumentApplier(genrap.logic.intf.appliers.DocumentDoc doc,genrap.logic.intf.FontMS fontms,bool isRepositoryOpen,genrap.logic.intf.appliers.RunFlags runFlags,genrap.logic.intf.appliers.InfoStoringStruct stInfo) {
this.doc = doc;
this.fontms = fontms;
this.isRepositoryOpen = isRepositoryOpen;
this.runFlags = runFlags;
this.stInfo = stInfo;
}
/// <summary>
/// Returns a new DocumentMM on each call. Every instance edits this same applier's doc field, so
/// changes made through any of them show up in dispose().
/// </summary>
public virtual genrap.logic.intf.appliers.DocumentCmd.MMIntf getMM() { return createDocumentMM(); }
private genrap.logic.intf.appliers.DocumentCmd.MMIntf createDocumentMM() {
return new DocumentMM(this); }
/// <summary>
/// Builds one query argument per init-report parameter, with no value set. All value parameters
/// come first, in index order, with their declared types; the entity parameters follow with an
/// empty data-type array.
/// </summary>
private genrap.odl.intf.types.query.RSQueryArgs getRSQueryArgs(genrap.reportschema.document.InitReport initReport) {
genrap.odl.intf.types.query.RSQueryArgs ret = genrap.odl.intf.types.query.RSQueryArgs.EMPTY;
genrap.reportschema.document.InitReportValueParams valueParams = initReport.getValueParams();
for (int i=0;i<valueParams.size();i++) {
genrap.reportschema.document.InitReportValueParam param = valueParams.get(i);
string name = param.getName();
genrap.odl.intf.types.query.ParamDataType type = param.getType();
genrap.odl.intf.types.query.RSQueryArg arg = genrap.odl.intf.types.query.RSQueryArgHelper.createValueArg(name,RSQueryArgValue.createNone(),type);
ret = ret.add(arg);
}
genrap.reportschema.document.InitReportEntityParams entityParams = initReport.getParams();
foreach (genrap.reportschema.document.InitReportEntityParam eparam in entityParams.getAll()) {
Err.errN(eparam);
string name = eparam.getName();
genrap.odl.intf.types.query.RSQueryArg arg = genrap.odl.intf.types.query.RSQueryArgHelper.createEntityArg(name,RSQueryArgValue.createNone(),genrap.odl.intf.types.datatypes.DataTypeArray.EMPTY);
ret = ret.add(arg);
}
return ret; }
/// <summary>
/// Replaces the UFS schema in the logic with a fresh LogicApplier, stores the resulting logic, then
/// refreshes only the UFS component from it. Outline and cond-sel are left as they were.
/// </summary>
private void setUFS(genrap.ufn.intf.types.UFSchema ufs) {
LogicApplier logicApplier = createLogicApplier();
logicApplier.getMM().initUfs(ufs);
doc = doc.setLogic(logicApplier.dispose());
updateUFSCompFromLogic(doc.getLogic()); }
/// <summary>
/// Reads the ODDL value and ODDL state from the given DocumentDoc, but stores the resulting UFS
/// component in this applier's doc. Every caller passes owner.doc, so both refer to the same state.
/// </summary>
private void updateODDLInUFSComp(genrap.logic.intf.appliers.DocumentDoc documentDoc) {
genrap.logic.intf.appliers.ODDLValue oddlDescr = documentDoc.getDocument().getStore().getOddlValue();
genrap.logic.intf.appliers.ODDLState state = documentDoc.getDocument().getStore().getServerState().getOddlState();
UFSCompApplier ufsCompApplier = createUFSCompApplier();
ufsCompApplier.getMM().setODDL(oddlDescr,state);
doc = doc.setUfsComp(ufsCompApplier.dispose()); }
/// <summary>
/// Rebuilds the UFS component from the given logic. The applier is created from the current
/// component, so its enabled flag comes from the logic already stored in doc.
/// </summary>
private void updateUFSCompFromLogic(genrap.logic.intf.appliers.LogicDoc logicDoc) {
UFSCompApplier ufsCompApplier = createUFSCompApplier();
ufsCompApplier.getMM().updateFromLogic(logicDoc);
doc = doc.setUfsComp(ufsCompApplier.dispose()); }
private void updateOutlineCompFromLogic(genrap.logic.intf.appliers.LogicDoc logicDoc) {
OutlineCompApplier outlineCompApplier = createOutlineCompApplier();
outlineCompApplier.getMM().updateFromLogic(logicDoc);
doc = doc.setOutline(outlineCompApplier.dispose()); }
/// <summary>
/// Refreshes the cond-sel component from the logic currently in doc, so it has to run after the new
/// logic is stored.
/// </summary>
private void updateCondSelFromLogic() {
CondSelCompApplier ccApplier = createCondSelCompApplier();
ccApplier.getMM().update(doc.getLogic());
doc = doc.setCondSel(ccApplier.dispose()); }
/// <summary>
/// Collects the names of the given arguments into an ArgNamesDict. It is used both to filter stored
/// arguments and to tell the logic which arguments to update.
/// </summary>
private genrap.logic.intf.types.ArgNamesDict getArgsToUpdate(genrap.odl.intf.types.query.RSQueryArgs argsToSet) {
genrap.logic.intf.types.ArgNamesDict ret = genrap.logic.intf.types.ArgNamesDict.EMPTY;
for (int i=0;i<argsToSet.size();i++) {
ret = ret.put(genrap.logic.intf.types.ArgName.create(genrap.odl.intf.types.query.RSQueryArgHelper.getArgName(argsToSet.get(i))));
}
return ret; }
/// <summary>
/// Keeps, in their original order, only the stored arguments whose names are not about to be set.
/// Example: stored a, b, c with names to set b, d gives a, c.
/// </summary>
private genrap.odl.intf.types.query.RSQueryArgs removeOldArgValues(genrap.odl.intf.types.query.RSQueryArgs args,genrap.logic.intf.types.ArgNamesDict argsToSet) {
genrap.odl.intf.types.query.RSQueryArgs ret = genrap.odl.intf.types.query.RSQueryArgs.EMPTY;
for (int i=0;i<args.size();i++) {
RSQueryArg arg = args.get(i);
if (!argsToSet.hasKey(genrap.odl.intf.types.query.RSQueryArgHelper.getArgName(arg))) {
ret = ret.add(arg);
}
}
return ret; }
/// <summary>
/// Maps the two Oracle descriptor kinds one to one: JDBC thin keeps its address and database, and
/// an Oracle client goes through convert. Any other kind ends in a thrown error.
/// </summary>
private static genrap.odl.intf.types.server.OracleServerDescriptor toOracleServerDescriptor(genrap.ufn.intf.types.OracleDatabaseServerDescriptor descr) {
if (descr.isJdbcThin()) {
genrap.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor jdbcThin = descr.asJdbcThin();
return genrap.odl.intf.types.server.OracleServerDescriptor.mkJdbcThin(jdbcThin.getAddress(), jdbcThin.getDatabase());
}
else if (descr.isOracleClient()) {
return genrap.odl.intf.types.server.OracleServerDescriptor.createOracleClient(convert(descr.asOracleClient()));
}
throw Err.errM(descr); }
/// <summary>
/// A TNS name is passed through as is, and a detailed descriptor keeps its address and database.
/// Any other kind throws.
/// </summary>
private static genrap.odl.intf.types.server.OracleClientDescriptor convert(genrap.ufn.intf.types.OracleClientDescriptor descr) {
if (descr.isTnsname()) {
return genrap.odl.intf.types.server.OracleClientDescriptor.createTnsname(descr.asTnsname());
}
else if (descr.isDetailed()) {
genrap.ufn.intf.types.OracleClientDetailedDescriptor detailed = descr.asDetailed();
return genrap.odl.intf.types.server.OracleClientDescriptor.mkDetailed(detailed.getAddress(), detailed.getDatabase());
}
throw Err.errM(descr); }
private genrap.logic.intf.appliers.ServerState getServerState() { return doc.getDocument().getStore().getServerState(); }
/// <summary>
/// Walks store, ODDL value and schema down to the ER schema. Because createLogicApplier calls this,
/// every LogicApplier sees the ER schema currently held in the store.
/// </summary>
private genrap.odl.intf.types.erschema.ERSchema getERSchema() { return doc.getDocument().getStore().getOddlValue().getSchema().getSchema().getEr(); }
/// <summary>
/// A new LogicApplier starts from the current logic each time. Its result takes effect only once
/// dispose() is called and its return value is stored with setLogic.
/// </summary>
private LogicApplier createLogicApplier() {
return new LogicApplier(doc.getLogic(),fontms,getERSchema()); }
private UFSCompApplier createUFSCompApplier() {
// isEnabled() throws when the logic state is neither None nor Logic, so creating this applier can
// fail in that state.
return new UFSCompApplier(doc.getUfsComp(),isEnabled(),runFlags); }
private OutlineCompApplier createOutlineCompApplier() {
return new OutlineCompApplier(doc.getOutline()); }
/// <summary>
/// The UFS and cond-sel components are enabled only while the logic holds a report (Logic state).
/// None disables them.
/// </summary>
private bool isEnabled() {
genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
if (state.isNone()) {
return false;
}
else if (state.isLogic()) {
return true;
}
throw Err.errM(state); }
/// <summary>
/// Hands over the final state and nulls the field, so any later use of this applier sees no
/// document. A second call passes a false condition to Err.ensure.
/// </summary>
public virtual genrap.logic.intf.appliers.DocumentDoc dispose() {
genrap.logic.intf.appliers.DocumentDoc ret = doc;
doc = null;
Err.ensure(ret != null);
return ret; }
/// <summary>
/// Sets the changed flag on the new document, puts the document into the given option, and puts
/// that option into doc. The option argument is always the current one from doc, so the other
/// option fields are kept.
/// </summary>
private static genrap.logic.intf.appliers.DocumentDoc changeDocument(genrap.logic.intf.appliers.DocumentDoc doc,
genrap.logic.intf.appliers.Document document,genrap.logic.intf.appliers.DocumentOption option,
bool isChangedFlag) {
document = document.setIsChanged(isChangedFlag);
return doc.setDocument(option.setDocument(document)); }
private static genrap.odl.intf.types.server.Server getServer(genrap.logic.intf.appliers.DocumentDoc doc) { return doc.getDocument().getStore().getServerState().getServer(); }
/// <summary>
/// Converts a ufn server option into an odl Server, one variant at a time: None, SQL server, DB2,
/// XML, Lotus, Oracle or multiple data sources. An unknown variant throws.
/// </summary>
private static genrap.odl.intf.types.server.Server convServer(genrap.ufn.intf.types.DatabaseServerOption serverOption) {
if (serverOption.isNone()) {
return genrap.odl.intf.types.server.Server.createNone();
}
else if (serverOption.isServer()) {
genrap.ufn.intf.types.DatabaseServer server = serverOption.asServer();
genrap.ufn.intf.types.SQLLogin login = server.getLogin();
// A trusted login is stored with the trusted flag set and empty user and password strings.
if (login.isTrusted()) {
genrap.odl.intf.types.server.SQLServer sqlServer = genrap.odl.intf.types.server.SQLServer.create(server.getAddress(),server.getDatabase(),true,"","",toSqlCommands(server.getCommands()));
return genrap.odl.intf.types.server.Server.createServer(sqlServer);
}
else if (login.isUserpwd()) {
genrap.ufn.intf.types.SQLUserpwdLogin logUP = login.asUserpwd();
// A missing password becomes an empty string. The same null-to-empty rule is applied for DB2 and
// Oracle below.
string pwd = logUP.tryGetPassword();
if (pwd == null) {
pwd = "";
}
// A user/password login is stored with the trusted flag cleared, plus the login's user and
// password.
genrap.odl.intf.types.server.SQLServer sqlServer = genrap.odl.intf.types.server.SQLServer.create(server.getAddress(),server.getDatabase(),false,logUP.getUser(),pwd,toSqlCommands(server.getCommands()));
return genrap.odl.intf.types.server.Server.createServer(sqlServer);
}
throw Err.errM(login);
}
else if (serverOption.isDb2()) {
genrap.ufn.intf.types.DB2DatabaseServer db2 = serverOption.asDb2();
string pwd = db2.tryGetPassword();
if (pwd == null) {
pwd = "";
}
return genrap.odl.intf.types.server.Server.mkDb2(db2.getAddress(),db2.getDatabase(),db2.getUser(),pwd,toSqlCommands(db2.getCommands()));
}
else if (serverOption.isXml()) {
return createXmlServer(serverOption.asXml());
}
else if (serverOption.isLotus()) {
return createLotusServer(serverOption.asLotus());
}
else if (serverOption.isOracle()) {
genrap.ufn.intf.types.OracleDatabaseServer oracle = serverOption.asOracle();
genrap.odl.intf.types.server.OracleServerDescriptor odescr = toOracleServerDescriptor(oracle.getDescriptor());
string pwd = oracle.tryGetPassword();
if (pwd == null) {
pwd = "";
}
return genrap.odl.intf.types.server.Server.mkOracle(odescr,oracle.getUser(),pwd,toSqlCommands(oracle.getCommands()));
}
else if (serverOption.isMulti()) {
genrap.ufn.intf.types.DataSources sources = serverOption.asMulti();
return genrap.odl.intf.types.server.Server.createMulti(convert(sources));
}
throw Err.errM(serverOption); }
/// <summary>
/// Copies each SQL command in index order into the odl command list; an empty list stays empty.
/// </summary>
private static genrap.odl.intf.types.server.SQLCommands toSqlCommands(genrap.ufn.intf.types.SQLCommands commands) {
genrap.odl.intf.types.server.SQLCommands ret = genrap.odl.intf.types.server.SQLCommands.EMPTY;
int size = commands.size();
for (int i=0;i<size;i++) {
ret = ret.add(commands.get(i));
}
return ret; }
/// <summary>
/// The odl XML server gets the absolute URIs of both the XML file and its XSD.
/// </summary>
private static genrap.odl.intf.types.server.Server createXmlServer(genrap.ufn.intf.types.XMLFile file) {
return genrap.odl.intf.types.server.Server.createXml(genrap.odl.intf.types.server.XMLServer.create(file.getXml().getAbsUri(),file.getXsd().getAbsUri())); }
private static genrap.odl.intf.types.server.Server createLotusServer(genrap.ufn.intf.types.LotusDatabaseServer file) {
return genrap.odl.intf.types.server.Server.createLotus(genrap.odl.intf.types.server.LotusServer.create(file.getDbFileName(),file.getServerName())); }
/// <summary>
/// Recomputes which actions are enabled from the whole current doc, the run flags and whether the
/// repository is open.
/// </summary>
private void updateActionsEnabled() {
doc = DocumentActionsFunc.updateActionsEnabled(doc,runFlags,isRepositoryOpen); }
/// <summary>
/// Adds each data source through put, after passing it to Err.errN.
/// </summary>
private static genrap.odl.intf.types.server.DataSources convert(genrap.ufn.intf.types.DataSources sources) {
genrap.odl.intf.types.server.DataSources ret = genrap.odl.intf.types.server.DataSources.EMPTY;
foreach (genrap.ufn.intf.types.DataSource dataSource in sources.getAll()) {
Err.errN(dataSource);
ret = ret.put(convert(dataSource));
}
return ret; }
private static genrap.odl.intf.types.server.DataSource convert(genrap.ufn.intf.types.DataSource dataSource) {
return genrap.odl.intf.types.server.DataSource.create(dataSource.getName(),convert(dataSource.getBody())); }
/// <summary>
/// Only ODBC bodies are supported; any other body throws.
/// </summary>
private static genrap.odl.intf.types.server.DataSourceBody convert(genrap.ufn.intf.types.DataSourceBody body) {
if (body.isOdbc()) {
return genrap.odl.intf.types.server.DataSourceBody.createOdbc(convert(body.asOdbc()));
}
else {
throw Err.errM(body);
}
}
private static genrap.odl.intf.types.server.ODBCDriverInfo convert(genrap.ufn.intf.types.ODBCDriverInfo info) {
return genrap.odl.intf.types.server.ODBCDriverInfo.create(info.getName(),convert(info.getParameters()),convert(info.getKind())); }
/// <summary>
/// The three ODBC driver kinds map to their odl counterparts; anything else throws.
/// </summary>
private static genrap.odl.intf.types.server.ODBCDriverKind convert(genrap.ufn.intf.types.ODBCDriverKind kind) {
if (kind.isDsn()) {
return genrap.odl.intf.types.server.ODBCDriverKind.createDsn();
}
else if (kind.isDriver()) {
return genrap.odl.intf.types.server.ODBCDriverKind.createDriver();
}
else if (kind.isFileDsn()) {
return genrap.odl.intf.types.server.ODBCDriverKind.createFileDsn();
}
else {
throw Err.errM(kind);
}
}
/// <summary>
/// Copies each ODBC key/value parameter through put, after passing it to Err.errN.
/// </summary>
private static genrap.odl.intf.types.server.ODBCParameters convert(genrap.ufn.intf.types.ODBCParameters parameters) {
genrap.odl.intf.types.server.ODBCParameters ret = genrap.odl.intf.types.server.ODBCParameters.EMPTY;
foreach (genrap.ufn.intf.types.ODBCParameter param in parameters.getAll()) {
Err.errN(param);
ret = ret.put(convert(param));
}
return ret; }
/// <summary>
/// Like the UFS component applier, it takes its enabled flag from the current logic state and
/// throws on an unknown state.
/// </summary>
private CondSelCompApplier createCondSelCompApplier() { return new CondSelCompApplier(doc.getCondSel(),isEnabled()); }
private static genrap.odl.intf.types.server.ODBCParameter convert(genrap.ufn.intf.types.ODBCParameter param) {
return genrap.odl.intf.types.server.ODBCParameter.create(param.getKey(),param.getValue()); }
/// <summary>
/// Implements the document commands. Each method edits owner.doc directly and, where the logic
/// changes, refreshes the dependent components in the order the method lists.
/// </summary>
public class DocumentMM : DocumentCmd.MMIntf {
private DocumentApplier owner;
public DocumentMM(DocumentApplier owner) {
this.owner = owner; }
/// <summary>
/// Does nothing when no report document is open. Otherwise it replaces only the changed flag and
/// keeps every other document field.
/// </summary>
public virtual void setIsChangedDocument(bool isChanged) {
genrap.logic.intf.appliers.Document doc = owner.doc.getDocument().tryGetDocument();
if (doc == null) {
return;
}
owner.doc = owner.doc.setDocument(owner.doc.getDocument().setDocument(doc.setIsChanged(isChanged))); }
/// <summary>
/// Unlike the document flag, this always acts, because the UFN entry is read without a null check.
/// </summary>
public virtual void setIsChangedUfn(bool isChanged) {
owner.doc = owner.doc.setDocument(owner.doc.getDocument().setUfn(owner.doc.getDocument().getUfn().setIsChanged(isChanged))); }
/// <summary>
/// A new file path leaves the document marked unchanged. changeDocument sets the flag to false,
/// whatever it was before.
/// </summary>
public virtual void setFilePath(genrap.logic.intf.appliers.FSPath filePath) {
genrap.logic.intf.appliers.Document doc = owner.doc.getDocument().tryGetDocument();
if (doc == null) {
return;
}
owner.doc = DocumentApplier.changeDocument(owner.doc,doc.setFilePath(filePath),owner.doc.getDocument(),false); }
/// <summary>
/// Replaces the UFN entry with a new one for the given path, marked unchanged.
/// </summary>
public virtual void setUfnFilePath(genrap.logic.intf.appliers.FSPath path) {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
option = option.setUfn(UfnDocument.create(path,false));
owner.doc = owner.doc.setDocument(option); }
/// <summary>
/// Nothing happens when no document is open. Otherwise the changed flag becomes true only if the
/// new arguments differ from the stored ones. Equal arguments leave the flag as it is.
/// </summary>
public virtual void setODDLArgs(genrap.odl.intf.types.query.RSQueryArgs args) {
genrap.logic.intf.appliers.Document doc = owner.doc.getDocument().tryGetDocument();
if (doc == null) {
return;
}
genrap.odl.intf.types.query.RSQueryArgs oldArgs = doc.getQueryArgs();
// Arguments are compared with eq, so a newly built but equal argument list does not count as a
// change.
bool isChanged = !oldArgs.eq(args);
if (isChanged) {
owner.doc = DocumentApplier.changeDocument(owner.doc,doc.setQueryArgs(args),owner.doc.getDocument(),true);
}
else {
// The given arguments replace the stored ones even when equal, but the changed flag is not
// touched.
owner.doc = owner.doc.setDocument(owner.doc.getDocument().setDocument(doc.setQueryArgs(args)));
}
}
public virtual void openFile(genrap.reportschema.fileFormat.GenrapGrs grs,genrap.logic.intf.appliers.FSPathOption path,
genrap.reportschema.SimpleDataDict sdd,genrap.logic.intf.appliers.DatabaseServerResult dsr,genrap.config.VisualFlags vf) {
// The store's current server is kept unless the result says otherwise. It is only used to build
// the empty UFS schema; the store itself is not updated here.
genrap.odl.intf.types.server.Server server = owner.getServerState().getServer();
genrap.odl.intf.types.server.Server server2 = server;
// Same keeps the current server, Other and Offline each convert the server they carry, and any
// other result throws.
if (dsr.isSame()) {
;
}
else if (dsr.isOther()) {
server2 = DocumentApplier.convServer(dsr.asOther());
}
else if (dsr.isOffline()) {
server2 = DocumentApplier.convServer(dsr.asOffline());
}
else {
throw Err.errM(dsr);
}
// The opened report starts as a fresh, unchanged document with the file's arguments. Its
// association flag comes from DocumentHelper based on the current doc, and a None path is stored
// as null.
owner.doc = DocumentApplier.changeDocument(owner.doc,Document.create(tryGetFSPath(path),false,grs.getArgs(),DocumentHelper.isAssociateWithUfn(owner.doc)),owner.doc.getDocument(),false);
genrap.ufn.intf.types.UFSchema ufs = UFNHelpers.getEmptySchema(server2);
LogicApplier logicApplier = owner.createLogicApplier();
genrap.odl.intf.types.datatypes.LimitedTreeData emptyLimitedTreeData = genrap.odl.intf.types.datatypes.LimitedTreeData.create(genrap.odl.intf.types.datatypes.TreeData.EMPTY,genrap.odl.intf.types.datatypes.TreeDataLimits.EMPTY);
// The logic starts with empty tree data, an empty UFS schema for the chosen server and an empty ER
// schema. The rendering flag is read from the old logic, because setLogic has not yet run when the
// arguments are evaluated.
logicApplier.getMM().initState(grs.getRpt(),emptyLimitedTreeData,ufs,false,ERSchema.create(genrap.odl.intf.types.erschema.EntityDefs.EMPTY,genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY,genrap.odl.intf.types.erschema.FunctionDefs.EMPTY),sdd,vf,getIsRenderingInProgress());
owner.doc = owner.doc.setLogic(logicApplier.dispose());
// Once the new logic is stored, the cond-sel, ODDL-in-UFS, UFS and outline components are
// refreshed from it in turn, and the actions last.
owner.updateCondSelFromLogic();
owner.updateODDLInUFSComp(owner.doc);
owner.updateUFSCompFromLogic(owner.doc.getLogic());
owner.updateOutlineCompFromLogic(owner.doc.getLogic());
owner.updateActionsEnabled(); }
/// <summary>
/// Returns true only when the logic holds a report whose rendering is in progress. No, ToBeStarted
/// and Ignore count as not rendering, and any unknown rendering or logic state throws.
/// </summary>
private bool getIsRenderingInProgress() {
genrap.logic.intf.appliers.DocumentLogicState state = owner.doc.getLogic().getDocumentLogicState();
if (state.isNone()) {
return false;
}
if (state.isLogic()) {
genrap.logic.intf.types.ELState logicState = state.asLogic();
genrap.logic.intf.types.RenderingState rendering = logicState.getRendering();
if (rendering.isNo() || rendering.isToBeStarted() || rendering.isIgnore()) {
return false;
}
if (rendering.isInProgress()) {
return true;
}
throw Err.errM(rendering);
}
throw Err.errM(state); }
/// <summary>
/// Starts a new, unsaved report from an init report. It follows the same steps and refresh order as
/// openFile, but uses the store's current server and has no file path.
/// </summary>
public virtual void insertInitReport(genrap.reportschema.document.InitReport initReport,
genrap.reportschema.SimpleDataDict sdd,genrap.config.VisualFlags vf) {
// Arguments are derived from the init report's parameters with no values set, value parameters
// first.
genrap.odl.intf.types.query.RSQueryArgs args = owner.getRSQueryArgs(initReport);
genrap.odl.intf.types.server.Server server = owner.getServerState().getServer();
genrap.odl.intf.types.server.Server server2 = server;
// A null path marks the new document as never saved.
owner.doc = DocumentApplier.changeDocument(owner.doc,Document.create(null,false,args,DocumentHelper.isAssociateWithUfn(owner.doc)),owner.doc.getDocument(),false);
genrap.ufn.intf.types.UFSchema ufs = UFNHelpers.getEmptySchema(server2);
LogicApplier logicApplier = owner.createLogicApplier();
genrap.odl.intf.types.datatypes.LimitedTreeData emptyLimitedTreeData = genrap.odl.intf.types.datatypes.LimitedTreeData.create(genrap.odl.intf.types.datatypes.TreeData.EMPTY,genrap.odl.intf.types.datatypes.TreeDataLimits.EMPTY);
genrap.reportschema.document.ReportSchema initReportSchema = DocumentHelper.createInitReportSchema();
logicApplier.getMM().insertInitReport(initReport,initReportSchema,emptyLimitedTreeData,ufs,false,ERSchema.create(genrap.odl.intf.types.erschema.EntityDefs.EMPTY,genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY,genrap.odl.intf.types.erschema.FunctionDefs.EMPTY),sdd,vf,getIsRenderingInProgress());
owner.doc = owner.doc.setLogic(logicApplier.dispose());
owner.updateCondSelFromLogic();
owner.updateODDLInUFSComp(owner.doc);
owner.updateUFSCompFromLogic(owner.doc.getLogic());
owner.updateOutlineCompFromLogic(owner.doc.getLogic());
owner.updateActionsEnabled(); }
/// <summary>
/// Maps the option to a nullable path: None gives null, Path gives its value, and anything else
/// throws.
/// </summary>
private genrap.logic.intf.appliers.FSPath tryGetFSPath(genrap.logic.intf.appliers.FSPathOption path) {
if (path.isNone()) {
return null;
}
if (path.isPath()) {
return path.asPath();
}
throw Err.errM(path); }
/// <summary>
/// Removes the report document but keeps the UFN entry and the store. The logic is closed through a
/// LogicApplier, then the UFS and outline components are refreshed from the result.
/// </summary>
public virtual void close() {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
option = option.setDocument(null);
owner.doc = owner.doc.setDocument(option);
LogicApplier logicApplier = owner.createLogicApplier();
logicApplier.getMM().close();
owner.doc = owner.doc.setLogic(logicApplier.dispose());
owner.updateUFSCompFromLogic(owner.doc.getLogic());
owner.updateOutlineCompFromLogic(owner.doc.getLogic()); }
/// <summary>
/// Runs any logic command and derives the changed flags by comparing logic before and after. The
/// flags are only ever raised here, never cleared.
/// </summary>
public virtual void logicCmd(genrap.logic.intf.appliers.LogicCmd cmd) {
genrap.logic.intf.appliers.LogicDoc oldDoc = owner.doc.getLogic();
LogicApplier logicApplier = owner.createLogicApplier();
// MMConv.asSimple adapts the applier's interface so the generic command can be dispatched on it.
genrap.logic.intf.appliers.LogicCmd.MMConv.asSimple(logicApplier.getMM()).invoke(cmd);
genrap.logic.intf.appliers.LogicDoc newDoc = logicApplier.dispose();
owner.doc = owner.doc.setLogic(newDoc);
// The document counts as changed when a report appears, disappears or differs. The UFN counts as
// changed when the UFS schema differs.
if (hasDocumentChanged(oldDoc,newDoc)) {
setIsChangedDocument(true);
}
if (hasUfnChanged(oldDoc,newDoc)) {
setIsChangedUfn(true);
}
// With the new logic stored, the UFS, outline and cond-sel components are refreshed, then the
// actions.
owner.updateUFSCompFromLogic(owner.doc.getLogic());
owner.updateOutlineCompFromLogic(owner.doc.getLogic());
owner.updateCondSelFromLogic();
owner.updateActionsEnabled(); }
/// <summary>
/// Two UFS schemas that are equal under eq count as unchanged, even if they are different objects.
/// </summary>
private bool hasUfnChanged(genrap.logic.intf.appliers.LogicDoc oldDoc,genrap.logic.intf.appliers.LogicDoc newDoc) {
return !oldDoc.getUfs().eq(newDoc.getUfs()); }
/// <summary>
/// Compares the two logic states. None to None is unchanged, None to Logic and Logic to None are
/// changes, and Logic to Logic compares the two reports with eq.
/// </summary>
private bool hasDocumentChanged(genrap.logic.intf.appliers.LogicDoc oldDoc,genrap.logic.intf.appliers.LogicDoc newDoc) {
genrap.logic.intf.appliers.DocumentLogicState oldState = oldDoc.getDocumentLogicState();
genrap.logic.intf.appliers.DocumentLogicState newState = newDoc.getDocumentLogicState();
if (oldState.isNone()) {
if (newState.isNone()) {
return false;
}
else if (newState.isLogic()) {
return true;
}
}
else if (oldState.isLogic()) {
genrap.logic.intf.types.ELState oldLSTate = oldState.asLogic();
genrap.reportschema.document.ReportSchema oldReport = oldLSTate.getState().getReport();
if (newState.isNone()) {
return true;
}
else if (newState.isLogic()) {
genrap.logic.intf.types.ELState newLSTate = newState.asLogic();
genrap.reportschema.document.ReportSchema newReport = newLSTate.getState().getReport();
return !oldReport.eq(newReport);
}
}
// Reached only when either state is neither None nor Logic.
throw Err.err(); }
/// <summary>
/// Replaces the UFN entry, unchanged and with the given path as passed, then expands the compact
/// schema and loads it into the logic. Only the UFS component is refreshed.
/// </summary>
public virtual void openUfnFile(genrap.ufn.intf.types.UFSchemaCompact ufs,genrap.logic.intf.appliers.FSPath pathOrNull) {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
option = option.setUfn(UfnDocument.create(pathOrNull,false));
owner.doc = owner.doc.setDocument(option);
genrap.ufn.intf.types.UFSchema ufSchema = genrap.ufn.UFNFactory.create().uncompactify(ufs);
LogicApplier logicApplier = owner.createLogicApplier();
logicApplier.getMM().initUfs(ufSchema);
owner.doc = owner.doc.setLogic(logicApplier.dispose());
owner.updateUFSCompFromLogic(owner.doc.getLogic()); }
/// <summary>
/// Loads a file from the older DataReport format. The UFS and ODDL embedded in it are optional, and
/// initState is told true here where openFile passes false.
/// </summary>
public virtual void openOldFile(genrap.reportschema.fileFormat.DataReport dr,genrap.logic.intf.appliers.FSPath path,
genrap.reportschema.SimpleDataDict sdd,genrap.config.VisualFlags vf) {
owner.doc = DocumentApplier.changeDocument(owner.doc,Document.create(path,false,dr.getArgs(),DocumentHelper.isAssociateWithUfn(owner.doc)),owner.doc.getDocument(),false);
// Uses the embedded UFS when present; otherwise it builds an empty schema for the server already
// in the store.
genrap.ufn.intf.types.UFSchemaCompact ufsc = dr.tryGetUfs();
genrap.ufn.intf.types.UFSchema ufs = null;
if (ufsc != null) {
ufs = genrap.ufn.UFNFactory.create().uncompactify(ufsc);
}
else {
ufs = UFNHelpers.getEmptySchema(DocumentApplier.getServer(owner.doc));
}
// An embedded compact ODDL is expanded to get its ER schema. Without one, the ER schema is empty.
genrap.odl.intf.types.erschema.ODDLCompact odc = dr.tryGetOddl();
genrap.odl.intf.types.erschema.ERSchema schema = null;
if (odc != null) {
schema = genrap.odl.ODLFactory.create().expand(odc).getEr();
}
else {
schema = ERSchema.create(genrap.odl.intf.types.erschema.EntityDefs.EMPTY,genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY,genrap.odl.intf.types.erschema.FunctionDefs.EMPTY);
}
LogicApplier logicApplier = owner.createLogicApplier();
genrap.odl.intf.types.datatypes.LimitedTreeData emptyLimitedTreeData = genrap.odl.intf.types.datatypes.LimitedTreeData.create(genrap.odl.intf.types.datatypes.TreeData.EMPTY,genrap.odl.intf.types.datatypes.TreeDataLimits.EMPTY);
// Unlike openFile, the ODDL-in-UFS component is not refreshed afterwards; the other components and
// the actions are.
logicApplier.getMM().initState(dr.getRpt(),emptyLimitedTreeData,ufs,true,schema,sdd,vf,getIsRenderingInProgress());
owner.doc = owner.doc.setLogic(logicApplier.dispose());
owner.updateUFSCompFromLogic(owner.doc.getLogic());
owner.updateOutlineCompFromLogic(owner.doc.getLogic());
owner.updateCondSelFromLogic();
owner.updateActionsEnabled(); }
/// <summary>
/// Stores the new ODDL value and always runs the UFN change check, then refreshes the ODDL view in
/// the UFS component and the actions.
/// </summary>
public virtual void setODDL(genrap.logic.intf.appliers.ODDLState state,genrap.logic.intf.appliers.ODDLValue oddlVal) {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
genrap.logic.intf.appliers.DocumentStore store = option.getStore();
{genrap.logic.intf.appliers.ODDLValue oldOddl = store.getOddlValue();
store = store.setOddlValue(oddlVal);
option = option.setStore(store);
owner.doc = owner.doc.setDocument(option);
// The old value is captured before the store is replaced, so the check compares the value before
// and after.
setUnfChangedIfNeeded(true,oldOddl,oddlVal);}
owner.updateODDLInUFSComp(owner.doc);
owner.updateActionsEnabled(); }
/// <summary>
/// Stores the new server state, then converts its server to the ufn form for the logic. The ODDL
/// and UFS components are refreshed from the result.
/// </summary>
public virtual void setServerState(genrap.logic.intf.appliers.ServerState state) {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
genrap.logic.intf.appliers.DocumentStore store = option.getStore();
store = store.setServerState(state);
option = option.setStore(store);
owner.doc = owner.doc.setDocument(option);
genrap.ufn.intf.types.DatabaseServerOption server = ServerHelpers.convertServer(state.getServer());
LogicApplier logicApplier = owner.createLogicApplier();
logicApplier.getMM().setServerOption(server);
owner.doc = owner.doc.setLogic(logicApplier.dispose());
owner.updateODDLInUFSComp(owner.doc);
owner.updateUFSCompFromLogic(owner.doc.getLogic());
owner.updateActionsEnabled(); }
/// <summary>
/// Replaces both the ODDL value and the server state in the store in one step. The UFN change check
/// runs only when checkChangedUfn is true.
/// </summary>
public virtual void setODDL(genrap.logic.intf.appliers.ServerState state,genrap.logic.intf.appliers.ODDLValue oddlVal,bool checkChangedUfn) {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
genrap.logic.intf.appliers.DocumentStore store = option.getStore();
{genrap.logic.intf.appliers.ODDLValue oldOddl = store.getOddlValue();
store = store.setOddlValue(oddlVal);
store = store.setServerState(state);
option = option.setStore(store);
owner.doc = owner.doc.setDocument(option);
setUnfChangedIfNeeded(checkChangedUfn,oldOddl,oddlVal);}
owner.updateODDLInUFSComp(owner.doc);
owner.updateActionsEnabled(); }
/// <summary>
/// Runs the ODDL update with the UFN check first; the UFS schema is then replaced in the logic and
/// the UFS component is refreshed.
/// </summary>
public virtual void setODDLAndUFS(genrap.logic.intf.appliers.ServerState state,genrap.logic.intf.appliers.ODDLValue value,genrap.ufn.intf.types.UFSchema ufs) {
setODDL(state,value,true);
owner.setUFS(ufs); }
/// <summary>
/// Same as setODDLAndUFS, with the query arguments set between the ODDL update and the UFS
/// replacement.
/// </summary>
public virtual void setODDLAndUFSAndArgs(genrap.logic.intf.appliers.ServerState state,genrap.logic.intf.appliers.ODDLValue oddlValue,
  genrap.odl.intf.types.query.RSQueryArgs args,genrap.ufn.intf.types.UFSchema ufs) {
setODDLAndArgs(state,oddlValue,args,true);
owner.setUFS(ufs); }
/// <summary>
/// Does nothing when no report document is open. Changes only the association flag and leaves the
/// changed flag alone.
/// </summary>
public virtual void setIsAssociated(bool value) {
genrap.logic.intf.appliers.Document doc = owner.doc.getDocument().tryGetDocument();
if (doc == null) {
return;
}
owner.doc = owner.doc.setDocument(owner.doc.getDocument().setDocument(doc.setIsAssociate(value))); }
/// <summary>
/// Marks the document changed unless it was unassociated and stays so. Example: true to false or
/// false to true marks it; false to false does not.
/// </summary>
public virtual void setIsAssociatedWithChangeDocument(bool value) {
genrap.logic.intf.appliers.Document doc = owner.doc.getDocument().tryGetDocument();
if (doc == null) {
return;
}
bool isChanged = doc.getIsAssociate() || value;
setIsAssociated(value);
if (isChanged) {
setIsChangedDocument(true);
}
}
public virtual void setODDLAndArgs(genrap.logic.intf.appliers.ServerState state,genrap.logic.intf.appliers.ODDLValue oddlValue,
  genrap.odl.intf.types.query.RSQueryArgs args,bool checkChangedUfn) {
setODDL(state,oddlValue,checkChangedUfn);
setODDLArgs(args); }
/// <summary>
/// Argument merging happens only for a non-empty list; the logic command then runs through
/// logicCmd, which refreshes every component.
/// </summary>
public virtual void externalDrag(genrap.odl.intf.types.query.RSQueryArgs argsToSet,genrap.logic.intf.appliers.LogicCmd logicCmd) {
if (argsToSet.size() > 0) {
setArgsToSet(argsToSet);
}
this.logicCmd(logicCmd); }
/// <summary>
/// Behaves exactly like externalDrag.
/// </summary>
public virtual void pasteWithParam(genrap.odl.intf.types.query.RSQueryArgs argsToSet,genrap.logic.intf.appliers.LogicCmd logicCmd) {
if (argsToSet.size() > 0) {
setArgsToSet(argsToSet);
}
this.logicCmd(logicCmd); }
/// <summary>
/// Merges the given arguments into the open document, replacing stored ones of the same name and
/// appending the new ones at the end. Example: stored a, b, c with b, d to set gives a, c, b, d.
/// </summary>
private void setArgsToSet(genrap.odl.intf.types.query.RSQueryArgs argsToSet) {
genrap.logic.intf.appliers.Document doc = owner.doc.getDocument().tryGetDocument();
if (doc != null) {
genrap.odl.intf.types.query.RSQueryArgs args = doc.getQueryArgs();
args = owner.removeOldArgValues(args,owner.getArgsToUpdate(argsToSet));
args = args.concat(argsToSet);
setODDLArgs(args);
}
// Whether or not a document is open, the logic is told which argument names to update, and the
// cond-sel component is refreshed.
LogicApplier logicApplier = owner.createLogicApplier();
logicApplier.getMM().addArgsToUpdate(owner.getArgsToUpdate(argsToSet));
owner.doc = owner.doc.setLogic(logicApplier.dispose());
owner.updateCondSelFromLogic(); }
/// <summary>
/// Sets the arguments first, then updates which arguments and prompts the logic should use. The
/// change flags are raised as in logicCmd, but no component or action refresh follows.
/// </summary>
public virtual void setODDLArgsAndParams(genrap.odl.intf.types.query.RSQueryArgs args,genrap.logic.intf.types.ArgNamesDict argsToUpdate,
genrap.logic.intf.types.ArgNamesDict argsNotToUpdate,genrap.logic.intf.appliers.ODDLParams @params,
  genrap.logic.intf.types.PromptChangesDict promptChanges) {
genrap.logic.intf.appliers.LogicDoc oldDoc = owner.doc.getLogic();
setODDLArgs(args);
LogicApplier logicApplier = owner.createLogicApplier();
genrap.logic.intf.appliers.LogicCmd.MMIntf mm = logicApplier.getMM();
mm.updateArgsAndPromptingSettings(argsToUpdate,argsNotToUpdate,@params.getQparams(),@params.getVparams(),promptChanges);
genrap.logic.intf.appliers.LogicDoc newDoc = logicApplier.dispose();
owner.doc = owner.doc.setLogic(newDoc);
if (hasDocumentChanged(oldDoc,newDoc)) {
setIsChangedDocument(true);
}
if (hasUfnChanged(oldDoc,newDoc)) {
setIsChangedUfn(true);
} }
/// <summary>
/// Sets the arguments, then removes the listed names from the logic's set to update, and refreshes
/// only the actions.
/// </summary>
public virtual void setODDLArgsAndArgsNotToUpdate(genrap.odl.intf.types.query.RSQueryArgs args,
  genrap.logic.intf.types.ArgNamesDict argsNotToUpdate) {
setODDLArgs(args);
LogicApplier logicApplier = owner.createLogicApplier();
logicApplier.getMM().removeArgsToUpdate(argsNotToUpdate);
owner.doc = owner.doc.setLogic(logicApplier.dispose());
owner.updateActionsEnabled(); }
/// <summary>
/// Passes the flags to the logic and refreshes the actions; no component is rebuilt.
/// </summary>
public virtual void setVisualFlags(genrap.config.VisualFlags value) {
LogicApplier logicApplier = owner.createLogicApplier();
logicApplier.getMM().setVisualFlags(value);
owner.doc = owner.doc.setLogic(logicApplier.dispose());
owner.updateActionsEnabled(); }
/// <summary>
/// Runs the command on the UFS component alone; the logic and the other components are not touched.
/// </summary>
public virtual void ufsCompCmd(genrap.logic.intf.appliers.UFSCompCmd cmd) {
UFSCompApplier ufsCompApplier = owner.createUFSCompApplier();
genrap.logic.intf.appliers.UFSCompCmd.MMConv.asSimple(ufsCompApplier.getMM()).invoke(cmd);
owner.doc = owner.doc.setUfsComp(ufsCompApplier.dispose()); }
public virtual void condSelCmd(genrap.logic.intf.appliers.CondSelCompCmd cmd) {
CondSelCompApplier condSelCompApplier = owner.createCondSelCompApplier();
genrap.logic.intf.appliers.CondSelCompCmd.MMConv.asSimple(condSelCompApplier.getMM()).invoke(cmd);
owner.doc = owner.doc.setCondSel(condSelCompApplier.dispose()); }
public virtual void outlineCompCmd(genrap.logic.intf.appliers.OutlineCompCmd cmd) {
OutlineCompApplier outlineCompApplier = owner.createOutlineCompApplier();
genrap.logic.intf.appliers.OutlineCompCmd.MMConv.asSimple(outlineCompApplier.getMM()).invoke(cmd);
owner.doc = owner.doc.setOutline(outlineCompApplier.dispose()); }
/// <summary>
/// Stores a new ODDL value and optionally runs the UFN change check, then refreshes the ODDL view
/// in the UFS component and the actions.
/// </summary>
public virtual void setODDLValue(genrap.logic.intf.appliers.ODDLValue value,bool checkChangedUfn) {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
genrap.logic.intf.appliers.DocumentStore store = option.getStore();
{genrap.logic.intf.appliers.ODDLValue oldOddl = store.getOddlValue();
store = store.setOddlValue(value);
option = option.setStore(store);
owner.doc = owner.doc.setDocument(option);
setUnfChangedIfNeeded(checkChangedUfn,oldOddl,value);}
owner.updateODDLInUFSComp(owner.doc);
updateActions(); }
/// <summary>
/// Changes only the ODDL state inside the server state. No UFN check is made, because the ODDL
/// value is not touched.
/// </summary>
public virtual void setODDLState(genrap.logic.intf.appliers.ODDLState state) {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
genrap.logic.intf.appliers.DocumentStore store = option.getStore();
genrap.logic.intf.appliers.ServerState serverState = store.getServerState();
serverState = serverState.setOddlState(state);
store = store.setServerState(serverState);
option = option.setStore(store);
owner.doc = owner.doc.setDocument(option);
owner.updateODDLInUFSComp(owner.doc);
updateActions(); }
/// <summary>
/// The state is written before the value, and the value update always runs the UFN change check.
/// </summary>
public virtual void setODDLStateAndValue(genrap.logic.intf.appliers.ODDLState state,genrap.logic.intf.appliers.ODDLValue value) {
setODDLState(state);
setODDLValue(value,true); }
public virtual void setODDLStateValueAndArgs(genrap.logic.intf.appliers.ODDLState state,genrap.logic.intf.appliers.ODDLValue value,
genrap.odl.intf.types.query.RSQueryArgs args) {
setODDLStateAndValue(state,value);
setODDLArgs(args); }
/// <summary>
/// Stores the ODDL value built from the edited schema and index and replaces the UFS schema. No UFN
/// change check is made for the ODDL value.
/// </summary>
public virtual void setMetadataEditorResult(genrap.odl.intf.types.erschema.AppODDLSchema schema,
  genrap.odl.intf.types.erschema.ODDLIndex index,genrap.ufn.intf.types.UFSchema ufs,
  genrap.logic.intf.appliers.RSQueryArgsOption argsToUpdate) {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
genrap.logic.intf.appliers.DocumentStore store = option.getStore();
genrap.logic.intf.appliers.ODDLValue oddlDesc = genrap.logic.intf.appliers.ODDLValue.create(schema,index);
store = store.setOddlValue(oddlDesc);
option = option.setStore(store);
owner.doc = owner.doc.setDocument(option);
// setUFS refreshes the UFS component from the logic first; the ODDL view is refreshed at the end,
// after any arguments are set.
owner.setUFS(ufs);
// Args sets the given arguments, None leaves them as they are, and any other option throws.
if (argsToUpdate.isArgs()) {
setODDLArgs(argsToUpdate.asArgs());
}
else if (argsToUpdate.isNone()) {
;
}
else {
throw Err.errM(argsToUpdate);
}
owner.updateODDLInUFSComp(owner.doc); }
public virtual void updateActions() {
owner.updateActionsEnabled(); }
/// <summary>
/// Changes only the retrieving state inside the server state, then refreshes the ODDL view in the
/// UFS component and the actions.
/// </summary>
public virtual void setRetrievingState(genrap.logic.intf.appliers.RetrievingState rState) {
genrap.logic.intf.appliers.DocumentOption option = owner.doc.getDocument();
genrap.logic.intf.appliers.DocumentStore store = option.getStore();
genrap.logic.intf.appliers.ServerState serverState = store.getServerState();
serverState = serverState.setRetrState(rState);
store = store.setServerState(serverState);
option = option.setStore(store);
owner.doc = owner.doc.setDocument(option);
owner.updateODDLInUFSComp(owner.doc);
updateActions(); }
public virtual void setODDLValueAndArgs(genrap.logic.intf.appliers.ODDLValue value,genrap.odl.intf.types.query.RSQueryArgs args,bool checkChangedUfn) {
setODDLValue(value,checkChangedUfn);
setODDLArgs(args); }
/// <summary>
/// Raises the UFN changed flag only when checking is asked for, the settings store ODDL in the UFN
/// file, and the ODDL value differs under eq. It never clears the flag.
/// </summary>
private void setUnfChangedIfNeeded(bool checkChangedUfn,genrap.logic.intf.appliers.ODDLValue oldOddl,genrap.logic.intf.appliers.ODDLValue newOddl) {
if (checkChangedUfn) {
if (owner.stInfo.getStoreODDLInUfn() && !newOddl.eq(oldOddl)) {
setIsChangedUfn(true);
}
}
}
/// <summary>
/// Removes the named user-defined entities from the logic first, then stores the given server state
/// and ODDL value through setODDL.
/// </summary>
public virtual void removeUserDefEnts(genrap.logic.intf.appliers.StringArray names,genrap.logic.intf.appliers.ServerState state,
  genrap.logic.intf.appliers.ODDLValue value,bool checkChangedUfn) {
LogicApplier logicApplier = owner.createLogicApplier();
genrap.logic.intf.types.StringArray logicNames = new genrap.logic.intf.types.StringArray();
// Copies each name in order into the logic-side StringArray type that the logic applier takes.
for (int i = 0; i < names.size(); i++) logicNames = logicNames.add(names.get(i));
logicApplier.getMM().removeUserDefEnts(logicNames);
owner.doc = owner.doc.setLogic(logicApplier.dispose());
setODDL(state,value,checkChangedUfn); }
/// <summary>
/// Stores the outline selection first. If an expression id is given, a select-expression command
/// then runs through logicCmd, which refreshes all components and may set the changed flags.
/// </summary>
public virtual void setSelectedOtlineTreeNodes(genrap.outlinecomp.types.TreeNodePtr ptr,
  genrap.logic.intf.appliers.IdOption selectedExprId) {
OutlineCompApplier oApplier = owner.createOutlineCompApplier();
oApplier.getMM().setSelected(ptr);
owner.doc = owner.doc.setOutline(oApplier.dispose());
if (selectedExprId.isNone()) {
;
}
else if (selectedExprId.isId()) {
logicCmd(genrap.logic.intf.appliers.LogicCmd.createSelectExpression(selectedExprId.asId()));
}
else {
// Reached when the option is neither None nor Id.
throw Err.errM(selectedExprId);
}
}
}
}
}
