/*
 * Names the kind of native handle given to native Draw methods.
 */
namespace Daldatec.Engine
{
	public enum DrawableHandleType
	{
		Unknown=0,
		HDC=1,
		GpGraphics=2,
		OpenGL=3,
	}
}
