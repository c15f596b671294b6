/*
 * Managed symbol that draws a feature onto a Drawable, returns cache hints and reports attribute
 * usage.
 */
namespace Daldatec.Engine
{
	public interface ICustomSymbol
	{
		ICustomSymbol Clone();
		CustomSymbolCacheHint Draw(Feature feature, Drawable drawable);
		void GetAttributeUsage(IAttributeUsage attributeUsage);
		void InitNew(CustomSymbolContext context);
	}
}
