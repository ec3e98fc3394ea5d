/*
 * Turns the current drag state into the feedback to draw: nothing, a vertical or horizontal guide
 * line, a drop target, a grid-column move marker, or a chart move square. getVis is a static
 * function of its argument alone. Drag kinds it does not recognise fall back to no feedback, while
 * an unrecognised chart position-or-size variant throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ocean.common;
using genrap.geom.intf.types;
using genrap.reportschema.selAndPtrs;
using genrap.logic.intf.types;
using Enum=System.Enum;
namespace genrap.logic.impl{
	
	
	public class DragVisUtils{
		
		static public DragVis
		 getVis( DragState dragState){
			DragVis res;
			RSPlace place;
			DragGridCol dGridCol;
			int target;
			DragGridColMoveVis gridCol;
			PositionOrSizeOpt pOrS;
			if( dragState.isNormal()){
				res = DragVis.createNone();
			} else if( dragState.isColumn()){
				res = DragVis.createVLine(dragState.asColumn().getX());
			} else if( dragState.isExternal()){
				// An external drag with no place under it yet shows nothing instead of a drop
				// target.
				place = dragState.asExternal().tryGetPlace();
				if( (object)place != null){
					res = DragVis.createDropTarget(place);
				} else {
					res = DragVis.createNone();
				}
			} else if( dragState.isGridColMove()){
				dGridCol = dragState.asGridColMove();
				target = dGridCol.getTarget();
				// A target of -1 means no destination column yet, so no move marker is drawn.
				if( target == -1){
					res = DragVis.createNone();
				} else {
					gridCol = DragGridColMoveVis.create(dGridCol.getPtr(), dGridCol.getPos(), dGridCol.getSrcCol(
					), dGridCol.getTarget());
					res = DragVis.createGridColMove(gridCol);
				}
			} else if( dragState.isChart()){
				pOrS = dragState.asChart().getPositionOrSize();
				if( pOrS.isObjectDesc()){
					res = DragVis.createChartMoveVis(DragSquareVis.create(pOrS.asObjectDesc(), dragState.asChart(
					).getPtrChart().getChartPtr()));
				} else if( pOrS.isNewX()){
					res = DragVis.createVLine(pOrS.asNewX());
				} else if( pOrS.isNone()){
					res = DragVis.createNone();
				} else {
					throw Err.errM(pOrS);
				}
			} else if( dragState.isRow()){
				// The row guide carries the page index along with y, so the line is drawn on the
				// right page.
				res = DragVis.createHLine(HLineDragVis.create(dragState.asRow().getY(), dragState.asRow().getPageIx(
				)));
			} else {
				res = DragVis.createNone();
			}
			return res;
		}
		public DragVisUtils(){
		}
		/// <summary>
		/// Creates a shallow copy of an object.
		/// </summary>
		
		public new virtual object MemberwiseClone(){
			   com.ms.vjsharp.lang.ObjectImpl.clone(this);
			   return base.MemberwiseClone();
		}
		
		public override string ToString(){
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
