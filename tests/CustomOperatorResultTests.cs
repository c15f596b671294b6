/*
 * Checks how CustomOperatorResult gathers features, run through an AllAtOnce TestOperator with no
 * input, and which parameter name each constructor and adder reports when given null.
 */
using System;
using System.Collections.Generic;
using Daldatec.Engine;
using Xunit;
namespace Daldatec.Engine.Tests
{
	public class CustomOperatorResultTests
	{
		[Fact]
		public void BuildingKeepsTheOrderOfEveryAddition()
		{
			TestOperator op=new TestOperator(ProcessingMode.AllAtOnce, o=>
			{
				FeatureCollection collection=new FeatureCollection();
				collection.Add(new Feature(1));
				CustomOperatorResult result=new CustomOperatorResult(collection);
				result.Add(new Feature(2));
				result.AddRange(CustomOperatorAdapterTests.Features(3, 4));
				// Adding the same collection again yields one more 1, not 1, 2, 3, 4, so features
				// added to the result never went into the collection it was built from.
				result.AddRange(collection);
				return result;
			});
			Assert.Equal(new ulong[]{1, 2, 3, 4, 1}, CustomOperatorAdapterTests.Run(op, new Feature[0]));
		}
		[Fact]
		public void NullIsRejectedUnderTheParameterName()
		{
			CustomOperatorResult result=new CustomOperatorResult();
			// The casts pick each overload; collection overloads report features, and
			// single-feature ones report feature.
			Assert.Equal("features", Assert.Throws<ArgumentNullException>(()=>new CustomOperatorResult((IEnumerable<Feature>)null)).ParamName);
			Assert.Equal("features", Assert.Throws<ArgumentNullException>(()=>new CustomOperatorResult((FeatureCollection)null)).ParamName);
			Assert.Equal("feature", Assert.Throws<ArgumentNullException>(()=>new CustomOperatorResult((Feature)null)).ParamName);
			Assert.Equal("feature", Assert.Throws<ArgumentNullException>(()=>result.Add(null)).ParamName);
			Assert.Equal("features", Assert.Throws<ArgumentNullException>(()=>result.AddRange((IEnumerable<Feature>)null)).ParamName);
			Assert.Equal("features", Assert.Throws<ArgumentNullException>(()=>result.AddRange((FeatureCollection)null)).ParamName);
		}
	}
}
