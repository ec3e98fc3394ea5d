/*
 * Keeps an immutable list of MsgBoxButton values on top of an ObjectArray. add, put, insert,
 * remove and move each return a new MsgBoxButtons built from the array operation's result and
 * leave this one unchanged. add, put and insert require a non-null element. Equality and hashing
 * are delegated to the underlying array, so two lists with equal elements in the same order
 * compare equal.
 */
using System;
using   com.ms.vjsharp.cor;

namespace  genrap.ui.appLogic.dialogs{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MsgBoxButtons  : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shares the same zero-length array as the public constructor.
		/// </summary>
		public static readonly MsgBoxButtons EMPTY = new MsgBoxButtons();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private MsgBoxButtons(schema.runtime.@internal.datatypes.ObjectArray arr){
			this.arr=arr;
		}
		public MsgBoxButtons() : this( schema.runtime.@internal.datatypes.ObjectArray.ZERO) {}
		/// <summary>
		/// obj must be non-null because its array is read directly; Equals ensures this through its
		/// type test.
		/// </summary>
		public virtual  bool eq(MsgBoxButtons obj){ 
			return arr.Equals((System.Object)obj .arr); 
		}
		public override  bool Equals(System.Object obj){ 
			return (obj is  MsgBoxButtons && eq((MsgBoxButtons) obj) ? 1  : 0)!=0 ? true : false; 
		}
		public virtual  int size(){
			return arr.size(); 
		}
		public virtual MsgBoxButtons add(MsgBoxButton elem){ 
			schema.runtime.err.SchemaException.ensure((elem!=null  ? 1  : 0)!=0);
			return new MsgBoxButtons(arr.add(elem)); 
		}
		public virtual MsgBoxButtons put( int i,MsgBoxButton elem){ 
			schema.runtime.err.SchemaException.ensure((elem!=null  ? 1  : 0)!=0);
			return new MsgBoxButtons(arr.put(i,elem)); 
		}
		public virtual MsgBoxButtons insert( int pos,MsgBoxButton elem){ 
			schema.runtime.err.SchemaException.ensure((elem!=null  ? 1  : 0)!=0);
			return new MsgBoxButtons(arr.insert(pos,elem)); 
		}
		public virtual MsgBoxButtons remove( int index){ 
			return new MsgBoxButtons(arr.remove(index)); 
		}
		public virtual MsgBoxButtons move( int oldpos,int newpos){ 
			return new MsgBoxButtons(arr.move(oldpos,newpos)); 
		}
		/// <summary>
		/// Appends obj's elements in order by repeated add, creating one new list per element; when
		/// obj is empty, this instance itself is returned.
		/// </summary>
		public virtual MsgBoxButtons concat(MsgBoxButtons obj) { 
			 MsgBoxButtons res=this;
			for(int xylauf=0; xylauf<obj .size();xylauf++){ 
				res = res.add( obj .get(xylauf)); 
			}
			return res;
		}
		public virtual MsgBoxButton get( int ix){ 
			// The cast is needed because the array stores plain objects, and elements only enter
			// through add, put and insert, which take MsgBoxButton.
			return ( ( genrap.ui.appLogic.dialogs.MsgBoxButton) arr.get(ix)); 
		}
		public virtual  int find(MsgBoxButton elem){ 
			return arr.find(elem);  
		}
		public override  System.String ToString(){
			 java.lang.StringBuffer bldr=new  java.lang.StringBuffer();
			bldr.append("[");
			for( int xylauf=0; xylauf<size(); xylauf++){
				bldr.append((System.Object) get(xylauf));
				// The separator is skipped after the last element, so two buttons print as [OK,
				// CANCEL] and an empty list as [].
				if( xylauf<size()-1){
					bldr.append(", ");
				} 
			}
			bldr.append("]");
			return bldr.ToString();
		}
		public override  int GetHashCode(){
			return arr.GetHashCode(); 
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public virtual  System.Object MemberwiseClone(){
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
	}
	
}
