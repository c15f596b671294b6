/*
 * Tests act as the engine, calling InitNew, Prepare and Get through ICustomOperator, and check
 * what reaches Output, what Current and All hold, and when input gets disposed. Run does a whole
 * pass; tests that stop midway call Get themselves.
 */
using System.Collections.Generic;
using System.Linq;
using Daldatec.Engine;
using Xunit;
namespace Daldatec.Engine.Tests
{
	/// <summary>
	/// Each test plays the engine: InitNew, Prepare, then Get until false through ICustomOperator.
	/// </summary>
	public class CustomOperatorAdapterTests
	{
		#region Helpers
		internal static Feature[] Features(params ulong[] ids)
		{
			return ids.Select(id=>new Feature(id)).ToArray();
		}
		internal static ulong[] Ids(IEnumerable<Feature> features)
		{
			return features.Select(feature=>feature.Id).ToArray();
		}
		/// <summary>
		/// The loop body is empty because each true Get has already set one feature on the context,
		/// so the ids come from context.Output.
		/// </summary>
		internal static ulong[] Run(ICustomOperator custom, IEnumerable<Feature> input)
		{
			CustomOperatorContext context=new CustomOperatorContext(input);
			custom.InitNew(context);
			custom.Prepare(new ViewInfo(), new IdCollection());
			while(custom.Get())
			{
			}
			return Ids(context.Output);
		}
		#endregion
		#region Iterative
		[Fact]
		public void IterativeProcessesEachInputAsCurrentAndHandsOnItsResultInOrder()
		{
			List<ulong> seen=new List<ulong>();
			// Covers every result shape: id 1 passes itself, 2 returns null, 3 returns an empty
			// result and 4 returns two new features, so only 1, 40 and 41 reach Output.
			TestOperator op=new TestOperator(ProcessingMode.Iterative, o=>
			{
				seen.Add(o.Current.Id);
				switch(o.Current.Id)
				{
					case 1:
						return new CustomOperatorResult(o.Current);
					case 2:
						return null;
					case 3:
						return new CustomOperatorResult();
					default:
						return new CustomOperatorResult(Features(40, 41));
				}
			});
			ICustomOperator custom=op;
			CustomOperatorContext context=new CustomOperatorContext(Features(1, 2, 3, 4));
			custom.InitNew(context);
			Assert.Same(context, op.Context);
			Assert.Same(context, op.Initialized);
			custom.Prepare(new ViewInfo(), new IdCollection());
			int gets=0;
			while(custom.Get())
			{
				gets++;
			}
			Assert.Equal(new ulong[]{1, 2, 3, 4}, seen);
			Assert.Equal(new ulong[]{1, 40, 41}, Ids(context.Output));
			// Get returns true once per feature handed on (three here), not once per input, and a
			// further Get after the end still returns false.
			Assert.Equal(3, gets);
			Assert.False(custom.Get());
			// Clone is expected to return what OnClone built.
			ICustomOperator clone=custom.Clone();
			Assert.Same(op.Cloned, clone);
		}
		#endregion
		#region AllAtOnce
		[Fact]
		public void AllAtOnceProcessesOnceOverAllInput()
		{
			List<ulong[]> calls=new List<ulong[]>();
			TestOperator op=new TestOperator(ProcessingMode.AllAtOnce, o=>
			{
				calls.Add(Ids(o.All));
				return new CustomOperatorResult(o.All.Reverse());
			});
			// OnProcess runs once, with All holding 1, 2, 3 in input order.
			Assert.Equal(new ulong[]{3, 2, 1}, Run(op, Features(1, 2, 3)));
			Assert.Equal(new[]{new ulong[]{1, 2, 3}}, calls);
			calls.Clear();
			// A clone with no input still calls OnProcess once, with an empty All.
			Assert.Empty(Run(op.OnClone(), Features()));
			Assert.Equal(new[]{new ulong[0]}, calls);
		}
		#endregion
		#region Disposal
		[Fact]
		public void IterativeDisposesThePreviousCurrentWhenOptedIn()
		{
			Feature[] input=Features(1, 2, 3);
			List<int> disposedAtProcess=new List<int>();
			DisposingTestOperator op=new DisposingTestOperator(ProcessingMode.Iterative, o=>
			{
				// The counts 0, 1, 2 show that each previous Current is disposed as the next one
				// is read, never the one being processed.
				disposedAtProcess.Add(input.Count(feature=>feature.IsDisposed));
				return new CustomOperatorResult(o.Current);
			});
			Assert.Equal(new ulong[]{1, 2, 3}, Run(op, input));
			Assert.Equal(new[]{0, 1, 2}, disposedAtProcess);
			Assert.All(input, feature=>Assert.True(feature.IsDisposed));
			input=Features(1, 2);
			ICustomOperator custom=op;
			custom.InitNew(new CustomOperatorContext(input));
			custom.Prepare(new ViewInfo(), new IdCollection());
			// One Get hands on feature 1, so the next Prepare must dispose it while the unread 2
			// stays undisposed.
			Assert.True(custom.Get());
			custom.Prepare(new ViewInfo(), new IdCollection());
			Assert.Equal(new[]{true, false}, input.Select(feature=>feature.IsDisposed));
		}
		[Fact]
		public void AllAtOnceDisposesTheGatheredInputWhenItsOutputEnds()
		{
			Feature[] input=Features(1, 2);
			ICustomOperator custom=new DisposingTestOperator(ProcessingMode.AllAtOnce, o=>new CustomOperatorResult(o.All));
			custom.InitNew(new CustomOperatorContext(input));
			custom.Prepare(new ViewInfo(), new IdCollection());
			// Nothing is disposed while output remains; only the Get that reports the end disposes
			// the gathered input.
			Assert.True(custom.Get());
			Assert.True(custom.Get());
			Assert.DoesNotContain(input, feature=>feature.IsDisposed);
			Assert.False(custom.Get());
			Assert.All(input, feature=>Assert.True(feature.IsDisposed));
		}
		[Theory]
		[InlineData(ProcessingMode.Iterative)]
		[InlineData(ProcessingMode.AllAtOnce)]
		public void NothingIsDisposedWithoutOptingIn(ProcessingMode mode)
		{
			Feature[] input=Features(1, 2, 3);
			Run(new TestOperator(mode, o=>null), input);
			Assert.DoesNotContain(input, feature=>feature.IsDisposed);
		}
		#endregion
		#region New Pass
		[Theory]
		[InlineData(ProcessingMode.Iterative)]
		[InlineData(ProcessingMode.AllAtOnce)]
		public void PrepareDropsTheRestAndStartsANewPass(ProcessingMode mode)
		{
			TestOperator op=new TestOperator(mode, o=>
			{
				CustomOperatorResult result=new CustomOperatorResult();
				// Each input id n yields n, then n*10.
				foreach(Feature feature in mode==ProcessingMode.Iterative ? new[]{o.Current} : o.All)
				{
					result.Add(feature);
					result.Add(new Feature(feature.Id*10));
				}
				return result;
			});
			ICustomOperator custom=op;
			CustomOperatorContext context=new CustomOperatorContext(Features(1, 2));
			custom.InitNew(context);
			custom.Prepare(new ViewInfo(), new IdCollection());
			Assert.True(custom.Get());
			// At OnPrepare, All must already be empty and Current null, whatever the previous pass
			// held.
			custom.Prepare(new ViewInfo(), new IdCollection());
			Assert.Equal(0, op.PreparedAllCount);
			Assert.Null(op.PreparedCurrent);
			while(custom.Get())
			{
			}
			// The first pass's 1 stays, its pending 10 is dropped, and the new pass rereads the
			// input from the start.
			Assert.Equal(new ulong[]{1, 1, 10, 2, 20}, Ids(context.Output));
		}
		#endregion
	}
}
