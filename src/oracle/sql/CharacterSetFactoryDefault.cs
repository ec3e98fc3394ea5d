/*
 * Declares a factory that adds nothing to CharacterSetFactoryThin beyond an internal parameterless
 * constructor.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
    [JavaFlags(0)]
	internal class CharacterSetFactoryDefault:CharacterSetFactoryThin
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		[JavaFlags(0)]
		internal  CharacterSetFactoryDefault()
		{
		}
        
    }

}
