/*
 * Bit flags a symbol's Draw returns; Always excludes the AsBitmap bit.
 */
using System;
namespace Daldatec.Engine
{
	[Flags]
	public enum CustomSymbolCacheHint
	{
		Never=0,
		Position=1,
		Scale=2,
		Rotation=4,
		AsBitmap=8,
		Always=Position|Scale|Rotation,
	}
}
