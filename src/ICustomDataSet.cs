/*
 * Custom feature source: InitNew supplies the context, Query returns an IQueryResult for an area,
 * and GetFeature fetches a feature by id.
 */
using System.Runtime.InteropServices;
namespace Daldatec.Engine
{
	public interface ICustomDataSet
	{
		ICustomDataSet Clone();
		void FlushCache();
		Feature GetFeature(ulong objectId);
		void InitNew(CustomDataSetContext context);
		IQueryResult Query(Rectangle area, Query query, UInt64Collection ids, ViewInfo info);
		Rectangle Bounds{get;}
		bool CreatesReferences{[return:MarshalAs(UnmanagedType.U1)] get;}
		RectangleSet DataCoverage{get;}
	}
}
