/*
 * Adapts a subclass's OnProcess callback to the pull-style ICustomOperator protocol, and holds
 * output features in CustomOperatorResult. InitNew stores the context and Prepare resets state and
 * prepares inputs. Each Get then either hands out the next feature of the pending result through
 * context SetFeature, or reads input and calls OnProcess again. Input is read one feature at a
 * time in Iterative mode, or all of it at once in AllAtOnce mode. Subclasses that also implement
 * IMinimizeGarbageCollection get input features disposed once they have been processed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
[assembly:CLSCompliant(true)]
namespace Daldatec.Engine
{
	#region Exported Classes
	/// <summary>
	/// Subclasses implement OnClone and OnProcess; OnProcess reads Current in Iterative mode or All
	/// in AllAtOnce mode, and returns the features to emit or null for none.
	/// </summary>
	public abstract class CustomOperatorAdapter : ICustomOperator
	{
		public CustomOperatorAdapter(ProcessingMode processingMode)
		{
			processingMode_=processingMode;
			all_=new List<Feature>();
			allInitialized_=false;
			// Decided once by this type test; when true, inputs are disposed after use, so
			// references a subclass keeps past OnProcess would point at disposed features.
			disposeTemporaries_=this is IMinimizeGarbageCollection;
			current_=null;
			// An empty, reset result makes the first Get find nothing pending and go straight to
			// reading input.
			result_=new CustomOperatorResult();
			resultFeatures_=result_.GetFeatures();
			resultFeatures_.Reset();
		}
		#region Abstract Methods

		public abstract ICustomOperator OnClone();
		public abstract CustomOperatorResult OnProcess();
		#endregion // Abstract Methods



		#region Virtual Methods
		public virtual void OnInitialize(CustomOperatorContext context)
		{
		}
		public virtual void OnPrepare(ViewInfo info)
		{
		}

		#endregion // Virtual Methods
		#region Properties
		public Feature Current
		{
			get
			{
				return current_;
			}
		}
		public CustomOperatorContext Context
		{
			get
			{
				return context_;
			}
		}
		public IEnumerable<Feature> All
		{
			get
			{
				return all_;
			}
		}
		public ProcessingMode ProcessingMode
		{
			get
			{
				return processingMode_;
			}
		}
		#endregion
		#region Private Methods
		#region ICustomOperator Members

		ICustomOperator ICustomOperator.Clone()
		{
			return OnClone();
		}
		[return:MarshalAs(UnmanagedType.U1)]
		bool ICustomOperator.Get()
		{
			// Loops until a result yields a feature or input runs out, so null or empty results
			// never end the stream early.
			for(;;)
			{
				if(result_!=null)
				{
					if(resultFeatures_!=null)
					{
						if(resultFeatures_.MoveNext())
						{
							break;
						}
						// The pending result is used up; clearing both fields sends later passes
						// to read input instead of retrying MoveNext.
						result_=null;
						resultFeatures_=null;

					}
				}
				if(processingMode_==ProcessingMode.AllAtOnce)
				{
					// AllAtOnce calls OnProcess once per Prepare: the next pass finds this flag
					// set and ends the stream.
					if(allInitialized_)
					{
						if(disposeTemporaries_)
						{
							foreach(Feature feature in all_)
							{
								if(feature!=null)
								{
									feature.Dispose();
								}
							}
						}
						return false;
					}
					// All input is read before OnProcess runs; with no input, all_ stays empty and
					// OnProcess still runs once.
					if(context_.ReadNext())
					{
						do
						{
							all_.Add(context_.GetFeature(true));
						}
						while(context_.ReadNext());
					}
					allInitialized_=true;
				}
				else
				{
					// The previous input is released before the next one is read, so Current is
					// valid only during its own OnProcess call.
					if(disposeTemporaries_)
					{
						if(current_!=null)
						{
							current_.Dispose();
						}
					}
					current_=null;
					if(!context_.ReadNext())
					{
						return false;
					}
					current_=context_.GetFeature(true);
				}
				// Example: three inputs that each yield two features give six true returns, then
				// false.
				result_=OnProcess();
				if(result_!=null)
				{
					resultFeatures_=result_.GetFeatures();
					resultFeatures_.Reset();
				}
			}
			// Reached only through the break, so Current is the feature MoveNext just advanced to.
			context_.SetFeature(resultFeatures_.Current);
			return true;
		}

		/// <summary>
		/// Must run before Prepare and Get, which both use context_.
		/// </summary>
		void ICustomOperator.InitNew(CustomOperatorContext context)
		{
			context_=context;
			OnInitialize(context);
		}

		/// <summary>
		/// Resets per-run state so the operator can run again; disposing the old result only
		/// empties its list.
		/// </summary>
		void ICustomOperator.Prepare(ViewInfo info, IdCollection ids)
		{
			if(disposeTemporaries_)
			{
				if(current_!=null)
				{
					current_.Dispose();
				}
			}
			current_=null;
			all_.Clear();
			allInitialized_=false;
			if(result_!=null)
			{
				result_.Dispose();
				result_=null;
			}
			OnPrepare(info);
			// Inputs are prepared after OnPrepare, so the subclass sees the view info first.
			context_.PrepareAllInputs(info, ids);
		}

		#endregion
		#endregion // Private Methods
		#region Private Fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ProcessingMode processingMode_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		CustomOperatorContext context_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		List<Feature> all_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool allInitialized_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool disposeTemporaries_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Feature current_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		CustomOperatorResult result_;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		IEnumerator<Feature> resultFeatures_;
		#endregion // Private Fields
	}
	/// <summary>
	/// Keeps its own list of the features to emit; the adapter enumerates it with GetFeatures and
	/// empties it on Prepare.
	/// </summary>
	public sealed class CustomOperatorResult : IDisposable
	{
		#region Public Constructors
		public CustomOperatorResult(IEnumerable<Feature> features)
		{
			if(features==null)
			{
				throw new ArgumentNullException("features");
			}
			objects_=new List<Feature>();
			// Copies the references, so later changes to the passed collection don't change this
			// result.
			objects_.AddRange(features);
		}

		public CustomOperatorResult(FeatureCollection features)
		{
			if(features==null)
			{
				throw new ArgumentNullException("features");
			}
			objects_=new List<Feature>();
			objects_.AddRange(features);
		}

		public CustomOperatorResult(Feature feature)
		{
			if(feature==null)
			{
				throw new ArgumentNullException("feature");
			}
			objects_=new List<Feature>();
			objects_.Add(feature);
		}

		/// <summary>
		/// An empty result makes Get read further input, the same as a null result.
		/// </summary>
		public CustomOperatorResult()
		{
			objects_=new List<Feature>();
		}
		#endregion // Public Constructors

		#region Public Methods
		public void Add(Feature feature)
		{
			if(feature==null)
			{
				throw new ArgumentNullException("feature");
			}
			objects_.Add(feature);
		}

		public void AddRange(IEnumerable<Feature> features)
		{
			if(features==null)
			{
				throw new ArgumentNullException("features");
			}
			objects_.AddRange(features);
		}

		public void AddRange(FeatureCollection features)
		{
			if(features==null)
			{
				throw new ArgumentNullException("features");
			}
			objects_.AddRange(features);
		}
		#endregion // Public Methods
		#region Private Methods
		/// <summary>
		/// The caller must call MoveNext before reading Current; adding features during enumeration
		/// makes the next MoveNext throw.
		/// </summary>
		internal IEnumerator<Feature> GetFeatures()
		{
			return objects_.GetEnumerator();
		}

		/// <summary>
		/// Clear only drops the references and does not dispose the features themselves.
		/// </summary>
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				objects_.Clear();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion // Private Methods

		#region Private Fields
		List<Feature> objects_;
		#endregion // Private Fields
	}
	#endregion
}
