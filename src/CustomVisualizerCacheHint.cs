/*
 * Bit flags a visualizer's Draw returns; Always combines three bits, value 7.
 */
using System;
namespace Daldatec.Engine
{
	[Flags]
	public enum CustomVisualizerCacheHint
	{
		Never=0,
		Position=1,
		Scale=2,
		Rotation=4,
		Always=Position|Scale|Rotation
	}
}
