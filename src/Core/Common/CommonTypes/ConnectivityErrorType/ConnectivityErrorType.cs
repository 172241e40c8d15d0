/*
 * Lists three connectivity failure kinds: NoConnection, ConnectionLost and InvalidInstituitonId.
 */
namespace ImprovedSetup.Core.Common.CommonTypes.ConnectivityErrorType
{
	public enum ConnectivityErrorType
	{
		NoConnection,
		ConnectionLost,
		InvalidInstituitonId,
	}
}
