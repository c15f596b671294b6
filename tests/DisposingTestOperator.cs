using System;
using Daldatec.Engine;
namespace Daldatec.Engine.Tests
{
	/// <summary>
	/// A test operator that opts into the disposal of its consumed input.
	/// </summary>
	public class DisposingTestOperator : TestOperator, IMinimizeGarbageCollection
	{
		public DisposingTestOperator(ProcessingMode processingMode, Func<TestOperator, CustomOperatorResult> process)
			: base(processingMode, process)
		{
		}
	}
}
