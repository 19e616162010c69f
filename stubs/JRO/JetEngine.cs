// Stand-in for JRO (Microsoft Jet and Replication Objects, a Windows COM library; not to be had
// here). There is no Jet engine: CompactDatabase compacts nothing and throws a COMException, the
// error the callers' catch reports.
using System.Runtime.InteropServices;

namespace JRO
{
	public interface JetEngine
	{
		void CompactDatabase(string SourceConnection, string Destconnection);
	}

	public class JetEngineClass : JetEngine
	{
		public void CompactDatabase(string SourceConnection, string Destconnection)
		{
			throw new COMException("No Jet engine is here: the database was not compacted.");
		}
	}
}
