/*
 * Visualizer that draws onto a native handle of the kind the handle type names, returns cache
 * hints, and also reports a bounds polygon and hit-tests.
 */
using System.Runtime.InteropServices;
namespace Daldatec.Engine
{
	public interface ICustomNativeVisualizer
	{
		PolygonGeometry BoundsPolygon(Feature feature, Drawable drawable);
		ICustomNativeVisualizer Clone();
		CustomVisualizerCacheHint Draw(Feature feature, Drawable drawable, long handle, DrawableHandleType handleType);
		[return:MarshalAs(UnmanagedType.U1)] bool HitTest(Feature feature, Drawable drawable, Rectangle area);
		void InitNew(CustomVisualizerContext context);
	}
}
