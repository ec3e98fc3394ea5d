/*
 * Holds an immutable snapshot of printing progress: a print phase, an integer step and a step
 * count. Instances are built only through create, which rejects a null phase or count. Each set
 * method returns a fresh object with one field replaced, so the three readonly fields never change
 * after construction. Equality compares all three fields, and GetHashCode derives the hash from
 * the same fields, storing it in the one mutable field.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PrintProgressState : ImmObject
{
	private const int TYPE_HASH = 811344087;
	/// <summary>
	/// Zero means "not computed yet"; GetHashCode fills this lazily on first use and a shallow
	/// clone carries the cached value along.
	/// </summary>
	private int hash;

	private readonly PrintPhase phase;


	private readonly int step;


	private readonly StepCount count;


	private PrintProgressState(PrintPhase phase, int step, StepCount count)
	{
	   hash = 0;
		this.phase = phase;

		this.step = step;

		this.count = count;
	}


	/// <summary>
	/// Step is not range-checked, so any int, including negatives, is accepted.
	/// </summary>
	public static PrintProgressState create(PrintPhase phase, int step, StepCount count)
	{
		SchemaException.ensure(phase != null);
		SchemaException.ensure(count != null);
		return new PrintProgressState(phase, step, count);
	}


	public virtual PrintPhase getPhase()
	{
		return phase;
	}

	public virtual int getStep()
	{
		return step;
	}

	public virtual StepCount getCount()
	{
		return count;
	}


	/// <summary>
	/// The receiver is left untouched, so callers must keep the returned object or the change is
	/// lost.
	/// </summary>
	public virtual PrintProgressState setPhase(PrintPhase phase)
	{
		SchemaException.ensure(phase != null);
		return new PrintProgressState(phase, step, count);
	}

	public virtual PrintProgressState setStep(int step)
	{
		return new PrintProgressState(phase, step, count);
	}

	public virtual PrintProgressState setCount(StepCount count)
	{
		SchemaException.ensure(count != null);
		return new PrintProgressState(phase, step, count);
	}


	public override bool Equals(Object obj)
	{
		return obj is PrintProgressState && eq((PrintProgressState)obj);
	}

	public virtual bool eq(PrintProgressState obj)
	{
		if (obj == null)
			return false;

		if (this == obj)
			return true;

		// Compared in the order phase, step, count; the && chain stops at the first field that
		// differs.
		return eqPhase(this, obj) && eqStep(this, obj) && 
			eqCount(this, obj);
	}

	private static bool eqPhase(PrintProgressState o1, PrintProgressState o2)
	{
		PrintPhase _1 = o1.getPhase();
		PrintPhase _2 = o2.getPhase();
		if (_1 == null)
		{
			if (_2 != null)
				return false;
		}
		else if (_2 == null || !_1.eq(_2))
			return false;
		return true;
	}

	private static bool eqStep(PrintProgressState o1, PrintProgressState o2)
	{
		int _1 = o1.getStep();
		int _2 = o2.getStep();
		return _1 == _2;
	}

	private static bool eqCount(PrintProgressState o1, PrintProgressState o2)
	{
		StepCount _1 = o1.getCount();
		StepCount _2 = o2.getCount();
		if (_1 == null)
		{
			if (_2 != null)
				return false;
		}
		else if (_2 == null || !_1.eq(_2))
			return false;
		return true;
	}


	public override String ToString()
	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();

		sb.append("{");
		sb.append("phase=");
		sb.append(getPhase());
		sb.append(", ");
		sb.append("step=");
		sb.append(getStep());
		sb.append(", ");
		sb.append("count=");
		sb.append(getCount());
		sb.append("}");
		return sb.ToString();
	}


	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int _1 = TYPE_HASH;
			// Each field's hash is offset by its own constant before being XORed in; phase and
			// count are non-null here because create and the set methods reject null.
			_1 ^= phase.GetHashCode() + -1598663125;

			_1 ^= step + -605658084;

			_1 ^= count.GetHashCode() + -1610441281;

			// A computed value of zero is stored as TYPE_HASH instead, so a cached zero always
			// means "not computed" and the work is not repeated on every call.
			hash = _1 != 0 ? _1 : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	public virtual Object MemberwiseClone()
	{
		// The runtime clone check runs before the shallow copy, as declared by the
		// CloneNotSupportedException attribute.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}


}
