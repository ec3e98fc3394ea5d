/*
 * Builds the data remappers needed before pasting clipboard contents into a report.
 * getAllRemappers dispatches on the clipboard kind to the matching DataContextUtil routine; an
 * empty clipboard yields an empty array. getPasteRemappers can then strip every action that would
 * add a parameter. Clipboard and action kinds that the code does not recognise throw an
 * inconsistent-schema error.
 */
using System;
using genrap.manip.impl.data;
using genrap.manip.impl.err;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.intf.types;
namespace genrap.manip.impl.complex {
public class RemapperUtil {
public static DataRemapperArray getPasteRemappers(
UserdefERSchema schema, 
ReportSchema report, 
RSPlace place, 
RSClipboard clipboard, 
Boolean special, 
UFNames ufn, 
Boolean allowParamAdd) {
DataRemapperArray remappers = getAllRemappers(schema, report, place, clipboard, special, ufn);
DataRemapperArray result;
// When parameters may not be added, each remapper is kept but loses its add-parameter actions; a
// remapper whose actions are all removed stays in the array with an empty action list.
if(!allowParamAdd) {
result = removeParamsRemapper(remappers);
}
else {
result = remappers;
}
return result;
}
private static DataRemapperArray removeParamsRemapper(
DataRemapperArray rarr) {
DataRemapperArray resRemppers = DataRemapperArray.EMPTY;
for(int i = 0; i < rarr.size(); i++) {
DataRemapper remap = rarr.get(i);
// The remapper is rebuilt through setActions and appended, so the result keeps the input's order
// and length.
RemapperActionArray actions = removeParamsRemapper(remap.getActions());
resRemppers = resRemppers.add(remap.setActions(actions));
}
return resRemppers;
}
private static RemapperActionArray removeParamsRemapper(
RemapperActionArray actions) {
RemapperActionArray result = RemapperActionArray.EMPTY;
// Non-parameter actions are appended in their original order.
for(int i = 0, n = actions.size(); i < n; i++) {
RemapperAction act = actions.get(i);
if(!isAddParam(act)) {
result = result.add(act);
}
}
return result;
}
private static Boolean isAddParam(
RemapperAction act) {
Boolean result;
// Three action kinds count as adding a parameter and five others do not. Any other kind throws, so
// a new RemapperAction kind must be classified here or filtering fails.
if(act.isAddParam() || act.isAddOptParam() || act.isAddVParam()) {
result = true;
}
else if(act.isLinkTo() || act.isDomainAll() || act.isIterGroup() || act.isLinkToValue() || act.isFunction()) {
result = false;
}
else {
throw ManipErrors.inconsistentSchema();
}
return result;
}
private static Boolean isValueClipboard(
RSClipboard clipboard) {
Boolean result;
if(clipboard.isEmpty() || clipboard.isContent() || clipboard.isEntityPart()) {
result = false;
}
else if(clipboard.isValue()) {
result = true;
}
else {
throw ManipErrors.inconsistentSchema();
}
return result;
}
private static DataRemapperArray getAllRemappers(
UserdefERSchema schema, 
ReportSchema report, 
RSPlace place, 
RSClipboard clipboard, 
Boolean special, 
UFNames ufn) {
DataRemapperArray result;
if(clipboard.isEmpty()) {
result = createEmptyRemappers();
}
else if(clipboard.isContent()) {
result = getRemappersForContent(schema, report, place, clipboard.asContent(), special, ufn);
}
else if(clipboard.isEntityPart()) {
result = getRemappersForEntity(schema, report, place, clipboard.asEntityPart(), special, ufn);
}
else if(clipboard.isValue()) {
result = getRemappersForValue(schema, report, place, clipboard.asValue(), special);
}
else {
throw ManipErrors.inconsistentSchema();
}
return result;
}
private static DataRemapperArray getRemappersForEntity(
UserdefERSchema schema, 
ReportSchema report, 
RSPlace place, 
EntityPart @ref, 
Boolean special, 
UFNames ufn) {
DataRemapperArray result = DataRemapperArray.EMPTY;
// The entity tail and whether the part is an attribute are derived here and passed with the
// special flag and user function names.
result = DataContextUtil.getRemappersForEntity(schema, getTail(@ref), report, place, special, isAttribute(@ref), ufn);
return result;
}
private static Boolean isAttribute(
EntityPart @ref) {
Boolean result;
// Entity and function parts both count as non-attributes; only attribute parts give true.
if(@ref.isEntity() || @ref.isFun()) {
result = false;
}
else if(@ref.isAttr()) {
result = true;
}
else {
throw ManipErrors.inconsistentSchema();
}
return result;
}
private static EntityTail getTail(
EntityPart @ref) {
EntityRef entityRef;
EntityTail result;
if(@ref.isEntity()) {
result = @ref.asEntity().getTail();
}
else if(@ref.isAttr()) {
result = @ref.asAttr().getTail();
}
else if(@ref.isFun()) {
// A function part has no stored tail, so one is built: function kind, no ident, an entity ref made
// from the function's Fn, empty link paths, many quantity, a true flag, and the ref's entity name.
entityRef = EntityRef.create(@ref.asFun().getRef().getFn());
result = EntityTail.create(TailKind.createFunction(), TailIdent.createNone(), entityRef, LinkPath.EMPTY, LinkPath.EMPTY, Qty.createMany(), true, entityRef.getEntityName());
}
else {
throw ManipErrors.inconsistentSchema();
}
return result;
}
private static DataRemapperArray getRemappersForContent(
UserdefERSchema schema, 
ReportSchema report, 
RSPlace place, 
ContentClipboardExt clipboard, 
Boolean special, 
UFNames ufn) {
// Content clipboards supply their own data context and content to DataContextUtil.
return DataContextUtil.getRemappers(schema, clipboard.getContext(), clipboard.getContent(), report, place, special, ufn);
}
private static DataRemapperArray getRemappersForValue(
UserdefERSchema schema, 
ReportSchema report, 
RSPlace place, 
ValueClipboardExt clipboard, 
Boolean special) {
// The value path passes no user function names, unlike the content and entity paths.
return DataContextUtil.getRemappersForValue(schema, report, place, clipboard, special);
}
private static DataRemapperArray createEmptyRemappers() {
return DataRemapperArray.EMPTY;
}
/// <summary>
/// Public so Paste can build its value parameter under the same name DataContextUtil uses.
/// </summary>
public static String getValueClipParamName() {
return DataContextUtil.getValueClipParamName();
}
}
}
