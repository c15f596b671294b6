/*
 * Lets a test supply OnProcess as a delegate that gets the operator itself, so it can read Current
 * and All, and records what the adapter passes to its hooks.
 */
using System;
using System.Linq;
using Daldatec.Engine;
namespace Daldatec.Engine.Tests
{
	/// <summary>
	/// An operator whose OnProcess is given by the test, and which records what the adapter hands it.
	/// </summary>
	public class TestOperator : CustomOperatorAdapter
	{
		public TestOperator(ProcessingMode processingMode, Func<TestOperator, CustomOperatorResult> process)
			: base(processingMode)
		{
			process_=process;
		}
		#region Recorded
		public CustomOperatorContext Initialized;
		public int PreparedAllCount;
		public Feature PreparedCurrent;
		public ICustomOperator Cloned;
		#endregion
		#region CustomOperatorAdapter Members
		public override ICustomOperator OnClone()
		{
			// The clone shares this one's mode and delegate, so it processes alike.
			Cloned=new TestOperator(ProcessingMode, process_);
			return Cloned;
		}
		public override CustomOperatorResult OnProcess()
		{
			return process_(this);
		}
		public override void OnInitialize(CustomOperatorContext context)
		{
			Initialized=context;
		}
		public override void OnPrepare(ViewInfo info)
		{
			// Recorded at prepare time, to check what a new pass starts with.
			PreparedAllCount=All.Count();
			PreparedCurrent=Current;
		}
		#endregion
		Func<TestOperator, CustomOperatorResult> process_;
	}
}
