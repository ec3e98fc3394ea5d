/*
 * Hands out increasing reference numbers under a lock.
 */
using ocean.common;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.utils {
public class RefNumberGenerator {
	private int number;
	private readonly ocean.common.Monitor @lock;
	
	public RefNumberGenerator() {
		@lock = new ocean.common.Monitor();
		reset();
	}
	
	public int getRefNumber() {
		lock(@lock) {
			// Pre-increment: the first call after construction or reset returns 1, and
			// getLastNumber returns 0 until then.
			return ++number;
		}
	}
	
	public int getLastNumber() {
		lock(@lock) {
			return number;
		}
	}
	
	public void reset() {
		lock(@lock) {
			number = 0;
		}
	}
}
}
