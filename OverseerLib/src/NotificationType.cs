/*
 * Lists the notification channels, email and SMS, which take the implicit values zero and one.
 */
namespace OverseerLib
{
	public enum NotificationType
	{
		Email,
		SMS,
	}
}
