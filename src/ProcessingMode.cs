/*
 * Selects whether the operator adapter passes OnProcess one input or all inputs.
 */
namespace Daldatec.Engine
{
	public enum ProcessingMode
	{
		Iterative, AllAtOnce
	}
}
