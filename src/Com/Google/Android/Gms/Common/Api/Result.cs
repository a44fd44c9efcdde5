/*
 * Base interface for API results, each exposing its completion Status.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}
}
