/*
 * Callbacks that receive an int result for a write-external-storage request and for a
 * coarse-location request.
 */
namespace AppodealAds.Unity.Common
{

	public interface IPermissionGrantedListener
	{

		void writeExternalStorageResponse (int result);

		void accessCoarseLocationResponse (int result);
	}
}
