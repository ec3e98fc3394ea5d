/*
 * Specialises C02 so that each key passed to o has its first 8 bytes copied into W and rewritten
 * by b(sbyte[]) before the base o uses it. When C is set, f and e repeat this on W with mode 0 and
 * 1, so W is rewritten again on every such call.
 */
using System;

namespace oracle.net.aso
{
	public class C10 : C02, C00
	{
		private static readonly sbyte[] FinalKey = new sbyte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
		private static readonly sbyte[] SecondKey = new sbyte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
		private static readonly sbyte[] InitialKey = new sbyte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
		private static readonly sbyte[] FirstKey = new sbyte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
		
		public override int b()
		{
			return 8;
		}
		
		public override void a()
		{
		}
		
		/// <summary>
		/// Rewrites key in place by combining it with InitialKey into work. Work then runs through
		/// schedules built from FirstKey and SecondKey, the two results are merged, and the merge
		/// is combined with FinalKey back into key.
		/// </summary>
		public override void b(sbyte[] key)
		{
			sbyte[] work = new sbyte[8];
			sbyte[] second = new sbyte[8];
			sbyte[] first = new sbyte[8];
			int[] schedule;
			l(work, key, InitialKey, 1);
			schedule = v(FirstKey, (sbyte) 0);
			ProcessBlock(schedule, work, first);
			schedule = v(SecondKey, (sbyte) 0);
			ProcessBlock(schedule, work, second);
			l(work, first, second, 2);
			l(key, work, FinalKey, 1);
		}
		
		public override sbyte[] f(sbyte[] data, int length)
		{
			if (C)
			{
				o(W, (sbyte) 0);
			}
			return base.f(data, length);
		}
		
		private void ProcessBlock(int[] schedule, sbyte[] input, sbyte[] output)
		{
			int[] block = new int[2];
			t(input, block);
			i(block, schedule);
			k(block, output);
		}
		
		public override void a(sbyte[] key, sbyte[] extra)
		{
			base.a(key, extra);
		}
		
		public override void c(sbyte[] key, sbyte[] extra)
		{
			base.c(key, extra);
		}
		
		public C10()
		{
		}
		
		protected internal override void o(sbyte[] key, sbyte mode)
		{
			Array.Copy(key, 0, W, 0, 8);
			b(W);
			base.o(W, mode);
		}
		
		public override sbyte[] e(sbyte[] data)
		{
			if (C)
			{
				o(W, (sbyte) 1);
			}
			return base.e(data);
		}
	}
}
