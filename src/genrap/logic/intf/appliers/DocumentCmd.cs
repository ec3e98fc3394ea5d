/*
 * Represents each document command as one immutable object whose integer kind, 0 to 35, decides
 * how its single payload field is read. Callers build commands through create* factories, or
 * through mk* helpers that first build the payload object, and every path ends in one of the two
 * private constructors. Readers test the kind with is* and take the payload out with the checked
 * as* casts. match, matchUnpack, ToString and MyMM.invoke all walk the same is* chain in kind
 * order. eq, Equals and GetHashCode give value equality with a lazily cached hash, and MMConv
 * converts between a whole-command handler (MM) and a per-kind handler (MMIntf).
 */
using System;

using genrap;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;

using genrap.odl.intf.types.erschema;
using genrap.logic.intf.types;
using genrap.reportschema;
using genrap.reportschema.fileFormat;
using genrap.reportschema.document;
using genrap.odl.intf.types.query;
using genrap.ufn.intf.types;
using genrap.config;
using genrap.outlinecomp.types;

namespace genrap.logic.intf.appliers
{
    /// <summary>
    /// Immutable tagged union: `variant` selects the kind (0 to 35) and `value` holds its payload.
    /// Every kind is spread over the factories, the is/as pairs, match, matchUnpack, ToString, both
    /// MMConv adapters and MMIntf, all keyed by the same integer. A new kind needs a fresh number
    /// and an entry in each of those places, or it falls into their final error branch.
    /// </summary>
    public class DocumentCmd : ImmObject
    {
        /// <summary>
        /// Hash used when a command has no payload, and stored in place of a computed hash of zero.
        /// Zero marks "not yet computed" in `hash`.
        /// </summary>
        private const int TYPE_HASH = -2120448513;
        /// <summary>
        /// Lazily computed hash cache; zero means not computed yet. It is not readonly, but each
        /// thread computes the same value from immutable fields, so a race only repeats the work.
        /// </summary>
        private int hash;
        /// <summary>
        /// Kind 21 has no payload, so one instance, built when the type is initialised, serves
        /// every close command. createClose and MyMMIntf.close both hand out this same reference,
        /// and all of them share its hash cache.
        /// </summary>
        private static readonly DocumentCmd CONST_CLOSE = new DocumentCmd(21);
        /// <summary>
        /// Kind 33 works the same way and is returned by createUpdateActions. A second call yields
        /// the identical object, so eq on two update-actions commands succeeds at its first
        /// identity check.
        /// </summary>
        private static readonly DocumentCmd CONST_UPDATEACTIONS = new DocumentCmd(33);
        /// <summary>
        /// Kind number read by every is* method. Only constructors of this class assign it, and
        /// each factory here passes a fixed literal from 0 to 35.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload typed as Object so that one field can hold any kind's data. It may be a command
        /// wrapper, a bare RSQueryArgs, LogicCmd, VisualFlags or similar object, or a boxed bool
        /// for kinds 2 to 5. It is null only for kinds 21 and 33, and the as* casts restore the
        /// static type.
        /// </summary>
        private readonly Object value;

        /// <summary>
        /// Used for kinds with no payload; `value` stays null, which eq and GetHashCode treat as a
        /// distinct case.
        /// </summary>
        private DocumentCmd(int variant)
        {
            // Starting at zero leaves the cache empty, so the first GetHashCode call computes the
            // value.
            this.hash = 0;
            this.variant = variant;
	    this.value = null;
        }

        /// <summary>
        /// Every payload kind must have a non-null value. The ensure fails here, at construction,
        /// so the as* accessors and ToString never see a null payload for these kinds.
        /// </summary>
        private DocumentCmd(int variant, Object value)
        {
            this.hash = 0;
            // Boxed booleans pass this check too, so a bool kind always carries a value.
            SchemaException.ensure(value != null);
            this.variant = variant;
	    // The caller's reference is stored as given and no copy is made here, so the command can
	    // only be as unchangeable as the payload object itself.
	    this.value = value;
        }

        /// <summary>
        /// Each create* factory fixes the variant number for its kind. The number must equal the
        /// one tested by the matching is* method, because nothing else ties them together.
        /// </summary>
        public static DocumentCmd createSetFilePath(SetFilePathCmd value){
            // Kind 0. A null SetFilePathCmd is rejected by the constructor's ensure. The check
            // covers only the wrapper object, not what it holds.
            return new DocumentCmd(0, value);
        }
        
        public static DocumentCmd createSetUfnFilePath(SetUfnFilePathCmd value){
            // Kind 1 gets the same wrapper check as kind 0, but with a SetUfnFilePathCmd payload.
            // isSetUfnFilePath tests the matching number 1.
            return new DocumentCmd(1, value);
        }
        
        /// <summary>
        /// The bool is boxed into `value`. asSetIsChangedDocument unboxes it, and eq compares boxed
        /// booleans by value through Equals.
        /// </summary>
        public static DocumentCmd createSetIsChangedDocument(bool value){
            // Kind 2. The cast boxes a new object each time, so two commands made from the same
            // bool hold different boxes that eq still treats as equal.
            return new DocumentCmd(2, (System.Boolean)value);
        }
        
        public static DocumentCmd createSetIsChangedUfn(bool value){
            // Kind 3 is boxed like kind 2. Only the kind number separates the four bool kinds,
            // because their payloads can be equal.
            return new DocumentCmd(3, (System.Boolean)value);
        }
        
        public static DocumentCmd createSetIsAssociated(bool value){
            // Kind 4. createSetIsAssociated(true) and createSetIsChangedUfn(true) hold equal
            // payloads but differ in variant, so eq returns false for them.
            return new DocumentCmd(4, (System.Boolean)value);
        }
        
        public static DocumentCmd createSetIsAssociatedWithChangeDocument(bool value){
            // Kind 5 is the last of the four bool kinds, 2 to 5, that ToString prints as
            // lower-case true or false.
            return new DocumentCmd(5, (System.Boolean)value);
        }
        
        public static DocumentCmd createSetServerState(SetServerStateCmd value){
            // Kind 6 wraps a SetServerStateCmd. mkSetServerState builds that wrapper from a bare
            // ServerState.
            return new DocumentCmd(6, value);
        }
        
        public static DocumentCmd createSetODDL(SetODDLValueCmd value){
            // Kind 7 uses SetODDLValueCmd as its payload type, while kind 18 uses
            // SetSimplyODDLValueCmd. The as* casts depend on each number keeping its own type.
            return new DocumentCmd(7, value);
        }
        
        public static DocumentCmd createSetMetadataEditorResult(SetMetadataEditorResult value){
            // Kind 8. MyMM reads its payload back through four getters: schema, index, ufs and
            // argsToUpdate.
            return new DocumentCmd(8, value);
        }
        
        public static DocumentCmd createSetODDLAndUFS(SetODDLAndUFSCmd value){
            // Kind 9 pairs the ODDL value with a UFSchema. Kind 13 adds query arguments to the
            // same pair.
            return new DocumentCmd(9, value);
        }
        
        public static DocumentCmd createSetODDLArgs(RSQueryArgs value){
            // Kind 10 stores the RSQueryArgs itself rather than a command wrapper. asSetODDLArgs
            // therefore returns the very object passed in, and this kind has no mk* helper.
            return new DocumentCmd(10, value);
        }
        
        public static DocumentCmd createSetODDLArgsAndArgsNotToUpdate(SetODDLArgsAndArgsNotToUpdate value){
            return new DocumentCmd(11, value);
        }
        
        public static DocumentCmd createSetODDLAndArgs(ODDLAndArgs value){
            // Kind 12 uses ODDLAndArgs as its payload type. MyMM reads the value from it through
            // getOddlValue rather than getValue.
            return new DocumentCmd(12, value);
        }
        
        public static DocumentCmd createSetODDLAndUFSAndArgs(SetODDLAndUFSAndArgsCmd value){
            return new DocumentCmd(13, value);
        }
        
        public static DocumentCmd createSetODDLArgsAndParams(SetODDLArgsAndParams value){
            return new DocumentCmd(14, value);
        }
        
        public static DocumentCmd createSetODDLState(SetODDLStateCmd value){
            return new DocumentCmd(15, value);
        }
        
        public static DocumentCmd createSetODDLStateAndValue(SetODDLStateAndValueCmd value){
            // Kind 16 carries an ODDLState rather than the ServerState used by kinds 6, 7 and 9.
            return new DocumentCmd(16, value);
        }
        
        public static DocumentCmd createSetODDLStateValueAndArgs(SetODDLStateValueAndArgsCmd value){
            // Kind 17 extends kind 16 with RSQueryArgs. Its payload hands back state, value and
            // args through three getters.
            return new DocumentCmd(17, value);
        }
        
        public static DocumentCmd createSetODDLValue(SetSimplyODDLValueCmd value){
            // Kind 18 wraps SetSimplyODDLValueCmd, which is a different type from the
            // SetODDLValueCmd of kind 7 even though both are built from an ODDLValue and a flag.
            return new DocumentCmd(18, value);
        }
        
        public static DocumentCmd createSetODDLValueAndArgs(SetODDLValueAndArgsCmd value){
            return new DocumentCmd(19, value);
        }
        
        public static DocumentCmd createSetRetrievingState(SetRetrievingStateCmd value){
            // Kind 20. Kind 21 follows with no payload, so payload kinds resume at 22 with
            // createOpenFile.
            return new DocumentCmd(20, value);
        }
        
        /// <summary>
        /// Returns the shared static field instead of building a new command.
        /// </summary>
        public static DocumentCmd createClose(){
            return CONST_CLOSE;
        }
        
        public static DocumentCmd createOpenFile(OpenFile value){
            // Kind 22. The three open commands use three distinct payload types, OpenFile,
            // OpenOldFile and OpenUfnFile, each recognised by its own is* test.
            return new DocumentCmd(22, value);
        }
        
        public static DocumentCmd createOpenOldFile(OpenOldFile value){
            // Kind 23 takes a DataReport in place of the GenrapGrs used by kind 22.
            return new DocumentCmd(23, value);
        }
        
        public static DocumentCmd createOpenUfnFile(OpenUfnFile value){
            // Kind 24 carries a UFSchemaCompact and a path.
            return new DocumentCmd(24, value);
        }
        
        public static DocumentCmd createExternalDrag(ExternalDrag value){
            return new DocumentCmd(25, value);
        }
        
        public static DocumentCmd createPasteWithParam(PasteWithParam value){
            return new DocumentCmd(26, value);
        }
        
        public static DocumentCmd createLogicCmd(LogicCmd value){
            // Kinds 27 to 30 and kind 32 store the given object directly, like kind 10. A null
            // argument is therefore rejected by the constructor before any command exists.
            return new DocumentCmd(27, value);
        }
        
        public static DocumentCmd createSetVisualFlags(VisualFlags value){
            return new DocumentCmd(28, value);
        }
        
        public static DocumentCmd createUfsCompCmd(UFSCompCmd value){
            return new DocumentCmd(29, value);
        }
        
        public static DocumentCmd createOutlineCompCmd(OutlineCompCmd value){
            return new DocumentCmd(30, value);
        }
        
        public static DocumentCmd createSetSelectedOtlineTreeNodes(SetSelectedOutlineTreeNodeCmd value){
            // Kind 31 wraps a tree node pointer and an IdOption. MyMM reads them back with
            // getNodesPtr and getSelectedExprId.
            return new DocumentCmd(31, value);
        }
        
        public static DocumentCmd createCondSelCmd(CondSelCompCmd value){
            // Kind 32. The next number, 33, belongs to the payload-less kind reached through
            // createUpdateActions.
            return new DocumentCmd(32, value);
        }
        
        /// <summary>
        /// Returns the shared static field instead of building a new command.
        /// </summary>
        public static DocumentCmd createUpdateActions(){
            return CONST_UPDATEACTIONS;
        }
        
        public static DocumentCmd createInsertInitReport(InsertInitReportDocCmd value){
            // Kind 34. Its payload is an InsertInitReportDocCmd, which mkInsertInitReport builds
            // from an InitReport, a SimpleDataDict and VisualFlags.
            return new DocumentCmd(34, value);
        }

        public static DocumentCmd createRemoveUserDefEnts(RemoveUserDefEntsCmd value){
            // Kind 35 is the highest number in use. A new kind would take 36 and then need its is*
            // test added to every dispatch chain below.
            return new DocumentCmd(35, value);
        }

        /// <summary>
        /// The mk* helpers build the payload object and wrap it in one step. The resulting command
        /// equals the one from the create* call given the same payload.
        /// </summary>
        public static DocumentCmd mkSetFilePath(FSPath pathOrNull){ 
            // The constructor's non-null check applies to whatever SetFilePathCmd.create returns,
            // not to pathOrNull itself.
            return createSetFilePath(SetFilePathCmd.create(pathOrNull));  
        }

        /// <summary>
        /// Null is passed on to SetUfnFilePathCmd.create, as the parameter name allows.
        /// </summary>
        public static DocumentCmd mkSetUfnFilePath(FSPath pathOrNull){ 
            return createSetUfnFilePath(SetUfnFilePathCmd.create(pathOrNull));  
        }

        public static DocumentCmd mkSetServerState(ServerState state){ 
            // Builds the same command that MyMMIntf.setServerState builds, but returns it instead
            // of passing it to a handler.
            return createSetServerState(SetServerStateCmd.create(state));
        }

        public static DocumentCmd mkSetODDL(ServerState state, ODDLValue value, bool checkChangedUfn){
            // The order state, value, checkChangedUfn is kept through SetODDLValueCmd.create,
            // MMIntf.setODDL and the getters MyMM reads. Reordering in one place alone would break
            // the round trip between the adapters.
            return createSetODDL(SetODDLValueCmd.create(state, value, checkChangedUfn));
        }

        public static DocumentCmd mkSetMetadataEditorResult(AppODDLSchema schema, ODDLIndex index, UFSchema ufs, RSQueryArgsOption argsToUpdate){
            return createSetMetadataEditorResult(SetMetadataEditorResult.create(schema, index, ufs, argsToUpdate));
        }

        public static DocumentCmd mkSetODDLAndUFS(ServerState state, ODDLValue value, UFSchema ufs) {
            // Same triple as kind 9's payload: state, value and ufs.
            return createSetODDLAndUFS(SetODDLAndUFSCmd.create(state, value, ufs));
        }

        public static DocumentCmd mkSetODDLArgsAndArgsNotToUpdate(RSQueryArgs args, ArgNamesDict argsNotToUpdate) {
            return createSetODDLArgsAndArgsNotToUpdate(SetODDLArgsAndArgsNotToUpdate.create(args, argsNotToUpdate));
        }

        public static DocumentCmd mkSetODDLAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args, bool checkChangedUfn){
            // The parameter order state, oddlValue, args, checkChangedUfn matches
            // MMIntf.setODDLAndArgs, and MyMM reads the value back as getOddlValue.
            return createSetODDLAndArgs(ODDLAndArgs.create(state, oddlValue, args, checkChangedUfn));
        }

        public static DocumentCmd mkSetODDLAndUFSAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args, UFSchema ufs) {
            return createSetODDLAndUFSAndArgs(SetODDLAndUFSAndArgsCmd.create(state, oddlValue, args, ufs));
        }

        public static DocumentCmd mkSetODDLArgsAndParams(RSQueryArgs args, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, ODDLParams @params, PromptChangesDict promptChange){
            // Five inputs go into one SetODDLArgsAndParams. MyMM later passes them back in this
            // same order: args, argsToUpdate, argsNotToUpdate, params, promptChange.
            return createSetODDLArgsAndParams(SetODDLArgsAndParams.create(args, argsToUpdate, argsNotToUpdate, @params, promptChange));
        }

        public static DocumentCmd mkSetODDLState(ODDLState state) {
            // This helper, mkSetODDLStateAndValue and mkSetODDLStateValueAndArgs build kinds 15,
            // 16 and 17. Each adds one more field after the ODDLState.
            return createSetODDLState(SetODDLStateCmd.create(state));
        }

        public static DocumentCmd mkSetODDLStateAndValue(ODDLState state, ODDLValue value){
            return createSetODDLStateAndValue(SetODDLStateAndValueCmd.create(state, value));
        }

        public static DocumentCmd mkSetODDLStateValueAndArgs(ODDLState state, ODDLValue value, RSQueryArgs args) {
            return createSetODDLStateValueAndArgs(SetODDLStateValueAndArgsCmd.create(state, value, args));
        }

        public static DocumentCmd mkSetODDLValue(ODDLValue value, bool checkChangedUfn){
            // Kind 18 takes no server state, unlike kind 7 built by mkSetODDL. Both carry the
            // checkChangedUfn flag.
            return createSetODDLValue(SetSimplyODDLValueCmd.create(value, checkChangedUfn));
        }

        public static DocumentCmd mkSetODDLValueAndArgs(ODDLValue value, RSQueryArgs args, bool checkChangedUfn){
            return createSetODDLValueAndArgs(SetODDLValueAndArgsCmd.create(value, args, checkChangedUfn));
        }

        public static DocumentCmd mkSetRetrievingState(RetrievingState rState) {
            // The argument is named rState here, and MyMM reads it back through getRState.
            return createSetRetrievingState(SetRetrievingStateCmd.create(rState));
        }

        public static DocumentCmd mkOpenFile(GenrapGrs grs, FSPathOption path, SimpleDataDict sdd, DatabaseServerResult dsr, VisualFlags vf) {
            // Here path is an FSPathOption, whereas mkOpenOldFile and mkOpenUfnFile take a plain
            // FSPath.
            return createOpenFile(OpenFile.create(grs, path, sdd, dsr, vf));
        }

        public static DocumentCmd mkOpenOldFile(DataReport dataReport, FSPath path, SimpleDataDict sdd, VisualFlags vf){
            // OpenOldFile.create takes no DatabaseServerResult, unlike the payload built by
            // mkOpenFile.
            return createOpenOldFile(OpenOldFile.create(dataReport, path, sdd, vf));
        }

        public static DocumentCmd mkOpenUfnFile(UFSchemaCompact ufn, FSPath path){ 
            // The ufn argument is a UFSchemaCompact, and the path is a plain FSPath.
            return createOpenUfnFile(OpenUfnFile.create(ufn, path));
        }

        public static DocumentCmd mkExternalDrag(RSQueryArgs argsToSet, LogicCmd logicCmd){
            // ExternalDrag and PasteWithParam take the same two inputs but produce different
            // kinds, 25 and 26. Only the kind tells a handler which of the two actions it
            // received.
            return createExternalDrag(ExternalDrag.create(argsToSet, logicCmd));
        }

        public static DocumentCmd mkPasteWithParam(RSQueryArgs argsToSet, LogicCmd logicCmd){ 
            return createPasteWithParam(PasteWithParam.create(argsToSet, logicCmd));
        }

        public static DocumentCmd mkSetSelectedOtlineTreeNodes(TreeNodePtr nodesPtr, IdOption selectedExprId){
            // Builds kind 31 from a node pointer and an IdOption.
            return createSetSelectedOtlineTreeNodes(SetSelectedOutlineTreeNodeCmd.create(nodesPtr, selectedExprId));
        }

        public static DocumentCmd mkInsertInitReport(InitReport initReport, SimpleDataDict sdd, VisualFlags vf){
            return createInsertInitReport(InsertInitReportDocCmd.create(initReport, sdd, vf));
        }

        public static DocumentCmd mkRemoveUserDefEnts(StringArray names, ServerState state, ODDLValue value, bool checkChangedUfn) {
            // Kind 35 pairs a list of names with the same state, value and flag that kind 7
            // carries.
            return createRemoveUserDefEnts(RemoveUserDefEntsCmd.create(names, state, value, checkChangedUfn));
        }

        /// <summary>
        /// Each as* method checks the variant before casting. Asking for the wrong kind fails with
        /// SchemaException instead of an InvalidCastException or a wrong reinterpretation.
        /// </summary>
        public virtual bool isSetFilePath(){return variant == 0;}
        /// <summary>
        /// For variant 0 the cast always succeeds, because only createSetFilePath produces that
        /// number and it accepts only a SetFilePathCmd.
        /// </summary>
        public virtual SetFilePathCmd asSetFilePath(){ SchemaException.ensure(isSetFilePath()); return (SetFilePathCmd)this.value; }

        public virtual bool isSetUfnFilePath (){ return variant == 1; }
        public virtual SetUfnFilePathCmd asSetUfnFilePath (){ SchemaException.ensure(isSetUfnFilePath ()); return (SetUfnFilePathCmd)this.value; }

	public virtual bool isSetIsChangedDocument (){ return variant == 2; }
        /// <summary>
        /// Unboxes the stored System.Boolean. The constructor guarantees it is non-null for this
        /// kind.
        /// </summary>
        public virtual bool asSetIsChangedDocument (){ SchemaException.ensure(isSetIsChangedDocument ()); return (System.Boolean)this.value; }

        public virtual bool isSetIsChangedUfn (){ return variant == 3; }
        /// <summary>
        /// Unboxing needs the stored object to be a System.Boolean. Kinds 2 to 5 are only built
        /// from bool arguments, so this holds for each of them.
        /// </summary>
        public virtual bool asSetIsChangedUfn (){ SchemaException.ensure(isSetIsChangedUfn ()); return (System.Boolean)this.value; }

        public virtual bool isSetIsAssociated (){ return variant == 4; }
        public virtual bool asSetIsAssociated (){ SchemaException.ensure(isSetIsAssociated ()); return (System.Boolean)this.value; }

        public virtual bool isSetIsAssociatedWithChangeDocument (){ return variant == 5; }
        public virtual bool asSetIsAssociatedWithChangeDocument (){ SchemaException.ensure(isSetIsAssociatedWithChangeDocument ()); return (System.Boolean)this.value; }

        public virtual bool isSetServerState (){ return variant == 6; }
        public virtual SetServerStateCmd asSetServerState (){ SchemaException.ensure(isSetServerState ()); return (SetServerStateCmd)this.value; }

        public virtual bool isSetODDL (){ return variant == 7; }
        public virtual SetODDLValueCmd asSetODDL (){ SchemaException.ensure(isSetODDL ()); return (SetODDLValueCmd)this.value; }

        public virtual bool isSetMetadataEditorResult (){ return variant == 8; }
        public virtual SetMetadataEditorResult asSetMetadataEditorResult (){ SchemaException.ensure(isSetMetadataEditorResult ()); return (SetMetadataEditorResult)this.value; }

        public virtual bool isSetODDLAndUFS (){ return variant == 9; }
        public virtual SetODDLAndUFSCmd asSetODDLAndUFS (){ SchemaException.ensure(isSetODDLAndUFS ()); return (SetODDLAndUFSCmd)this.value; }

        public virtual bool isSetODDLArgs (){ return variant == 10; }
        /// <summary>
        /// Returns the stored reference itself, not a copy, so the caller sees the same RSQueryArgs
        /// that was given to createSetODDLArgs.
        /// </summary>
        public virtual RSQueryArgs asSetODDLArgs(){ SchemaException.ensure(isSetODDLArgs()); return (RSQueryArgs)this.value; }

        public virtual bool isSetODDLArgsAndArgsNotToUpdate (){ return variant == 11; }
        public virtual SetODDLArgsAndArgsNotToUpdate asSetODDLArgsAndArgsNotToUpdate(){ SchemaException.ensure(isSetODDLArgsAndArgsNotToUpdate()); return (SetODDLArgsAndArgsNotToUpdate)this.value; }

        public virtual bool isSetODDLAndArgs (){ return variant == 12; }
        public virtual ODDLAndArgs asSetODDLAndArgs(){ SchemaException.ensure(isSetODDLAndArgs()); return (ODDLAndArgs)this.value; }

        public virtual bool isSetODDLAndUFSAndArgs (){ return variant == 13; }
        public virtual SetODDLAndUFSAndArgsCmd asSetODDLAndUFSAndArgs(){ SchemaException.ensure(isSetODDLAndUFSAndArgs()); return (SetODDLAndUFSAndArgsCmd)this.value; }

        public virtual bool isSetODDLArgsAndParams(){ return variant == 14; }
        public virtual SetODDLArgsAndParams asSetODDLArgsAndParams(){ SchemaException.ensure(isSetODDLArgsAndParams()); return (SetODDLArgsAndParams)this.value; }

        public virtual bool isSetODDLState (){ return variant == 15; }
        public virtual SetODDLStateCmd asSetODDLState(){ SchemaException.ensure(isSetODDLState()); return (SetODDLStateCmd)this.value; }

        public virtual bool isSetODDLStateAndValue (){ return variant == 16; }
        public virtual SetODDLStateAndValueCmd asSetODDLStateAndValue(){ SchemaException.ensure(isSetODDLStateAndValue()); return (SetODDLStateAndValueCmd)this.value; }

        public virtual bool isSetODDLStateValueAndArgs (){ return variant == 17; }
        public virtual SetODDLStateValueAndArgsCmd asSetODDLStateValueAndArgs(){ SchemaException.ensure(isSetODDLStateValueAndArgs()); return (SetODDLStateValueAndArgsCmd)this.value; }

        public virtual bool isSetODDLValue (){ return variant == 18; }
        public virtual SetSimplyODDLValueCmd asSetODDLValue(){ SchemaException.ensure(isSetODDLValue()); return (SetSimplyODDLValueCmd)this.value; }

        public virtual bool isSetODDLValueAndArgs (){ return variant == 19; }
        public virtual SetODDLValueAndArgsCmd asSetODDLValueAndArgs(){ SchemaException.ensure(isSetODDLValueAndArgs()); return (SetODDLValueAndArgsCmd)this.value; }

        public virtual bool isSetRetrievingState (){ return variant == 20; }
        public virtual SetRetrievingStateCmd asSetRetrievingState(){ SchemaException.ensure(isSetRetrievingState()); return (SetRetrievingStateCmd)this.value; }

        /// <summary>
        /// Close has no payload, so it has no as* accessor.
        /// </summary>
        public virtual bool isClose (){ return variant == 21; }

        public virtual bool isOpenFile (){ return variant == 22; }
        public virtual OpenFile asOpenFile(){ SchemaException.ensure(isOpenFile()); return (OpenFile)this.value; }

        public virtual bool isOpenOldFile (){ return variant == 23; }
        public virtual OpenOldFile asOpenOldFile(){ SchemaException.ensure(isOpenOldFile()); return (OpenOldFile)this.value; }

        public virtual bool isOpenUfnFile (){ return variant == 24; }
        public virtual OpenUfnFile asOpenUfnFile(){ SchemaException.ensure(isOpenUfnFile()); return (OpenUfnFile)this.value; }

        public virtual bool isExternalDrag (){ return variant == 25; }
        public virtual ExternalDrag asExternalDrag(){ SchemaException.ensure(isExternalDrag()); return (ExternalDrag)this.value; }

        public virtual bool isPasteWithParam (){ return variant == 26; }
        public virtual PasteWithParam asPasteWithParam(){ SchemaException.ensure(isPasteWithParam()); return (PasteWithParam)this.value; }

        public virtual bool isLogicCmd (){ return variant == 27; }
        /// <summary>
        /// The payload of kind 27 is the LogicCmd itself. This is separate from the LogicCmd held
        /// inside the ExternalDrag and PasteWithParam payloads.
        /// </summary>
        public virtual LogicCmd asLogicCmd(){ SchemaException.ensure(isLogicCmd()); return (LogicCmd)this.value; }

        public virtual bool isSetVisualFlags (){ return variant == 28; }
	/// <summary>
	/// The payload of kind 28 is the VisualFlags object itself. OpenFile, OpenOldFile and
	/// InsertInitReportDocCmd also carry VisualFlags, but only inside their own payloads.
	/// </summary>
	public virtual VisualFlags asSetVisualFlags(){ SchemaException.ensure(isSetVisualFlags()); return (VisualFlags)this.value; }

        public virtual bool isUfsCompCmd (){ return variant == 29; }
        public virtual UFSCompCmd asUfsCompCmd(){ SchemaException.ensure(isUfsCompCmd()); return (UFSCompCmd)this.value; }

        public virtual bool isOutlineCompCmd (){ return variant == 30; }
        public virtual OutlineCompCmd asOutlineCompCmd(){ SchemaException.ensure(isOutlineCompCmd()); return (OutlineCompCmd)this.value; }

        public virtual bool isSetSelectedOtlineTreeNodes (){ return variant == 31; }
        public virtual SetSelectedOutlineTreeNodeCmd asSetSelectedOtlineTreeNodes(){ SchemaException.ensure(isSetSelectedOtlineTreeNodes()); return (SetSelectedOutlineTreeNodeCmd)this.value; }

        public virtual bool isCondSelCmd (){ return variant == 32; }
        public virtual CondSelCompCmd asCondSelCmd(){ SchemaException.ensure(isCondSelCmd()); return (CondSelCompCmd)this.value; }

        /// <summary>
        /// UpdateActions has no payload, so it has no as* accessor.
        /// </summary>
        public virtual bool isUpdateActions (){ return variant == 33; }

        public virtual bool isInsertInitReport(){ return variant == 34; }
        public virtual InsertInitReportDocCmd asInsertInitReport(){ SchemaException.ensure(isInsertInitReport()); return (InsertInitReportDocCmd)this.value; }

        public virtual bool isRemoveUserDefEnts() {return variant == 35 ; }
        public virtual RemoveUserDefEntsCmd asRemoveUserDefEnts() { SchemaException.ensure(isRemoveUserDefEnts()); return (RemoveUserDefEntsCmd)this.value; }


        /// <summary>
        /// Checks only that the variant is one of the known kinds. Any other value throws through
        /// ocean.common.Err.errM with this command as context. Each branch tests one exact variant
        /// number, so the order of the branches does not change the result.
        /// </summary>
        public virtual void match(){
            // The chain runs in kind order starting at 0, so kind 35 takes 36 is* calls before its
            // branch is chosen. Every branch body is empty, so a known kind simply returns.
            if(isSetFilePath()){
            } else if(isSetUfnFilePath()){
            } else if(isSetIsChangedDocument()){
            } else if(isSetIsChangedUfn()){
            } else if(isSetIsAssociated()){
            } else if(isSetIsAssociatedWithChangeDocument()){
            } else if(isSetServerState()){
            } else if(isSetODDL()){
            } else if(isSetMetadataEditorResult()){
            } else if(isSetODDLAndUFS()){
            } else if(isSetODDLArgs()){
            } else if(isSetODDLArgsAndArgsNotToUpdate()){
            } else if(isSetODDLAndArgs()){
            } else if(isSetODDLAndUFSAndArgs()){
            } else if(isSetODDLArgsAndParams()){
            } else if(isSetODDLState()){
            } else if(isSetODDLStateAndValue()){
            } else if(isSetODDLStateValueAndArgs()){
            } else if(isSetODDLValue()){
            } else if(isSetODDLValueAndArgs()){
            } else if(isSetRetrievingState()){
            } else if(isClose()){
            } else if(isOpenFile()){
            } else if(isOpenOldFile()){
            } else if(isOpenUfnFile()){
            } else if(isExternalDrag()){
            } else if(isPasteWithParam()){
            } else if(isLogicCmd()){
            } else if(isSetVisualFlags()){
            } else if(isUfsCompCmd()){
            } else if(isOutlineCompCmd()){
            } else if(isSetSelectedOtlineTreeNodes()){
            } else if(isCondSelCmd()){
            } else if(isUpdateActions()){
            } else if(isInsertInitReport()){
            } else if(isRemoveUserDefEnts()){
            } else {
                // Reached only for a variant number that no is* method recognises.
                throw ocean.common.Err.errM((Object)this);
                }
        }

        /// <summary>
        /// Same walk as match, but each branch also pulls its payload out through the checked as*
        /// accessor. A mismatch between a variant number and its payload type therefore surfaces
        /// here as a SchemaException.
        /// </summary>
        public virtual void matchUnpack(){ {
            // For each payload kind, the accessor repeats the variant test and then casts. Kinds
            // 21 and 33 have no accessor, so their branches are empty.
            if(isSetFilePath()){
                SetFilePathCmd	setFilePath = asSetFilePath();
            } else if(isSetUfnFilePath()){
                SetUfnFilePathCmd	setUfnFilePath = asSetUfnFilePath();
            } else if(isSetIsChangedDocument()){
                // Unboxing would fail if anything other than a boxed bool had been stored under
                // kind 2. Only createSetIsChangedDocument produces that kind.
                bool	setIsChangedDocument = asSetIsChangedDocument();
            } else if(isSetIsChangedUfn()){
                bool	setIsChangedUfn = asSetIsChangedUfn();
            } else if(isSetIsAssociated()){
                bool	setIsAssociated = asSetIsAssociated();
            } else if(isSetIsAssociatedWithChangeDocument()){
                bool	setIsAssociatedWithChangeDocument = asSetIsAssociatedWithChangeDocument();
            } else if(isSetServerState()){
                SetServerStateCmd	setServerState = asSetServerState();
            } else if(isSetODDL()){
                SetODDLValueCmd	setODDL = asSetODDL();
            } else if(isSetMetadataEditorResult()){
                SetMetadataEditorResult	setMetadataEditorResult = asSetMetadataEditorResult();
            } else if(isSetODDLAndUFS()){
                SetODDLAndUFSCmd	setODDLAndUFS = asSetODDLAndUFS();
            } else if(isSetODDLArgs()){
                RSQueryArgs	setODDLArgs = asSetODDLArgs();
            } else if(isSetODDLArgsAndArgsNotToUpdate()){
                SetODDLArgsAndArgsNotToUpdate	setODDLArgsAndArgsNotToUpdate = asSetODDLArgsAndArgsNotToUpdate();
            } else if(isSetODDLAndArgs()){
                ODDLAndArgs	setODDLAndArgs = asSetODDLAndArgs();
            } else if(isSetODDLAndUFSAndArgs()){
                SetODDLAndUFSAndArgsCmd	setODDLAndUFSAndArgs = asSetODDLAndUFSAndArgs();
            } else if(isSetODDLArgsAndParams()){
                SetODDLArgsAndParams	setODDLArgsAndParams = asSetODDLArgsAndParams();
            } else if(isSetODDLState()){
                SetODDLStateCmd	setODDLState = asSetODDLState();
            } else if(isSetODDLStateAndValue()){
                SetODDLStateAndValueCmd	setODDLStateAndValue = asSetODDLStateAndValue();
            } else if(isSetODDLStateValueAndArgs()){
                SetODDLStateValueAndArgsCmd	setODDLStateValueAndArgs = asSetODDLStateValueAndArgs();
            } else if(isSetODDLValue()){
                SetSimplyODDLValueCmd	setODDLValue = asSetODDLValue();
            } else if(isSetODDLValueAndArgs()){
                SetODDLValueAndArgsCmd	setODDLValueAndArgs = asSetODDLValueAndArgs();
            } else if(isSetRetrievingState()){
                SetRetrievingStateCmd	setRetrievingState = asSetRetrievingState();
            } else if(isClose()){
            } else if(isOpenFile()){
                OpenFile	openFile = asOpenFile();
            } else if(isOpenOldFile()){
                OpenOldFile	openOldFile = asOpenOldFile();
            } else if(isOpenUfnFile()){
                OpenUfnFile	openUfnFile = asOpenUfnFile();
            } else if(isExternalDrag()){
                ExternalDrag	externalDrag = asExternalDrag();
            } else if(isPasteWithParam()){
                PasteWithParam	pasteWithParam = asPasteWithParam();
            } else if(isLogicCmd()){
                LogicCmd	logicCmd = asLogicCmd();
            } else if(isSetVisualFlags()){
                VisualFlags	setVisualFlags = asSetVisualFlags();
            } else if(isUfsCompCmd()){
                UFSCompCmd	ufsCompCmd = asUfsCompCmd();
            } else if(isOutlineCompCmd()){
                OutlineCompCmd	outlineCompCmd = asOutlineCompCmd();
            } else if(isSetSelectedOtlineTreeNodes()){
                SetSelectedOutlineTreeNodeCmd	setSelectedOtlineTreeNodes = asSetSelectedOtlineTreeNodes();
            } else if(isCondSelCmd()){
                CondSelCompCmd	condSelCmd = asCondSelCmd();
            } else if(isUpdateActions()){
            } else if(isInsertInitReport()){
                InsertInitReportDocCmd	insertInitReport = asInsertInitReport();
            } else if(isRemoveUserDefEnts()){
                RemoveUserDefEntsCmd    removeUserDefEnts = asRemoveUserDefEnts();
            } else {
                // Reached only for a variant number that no is* method recognises.
                throw ocean.common.Err.errM((Object)this);
                }
        }
        }

        /// <summary>
        /// Text form is the kind's name followed by the payload in parentheses, for example
        /// "setIsChangedDocument(true)". Payload-less kinds print a bare name: "close" or
        /// "updateActions".
        /// </summary>
        public override System.String ToString() {
            // Each branch first confirms the kind, and the as* accessor then checks it again
            // before the payload text is appended. An exception thrown by a payload's own ToString
            // passes straight out of this method.
            if(isSetFilePath()){
                // Casting to Object makes StringBuilder.Append call the payload's own ToString.
                return new System.Text.StringBuilder().Append("setFilePath(").Append((Object)(asSetFilePath())).Append(")").ToString();
            } else if(isSetUfnFilePath()){
                return new System.Text.StringBuilder().Append("setUfnFilePath(").Append((Object)(asSetUfnFilePath())).Append(")").ToString();
            } else if(isSetIsChangedDocument()){
                // Booleans are written as lower-case "true"/"false" rather than through
                // Boolean.ToString, which would give "True"/"False".
                return new System.Text.StringBuilder().Append("setIsChangedDocument(").Append((asSetIsChangedDocument() ? "true" : "false")).Append(")").ToString();
            } else if(isSetIsChangedUfn()){
                return new System.Text.StringBuilder().Append("setIsChangedUfn(").Append((asSetIsChangedUfn() ? "true" : "false")).Append(")").ToString();
            } else if(isSetIsAssociated()){
                return new System.Text.StringBuilder().Append("setIsAssociated(").Append((asSetIsAssociated() ? "true" : "false")).Append(")").ToString();
            } else if(isSetIsAssociatedWithChangeDocument()){
                return new System.Text.StringBuilder().Append("setIsAssociatedWithChangeDocument(").Append((asSetIsAssociatedWithChangeDocument() ? "true" : "false")).Append(")").ToString();
            } else if(isSetServerState()){
                return new System.Text.StringBuilder().Append("setServerState(").Append((Object)(asSetServerState())).Append(")").ToString();
            } else if(isSetODDL()){
                return new System.Text.StringBuilder().Append("setODDL(").Append((Object)(asSetODDL())).Append(")").ToString();
            } else if(isSetMetadataEditorResult()){
                return new System.Text.StringBuilder().Append("setMetadataEditorResult(").Append((Object)(asSetMetadataEditorResult())).Append(")").ToString();
            } else if(isSetODDLAndUFS()){
                return new System.Text.StringBuilder().Append("setODDLAndUFS(").Append((Object)(asSetODDLAndUFS())).Append(")").ToString();
            } else if(isSetODDLArgs()){
                // Kind 10 prints the RSQueryArgs text directly inside setODDLArgs(...), with no
                // wrapper name in between, since its payload is not a command object.
                return new System.Text.StringBuilder().Append("setODDLArgs(").Append((Object)(asSetODDLArgs())).Append(")").ToString();
            } else if(isSetODDLArgsAndArgsNotToUpdate()){
                return new System.Text.StringBuilder().Append("setODDLArgsAndArgsNotToUpdate(").Append((Object)(asSetODDLArgsAndArgsNotToUpdate())).Append(")").ToString();
            } else if(isSetODDLAndArgs()){
                return new System.Text.StringBuilder().Append("setODDLAndArgs(").Append((Object)(asSetODDLAndArgs())).Append(")").ToString();
            } else if(isSetODDLAndUFSAndArgs()){
                return new System.Text.StringBuilder().Append("setODDLAndUFSAndArgs(").Append((Object)(asSetODDLAndUFSAndArgs())).Append(")").ToString();
            } else if(isSetODDLArgsAndParams()){
                return new System.Text.StringBuilder().Append("setODDLArgsAndParams(").Append((Object)(asSetODDLArgsAndParams())).Append(")").ToString();
            } else if(isSetODDLState()){
                return new System.Text.StringBuilder().Append("setODDLState(").Append((Object)(asSetODDLState())).Append(")").ToString();
            } else if(isSetODDLStateAndValue()){
                return new System.Text.StringBuilder().Append("setODDLStateAndValue(").Append((Object)(asSetODDLStateAndValue())).Append(")").ToString();
            } else if(isSetODDLStateValueAndArgs()){
                return new System.Text.StringBuilder().Append("setODDLStateValueAndArgs(").Append((Object)(asSetODDLStateValueAndArgs())).Append(")").ToString();
            } else if(isSetODDLValue()){
                return new System.Text.StringBuilder().Append("setODDLValue(").Append((Object)(asSetODDLValue())).Append(")").ToString();
            } else if(isSetODDLValueAndArgs()){
                return new System.Text.StringBuilder().Append("setODDLValueAndArgs(").Append((Object)(asSetODDLValueAndArgs())).Append(")").ToString();
            } else if(isSetRetrievingState()){
                return new System.Text.StringBuilder().Append("setRetrievingState(").Append((Object)(asSetRetrievingState())).Append(")").ToString();
            } else if(isClose()){
                // Returned as a literal without a StringBuilder, because there is no payload to
                // append and no accessor to call.
                return "close";
            } else if(isOpenFile()){
                return new System.Text.StringBuilder().Append("openFile(").Append((Object)(asOpenFile())).Append(")").ToString();
            } else if(isOpenOldFile()){
                return new System.Text.StringBuilder().Append("openOldFile(").Append((Object)(asOpenOldFile())).Append(")").ToString();
            } else if(isOpenUfnFile()){
                return new System.Text.StringBuilder().Append("openUfnFile(").Append((Object)(asOpenUfnFile())).Append(")").ToString();
            } else if(isExternalDrag()){
                return new System.Text.StringBuilder().Append("externalDrag(").Append((Object)(asExternalDrag())).Append(")").ToString();
            } else if(isPasteWithParam()){
                return new System.Text.StringBuilder().Append("pasteWithParam(").Append((Object)(asPasteWithParam())).Append(")").ToString();
            } else if(isLogicCmd()){
                return new System.Text.StringBuilder().Append("logicCmd(").Append((Object)(asLogicCmd())).Append(")").ToString();
            } else if(isSetVisualFlags()){
                return new System.Text.StringBuilder().Append("setVisualFlags(").Append((Object)(asSetVisualFlags())).Append(")").ToString();
            } else if(isUfsCompCmd()){
                return new System.Text.StringBuilder().Append("ufsCompCmd(").Append((Object)(asUfsCompCmd())).Append(")").ToString();
            } else if(isOutlineCompCmd()){
                return new System.Text.StringBuilder().Append("outlineCompCmd(").Append((Object)(asOutlineCompCmd())).Append(")").ToString();
            } else if(isSetSelectedOtlineTreeNodes()){
                return new System.Text.StringBuilder().Append("setSelectedOtlineTreeNodes(").Append((Object)(asSetSelectedOtlineTreeNodes())).Append(")").ToString();
            } else if(isCondSelCmd()){
                return new System.Text.StringBuilder().Append("condSelCmd(").Append((Object)(asCondSelCmd())).Append(")").ToString();
            } else if(isUpdateActions()){
                // Same literal form as close, for the second payload-less kind.
                return "updateActions";
            } else if(isInsertInitReport()){
                return new System.Text.StringBuilder().Append("insertInitReport(").Append((Object)(asInsertInitReport())).Append(")").ToString();
            } else if(isRemoveUserDefEnts()){
                // Last known kind. Any variant outside 0 to 35 falls through to the throw below.
                return new System.Text.StringBuilder().Append("removeUserDefEnts(").Append((Object)(asRemoveUserDefEnts())).Append(")").ToString();
            } else {
                // Unknown variant. Unlike match, this path throws SchemaException.err.
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Two commands are equal when they have the same variant and equal payloads by Equals. A
        /// null argument gives false, and the same reference gives true without comparing payloads.
        /// </summary>
        public virtual bool eq(DocumentCmd obj) {
            if (obj == null) {
                return false;
            } else if (this == obj) {
                return true;
            } else if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Only another DocumentCmd can be equal. Any other type, or null, gives false.
        /// </summary>
        public override bool Equals(Object obj) {
            // Delegates to eq after the type test, so Equals and eq never disagree when the
            // argument is a DocumentCmd.
            return (obj is DocumentCmd) && eq((DocumentCmd)obj) ? true : false;
        }

        /// <summary>
        /// The hash is derived from the variant and the payload hash, then cached in `hash`. It
        /// stays consistent with eq: equal commands have equal variants and equal payloads, so they
        /// get the same hash.
        /// </summary>
        public override int GetHashCode() {
            // Zero is the empty-cache marker. Since a stored hash is never zero, this test is true
            // only until the first computation finishes.
            if (hash == 0) {
                // Spreads the variant numbers. With variant 0 the base is 0*(0-79)+1601 = 1601.
                // With 21 it is 21*(-58)+1601 = 383. With 35 it is 35*(-44)+1601 = 61. unchecked
                // keeps the multiplication from throwing on overflow.
                int result = (unchecked(this.variant * (this.variant - 79)) + 1601);
                // The base falls strictly from 1601 at kind 0 to 61 at kind 35, so each known kind
                // gets a distinct positive base. Example for kind 2 with payload true: the base is
                // 2*(-77)+1601 = 1447, Boolean true hashes to 1, and 1447 XOR 1 = 1446. With false
                // the result stays 1447.
                if (value != null) {
                    // For payload kinds the payload's hash is mixed in with XOR.
                    result ^=  this.value == null ? 0 : this.value.GetHashCode();
                } else {
                    // Payload-less kinds mix in TYPE_HASH instead, so close and updateActions
                    // still differ by their bases.
                    result ^= TYPE_HASH;
                }
                // A result of exactly zero is replaced by TYPE_HASH. Otherwise the cache would
                // look empty and the hash would be recomputed on every call.
                hash = result != 0 ? result : TYPE_HASH;
            }
            // Returns the cached value. For example, a kind 0 payload whose own hash is 1601 XORs
            // to zero, and TYPE_HASH is stored instead.
            return hash;
        }

        /// <summary>
        /// Adapters between the single-method handler MM, which takes a whole DocumentCmd, and the
        /// per-kind handler MMIntf, which has one method per kind. Both directions are shown, so a
        /// handler written in either style can sit behind the other.
        /// </summary>
        public class MMConv {

            /// <summary>
            /// Wraps an MM so it can be called through per-kind methods. Each method builds the
            /// command and passes it to MM.invoke.
            /// </summary>
            public static MMIntf asIntf(MM mm){return new MyMMIntf(mm);}
            /// <summary>
            /// Wraps an MMIntf so it can receive whole commands. invoke unpacks each command and
            /// calls the per-kind method.
            /// </summary>
            public static MM asSimple(MMIntf mm){return new MyMM(mm);}

            /// <summary>
            /// Every method builds its command exactly as the corresponding mk* or create* helper
            /// does, so equal arguments reach the wrapped MM as equal commands.
            /// </summary>
            private class MyMMIntf : MMIntf {
                /// <summary>
                /// The handler that receives every command built below. Each per-kind call produces
                /// exactly one command and one invoke, and any exception from invoke reaches the
                /// caller of that per-kind method.
                /// </summary>
                private readonly MM mm;
                public MyMMIntf(MM mm){ this.mm = mm; }
                /// <summary>
                /// A null path goes through SetFilePathCmd.create, and MyMM hands it back through
                /// tryGetPath.
                /// </summary>
                public virtual void setFilePath(FSPath pathOrNull){ mm.invoke(DocumentCmd.createSetFilePath(SetFilePathCmd.create(pathOrNull))); }
                public virtual void setUfnFilePath(FSPath pathOrNull){ mm.invoke(DocumentCmd.createSetUfnFilePath(SetUfnFilePathCmd.create(pathOrNull))); }
                /// <summary>
                /// createSetIsChangedDocument boxes the bool, and MyMM unboxes it again, so true
                /// reaches an inner handler as true.
                /// </summary>
                public virtual void setIsChangedDocument(bool value){ mm.invoke(DocumentCmd.createSetIsChangedDocument(value)); }
                public virtual void setIsChangedUfn(bool value){ mm.invoke(DocumentCmd.createSetIsChangedUfn(value)); }
                public virtual void setIsAssociated(bool value){ mm.invoke(DocumentCmd.createSetIsAssociated(value)); }
                public virtual void setIsAssociatedWithChangeDocument(bool value){ mm.invoke(DocumentCmd.createSetIsAssociatedWithChangeDocument(value)); }
                public virtual void setServerState(ServerState state){ mm.invoke(DocumentCmd.createSetServerState(SetServerStateCmd.create(state))); }
                public virtual void setODDL(ServerState state, ODDLValue value, bool checkChangedUfn){ mm.invoke(DocumentCmd.createSetODDL(SetODDLValueCmd.create(state, value, checkChangedUfn))); }
                public virtual void setMetadataEditorResult(AppODDLSchema schema, ODDLIndex index, UFSchema ufs, RSQueryArgsOption argsToUpdate){ mm.invoke(DocumentCmd.createSetMetadataEditorResult(SetMetadataEditorResult.create(schema, index, ufs, argsToUpdate))); }
                public virtual void setODDLAndUFS(ServerState state, ODDLValue value, UFSchema ufs) { mm.invoke(DocumentCmd.createSetODDLAndUFS(SetODDLAndUFSCmd.create(state, value, ufs))); }
                /// <summary>
                /// The RSQueryArgs becomes the payload without a wrapper, matching
                /// createSetODDLArgs. A null argument is rejected in the DocumentCmd constructor
                /// before invoke runs.
                /// </summary>
                public virtual void setODDLArgs(RSQueryArgs value){ mm.invoke(DocumentCmd.createSetODDLArgs(value)); }
                public virtual void setODDLArgsAndArgsNotToUpdate(RSQueryArgs args, ArgNamesDict argsNotToUpdate){ mm.invoke(DocumentCmd.createSetODDLArgsAndArgsNotToUpdate(SetODDLArgsAndArgsNotToUpdate.create(args, argsNotToUpdate))); }
                public virtual void setODDLAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args, bool checkChangedUfn) { mm.invoke(DocumentCmd.createSetODDLAndArgs(ODDLAndArgs.create(state, oddlValue, args, checkChangedUfn))); }
                public virtual void setODDLAndUFSAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args, UFSchema ufs) { mm.invoke(DocumentCmd.createSetODDLAndUFSAndArgs(SetODDLAndUFSAndArgsCmd.create(state, oddlValue, args, ufs))); }
                public virtual void setODDLArgsAndParams(RSQueryArgs args, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, ODDLParams @params, PromptChangesDict promptChange){ mm.invoke(DocumentCmd.createSetODDLArgsAndParams(SetODDLArgsAndParams.create(args, argsToUpdate, argsNotToUpdate, @params, promptChange))); }
                public virtual void setODDLState(ODDLState state){ mm.invoke(DocumentCmd.createSetODDLState(SetODDLStateCmd.create(state))); }
                public virtual void setODDLStateAndValue(ODDLState state, ODDLValue value){ mm.invoke(DocumentCmd.createSetODDLStateAndValue(SetODDLStateAndValueCmd.create(state, value))); }
                public virtual void setODDLStateValueAndArgs(ODDLState state, ODDLValue value, RSQueryArgs args){ mm.invoke(DocumentCmd.createSetODDLStateValueAndArgs(SetODDLStateValueAndArgsCmd.create(state, value, args))); }
                public virtual void setODDLValue(ODDLValue value, bool checkChangedUfn){ mm.invoke(DocumentCmd.createSetODDLValue(SetSimplyODDLValueCmd.create(value, checkChangedUfn))); }
                public virtual void setODDLValueAndArgs(ODDLValue value, RSQueryArgs args, bool checkChangedUfn){ mm.invoke(DocumentCmd.createSetODDLValueAndArgs(SetODDLValueAndArgsCmd.create(value, args, checkChangedUfn))); }
                public virtual void setRetrievingState(RetrievingState rState){ mm.invoke(DocumentCmd.createSetRetrievingState(SetRetrievingStateCmd.create(rState))); }
                /// <summary>
                /// Close and updateActions pass the shared command from createClose and
                /// createUpdateActions.
                /// </summary>
                public virtual void close(){ mm.invoke(DocumentCmd.createClose()); }
                public virtual void openFile(GenrapGrs grs, FSPathOption path, SimpleDataDict sdd, DatabaseServerResult dsr, VisualFlags vf){ mm.invoke(DocumentCmd.createOpenFile(OpenFile.create(grs, path, sdd, dsr, vf))); }
                public virtual void openOldFile(DataReport dataReport, FSPath path, SimpleDataDict sdd, VisualFlags vf){ mm.invoke(DocumentCmd.createOpenOldFile(OpenOldFile.create(dataReport, path, sdd, vf))); }
                public virtual void openUfnFile(UFSchemaCompact ufn, FSPath path){ mm.invoke(DocumentCmd.createOpenUfnFile(OpenUfnFile.create(ufn, path))); }
                public virtual void externalDrag(RSQueryArgs argsToSet, LogicCmd logicCmd){ mm.invoke(DocumentCmd.createExternalDrag(ExternalDrag.create(argsToSet, logicCmd))); }
                public virtual void pasteWithParam(RSQueryArgs argsToSet, LogicCmd logicCmd){ mm.invoke(DocumentCmd.createPasteWithParam(PasteWithParam.create(argsToSet, logicCmd))); }
                /// <summary>
                /// A null LogicCmd, VisualFlags, UFSCompCmd, OutlineCompCmd or CondSelCompCmd stops
                /// at the constructor's ensure, so mm.invoke is not called for it.
                /// </summary>
                public virtual void logicCmd(LogicCmd value){ mm.invoke(DocumentCmd.createLogicCmd(value)); }
                public virtual void setVisualFlags(VisualFlags value){ mm.invoke(DocumentCmd.createSetVisualFlags(value)); }
                public virtual void ufsCompCmd(UFSCompCmd value){ mm.invoke(DocumentCmd.createUfsCompCmd(value)); }
                public virtual void outlineCompCmd(OutlineCompCmd value){ mm.invoke(DocumentCmd.createOutlineCompCmd(value)); }
                public virtual void setSelectedOtlineTreeNodes(TreeNodePtr nodesPtr, IdOption selectedExprId){ mm.invoke(DocumentCmd.createSetSelectedOtlineTreeNodes(SetSelectedOutlineTreeNodeCmd.create(nodesPtr, selectedExprId))); }
                public virtual void condSelCmd(CondSelCompCmd value){ mm.invoke(DocumentCmd.createCondSelCmd(value)); }
                /// <summary>
                /// Passes the shared kind 33 instance, so the wrapped MM receives the same object
                /// on every call.
                /// </summary>
                public virtual void updateActions(){ mm.invoke(DocumentCmd.createUpdateActions()); }
                public virtual void insertInitReport(InitReport initReport, SimpleDataDict sdd, VisualFlags vf){ mm.invoke(DocumentCmd.createInsertInitReport(InsertInitReportDocCmd.create(initReport, sdd, vf))); }
                /// <summary>
                /// Four arguments are packed into a RemoveUserDefEntsCmd in the order that MMIntf
                /// declares them.
                /// </summary>
                public virtual void removeUserDefEnts(StringArray names, ServerState state, ODDLValue value, bool checkChangedUfn) { mm.invoke(DocumentCmd.createRemoveUserDefEnts(RemoveUserDefEntsCmd.create(names, state, value, checkChangedUfn))); }

            }
            /// <summary>
            /// Reverses MyMMIntf. Each branch reads the payload fields back with their getters and
            /// passes them, in the same order as the interface parameters, to the per-kind method.
            /// </summary>
            private class MyMM : MM {
                /// <summary>
                /// The per-kind handler that receives the unpacked arguments. This field is MyMM's
                /// only state.
                /// </summary>
                private readonly MMIntf mm;
                public MyMM(MMIntf mm){ this.mm = mm; }
                /// <summary>
                /// A command passed through MyMMIntf and then MyMM reaches the inner MMIntf with
                /// the same argument values. If a payload type's getters and create arguments fall
                /// out of step, the round trip breaks silently.
                /// </summary>
                public virtual void invoke(DocumentCmd cmd) {
                    // Branches follow kind order, as in match. Each one uses the command's
                    // accessor, which checks the variant again before casting.
                    if(cmd.isSetFilePath()){
                        SetFilePathCmd setFilePath = cmd.asSetFilePath();
                        // The path may be null here, mirroring the pathOrNull argument of
                        // setFilePath.
                        mm.setFilePath(setFilePath.tryGetPath());
                    } else if(cmd.isSetUfnFilePath()){
                        SetUfnFilePathCmd setUfnFilePath = cmd.asSetUfnFilePath();
                        mm.setUfnFilePath(setUfnFilePath.tryGetPath());
                    } else if(cmd.isSetIsChangedDocument()){
                        bool setIsChangedDocument = cmd.asSetIsChangedDocument();
                        // The unboxed bool goes straight to the per-kind method. Kinds 3 to 5
                        // repeat the same shape.
                        mm.setIsChangedDocument(setIsChangedDocument );
                    } else if(cmd.isSetIsChangedUfn()){
                        bool setIsChangedUfn = cmd.asSetIsChangedUfn();
                        mm.setIsChangedUfn(setIsChangedUfn );
                    } else if(cmd.isSetIsAssociated()){
                        bool setIsAssociated = cmd.asSetIsAssociated();
                        mm.setIsAssociated(setIsAssociated );
                    } else if(cmd.isSetIsAssociatedWithChangeDocument()){
                        bool setIsAssociatedWithChangeDocument = cmd.asSetIsAssociatedWithChangeDocument();
                        mm.setIsAssociatedWithChangeDocument(setIsAssociatedWithChangeDocument );
                    } else if(cmd.isSetServerState()){
                        SetServerStateCmd setServerState = cmd.asSetServerState();
                        // Single-getter unpacking: the ServerState that mkSetServerState wrapped
                        // comes back through getState.
                        mm.setServerState(setServerState.getState() );
                    } else if(cmd.isSetODDL()){
                        SetODDLValueCmd setODDL = cmd.asSetODDL();
                        // State, value and the checkChangedUfn flag are passed in the order that
                        // MMIntf.setODDL declares.
                        mm.setODDL(setODDL.getState(), setODDL.getValue(), setODDL.getCheckChangedUfn());
                    } else if(cmd.isSetMetadataEditorResult()){
                        SetMetadataEditorResult setMetadataEditorResult = cmd.asSetMetadataEditorResult();
                        mm.setMetadataEditorResult(setMetadataEditorResult.getSchema(), setMetadataEditorResult.getIndex(), setMetadataEditorResult.getUfs(), setMetadataEditorResult.getArgsToUpdate());
                    } else if(cmd.isSetODDLAndUFS()){
                        SetODDLAndUFSCmd setODDLAndUFS = cmd.asSetODDLAndUFS();
                        mm.setODDLAndUFS(setODDLAndUFS.getState(), setODDLAndUFS.getValue(), setODDLAndUFS.getUfs());
                    } else if(cmd.isSetODDLArgs()){
                        RSQueryArgs setODDLArgs = cmd.asSetODDLArgs();
                        // This kind's payload is the RSQueryArgs itself, so it is passed straight
                        // through without unpacking.
                        mm.setODDLArgs(setODDLArgs );
                    } else if(cmd.isSetODDLArgsAndArgsNotToUpdate()){
                        SetODDLArgsAndArgsNotToUpdate setODDLArgsAndArgsNotToUpdate = cmd.asSetODDLArgsAndArgsNotToUpdate();
                        mm.setODDLArgsAndArgsNotToUpdate(setODDLArgsAndArgsNotToUpdate.getArgs(), setODDLArgsAndArgsNotToUpdate.getArgsNotToUpdate());
                    } else if(cmd.isSetODDLAndArgs()){
                        ODDLAndArgs setODDLAndArgs = cmd.asSetODDLAndArgs();
                        // ODDLAndArgs exposes its value as getOddlValue, matching the oddlValue
                        // name used when it was built.
                        mm.setODDLAndArgs(setODDLAndArgs.getState(), setODDLAndArgs.getOddlValue(), setODDLAndArgs.getArgs(), setODDLAndArgs.getCheckChangedUfn());
                    } else if(cmd.isSetODDLAndUFSAndArgs()){
                        SetODDLAndUFSAndArgsCmd setODDLAndUFSAndArgs = cmd.asSetODDLAndUFSAndArgs();
                        mm.setODDLAndUFSAndArgs(setODDLAndUFSAndArgs.getState(), setODDLAndUFSAndArgs.getOddlValue(), setODDLAndUFSAndArgs.getArgs(), setODDLAndUFSAndArgs.getUfs());
                    } else if(cmd.isSetODDLArgsAndParams()){
                        SetODDLArgsAndParams setODDLArgsAndParams = cmd.asSetODDLArgsAndParams();
                        // argsToUpdate and argsNotToUpdate are both ArgNamesDict, so swapping
                        // these two getters would still compile. The order must stay args,
                        // argsToUpdate, argsNotToUpdate, params, promptChange, as in
                        // SetODDLArgsAndParams.create.
                        mm.setODDLArgsAndParams(setODDLArgsAndParams.getArgs(), setODDLArgsAndParams.getArgsToUpdate(), setODDLArgsAndParams.getArgsNotToUpdate(), setODDLArgsAndParams.getParams(), setODDLArgsAndParams.getPromptChange());
                    } else if(cmd.isSetODDLState()){
                        SetODDLStateCmd setODDLState = cmd.asSetODDLState();
                        mm.setODDLState(setODDLState.getState() );
                    } else if(cmd.isSetODDLStateAndValue()){
                        SetODDLStateAndValueCmd setODDLStateAndValue = cmd.asSetODDLStateAndValue();
                        mm.setODDLStateAndValue(setODDLStateAndValue.getState(), setODDLStateAndValue.getValue());
                    } else if(cmd.isSetODDLStateValueAndArgs()){
                        SetODDLStateValueAndArgsCmd setODDLStateValueAndArgs = cmd.asSetODDLStateValueAndArgs();
                        mm.setODDLStateValueAndArgs(setODDLStateValueAndArgs.getState(), setODDLStateValueAndArgs.getValue(), setODDLStateValueAndArgs.getArgs());
                    } else if(cmd.isSetODDLValue()){
                        SetSimplyODDLValueCmd setODDLValue = cmd.asSetODDLValue();
                        // Kind 18 has no state getter, so the handler receives only the value and
                        // the flag.
                        mm.setODDLValue(setODDLValue.getValue(), setODDLValue.getCheckChangedUfn());
                    } else if(cmd.isSetODDLValueAndArgs()){
                        SetODDLValueAndArgsCmd setODDLValueAndArgs = cmd.asSetODDLValueAndArgs();
                        mm.setODDLValueAndArgs(setODDLValueAndArgs.getValue(), setODDLValueAndArgs.getArgs(), setODDLValueAndArgs.getCheckChangedUfn());
                    } else if(cmd.isSetRetrievingState()){
                        SetRetrievingStateCmd setRetrievingState = cmd.asSetRetrievingState();
                        mm.setRetrievingState(setRetrievingState.getRState());
                    } else if(cmd.isClose()){
                        // There is no payload to unpack, so the zero-argument close method is
                        // called directly.
                        mm.close();
                    } else if(cmd.isOpenFile()){
                        OpenFile openFile = cmd.asOpenFile();
                        // getPath is passed where MMIntf.openFile expects an FSPathOption. The
                        // other open methods take a plain FSPath instead.
                        mm.openFile(openFile.getGrs(), openFile.getPath(), openFile.getSdd(), openFile.getDsr(), openFile.getVf());
                    } else if(cmd.isOpenOldFile()){
                        OpenOldFile openOldFile = cmd.asOpenOldFile();
                        mm.openOldFile(openOldFile.getDataReport(), openOldFile.getPath(), openOldFile.getSdd(), openOldFile.getVf());
                    } else if(cmd.isOpenUfnFile()){
                        OpenUfnFile openUfnFile = cmd.asOpenUfnFile();
                        mm.openUfnFile(openUfnFile.getUfn(), openUfnFile.getPath());
                    } else if(cmd.isExternalDrag()){
                        ExternalDrag externalDrag = cmd.asExternalDrag();
                        // ExternalDrag and PasteWithParam unpack the same two getters, argsToSet
                        // and logicCmd. Only the per-kind method that receives them differs.
                        mm.externalDrag(externalDrag.getArgsToSet(), externalDrag.getLogicCmd());
                    } else if(cmd.isPasteWithParam()){
                        PasteWithParam pasteWithParam = cmd.asPasteWithParam();
                        mm.pasteWithParam(pasteWithParam.getArgsToSet(), pasteWithParam.getLogicCmd());
                    } else if(cmd.isLogicCmd()){
                        LogicCmd logicCmd = cmd.asLogicCmd();
                        // Commands whose payload is already a single object (logicCmd,
                        // setVisualFlags, ufsCompCmd, outlineCompCmd, condSelCmd) pass it on
                        // unchanged.
                        mm.logicCmd(logicCmd );
                    } else if(cmd.isSetVisualFlags()){
                        VisualFlags setVisualFlags = cmd.asSetVisualFlags();
                        mm.setVisualFlags(setVisualFlags );
                    } else if(cmd.isUfsCompCmd()){
                        UFSCompCmd ufsCompCmd = cmd.asUfsCompCmd();
                        mm.ufsCompCmd(ufsCompCmd );
                    } else if(cmd.isOutlineCompCmd()){
                        OutlineCompCmd outlineCompCmd = cmd.asOutlineCompCmd();
                        mm.outlineCompCmd(outlineCompCmd );
                    } else if(cmd.isSetSelectedOtlineTreeNodes()){
                        SetSelectedOutlineTreeNodeCmd setSelectedOtlineTreeNodes = cmd.asSetSelectedOtlineTreeNodes();
                        mm.setSelectedOtlineTreeNodes(setSelectedOtlineTreeNodes.getNodesPtr(), setSelectedOtlineTreeNodes.getSelectedExprId());
                    } else if(cmd.isCondSelCmd()){
                        CondSelCompCmd condSelCmd = cmd.asCondSelCmd();
                        mm.condSelCmd(condSelCmd );
                    } else if(cmd.isUpdateActions()){
                        // Like close, this payload-less kind needs no accessor.
                        mm.updateActions();
                    } else if(cmd.isInsertInitReport()){
                        InsertInitReportDocCmd insertInitReport = cmd.asInsertInitReport();
                        // Unpacks the three InsertInitReportDocCmd fields in the order
                        // mkInsertInitReport supplied them.
                        mm.insertInitReport(insertInitReport.getInitReport(), insertInitReport.getSdd(), insertInitReport.getVf());
                    } else if(cmd.isRemoveUserDefEnts()){
                        RemoveUserDefEntsCmd removeUserDefEnts = cmd.asRemoveUserDefEnts();
                        // Last known kind: names, state, value and flag go back in the order
                        // RemoveUserDefEntsCmd.create takes them.
                        mm.removeUserDefEnts(removeUserDefEnts.getNames(), removeUserDefEnts.getState(), removeUserDefEnts.getValue(), removeUserDefEnts.getCheckChangedUfn());
                    } else {
                        // Unknown variant. This path throws ocean.common.Err.err without the
                        // command as context, unlike match.
                        throw ocean.common.Err.err();
                    }
                }

            }
        }

        /// <summary>
        /// Single entry point for handling any document command.
        /// </summary>
        public interface MM {
            /// <summary>
            /// Receives one whole command. MyMMIntf calls it once for each per-kind call, and MyMM
            /// implements it by dispatching on the kind.
            /// </summary>
            void invoke (DocumentCmd cmd);
        }

        /// <summary>
        /// One method per command kind, with parameters in the order their payload's create method
        /// takes them. MMConv maps between this interface and MM.
        /// </summary>
        public interface MMIntf {
            /// <summary>
            /// Methods are declared in kind order 0 to 35, the same order as the factories and the
            /// dispatch chains.
            /// </summary>
            void setFilePath(FSPath pathOrNull);
            void setUfnFilePath(FSPath pathOrNull);
            void setIsChangedDocument(bool value);        
            void setIsChangedUfn(bool value);    
            void setIsAssociated(bool value);    
            void setIsAssociatedWithChangeDocument(bool value);    
            void setServerState(ServerState state);
            void setODDL(ServerState state, ODDLValue value, bool checkChangedUfn);
            void setMetadataEditorResult(AppODDLSchema schema, ODDLIndex index, UFSchema ufs, RSQueryArgsOption argsToUpdate);
            void setODDLAndUFS(ServerState state, ODDLValue value, UFSchema ufs);
            /// <summary>
            /// Takes the RSQueryArgs that kind 10 stores as its whole payload.
            /// </summary>
            void setODDLArgs(RSQueryArgs value);
            void setODDLArgsAndArgsNotToUpdate(RSQueryArgs args, ArgNamesDict argsNotToUpdate);
            void setODDLAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args, bool checkChangedUfn);
            void setODDLAndUFSAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args, UFSchema ufs);
            /// <summary>
            /// The two ArgNamesDict parameters share a type, so callers must keep argsToUpdate
            /// before argsNotToUpdate.
            /// </summary>
            void setODDLArgsAndParams(RSQueryArgs args, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, ODDLParams @params, PromptChangesDict promptChange);
            void setODDLState(ODDLState state);
            void setODDLStateAndValue(ODDLState state, ODDLValue value);
            void setODDLStateValueAndArgs(ODDLState state, ODDLValue value, RSQueryArgs args);
            void setODDLValue(ODDLValue value, bool checkChangedUfn);
            void setODDLValueAndArgs(ODDLValue value, RSQueryArgs args, bool checkChangedUfn);
            void setRetrievingState(RetrievingState rState);
            /// <summary>
            /// Kinds 21 and 33 map to the only parameterless methods here, close and updateActions.
            /// </summary>
            void close();
            /// <summary>
            /// The only open method whose path is an FSPathOption.
            /// </summary>
            void openFile(GenrapGrs grs, FSPathOption path, SimpleDataDict sdd, DatabaseServerResult dsr, VisualFlags vf);
            void openOldFile(DataReport dataReport, FSPath path, SimpleDataDict sdd, VisualFlags vf);
            void openUfnFile(UFSchemaCompact ufn, FSPath path);
            void externalDrag(RSQueryArgs argsToSet, LogicCmd logicCmd);
            void pasteWithParam(RSQueryArgs argsToSet, LogicCmd logicCmd);
            void logicCmd(LogicCmd value);
            void setVisualFlags(VisualFlags value);
            void ufsCompCmd(UFSCompCmd value);
            void outlineCompCmd(OutlineCompCmd value);
            void setSelectedOtlineTreeNodes(TreeNodePtr nodesPtr, IdOption selectedExprId);
            void condSelCmd(CondSelCompCmd value);
            void updateActions();
            void insertInitReport(InitReport initReport, SimpleDataDict sdd, VisualFlags vf);
            void removeUserDefEnts(StringArray names, ServerState state, ODDLValue value, bool checkChangedUfn);
        }
    }
}
