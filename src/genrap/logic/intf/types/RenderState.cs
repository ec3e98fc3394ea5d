/*
 * Holds one of four rendering states as an immutable tagged value: an int variant selects the case
 * and a non-null payload object carries its data. The create and mk factories build instances, and
 * the is and as methods read them back, with each as method checking the variant before casting
 * the payload. Equality and hashing combine the variant with the payload, so drawPage and
 * refreshVisible never compare equal even though they carry the same payload type.
 */
using com.ms.vjsharp.cor;
using genrap.logic.intf.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.logic.intf.types{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RenderState:ImmObject{
private const int TYPE_HASH=29214843;
/// <summary>
/// Cached hash, where 0 means not yet computed, which is why GetHashCode never stores 0 here.
/// </summary>
private int hash;
/// <summary>
/// The values are 0 for valid, 1 for drawPage, 2 for layoutDirty and 3 for refreshVisible, and the
/// as accessors cast value according to this tag.
/// </summary>
private readonly int variant;
private readonly object value;
/// <summary>
/// Rejects a null payload through SchemaException.ensure, so every instance built here carries a
/// value.
/// </summary>
private RenderState(int variant,object value){
SchemaException.ensure((value!=null)!=false);
this.variant=variant;
this.value=value;
}
public static RenderState createValid(CurrentPageNo value){
return new RenderState(0,value);
}
public static RenderState createDrawPage(DrawPageState value){
return new RenderState(1,value);
}
public static RenderState createLayoutDirty(LayoutDirtyState value){
return new RenderState(2,value);
}
/// <summary>
/// Uses the same payload type as drawPage, and only variant 3 tells the two cases apart.
/// </summary>
public static RenderState createRefreshVisible(DrawPageState value){
return new RenderState(3,value);
}
/// <summary>
/// Wraps a raw page number in CurrentPageNo first, so mkValid(2) yields the valid case holding
/// CurrentPageNo.create(2).
/// </summary>
public static RenderState mkValid(int page){
return RenderState.createValid(CurrentPageNo.create(page));
}
public static RenderState mkDrawPage(CurrentPageNo currentPage,int progress){
return RenderState.createDrawPage(DrawPageState.create(currentPage,progress));
}
public static RenderState mkLayoutDirty(CurrentPageNo currentPage){
return RenderState.createLayoutDirty(LayoutDirtyState.create(currentPage));
}
public static RenderState mkRefreshVisible(CurrentPageNo currentPage,int progress){
return RenderState.createRefreshVisible(DrawPageState.create(currentPage,progress));
}
public virtual bool isValid(){
return (variant==0)!=false;
}
public virtual CurrentPageNo asValid(){
SchemaException.ensure(isValid());
return (CurrentPageNo)value;
}
public virtual bool isDrawPage(){
return (variant==1)!=false;
}
/// <summary>
/// The ensure check runs before the cast, so asking a valid state for its draw page fails the check
/// instead of attempting the cast.
/// </summary>
public virtual DrawPageState asDrawPage(){
SchemaException.ensure(isDrawPage());
return (DrawPageState)value;
}
public virtual bool isLayoutDirty(){
return (variant==2)!=false;
}
public virtual LayoutDirtyState asLayoutDirty(){
SchemaException.ensure(isLayoutDirty());
return (LayoutDirtyState)value;
}
public virtual bool isRefreshVisible(){
return (variant==3)!=false;
}
public virtual DrawPageState asRefreshVisible(){
SchemaException.ensure(isRefreshVisible());
return (DrawPageState)value;
}
/// <summary>
/// Passes for variants 0 to 3 and throws Err.errM otherwise, and the factories only ever pass 0 to
/// 3.
/// </summary>
public virtual void match(){
if(isValid()||isDrawPage()||isLayoutDirty()||isRefreshVisible()){
return;
}
throw ocean.common.Err.errM(this);
}
/// <summary>
/// Runs the accessor of the current case and drops its result, so the variant check and payload
/// cast are still exercised.
/// </summary>
public virtual void matchUnpack(){
if(isValid()){
asValid();
}
else if(isDrawPage()){
asDrawPage();
}
else if(isLayoutDirty()){
asLayoutDirty();
}
else if(isRefreshVisible()){
asRefreshVisible();
}
else{
throw ocean.common.Err.errM(this);
}
}
/// <summary>
/// Prints the case name around the payload's own string, such as drawPage(...) for variant 1.
/// </summary>
public override string ToString(){
if(isValid()){
return new StringBuffer().append("valid(").append((object)asValid()).append(")").ToString();
}
if(isDrawPage()){
return new StringBuffer().append("drawPage(").append((object)asDrawPage()).append(")").ToString();
}
if(isLayoutDirty()){
return new StringBuffer().append("layoutDirty(").append((object)asLayoutDirty()).append(")").ToString();
}
if(isRefreshVisible()){
return new StringBuffer().append("refreshVisible(").append((object)asRefreshVisible()).append(")").ToString();
}
throw SchemaException.err();
}
/// <summary>
/// Checks identity first, then the tag, then the payload through Equals.
/// </summary>
public virtual bool eq(genrap.logic.intf.types.RenderState obj){
if(obj==null){
return false;
}
if((RenderState)this==obj){
return true;
}
if(variant!=obj.variant){
return false;
}
if(value==null){
return obj.value==null;
}
return obj.value!=null&&value.Equals(obj.value);
}
public override bool Equals(object obj){
bool result;
if(!(obj is genrap.logic.intf.types.RenderState && eq((genrap.logic.intf.types.RenderState)obj))){
result=false;
}
else{
result=true;
}
return result;
}
public override int GetHashCode(){
if(hash==0){
// Seeds from the variant, so 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373, and the
// payload hash is then XORed in. This local hides the field, so the return below reads the cached
// field.
int hash=variant*(variant-79)+1601;
if(value!=null){
object tmp=value;
hash^=(tmp is string)? com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp): com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp);
}
else{
hash^=29214843;
}
// A computed 0 is replaced by the type constant so that the cache test above keeps its meaning.
this.hash=(hash==0)?29214843: hash;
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
