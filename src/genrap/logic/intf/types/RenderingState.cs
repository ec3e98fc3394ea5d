/*
 * Models a four-case rendering status as an immutable tagged value. The cases no, toBeStarted and
 * inProgress each hold an int boxed in java.lang.Integer, while ignore has no payload and is a
 * single shared instance. The is and as methods read the case back, equality compares the tag and
 * then the payload, and the hash mixes both, with a null payload handled for ignore.
 */
using com.ms.vjsharp.cor;
using genrap.logic.intf.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.logic.intf.types{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RenderingState:ImmObject{
private const int TYPE_HASH=1554903429;
private int hash;
/// <summary>
/// The sole ignore instance, built with the one-argument constructor so its value is null, and
/// createIgnore returns it every time.
/// </summary>
private static readonly RenderingState CONST_IGNORE = new RenderingState(3);
private readonly int variant;
/// <summary>
/// Null only for ignore, and otherwise a boxed Integer.
/// </summary>
private readonly object value;
private RenderingState(int variant){
this.variant=variant;
this.value=null;
}
private RenderingState(int variant,object value){
SchemaException.ensure((value!=null)!=false);
this.variant=variant;
this.value=value;
}
/// <summary>
/// Boxes the int, so createNo(4) holds Integer 4 under variant 0, and ToString then gives no(4).
/// </summary>
public static RenderingState createNo(int value){
return new genrap.logic.intf.types.RenderingState(0,new java.lang.Integer(value));
}
public static RenderingState createToBeStarted(int value){
return new genrap.logic.intf.types.RenderingState(1,new java.lang.Integer(value));
}
public static RenderingState createInProgress(int value){
return new genrap.logic.intf.types.RenderingState(2,new java.lang.Integer(value));
}
public static RenderingState createIgnore(){
return RenderingState.CONST_IGNORE;
}
public virtual bool isNo(){
return (variant==0)!=false;
}
public virtual int asNo(){
SchemaException.ensure(isNo());
return ((java.lang.Integer)value).intValue();
}
public virtual bool isToBeStarted(){
return (variant==1)!=false;
}
public virtual int asToBeStarted(){
SchemaException.ensure(isToBeStarted());
return ((java.lang.Integer)value).intValue();
}
public virtual bool isInProgress(){
return (variant==2)!=false;
}
public virtual int asInProgress(){
SchemaException.ensure(isInProgress());
return ((java.lang.Integer)value).intValue();
}
public virtual bool isIgnore(){
return (variant==3)!=false;
}
public virtual void match(){
if(isNo()||isToBeStarted()||isInProgress()||isIgnore()){
return;
}
throw ocean.common.Err.errM(this);
}
/// <summary>
/// Ignore has no payload to unpack, so it falls through without action, and only an unknown variant
/// throws.
/// </summary>
public virtual void matchUnpack(){
if(isNo()){
asNo();
}
else if(isToBeStarted()){
asToBeStarted();
}
else if(isInProgress()){
asInProgress();
}
else if(!isIgnore()){
throw ocean.common.Err.errM(this);
}
}
public override string ToString(){
if(isNo()){
return new StringBuffer().append("no(").append(asNo()).append(")").ToString();
}
if(isToBeStarted()){
return new StringBuffer().append("toBeStarted(").append(asToBeStarted()).append(")").ToString();
}
if(isInProgress()){
return new StringBuffer().append("inProgress(").append(asInProgress()).append(")").ToString();
}
if(isIgnore()){
return "ignore";
}
throw SchemaException.err();
}
public virtual bool eq(genrap.logic.intf.types.RenderingState obj){
if(obj==null){
return false;
}
// Since createIgnore always returns the same object, comparing two ignore values stops here.
if((RenderingState)this==obj){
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
if(!(obj is genrap.logic.intf.types.RenderingState && eq((genrap.logic.intf.types.RenderingState)obj))){
result=false;
}
else{
result=true;
}
return result;
}
public override int GetHashCode(){
if(hash==0){
// Ignore seeds 3*(3-79)+1601 = 1373 and, because its value is null, XORs in the type constant,
// while the int cases XOR in the Integer's hash.
int hash=variant*(variant-79)+1601;
if(value!=null){
object tmp=value;
hash^=(tmp is string)? com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp): com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp);
}
else{
hash^=1554903429;
}
// Keeps 0 free as the marker for a hash not yet computed, and the local above hides the field, so
// the return reads the cache.
this.hash=(hash==0)?1554903429: hash;
}
return hash;
}
[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone(){
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
}
}
}
