/*
 * Holds the MD5 digest of a file's contents as a value, compared and hashed by its bytes. getMD5
 * streams the file through a per-call copy of one shared MessageDigest prototype. The bytes are
 * copied into an OutputStream adapter that only feeds them to the digest, and the final digest
 * bytes are wrapped in a new MD5.
 */
namespace zalvoza.ocean.util {
	
	using System;
	using zalvoza.ocean.common;
	using Err = global::ocean.common.Err;
	
	
	public class MD5 {
	        /// <summary>
	        /// Kept by reference as passed in; Equals and GetHashCode read it on every call.
	        /// </summary>
	        private readonly sbyte[] digest;
	
	        private static MD5.Algorithm algorithm = new MD5.Algorithm();
	
	        public MD5(sbyte[] digest) {
	                this.digest = digest;
	        }
	
	        public override bool Equals(System.Object obj) {
	                return obj is MD5 &&
	                        java.security.MessageDigest.isEqual(digest, ((MD5)obj).digest);
	        }
	
	        /// <summary>
	        /// Folds the signed bytes into a seed of 997. For digest {1, -1}: 17*997+1 = 16950,
	        /// then 17*16950-1 = 288149.
	        /// </summary>
	        public override int GetHashCode() {
	                int result = 997;
	                for (int i = 0, l = digest.Length; i < l; i++) {
	                        result = 17 * result + digest[i];
	                }
	                return result;
	        }
	
	        public static MD5 getMD5(java.io.File file) /* throws java.io.IOException */ {
	                return algorithm.calcDigest(file);
	        }

		/// <summary>
		/// Created once with the MD5 class. If no MD5 provider exists, its constructor rethrows the
		/// failure through Err.err.
		/// </summary>
		private class Algorithm {
		        private readonly java.security.MessageDigest md5;
		
		        public Algorithm() {
		                md5 = getMD5Instance();
		        }
		
		        private java.security.MessageDigest getMD5Instance() {
		                try {
		                		return java.security.MessageDigest.getInstance("MD5");
		                } catch (java.security.NoSuchAlgorithmException e) {
		                        throw Err.err(e);
		                }
		        }
		
		        /// <summary>
		        /// Each digest run updates a reset shallow copy made here, never the md5 field's
		        /// object directly.
		        /// </summary>
		        private java.security.MessageDigest getMD5() {
		                try {
		                		java.security.MessageDigest md5 = (java.security.MessageDigest)this.md5.MemberwiseClone();
		                		md5.reset();
		                        return md5;
		                } catch (java.lang.CloneNotSupportedException e) {
		                        throw Err.err(e);
		                }
		        }
		
		        public virtual MD5 calcDigest(java.io.File file) /* throws java.io.IOException */ {
		                java.io.InputStream input = new java.io.FileInputStream(file);
		                java.security.MessageDigest md5 = this.getMD5();
		                ScmUtils.copy(input, new Algorithm.MDOutputStream(md5), 65536);
		                input.close();
		                return new MD5(md5.digest());
		        }

			/// <summary>
			/// Output sink that stores nothing and passes every written byte to the digest;
			/// write(int) keeps only the low 8 bits through the sbyte cast.
			/// </summary>
			private class MDOutputStream : java.io.OutputStream {
			        private readonly java.security.MessageDigest md;
			
			        public MDOutputStream(java.security.MessageDigest md) {
			                this.md = md;
			        }
			
			        public override void write(sbyte[] b, int off, int len) /* throws java.io.IOException */ {
			                md.update(b, off, len);
			        }

			        public override void write(sbyte[] b) /* throws java.io.IOException */ {
			                md.update(b);
			        }

			        public override void write(int b) /* throws java.io.IOException */ {
			                md.update((sbyte)b);
			        }

			}
		}
	}
}
