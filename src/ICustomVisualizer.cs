/*
 * Managed visualizer that draws a feature onto a Drawable and returns cache hints.
 */
namespace Daldatec.Engine
{
	public interface ICustomVisualizer
	{
		ICustomVisualizer Clone();
		CustomVisualizerCacheHint Draw(Feature feature, Drawable drawable);
		void InitNew(CustomVisualizerContext context);
	}
}
