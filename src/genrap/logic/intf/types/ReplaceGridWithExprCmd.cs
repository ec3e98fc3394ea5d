/*
 * Carries three values for a command: a user id string, a NewElemStyle and an AdvExprKind, each
 * required to be non-null. Instances are immutable, so create checks its arguments, and each set
 * method checks its argument and returns a new command with that field replaced. Equality compares
 * the three fields in order, the hash combines them with per-field offsets and is cached, and
 * ToString prints them as a brace-wrapped list.
 */
using com.ms.vjsharp.cor;
using genrap.manip.intf.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.logic.intf.types{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ReplaceGridWithExprCmd:ImmObject{
private const int TYPE_HASH=1856606981;
/// <summary>
/// Cached hash, where 0 means not yet computed.
/// </summary>
private int hash;
private readonly string userId;
private readonly NewElemStyle style;
private readonly genrap.manip.intf.types.AdvExprKind kind;
/// <summary>
/// Performs no checks, and is reached only through create and the setters, which reject nulls
/// first.
/// </summary>
private ReplaceGridWithExprCmd(string userId,NewElemStyle style,genrap.manip.intf.types.AdvExprKind kind){
this.userId=userId;
this.style=style;
this.kind=kind;
}
public static ReplaceGridWithExprCmd create(string userId,NewElemStyle style,genrap.manip.intf.types.AdvExprKind kind){
SchemaException.ensure((userId!=null)!=false);
SchemaException.ensure((style!=null)!=false);
SchemaException.ensure((kind!=null)!=false);
return new ReplaceGridWithExprCmd(userId,style,kind);
}
public virtual string getUserId(){
return userId;
}
public virtual NewElemStyle getStyle(){
return style;
}
public virtual genrap.manip.intf.types.AdvExprKind getKind(){
return kind;
}
/// <summary>
/// Returns a new command, while the receiver keeps its old user id.
/// </summary>
public virtual genrap.logic.intf.types.ReplaceGridWithExprCmd setUserId(string userId){
SchemaException.ensure((userId!=null)!=false);
return new ReplaceGridWithExprCmd(userId,style,kind);
}
public virtual genrap.logic.intf.types.ReplaceGridWithExprCmd setStyle(NewElemStyle style){
SchemaException.ensure((style!=null)!=false);
return new ReplaceGridWithExprCmd(userId,style,kind);
}
public virtual genrap.logic.intf.types.ReplaceGridWithExprCmd setKind(genrap.manip.intf.types.AdvExprKind kind){
SchemaException.ensure((kind!=null)!=false);
return new ReplaceGridWithExprCmd(userId,style,kind);
}
public override bool Equals(object obj){
bool result;
if(!(obj is genrap.logic.intf.types.ReplaceGridWithExprCmd && eq((genrap.logic.intf.types.ReplaceGridWithExprCmd)obj))){
result=false;
}
else{
result=true;
}
return result;
}
/// <summary>
/// Stops at the first mismatch among userId, style and kind, and the same reference returns true at
/// once.
/// </summary>
public virtual bool eq(genrap.logic.intf.types.ReplaceGridWithExprCmd obj){
if(obj==null){
return false;
}
if((ReplaceGridWithExprCmd)this==obj){
return true;
}
bool result;
if(!ReplaceGridWithExprCmd.eqUserId(this,obj)||!ReplaceGridWithExprCmd.eqStyle(this,obj)||!ReplaceGridWithExprCmd.eqKind(this,obj)){
result=false;
}
else{
result=true;
}
return result;
}
/// <summary>
/// User ids are compared with string Equals, so matching content in distinct string objects counts
/// as equal, and two nulls also match.
/// </summary>
private static bool eqUserId(genrap.logic.intf.types.ReplaceGridWithExprCmd o1,genrap.logic.intf.types.ReplaceGridWithExprCmd o2){
string a=o1.getUserId();
string b=o2.getUserId();
bool result;
if(a==null){
if(b!=null){
result=false;
}
else{
result=true;
}
}
else if(b==null||(!a.Equals(b))){
result=false;
}
else{
result=true;
}
return result;
}
/// <summary>
/// Style equality is delegated to NewElemStyle.eq, with two nulls treated as equal and a single
/// null as unequal.
/// </summary>
private static bool eqStyle(genrap.logic.intf.types.ReplaceGridWithExprCmd o1,genrap.logic.intf.types.ReplaceGridWithExprCmd o2){
NewElemStyle a=o1.getStyle();
NewElemStyle b=o2.getStyle();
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
private static bool eqKind(genrap.logic.intf.types.ReplaceGridWithExprCmd o1,genrap.logic.intf.types.ReplaceGridWithExprCmd o2){
genrap.manip.intf.types.AdvExprKind a=o1.getKind();
genrap.manip.intf.types.AdvExprKind b=o2.getKind();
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
/// Yields text such as {userId=..., style=..., kind=...}, with userId appended as a string and the
/// other fields through their own ToString.
/// </summary>
public override string ToString(){
StringBuffer sb=new StringBuffer();
sb.append("{");
sb.append("userId=");
sb.append(getUserId());
sb.append(", ");
sb.append("style=");
sb.append((object)getStyle());
sb.append(", ");
sb.append("kind=");
sb.append((object)getKind());
sb.append("}");
return sb.ToString();
}
public override int GetHashCode(){
if(hash==0){
int hash=1856606981;
// Hashes every field with no null check, relying on the non-null rule from create and the setters,
// and each hash is offset by its own constant before being XORed in.
hash^=com.ms.vjsharp.lang.StringImpl.hashCode(userId)+2134472598;
hash^=style.GetHashCode()+-1595512223;
hash^=kind.GetHashCode()+-605906716;
// A zero result is replaced by the type seed, keeping 0 free to mean not yet computed, and the
// hidden field is what the return reads.
this.hash=(hash==0)?1856606981: hash;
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
