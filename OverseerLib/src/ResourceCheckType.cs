/*
 * Separates checks judged only by online or offline status from checks based on data.
 */
namespace OverseerLib
{
	public enum ResourceCheckType
	{
		OnlineOffline,
		DataBased
	}
}
