/*
 * Enumerates what can trigger an action, each member carrying a Description attribute that
 * supplies its display label.
 */
namespace OverseerLib
{
	using System.ComponentModel;

	[System.Serializable]
	public enum ActionTriggerType
	{
		[Description("First Failure")]
		FirstFailure,
		[Description("Recovery")]
		Recovery,
		[Description("Every Failure")]
		EveryFailure,
		[Description("Every Check")]
		EveryCheck,
		[Description("New Event")]
		NewEvent,
	}
}
