/*
 * Pairs a SingleTCellRgns with a long height as an immutable value. create and setContent reject a
 * null content. setHeight accepts any long, including zero and negative values. Both setters
 * return a new instance and leave this one unchanged. Equality needs eq on the content and an
 * exact match of height.
 */
using System;
using System.Text;

namespace genrap.geom.layout.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]	
	public class SingleTCellRgnsAndHeight : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 1404909174; 
		
		private int hash; 
		
		private readonly SingleTCellRgns content; 
		private readonly long height; 
		
		private SingleTCellRgnsAndHeight(SingleTCellRgns content, long height) {
			hash = 0; 
			this.content = content; 
			this.height = height; 
		}
		
		
		/// <summary>
		/// Only content is checked. The ensure(true) for height puts no range on it, so any long
		/// passes.
		/// </summary>
		public static SingleTCellRgnsAndHeight create(SingleTCellRgns content, long height) {
			schema.runtime.err.SchemaException.ensure(content != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new SingleTCellRgnsAndHeight(content, height); 
		}
		
		public virtual SingleTCellRgns getContent() {
			return content; 
		}
		
		public virtual long getHeight() {
			return height; 
		}
		
		
		
		public virtual SingleTCellRgnsAndHeight setContent(SingleTCellRgns content){
		schema.runtime.err.SchemaException.ensure(content != null);
		return new SingleTCellRgnsAndHeight(content, height);
		}
		public virtual SingleTCellRgnsAndHeight setHeight(long height){
		schema.runtime.err.SchemaException.ensure(true);
		return new SingleTCellRgnsAndHeight(content, height);
		}
		
		public override bool Equals(Object obj) {
			return ((obj is SingleTCellRgnsAndHeight) && eq((SingleTCellRgnsAndHeight) obj)); 
		}
		
		public virtual bool eq(SingleTCellRgnsAndHeight obj) {
			if (obj == null) return false; 
			if (this == obj) return true; 
			// content is compared first, so height is checked only when the two contents already
			// match under SingleTCellRgns.eq.
			return eqContent(this, obj)&&eqHeight(this, obj); 
		}
		
		
		private static bool eqContent(SingleTCellRgnsAndHeight o1, SingleTCellRgnsAndHeight o2) {
			SingleTCellRgns v1 = o1.getContent(); 
			SingleTCellRgns v2 = o2.getContent(); 
			// Two null contents count as equal; otherwise both must be non-null and agree field by
			// field through SingleTCellRgns.eq.
			return    v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)); 
		}
		private static bool eqHeight(SingleTCellRgnsAndHeight o1, SingleTCellRgnsAndHeight o2) {
		long v1 = o1.getHeight();
		long v2 = o2.getHeight();
		return   v1 == v2; 
		}

		
		public override String ToString() {
			StringBuilder buf = new StringBuilder(); 
			buf.Append("{"); 
			buf.Append("content="); 
			buf.Append(getContent()); 
			buf.Append(", "); 
			buf.Append("height="); 
			// Appended as a decimal number, giving output such as {content={cells=[...], ...},
			// height=120}.
			buf.Append(getHeight()); 
			buf.Append("}"); 
			return buf.ToString(); 
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public new virtual Object MemberwiseClone() {
			// Returns a shallow copy that shares the same content object; height is copied as a
			// value.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
		
		
	}
}
