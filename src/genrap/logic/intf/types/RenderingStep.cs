/*
 * Bundles one rendering step into an immutable record made of page breaks, a RenderState, an
 * update flag, caret state, the rendered document view and a render cache. create and each set
 * method check that the reference fields are non-null, and each setter returns a new record that
 * differs only in the given field, leaving the receiver unchanged. Equality walks the six fields
 * in order through the per-field eq helpers, ToString lists them in the same order, and the hash
 * XORs each field's hash with its own offset and caches the result.
 */
using com.ms.vjsharp.cor;
using genrap.geom.intf.types;
using genrap.logic.intf.types;
using genrap.renderschema;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.logic.intf.types{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RenderingStep:ImmObject{
private const int TYPE_HASH=188705624;
/// <summary>
/// Lazily computed hash, where 0 marks it as not yet computed.
/// </summary>
private int hash;
private readonly PageBreaks pbreaks;
private readonly RenderState renderState;
private readonly bool needUpdate;
private readonly CaretState caretState;
private readonly RenderDoc view;
private readonly RenderCache cache;
/// <summary>
/// Performs no checks itself, and only create and the setters call it after validating their
/// arguments, so every reference field is non-null.
/// </summary>
private RenderingStep(PageBreaks pbreaks,RenderState renderState,bool needUpdate,CaretState caretState,RenderDoc view,RenderCache cache){
this.pbreaks=pbreaks;
this.renderState=renderState;
this.needUpdate=needUpdate;
this.caretState=caretState;
this.view=view;
this.cache=cache;
}
/// <summary>
/// Each reference argument must be non-null, while needUpdate, being a bool, is accepted as given.
/// </summary>
public static RenderingStep create(PageBreaks pbreaks,RenderState renderState,bool needUpdate,CaretState caretState,RenderDoc view,RenderCache cache){
SchemaException.ensure((pbreaks!=null)!=false);
SchemaException.ensure((renderState!=null)!=false);
SchemaException.ensure(!false);
SchemaException.ensure((caretState!=null)!=false);
SchemaException.ensure((view!=null)!=false);
SchemaException.ensure((cache!=null)!=false);
return new RenderingStep(pbreaks,renderState,needUpdate,caretState,view,cache);
}
public virtual PageBreaks getPbreaks(){
return pbreaks;
}
public virtual RenderState getRenderState(){
return renderState;
}
public virtual bool getNeedUpdate(){
return needUpdate;
}
public virtual CaretState getCaretState(){
return caretState;
}
public virtual RenderDoc getView(){
return view;
}
public virtual RenderCache getCache(){
return cache;
}
/// <summary>
/// Copies the other five fields into a new record, so callers must use the returned value because
/// this instance is not modified, and the other setters below behave the same way for their field.
/// </summary>
public virtual genrap.logic.intf.types.RenderingStep setPbreaks(PageBreaks pbreaks){
SchemaException.ensure((pbreaks!=null)!=false);
return new RenderingStep(pbreaks,renderState,needUpdate,caretState,view,cache);
}
public virtual genrap.logic.intf.types.RenderingStep setRenderState(RenderState renderState){
SchemaException.ensure((renderState!=null)!=false);
return new RenderingStep(pbreaks,renderState,needUpdate,caretState,view,cache);
}
public virtual genrap.logic.intf.types.RenderingStep setNeedUpdate(bool needUpdate){
SchemaException.ensure(!false);
return new RenderingStep(pbreaks,renderState,needUpdate,caretState,view,cache);
}
public virtual genrap.logic.intf.types.RenderingStep setCaretState(CaretState caretState){
SchemaException.ensure((caretState!=null)!=false);
return new RenderingStep(pbreaks,renderState,needUpdate,caretState,view,cache);
}
public virtual genrap.logic.intf.types.RenderingStep setView(RenderDoc view){
SchemaException.ensure((view!=null)!=false);
return new RenderingStep(pbreaks,renderState,needUpdate,caretState,view,cache);
}
public virtual genrap.logic.intf.types.RenderingStep setCache(RenderCache cache){
SchemaException.ensure((cache!=null)!=false);
return new RenderingStep(pbreaks,renderState,needUpdate,caretState,view,cache);
}
public override bool Equals(object obj){
bool result;
if(!(obj is genrap.logic.intf.types.RenderingStep && eq((genrap.logic.intf.types.RenderingStep)obj))){
result=false;
}
else{
result=true;
}
return result;
}
/// <summary>
/// Short-circuits at the first differing field, in the order pbreaks, renderState, needUpdate,
/// caretState, view and cache, and identical references return true at once.
/// </summary>
public virtual bool eq(genrap.logic.intf.types.RenderingStep obj){
if(obj==null){
return false;
}
if((RenderingStep)this==obj){
return true;
}
bool result;
if(!RenderingStep.eqPbreaks(this,obj)||!RenderingStep.eqRenderState(this,obj)||!RenderingStep.eqNeedUpdate(this,obj)||!RenderingStep.eqCaretState(this,obj)||!RenderingStep.eqView(this,obj)||!RenderingStep.eqCache(this,obj)){
result=false;
}
else{
result=true;
}
return result;
}
/// <summary>
/// Two nulls match, a null against a non-null does not, and otherwise PageBreaks.eq decides, and
/// the other reference helpers below follow the same pattern with their own type's eq.
/// </summary>
private static bool eqPbreaks(genrap.logic.intf.types.RenderingStep o1,genrap.logic.intf.types.RenderingStep o2){
PageBreaks a=o1.getPbreaks();
PageBreaks b=o2.getPbreaks();
bool result;
if(a==null){
if(b!=null){
result=false;
}
else{
result=true;
}
}
else if(b==null||!a.eq(b)){
result=false;
}
else{
result=true;
}
return result;
}
/// <summary>
/// Delegates to RenderState.eq, which compares variant and payload, so steps holding drawPage and
/// refreshVisible with the same payload still differ.
/// </summary>
private static bool eqRenderState(genrap.logic.intf.types.RenderingStep o1,genrap.logic.intf.types.RenderingStep o2){
RenderState a=o1.getRenderState();
RenderState b=o2.getRenderState();
bool result;
if(a==null){
if(b!=null){
result=false;
}
else{
result=true;
}
}
else if(b==null||!a.eq(b)){
result=false;
}
else{
result=true;
}
return result;
}
private static bool eqNeedUpdate(genrap.logic.intf.types.RenderingStep o1,genrap.logic.intf.types.RenderingStep o2){
bool a=o1.getNeedUpdate();
bool b=o2.getNeedUpdate();
return (a==b)!=false;
}
private static bool eqCaretState(genrap.logic.intf.types.RenderingStep o1,genrap.logic.intf.types.RenderingStep o2){
CaretState a=o1.getCaretState();
CaretState b=o2.getCaretState();
bool result;
if(a==null){
if(b!=null){
result=false;
}
else{
result=true;
}
}
else if(b==null||!a.eq(b)){
result=false;
}
else{
result=true;
}
return result;
}
private static bool eqView(genrap.logic.intf.types.RenderingStep o1,genrap.logic.intf.types.RenderingStep o2){
RenderDoc a=o1.getView();
RenderDoc b=o2.getView();
bool result;
if(a==null){
if(b!=null){
result=false;
}
else{
result=true;
}
}
else if(b==null||!a.eq(b)){
result=false;
}
else{
result=true;
}
return result;
}
private static bool eqCache(genrap.logic.intf.types.RenderingStep o1,genrap.logic.intf.types.RenderingStep o2){
RenderCache a=o1.getCache();
RenderCache b=o2.getCache();
bool result;
if(a==null){
if(b!=null){
result=false;
}
else{
result=true;
}
}
else if(b==null||!a.eq(b)){
result=false;
}
else{
result=true;
}
return result;
}
/// <summary>
/// Produces {pbreaks=..., renderState=..., needUpdate=true, caretState=..., view=..., cache=...},
/// with each field rendered by its own ToString.
/// </summary>
public override string ToString(){
StringBuffer sb=new StringBuffer();
sb.append("{");
sb.append("pbreaks=");
sb.append((object)getPbreaks());
sb.append(", ");
sb.append("renderState=");
sb.append((object)getRenderState());
sb.append(", ");
sb.append("needUpdate=");
sb.append(getNeedUpdate());
sb.append(", ");
sb.append("caretState=");
sb.append((object)getCaretState());
sb.append(", ");
sb.append("view=");
sb.append((object)getView());
sb.append(", ");
sb.append("cache=");
sb.append((object)getCache());
sb.append("}");
return sb.ToString();
}
public override int GetHashCode(){
if(hash==0){
int hash=188705624;
// Calls GetHashCode on each field without a null check, relying on the non-null rule kept by
// create and the setters, and each field hash is offset by its own constant before the XOR.
hash^=pbreaks.GetHashCode()+1126536308;
hash^=renderState.GetHashCode()+-2142295733;
// The flag adds one of two fixed constants instead of a field hash, so otherwise equal steps with
// true and false flags hash apart.
hash^=(!needUpdate)?-920815184: 920815183;
hash^=caretState.GetHashCode()+357779486;
hash^=view.GetHashCode()+-605579275;
hash^=cache.GetHashCode()+-1610875854;
// A result of 0 is swapped for the type seed so the cache check stays valid, and because the local
// above hides the field, the return reads the cached value.
this.hash=(hash==0)?188705624: hash;
}
return hash;
}
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
public virtual object MemberwiseClone(){
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
}
}
