/*
 * Describes an elliptical arc by its centre, two radii, and start and extent angles in degrees,
 * optionally closed as a pie slice, and turns it into a BezierPath of cubic curves. The
 * constructor converts the angles to radians once. ConvertToBezier picks a span count with
 * estimateError, which evaluates rational functions of the radius ratio with fixed coefficient
 * tables, then walks the arc emitting one curveTo per span. Instances are not changed after
 * construction: the set methods return new objects. Points use cy minus b times sine, so y grows
 * downwards.
 */
using genrap.geom.arrays.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;

namespace genrap.geom.chart.draw.impl {
	public class EllipseArcUtils
	{
		private const double twoPi = 2 * System.Math.PI;

		/// <summary>
		/// Four rows of four coefficients used by estimateError when b/a is below 0.25; each row
		/// feeds one rationalFunction call.
		/// </summary>
		private static readonly MultiDoubleList coeffs0Low = mkMultiList(new double[][] {(new double[] { (double) 3.331538727854972E-004f, (double) 1.557377019014198E-002f, (double) 4.962695321838992E-001f, (double) -1.000901425356212E+000f}), (new double[] { (double) 2.062136663175471E-002f, (double) -1.737854190867632E-001f, (double) 1.435329636777305E+000f, (double) -3.938296583444573E+001f}), (new double[] { (double) 7.775903509469411E-004f, (double) 2.214502858140689E-002f, (double) 9.209025452524741E-002f, (double) -4.546316852263611E-002f}), (new double[] { (double) 1.297057622999488E-004f, (double) 4.114062209593893E-003f, (double) 2.130858615759315E-001f, (double) -3.190388466227345E-001f})});

		private static readonly MultiDoubleList coeffs1Low = mkMultiList(new double[][] {(new double[] { (double) 1.228995328788004E-004f, (double) 4.492436422217067E-003f, (double) -1.353926003635014E+000f, (double) 4.477489001203006E+000f}), (new double[] { (double) -2.201679702005044E-003f, (double) 1.211028169796460E-001f, (double) -8.639740855827755E+000f, (double) 9.130847693538000E+001f}), (new double[] { (double) 4.532570028944407E-004f, (double) 9.343987215087883E-003f, (double) -4.353567913179803E-002f, (double) 3.800125189064056E-001f}), (new double[] { (double) 1.248487299514030E-005f, (double) 1.900007419853585E-003f, (double) 1.037768309579932E-001f, (double) 7.005170159882375E-001f})});

		/// <summary>
		/// Used in place of the Low tables when b/a is 0.25 or more.
		/// </summary>
		private static readonly MultiDoubleList coeffs0High = mkMultiList(new double[][] {(new double[] { (double) 2.801963504499378E-004f, (double) 1.854991214069431E-002f, (double) 9.886278355604529E-001f, (double) 1.473562226280993E+000f}), (new double[] { (double) 2.599833024444456E-001f, (double) 1.780512361898351E+001f, (double) 8.809639618535940E+002f, (double) 1.106014126002349E+004f}), (new double[] { (double) 1.189840571361130E-003f, (double) 7.241071799182388E-002f, (double) 4.143335613027398E+000f, (double) -3.788640516710490E+001f}), (new double[] { (double) -5.212388141110329E-003f, (double) -3.243173057345024E-001f, (double) -1.469458363076484E+001f, (double) -4.916297706334314E+002f})});

		private static readonly MultiDoubleList coeffs1High = mkMultiList(new double[][] {(new double[] { (double) 3.257984127775477E-004f, (double) 1.812493538405960E-002f, (double) -1.236312304366377E+000f, (double) 3.568295831005272E+000f}), (new double[] { (double) -1.535102040475726E-002f, (double) -9.592603180444524E-001f, (double) -2.143411185553299E+002f, (double) -6.766017455775160E+003f}), (new double[] { (double) -3.465557331010958E-003f, (double) -1.574019289619911E-001f, (double) -5.648965156927520E+000f, (double) -8.449391484747716E+001f}), (new double[] { (double) -3.156109202316137E-003f, (double) -1.636890769956692E-001f, (double) 1.466987803689067E+001f, (double) -7.307998389208016E+002f})});

		/// <summary>
		/// Single coefficient row that gives the factor multiplying the error estimate.
		/// </summary>
		private static readonly DoubleList safety = mkList(new double[] {(double) 1.000584433978473E+000f, (double) -8.252526685151970E-003f, (double) 2.113135536233742E+000f, (double) 2.446279363889351E+001f});

		private readonly double cx;

		private readonly double cy;

		/// <summary>
		/// Radius along x; it also scales estimateError's result.
		/// </summary>
		private readonly double a;

		/// <summary>
		/// Radius along y; estimateError uses it through the ratio b/a.
		/// </summary>
		private readonly double b;

		private readonly bool isPieSlice;

		private readonly double startAngle;

		private readonly double arcAngle;

		/// <summary>
		/// Start angle in radians, derived from startAngle.
		/// </summary>
		private readonly double eta1;

		/// <summary>
		/// End angle in radians, derived from startAngle plus arcAngle; a negative arcAngle gives
		/// eta2 below eta1.
		/// </summary>
		private readonly double eta2;

		/// <summary>
		/// Largest accepted error per span, in the same units as a and b.
		/// </summary>
		private const double defaultFlatness = 0.1;

		/// <summary>
		/// For example, startAngle 30 and arcAngle 90 give eta1 = π/6 and eta2 = 2π/3.
		/// </summary>
		public EllipseArcUtils(double cx, double cy, double a, double b, double startAngle, double arcAngle, bool isPieSlice){
			this.cx = cx;
			this.cy = cy;
			this.a = a;
			this.b = b;
			this.isPieSlice = isPieSlice;
			this.startAngle = startAngle;
			this.arcAngle = arcAngle;
			this.eta1 = startAngle * System.Math.PI / 180;
			this.eta2 = (startAngle + arcAngle) * System.Math.PI / 180;
		}

		public EllipseArcUtils(EllipseArcUtils arc){
			this.cx = arc.cx;
			this.cy = arc.cy;
			this.a = arc.a;
			this.b = arc.b;
			this.isPieSlice = arc.isPieSlice;
			this.startAngle = arc.startAngle;
			this.arcAngle = arc.arcAngle;
			this.eta1 = arc.eta1;
			this.eta2 = arc.eta2;
		}

		/// <summary>
		/// Evaluates (c0·x² + c1·x + c2)/(x + c3), and returns 0 for null coefficients; x = 0 with
		/// coefficients [1,2,3,4] gives 3/4.
		/// </summary>
		private static double rationalFunction(double x, DoubleList cOrNull){
			double result;
			if (cOrNull == null) {
				result = 0.0;
			}
			else {
				DoubleList c = cOrNull;
				result = (x * ((x * c.get(0)) + c.get(1)) + c.get(2)) / (x + c.get(3));
			}
			return result;
		}

		/// <summary>
		/// Uses the mid angle and the span width. The first sum depends on b/a and on the cosines
		/// of 2, 4 and 6 times the mid angle. The second sum, built the same way, is multiplied by
		/// the span width. The total is exponentiated and then scaled by a and the safety factor.
		/// </summary>
		private double estimateError(double etaA, double etaB){
			double eta = 0.5 * (etaA + etaB);
			double f1 = this.b / this.a;
			double f2 = etaB - etaA;
			double c0 = MathHelper.cos(2.0 * eta);
			double c1 = MathHelper.cos(4.0 * eta);
			double c2 = MathHelper.cos(6.0 * eta);
			MultiDoubleList coeffs0 = (f1 < 0.25 ? coeffs0Low : coeffs0High);
			MultiDoubleList coeffs1 = (f1 < 0.25 ? coeffs1Low : coeffs1High);
			double log2err0 = rationalFunction(f1, coeffs0.get(0)) + c0 * rationalFunction(f1, coeffs0.get(1)) + c1 * rationalFunction(f1, coeffs0.get(2)) + c2 * rationalFunction(f1, coeffs0.get(3));
			double log2err1 = rationalFunction(f1, coeffs1.get(0)) + c0 * rationalFunction(f1, coeffs1.get(1)) + c1 * rationalFunction(f1, coeffs1.get(2)) + c2 * rationalFunction(f1, coeffs1.get(3));
			double err = rationalFunction(f1, safety) * this.a * MathHelper.exp(log2err0 + log2err1 * f2);
			return err;
		}

		private static DoubleList mkList(double[] values){
			DoubleList list = DoubleList.EMPTY;
			for (int i = 0; i < values.Length; i++){
				list = list.add(values[i]);
			}
			return list;
		}

		private static MultiDoubleList mkMultiList(double[][] rows){
			MultiDoubleList list = MultiDoubleList.EMPTY;
			for (int i = 0; i < rows.Length; i++){
				list = list.add(mkList(rows[i]));
			}
			return list;
		}

		/// <summary>
		/// Approximates the arc by cubic Bezier curves: the arc is cut into n equal spans, n doubling
		/// until every span's estimated error is within defaultFlatness (and no span exceeds a
		/// quarter turn). A pie slice starts at the centre, runs to the arc and is closed.
		/// </summary>
		public virtual BezierPath ConvertToBezier(){
			// Doubling search over the span count. A 360-degree arc spans 2π, so n = 1 and n = 2
			// give spans above π/2 and are skipped, and n = 4 is the first count tested against
			// the flatness limit. When n reaches 1024 the loop stops, and 1024 is used even if
			// some spans failed.
			int n = 1;
			bool found = false;
			while (!found && n < 1024){
				double dEtaTry = (this.eta2 - this.eta1) / n;
				if (System.Math.Abs(dEtaTry) <= 0.5 * System.Math.PI) {
					double etaEnd = this.eta1;
					found = true;
					// Stops at the first span whose error exceeds the limit.
					for (int i = 0; found && i < n; i++){
						double etaStart = etaEnd;
						etaEnd += dEtaTry;
						found = System.Math.Abs(this.estimateError(etaStart, etaEnd)) <= defaultFlatness;
					}
				}
				if (!found) {
					n = n << 1;
				}
			}
			double dEta = (this.eta2 - this.eta1) / n;
			double etaB = this.eta1;
			// Start point and its derivative by angle; because y subtracts the sine term, the
			// tangent's y part is -b·cos.
			double xB = this.cx + this.a * System.Math.Cos(etaB);
			double yB = this.cy - this.b * System.Math.Sin(etaB);
			double xBDot = -this.a * System.Math.Sin(etaB);
			double yBDot = -this.b * System.Math.Cos(etaB);
			BezierPath path;
			// A pie slice starts at the centre and draws a straight edge to the arc start before
			// the curves.
			if (this.isPieSlice) {
				path = new BezierPath(this.cx, this.cy);
				path.lineTo(xB, yB);
			}
			else {
				path = new BezierPath(xB, yB);
			}
			// Factor along the tangents for the control points. For a span dEta = π/2, t = 1 and
			// alpha = (√7 − 1)/3 ≈ 0.549.
			double t = System.Math.Tan(0.5 * dEta);
			double alpha = System.Math.Sin(dEta) * (System.Math.Sqrt(4 + 3 * t * t) - 1) / 3;
			// Each span's control points lie alpha times the tangent away from its two ends, and
			// each span's end is the next span's start.
			for (int i = 0; i < n; i++){
				double xA = xB;
				double yA = yB;
				double xADot = xBDot;
				double yADot = yBDot;
				etaB += dEta;
				xB = this.cx + this.a * System.Math.Cos(etaB);
				yB = this.cy - this.b * System.Math.Sin(etaB);
				xBDot = -this.a * System.Math.Sin(etaB);
				yBDot = -this.b * System.Math.Cos(etaB);
				path.curveTo(xA + alpha * xADot, yA + alpha * yADot, xB - alpha * xBDot, yB - alpha * yBDot, xB, yB);
			}
			if (this.isPieSlice) {
				// closePath returns to the centre, which is the target of the path's first moveTo.
				path.closePath();
			}
			return path;
		}

		public virtual double getAngleStart(){
			double angle = this.startAngle;
			return angle;
		}

		public virtual double getAngleExtent(){
			double angle = this.arcAngle;
			return angle;
		}

		/// <summary>
		/// Goes through the main constructor, so eta1 and eta2 are recomputed from the new angles.
		/// </summary>
		public virtual EllipseArcUtils setAngleStart(double newAngle){
			return new EllipseArcUtils(this.cx, this.cy, this.a, this.b, newAngle, this.arcAngle, this.isPieSlice);
		}

		public virtual EllipseArcUtils setAngleExtent(double newAngle){
			return new EllipseArcUtils(this.cx, this.cy, this.a, this.b, this.startAngle, newAngle, this.isPieSlice);
		}

		public virtual EllipseArcUtils setIsPieSlice(bool newIsPieSlice){
			return new EllipseArcUtils(this.cx, this.cy, this.a, this.b, this.startAngle, this.arcAngle, newIsPieSlice);
		}

		/// <summary>
		/// Uses the same formula as ConvertToBezier, with y subtracting the sine term.
		/// </summary>
		public virtual double getStartPointX(){
			double dx = this.a * MathHelper.cos(this.eta1);
			double x = this.cx + dx;
			return x;
		}

		public virtual double getStartPointY(){
			double dy = this.b * MathHelper.sin(this.eta1);
			double y = this.cy - dy;
			return y;
		}

		public virtual double getEndPointX(){
			double dx = this.a * MathHelper.cos(this.eta2);
			double x = this.cx + dx;
			return x;
		}

		public virtual double getEndPointY(){
			double dy = this.b * MathHelper.sin(this.eta2);
			double y = this.cy - dy;
			return y;
		}

		public virtual double getCenterX(){
			double x = this.cx;
			return x;
		}

		public virtual double getCenterY(){
			double y = this.cy;
			return y;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
