/*
 * Symbol that draws onto a native handle of the kind the handle type names, returns cache hints,
 * and also reports a bounds polygon and hit-tests.
 */
using System.Runtime.InteropServices;
namespace Daldatec.Engine
{
	public interface ICustomNativeSymbol
	{
		PolygonGeometry BoundsPolygon(Feature feature, Drawable drawable);
		ICustomNativeSymbol Clone();
		CustomSymbolCacheHint Draw(Feature feature, Drawable drawable, long handle, DrawableHandleType handleType);
		[return:MarshalAs(UnmanagedType.U1)] bool HitTest(Feature feature, Drawable drawable, Rectangle rectangle);
		void InitNew(CustomSymbolContext context);
	}
}
