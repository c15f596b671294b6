/*
 * Hit test for visualizers; the bool is marshalled as one byte.
 */
using System.Runtime.InteropServices;
namespace Daldatec.Engine
{
	public interface ICustomVisualizerHitTest
	{
		[return:MarshalAs(UnmanagedType.U1)]
		bool HitTest(Feature feature, Drawable drawable, Rectangle area);
	}
}
