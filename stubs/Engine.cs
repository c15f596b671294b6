// A plain stand-in for the map engine that hosts custom objects. It is not the engine: it holds only
// the engine's types and members that this library uses, so that the library builds and its tests and
// example can play the engine's part.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Daldatec.Engine
{
	#region Features
	/// <summary>
	/// A feature known by its id; Dispose marks it as disposed.
	/// </summary>
	public class Feature : IDisposable
	{
		[CLSCompliant(false)]
		public Feature(ulong id)
		{
			id_=id;
		}
		[CLSCompliant(false)]
		public ulong Id
		{
			get
			{
				return id_;
			}
		}
		public bool IsDisposed
		{
			get
			{
				return isDisposed_;
			}
		}
		public void Dispose()
		{
			isDisposed_=true;
		}
		ulong id_;
		bool isDisposed_;
	}
	public class FeatureCollection : Collection<Feature>
	{
	}
	#endregion
	#region Operator Context
	/// <summary>
	/// Reads the input features one at a time and gathers what the operator sets into Output.
	/// </summary>
	public class CustomOperatorContext
	{
		public CustomOperatorContext(IEnumerable<Feature> input)
		{
			input_=new List<Feature>(input);
			output_=new List<Feature>();
			position_=-1;
		}
		public List<Feature> Output
		{
			get
			{
				return output_;
			}
		}
		public bool ReadNext()
		{
			if(position_<input_.Count)
			{
				position_++;
			}
			return position_<input_.Count;
		}
		public Feature GetFeature(bool reference)
		{
			return input_[position_];
		}
		public void SetFeature(Feature feature)
		{
			output_.Add(feature);
		}
		public void PrepareAllInputs(ViewInfo info, IdCollection ids)
		{
			position_=-1;
		}
		List<Feature> input_;
		List<Feature> output_;
		int position_;
	}
	#endregion
	#region Empty Types
	public class ViewInfo
	{
	}
	public class IdCollection
	{
	}
	public class Rectangle
	{
	}
	public class RectangleSet
	{
	}
	public class UInt64Collection
	{
	}
	public class Query
	{
	}
	public class CustomDataSetContext
	{
	}
	public class Visualizer
	{
	}
	public class PolygonGeometry
	{
	}
	public class Drawable
	{
	}
	public class CustomSymbolContext
	{
	}
	public class CustomVisualizerContext
	{
	}
	public interface IAttributeUsage
	{
	}
	#endregion
}
