/*
 * Gives the cell width and height of a raster data set.
 */
namespace Daldatec.Engine
{
	public interface ICustomRasterDataSet
	{
		double CellHeight{get;}
		double CellWidth{get;}
	}
}
