/*
 * Result of a data set query: Next yields features and GetVisualizers lists them per feature.
 */
using System.Collections.Generic;
namespace Daldatec.Engine
{
	public interface IQueryResult
	{
		IEnumerable<Visualizer> GetVisualizers(Feature feature);
		Feature Next();
	}
}
