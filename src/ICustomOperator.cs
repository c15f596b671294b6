/*
 * Pull-based operator: InitNew first, Prepare for each run, then Get until it returns false.
 */
using System.Runtime.InteropServices;
namespace Daldatec.Engine
{
	public interface ICustomOperator
	{
		ICustomOperator Clone();
		[return:MarshalAs(UnmanagedType.U1)] bool Get();
		void InitNew(CustomOperatorContext context);
		void Prepare(ViewInfo info, IdCollection ids);
	}
}
