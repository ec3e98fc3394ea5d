using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.@lang;

namespace ocean.common
{
	
	/// <summary>
	/// Static factories for the two EqualsComparator strategies; each call returns a new, stateless
	/// instance.
	/// </summary>
	public class Comparators : System.Object
	{
		[JavaFlags(25)]
		public static EqualsComparator getReferenceComparator()
		{
			EqualsComparator c = new Comparators.ReferenceEqualsComparator();
			return c;
		}
		
		[JavaFlags(25)]
		public static EqualsComparator getEqualsComparator()
		{
			EqualsComparator c = new Comparators.ValueEqualsComparator();
			return c;
		}
		
		public Comparators():base()
		{
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			System.Object _jvc = base.MemberwiseClone();
			return _jvc;
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			System.String _jvm = ObjectImpl.jloToString((System.Object) this);
			return _jvm;
		}
		
		[JavaFlags(32)][JavaInterfaces("1;ocean/common/EqualsComparator;")]
		[InnerAttribute()]
		public class ReferenceEqualsComparator : EqualsComparator
		{
			public virtual bool compare(System.Object o1, System.Object o2)
			{
				bool _jvm__ret_2 = o1 == o2;
				return _jvm__ret_2;
			}
			public ReferenceEqualsComparator():base()
			{
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone((System.Object) this);
				System.Object _jvc = base.MemberwiseClone();
				return _jvc;
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				System.String _jvm = ObjectImpl.jloToString((System.Object) this);
				return _jvm;
			}
		}
		
		[JavaFlags(32)][JavaInterfaces("1;ocean/common/EqualsComparator;")]
		[InnerAttribute()]
		public class ValueEqualsComparator : EqualsComparator
		{
			/// <summary>
			/// Null-tolerant value comparison: two nulls are equal, and a single null is passed to
			/// the non-null side's Equals, so the result rests on that Equals.
			/// </summary>
			public virtual bool compare(System.Object o1, System.Object o2)
			{
				bool _jvm__ret_3;
				if (o1 != null)
				{
					_jvm__ret_3 = o1.Equals(o2);
				}
				else if (o2 != null)
				{
					_jvm__ret_3 = o2.Equals(o1);
				}
				else
				{
					_jvm__ret_3 = true;
				}
				return _jvm__ret_3;
			}
			public ValueEqualsComparator():base()
			{
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone((System.Object) this);
				System.Object _jvc = base.MemberwiseClone();
				return _jvc;
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				System.String _jvm = ObjectImpl.jloToString((System.Object) this);
				return _jvm;
			}
		}
	}
}
