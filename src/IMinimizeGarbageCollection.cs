namespace Daldatec.Engine
{
	/// <summary>
	/// Implemented by an operator that has its consumed input features disposed.
	/// </summary>
	public interface IMinimizeGarbageCollection
	{
	}
}
