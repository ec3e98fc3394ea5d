/*
 * Decides whether two objects match, either by identity or by value, behind the EqualsComparator
 * interface. Callers get a comparator from one of the static getters and then call compare on it.
 * Neither nested comparator declares fields, so its result rests only on the two arguments.
 */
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
			// Distinct objects with equal contents compare false here.
			return new Comparators.ReferenceEqualsComparator();
		}
		
		[JavaFlags(25)]
		public static EqualsComparator getEqualsComparator()
		{
			// Value-based matching lets distinct but equal objects compare true, and it tolerates
			// nulls.
			return new Comparators.ValueEqualsComparator();
		}
		
		public Comparators():base()
		{
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs before the base copy, so any exception it raises stops the
			// copy from being made.
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString((System.Object) this);
		}
		
		[JavaFlags(32)][JavaInterfaces("1;ocean/common/EqualsComparator;")]
		[InnerAttribute()]
		public class ReferenceEqualsComparator : EqualsComparator
		{
			public virtual bool compare(System.Object o1, System.Object o2)
			{
				// With both operands typed as System.Object, == compares references even for boxed
				// values. For example, two separately boxed 5s compare false.
				return o1 == o2;
			}
			public ReferenceEqualsComparator():base()
			{
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString((System.Object) this);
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
					// The left operand's Equals decides whenever it is non-null, so an asymmetric
					// Equals can make compare(a, b) differ from compare(b, a).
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
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString((System.Object) this);
			}
		}
	}
}
