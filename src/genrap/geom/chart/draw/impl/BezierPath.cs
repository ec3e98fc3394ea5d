/*
 * Builds a path of move, line, cubic and close segments one call at a time, and lets callers walk
 * the finished segments with a cursor. The path tracks the current pen point and the start of the
 * current subpath. Each stored segment's coordinates begin with the pen point before the segment,
 * followed by the segment's own target points, and getCurrSegmentPoints strips that leading pair
 * again. reverse and append rebuild or extend segment lists through the same drawing calls and the
 * same lastPoint and firstPoint bookkeeping.
 */
using genrap.geom.chart.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;

namespace genrap.geom.chart.draw.impl {
	public class BezierPath
	{
		/// <summary>
		/// Segment list, replaced by the return value of add on every drawing call.
		/// </summary>
		private BezierPathSegments pathSegments;

		/// <summary>
		/// Cursor used by hasMoreSegments, nextSegment and getSegmentType; it starts at 0 and
		/// nothing in this class resets it.
		/// </summary>
		private int currentSegment;

		/// <summary>
		/// Pen position after the last segment; it becomes the start pair stored in the next
		/// segment.
		/// </summary>
		private Coords lastPoint;

		/// <summary>
		/// Target of the most recent moveTo; closePath sends the pen back here.
		/// </summary>
		private Coords firstPoint;

		 /// <summary>
		 /// Leaves the path with no initial move, so reverse can emit every segment itself.
		 /// </summary>
		 private BezierPath(){
			this.pathSegments = BezierPathSegments.EMPTY;
			this.currentSegment = 0;
			this.lastPoint = Coords.EMPTY.add(0.0).add(0.0);
			this.firstPoint = Coords.EMPTY.add(0.0).add(0.0);
		}

		public BezierPath(double x, double y){
			this.pathSegments = BezierPathSegments.EMPTY;
			this.currentSegment = 0;
			this.lastPoint = Coords.EMPTY.add(0.0).add(0.0);
			this.firstPoint = Coords.EMPTY.add(0.0).add(0.0);
			this.moveTo(x, y);
		}

		/// <summary>
		/// Copies p's segments without a connecting line, so p's leading move, if any, is kept.
		/// </summary>
		public BezierPath(BezierPath p){
			this.pathSegments = BezierPathSegments.EMPTY;
			this.currentSegment = 0;
			this.lastPoint = Coords.EMPTY.add(0.0).add(0.0);
			this.firstPoint = Coords.EMPTY.add(0.0).add(0.0);
			this.append(p, false);
		}

		/// <summary>
		/// Returns this when the path is empty. Otherwise the leading move is dropped from a local
		/// list and a move to the old end point is added at the end, so walking the list backwards
		/// emits that move first. Each segment then has its coordinate pairs reversed. For example,
		/// a line stored as [x0,y0,x1,y1] becomes [x1,y1,x0,y0] and is redrawn as lineTo(x0,y0),
		/// and a cubic comes out with its control points swapped. The pathSegments field is not
		/// reassigned.
		/// </summary>
		public virtual BezierPath reverse(){
			BezierPath self = this;
			int n = this.pathSegments.size();
			if (n == 0) {
				return this;
			}
			BezierPath that = new BezierPath();
			BezierPathSegments psegs = pathSegments;
			that.firstPoint = this.lastPoint;
			Coords c = Coords.EMPTY.add(this.lastPoint.get(0)).add(this.lastPoint.get(1)).add(0.0).add(0.0);
			// After reversal only indices 2 and 3 are read, and they hold the old end point; the
			// zeros fill the first pair.
			BezierPathSegment move = BezierPathSegment.create(c, PathSegmentType.createSegMoveTo());
			psegs = psegs.remove(0);
			psegs = psegs.add(move);
			for (int i = n - 1; i >= 0; i--){
				BezierPathSegment sega = self.reversePathSegment(psegs.get(i));
				Coords crds = sega.getCoords();
				PathSegmentType typ = sega.getType();
				if (typ.isSegMoveTo()) {
					that.moveTo(crds.get(2), crds.get(3));
				}
				else if (typ.isSegLineTo()) {
					that.lineTo(crds.get(2), crds.get(3));
				}
				else if (typ.isSegCubicTo()) {
					that.curveTo(crds.get(2), crds.get(3), crds.get(4), crds.get(5), crds.get(6), crds.get(7));
				}
				else if (typ.isSegClose()) {
					that.closePath();
				}
				else {
					throw Err.errM(typ);
				}
			}
			return that;
		}

		/// <summary>
		/// Rebuilds the coordinates pair by pair from the end, so [1,2,3,4,5,6] becomes
		/// [5,6,3,4,1,2]; fewer than two values are returned as they are.
		/// </summary>
		private BezierPathSegment reversePathSegment(BezierPathSegment s){
			Coords oldc = s.getCoords();
			Coords newc = Coords.EMPTY;
			int coordsSize = oldc.size();
			if (oldc.size() < 2) {
				return s;
			}
			for (int i = coordsSize - 1; i >= 0; i -= 2){
				newc = newc.add(oldc.get(i - 1)).add(oldc.get(i));
			}
			return s.setCoords(newc);
		}

		/// <summary>
		/// Copies p's segments after this path's. With connect, a leading move in p is dropped,
		/// because p's own list is reassigned without it, and a line from this path's end to
		/// p.firstPoint is added in its place. A leading line, cubic or close keeps its place, and
		/// any other type throws. lastPoint takes p's end, while firstPoint is left alone.
		/// </summary>
		public virtual void append(BezierPath p, bool connect){
			int n = p.pathSegments.size();
			if (n == 0) {
				return ;
			}
			if (connect) {
				BezierPathSegment firsta = p.pathSegments.get(0);
				PathSegmentType t = firsta.getType();
				if (t.isSegMoveTo()) {
					p.pathSegments = p.pathSegments.remove(0);
					n--;
				}
				else if (t.isSegLineTo() || t.isSegCubicTo() || t.isSegClose()) {
				}
				else {
					throw Err.errM(t);
				}
				Coords c = Coords.EMPTY.add(this.lastPoint.get(0)).add(this.lastPoint.get(1)).add(p.firstPoint.get(0)).add(p.firstPoint.get(1));
				BezierPathSegment seg = BezierPathSegment.create(c, PathSegmentType.createSegLineTo());
				this.pathSegments = this.pathSegments.add(seg);
			}
			for (int i = 0; i < n; i++){
				this.pathSegments = this.pathSegments.add(p.pathSegments.get(i));
			}
			this.lastPoint = p.lastPoint;
		}

		public virtual bool hasMoreSegments(){
			return this.currentSegment < this.pathSegments.size();
		}

		public virtual void nextSegment(){
			this.currentSegment++;
		}

		/// <summary>
		/// No bounds check here: call only while hasMoreSegments is true.
		/// </summary>
		public virtual PathSegmentType getSegmentType(){
			return this.pathSegments.get(this.currentSegment).getType();
		}

		/// <summary>
		/// Skips the stored start pair, so a cubic's eight values yield six and a line's four yield
		/// two.
		/// </summary>
		public virtual Coords getCurrSegmentPoints(){
			Coords c = this.pathSegments.get(this.currentSegment).getCoords();
			Coords p = Coords.EMPTY;
			for (int i = 2; i < c.size(); i++){
				p = p.add(c.get(i));
			}
			return p;
		}

		public virtual void moveTo(double x, double y){
			Coords c = this.convertArray((new double[] {this.lastPoint.get(0), this.lastPoint.get(1), x, y}));
			this.pathSegments = this.pathSegments.add(BezierPathSegment.create(c, PathSegmentType.createSegMoveTo()));
			this.lastPoint = Coords.EMPTY.add(x).add(y);
			this.firstPoint = Coords.EMPTY.add(x).add(y);
		}

		public virtual void lineTo(double x, double y){
			Coords c = this.convertArray((new double[] {this.lastPoint.get(0), this.lastPoint.get(1), x, y}));
			this.pathSegments = this.pathSegments.add(BezierPathSegment.create(c, PathSegmentType.createSegLineTo()));
			this.lastPoint = Coords.EMPTY.add(x).add(y);
		}

		public virtual void curveTo(double x1, double y1, double x2, double y2, double x3, double y3){
			Coords c = this.convertArray((new double[] {this.lastPoint.get(0), this.lastPoint.get(1), x1, y1, x2, y2, x3, y3}));
			this.pathSegments = this.pathSegments.add(BezierPathSegment.create(c, PathSegmentType.createSegCubicTo()));
			this.lastPoint = Coords.EMPTY.add(x3).add(y3);
		}

		/// <summary>
		/// Stores the first segment's coordinates, or the pen point when the path is empty, then
		/// moves the pen back to firstPoint.
		/// </summary>
		public virtual void closePath(){
			Coords c = this.lastPoint;
			if (this.pathSegments.size() != 0) {
				c = this.pathSegments.get(0).getCoords();
			}
			this.pathSegments = this.pathSegments.add(BezierPathSegment.create(c, PathSegmentType.createSegClose()));
			this.lastPoint = this.firstPoint;
		}

		private Coords convertArray(double[] coords){
			Coords c = Coords.EMPTY;
			for (int i = 0, n = coords.Length; i < n; i++){
				c = c.add(coords[i]);
			}
			return c;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}
}
