using System;
using System.Collections.Generic;
using System.Linq;
using Daldatec.Engine;
namespace Daldatec.Engine.Example
{
	/// <summary>
	/// Runs two custom operators over the features whose ids are given, as the engine would.
	/// </summary>
	public static class Program
	{
		#region Operators
		/// <summary>
		/// Passes on each feature whose id is even.
		/// </summary>
		sealed class EvenIds : CustomOperatorAdapter
		{
			public EvenIds() : base(ProcessingMode.Iterative)
			{
			}
			public override ICustomOperator OnClone()
			{
				return new EvenIds();
			}
			public override CustomOperatorResult OnProcess()
			{
				return Current.Id%2==0 ? new CustomOperatorResult(Current) : null;
			}
		}
		/// <summary>
		/// Passes on all features in reverse order.
		/// </summary>
		sealed class Reversed : CustomOperatorAdapter
		{
			public Reversed() : base(ProcessingMode.AllAtOnce)
			{
			}
			public override ICustomOperator OnClone()
			{
				return new Reversed();
			}
			public override CustomOperatorResult OnProcess()
			{
				return new CustomOperatorResult(All.Reverse());
			}
		}
		#endregion
		public static void Main(string[] args)
		{
			List<Feature> features=args.Select(arg=>new Feature(ulong.Parse(arg))).ToList();
			Run("EvenIds", new EvenIds(), features);
			Run("Reversed", new Reversed(), features);
		}
		static void Run(string name, ICustomOperator custom, IEnumerable<Feature> features)
		{
			CustomOperatorContext context=new CustomOperatorContext(features);
			custom.InitNew(context);
			custom.Prepare(new ViewInfo(), new IdCollection());
			while(custom.Get())
			{
			}
			Console.WriteLine(name+":"+string.Concat(context.Output.Select(feature=>" "+feature.Id)));
		}
	}
}
