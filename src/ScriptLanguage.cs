/*
 * Script language choice; Python is the only member, with value 0.
 */
namespace Daldatec.Engine
{
	public enum ScriptLanguage
	{
		Python
	}
}
