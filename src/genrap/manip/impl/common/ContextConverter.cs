/*
 * Converts manipulation-side data contexts and tail collections into report-schema and query
 * parameter types. Each tails conversion starts from the target's EMPTY value and folds the
 * entries in one at a time, keeping the result that each put returns, so an empty tails collection
 * yields EMPTY.
 */
namespace genrap.manip.impl.common {
using System;

using base_ = genrap.reportschema.@base;
using clipboard = genrap.reportschema.clipboard;
using document = genrap.reportschema.document;
using query = genrap.odl.intf.types.query;

using DataContext = genrap.manip.impl.types.DataContext;
using EntityTails = genrap.reportschema.clipboard.EntityTails;
using ValueTails = genrap.reportschema.clipboard.ValueTails;
using ClipboardDataContextOld = genrap.reportschema.clipboard.ClipboardDataContextOld;
using RSEntityParams = genrap.reportschema.document.RSEntityParams;
using RSQueryValueParams = genrap.odl.intf.types.query.RSQueryValueParams;

public class ContextConverter : Object
{
	public static genrap.reportschema.clipboard.ClipboardDataContextOld toClipboardDataContext(
			genrap.manip.impl.types.DataContext context) {
		// Copies the context's params and vparams into an old-style clipboard context.
		return genrap.reportschema.clipboard.ClipboardDataContextOld.create(context.getParams(), context.getVparams());
	}

	/// <summary>
	/// Each entity tail becomes a parameter named by its key and typed by its tail type.
	/// </summary>
	public static genrap.reportschema.document.RSEntityParams toEntityParams(genrap.reportschema.clipboard.EntityTails tails) {
		genrap.reportschema.document.RSEntityParams entityParams = genrap.reportschema.document.RSEntityParams.EMPTY;
		foreach (EntityTails.Entry entry in tails.getAll()) {
			entityParams = entityParams.put(
					entry.key, genrap.reportschema.document.RSEntityParam.create(entry.key, entry.value.getTailType()));
		}
		return entityParams;
	}

	private static genrap.odl.intf.types.query.RSQueryValueParams toValueParams(
			genrap.reportschema.clipboard.ValueTails tails) {
		genrap.odl.intf.types.query.RSQueryValueParams result = RSQueryValueParams.EMPTY;
		ValueTails.Entry[] all = tails.getAll();
		for (int n = 0, len = all.Length; n < len; n ++) {
			ValueTails.Entry entry = all[n];
			// Value tails also keep whether the parameter holds a list, alongside its tail type.
			result = result.put(entry.key, query.ParamDataType.create(entry.value.getTailType(), entry.value.getIsList()));
		}
		return result;
	}

}
}
