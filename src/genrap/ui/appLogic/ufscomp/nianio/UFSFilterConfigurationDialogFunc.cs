/*
 * Handles the filter-configuration dialog's commands as state transitions. Each handler takes the
 * current state and a deliverer, and returns the state the dialog should hold next. When the
 * dialog must hand over a result or close, the handler posts external commands through the
 * deliverer. The static getUI turns a state into the input the view is built from: booleans become
 * BoolOption values, and the search-names choice becomes three mutually exclusive options.
 */
using genrap.ui.appLogic.ufscomp.types;
using genrap.ui.framework.types;
using ocean.common;

namespace genrap.ui.appLogic.ufscomp.nianio {
	[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/ufscomp/types/UFSFilterConfigurationCmd+NianioMMFunc;")]
	public class UFSFilterConfigurationDialogFunc : UFSFilterConfigurationCmd.NianioMMFunc {
		/// <summary>
		/// Cancel and close both go through onCancel, so neither produces a result.
		/// </summary>
		public virtual UFSFilterConfigurationState cancelPressedCmd(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			UFSFilterConfigurationDialogFunc this_ = this;
			return this_.onCancel(state, deliverer);
		}
		public virtual UFSFilterConfigurationState closeCmd(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			UFSFilterConfigurationDialogFunc this_ = this;
			return this_.onCancel(state, deliverer);
		}
		/// <summary>
		/// Only a close command is posted and the state is returned untouched, so edits made in the
		/// dialog are not delivered anywhere.
		/// </summary>
		private UFSFilterConfigurationState onCancel(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			deliverer.post(UFSFilterConfigurationExtCmd.createCloseDialogExtCmd());
			return state;
		}
		/// <summary>
		/// The result is posted before the close command, so a consumer of the deliverer receives
		/// the current settings ahead of the dialog closing.
		/// </summary>
		public virtual UFSFilterConfigurationState okPressedCmd(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			deliverer.post(UFSFilterConfigurationExtCmd.createCreateResultExtCmd(state));
			deliverer.post(UFSFilterConfigurationExtCmd.createCloseDialogExtCmd());
			return state;
		}
		public virtual UFSFilterConfigurationState openCmd(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			return state;
		}
		/// <summary>
		/// XOR with true negates the flag, so each call flips case sensitivity between false and
		/// true; the other toggle handlers, prefix mode included, use the same pattern.
		/// </summary>
		public virtual UFSFilterConfigurationState setCaseSensitive(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			bool invRight = true;
			return state.setCaseSensitive(state.getCaseSensitive() ^ invRight);
		}
		public virtual UFSFilterConfigurationState setFilterAttrs(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			bool invRight = true;
			return state.setFilterAttrs(state.getFilterAttrs() ^ invRight);
		}
		public virtual UFSFilterConfigurationState setFilterEnts(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			bool invRight = true;
			return state.setFilterEnts(state.getFilterEnts() ^ invRight);
		}
		public virtual UFSFilterConfigurationState setFilterFuncs(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			bool invRight = true;
			return state.setFilterFuncs(state.getFilterFuncs() ^ invRight);
		}
		public virtual UFSFilterConfigurationState setFilterRels(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			bool invRight = true;
			return state.setFilterRels(state.getFilterRels() ^ invRight);
		}
		public virtual UFSFilterConfigurationState setSearchNames(UFSFilterConfigurationState state, SearchNamesSelection value, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			return state.setSearchNames(value);
		}
		/// <summary>
		/// Exactly one of the three search-name options comes out true. A selection matching none
		/// of the three cases is reported through Err.errM instead of producing an input.
		/// </summary>
		public static UFSFilterConfigurationInput getUI(UFSFilterConfigurationState state) {
			BoolOption isUFNandSchema;
			BoolOption isUFNonly;
			BoolOption isSchemaOnly;
			SearchNamesSelection searchNames = state.getSearchNames();
			if (searchNames.isUfnAndSchema()) {
				isUFNandSchema = BoolOption.createTrue();
				isUFNonly = BoolOption.createFalse();
				isSchemaOnly = BoolOption.createFalse();
			} else {
				if (searchNames.isUfnOnly()) {
					isUFNandSchema = BoolOption.createFalse();
					isUFNonly = BoolOption.createTrue();
					isSchemaOnly = BoolOption.createFalse();
				} else {
					if (searchNames.isSchemaOnly()) {
						isUFNandSchema = BoolOption.createFalse();
						isUFNonly = BoolOption.createFalse();
						isSchemaOnly = BoolOption.createTrue();
					} else {
						throw Err.errM(searchNames);
					}
				}
			}
			BoolOption filterEnts = !state.getFilterEnts() ? BoolOption.createFalse() : BoolOption.createTrue();
			BoolOption filterAttrs = !state.getFilterAttrs() ? BoolOption.createFalse() : BoolOption.createTrue();
			BoolOption filterRels = !state.getFilterRels() ? BoolOption.createFalse() : BoolOption.createTrue();
			BoolOption filterFuncs = !state.getFilterFuncs() ? BoolOption.createFalse() : BoolOption.createTrue();
			BoolOption catchSensitive = !state.getCaseSensitive() ? BoolOption.createFalse() : BoolOption.createTrue();
			BoolOption prefixMode = !state.getPrefixMode() ? BoolOption.createFalse() : BoolOption.createTrue();
			// The UFN-only and UFN-and-schema options both take their enablement from the same
			// allowedFilteringBySchema flag, while the argument between them in the create call is
			// a constant true.
			bool enabledUFNonly = state.getAllowedFilteringBySchema();
			bool enabledUFNandSchema = state.getAllowedFilteringBySchema();
			UFSFilterConfigurationInput r = UFSFilterConfigurationInput.create(
				catchSensitive, filterEnts, filterAttrs, filterRels, filterFuncs, isUFNandSchema, isUFNonly, isSchemaOnly, 
				enabledUFNandSchema, true, enabledUFNonly, prefixMode);
			return r;
		}
		/// <summary>
		/// Reset discards every user choice but carries over allowedFilteringBySchema. A dialog
		/// without schema filtering therefore stays restricted after reset and falls back to
		/// UFN-only search names.
		/// </summary>
		public virtual UFSFilterConfigurationState resetPressedCmd(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			UFSFilterConfigurationState r = UFSFilterConfigurationStateFactoryFunc.createDefaultState(
				state.getAllowedFilteringBySchema());
			return r;
		}
		public virtual UFSFilterConfigurationState setPrefixMode(UFSFilterConfigurationState state, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer) {
			bool invRight = true;
			return state.setPrefixMode(state.getPrefixMode() ^ invRight);
		}
	}
}
