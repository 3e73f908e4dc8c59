/*
 * Single-method contract that initializes mobile ads with an application id.
 */
namespace GoogleMobileAds.Common
{
	public interface IMobileAdsClient
	{
		void Initialize(string appId);
	}
}
