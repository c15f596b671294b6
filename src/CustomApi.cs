/*
 * Lists three API kinds; explicit values keep their numbers independent of declaration order.
 */
namespace Daldatec.Engine
{
	public enum CustomApi
	{
		Java=2, Cpp=1, Net=0
	}
}
