/*
 * Pairs a picture state with picture content as an immutable value in which both parts are
 * required. create rejects nulls, and each setter returns a new instance with one part replaced.
 * Equality checks both parts, and the combined hash is computed once and cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using io = System.IO;

namespace genrap.rtfimporter.types
{

	public class PictureComplex : ImmObject
	{
	
		private const int TYPE_HASH = 505508338;
		private int hash = 0;
	
		private readonly PictureState state;
		private readonly PictureContent content;
	
		private PictureComplex(PictureState /* PictureState */ state, PictureContent /* PictureContent */ content)
		{
			this.state = state;
			this.content = content;
		}
	
		public static PictureComplex create(PictureState /* PictureState */ state, PictureContent /* PictureContent */ content)
		{
			// These checks make both fields non-null for the life of the object, which GetHashCode
			// relies on.
			SchemaException.ensure(state != null);
			SchemaException.ensure(content != null);
			return new PictureComplex(state,content);
		}
	
	
	
	
		public virtual PictureState getState()
		{
			return state;
		}

		public virtual PictureContent getContent()
		{
			return content;
		}
	

		/// <summary>
		/// Returns a copy with the new state; this instance keeps its old state.
		/// </summary>
		public virtual PictureComplex setState(PictureState /* PictureState */ state)
		{
			SchemaException.ensure(state != null);
			return new PictureComplex(state,content);
		}

		public virtual PictureComplex setContent(PictureContent /* PictureContent */ content)
		{
			SchemaException.ensure(content != null);
			return new PictureComplex(state,content);
		}
	
	
		public override bool Equals(object obj)
		{
			return (obj is PictureComplex && eq((PictureComplex)obj));
		}
	
		public virtual bool eq(PictureComplex /* PictureComplex */ obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Both state and content must be equal; the null branches in the helpers cannot be
			// reached for objects made by create.
			if (eqState(this,obj) && eqContent(this,obj))
				return true;
			return false;
		}
	
		private static bool eqState(PictureComplex o1, PictureComplex o2)
		{
			PictureState f1 = o1.getState();
			PictureState f2 = o2.getState();
			return 
				(f1 == null  ?  f2 == null  :  (f2 != null && f1.eq(f2)));
		}

		private static bool eqContent(PictureComplex o1, PictureComplex o2)
		{
			PictureContent f1 = o1.getContent();
			PictureContent f2 = o2.getContent();
			return 
				(f1 == null  ?  f2 == null  :  (f2 != null && f1.eq(f2)));
		}

	
		public override string ToString()
		{
			var s = new io.StringWriter();
			s.Write("{");
			s.Write("state=");
			s.Write(getState());
			s.Write(", ");
			s.Write("content=");
			s.Write(getContent());
			s.Write("}");
			return s.ToString();
		}
	
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				hash = TYPE_HASH;
				// Each part gets its own offset before XOR, so swapping equal hashes between state
				// and content still changes the result.
				hash ^= state.GetHashCode() + -1595535039;
				hash ^= content.GetHashCode() + -1452141271;
				// Replaces a zero result so the cache is not left at its unset marker.
				hash = hash != 0 ? hash : TYPE_HASH;
			}
			return hash;
		}
	}

}
