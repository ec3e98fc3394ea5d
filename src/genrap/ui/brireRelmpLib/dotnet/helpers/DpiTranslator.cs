/*
 * Converts between logical pixels at a given dpi, device pixels at a resolution that defaults to
 * 96, centimetres and font points.
 */
namespace genrap.ui.brireRelmpLib.dotnet.helpers {
	public class DpiTranslator {
		private readonly float dpi;
		private readonly float resolution;

		public DpiTranslator(float dpi) { 
			this.dpi = dpi;
			this.resolution = 96.0f; 
		}

		public DpiTranslator(float dpi, float resolution) {
			this.dpi = dpi;
			this.resolution = resolution;
		}

		/// <summary>
		/// 2.54 cm per inch: 2.54 cm at 96 gives 96 pixels.
		/// </summary>
		public float GetPxFromCm(float cm) { 
			return cm * resolution / 2.54f;
		}

		/// <summary>
		/// At dpi 192 and resolution 96, 100 logical pixels become 50 pixels. GetLogPx reverses
		/// this.
		/// </summary>
		public float GetPx(float logPx) { 
			return logPx * resolution / dpi;
		}

		public float GetLogPx(float px) { 
			return px * dpi / resolution;
		}

		/// <summary>
		/// 72 points per inch: 12 pt is 16 pixels at 96.
		/// </summary>
		public float GetFontPx(float fontPt) { 
			return fontPt * resolution / 72;
		}

		public float GetDPI() { 
			return dpi;
		}
		
		public float GetResolution() {
			return resolution;
		} 
	}
}
