/*
 * Distinguishes normal parameter fields from event-log fields, and gives each a display label.
 */
namespace OverseerLib
{
	using System.ComponentModel;

	[System.Serializable]
	public enum ParameterFieldTypes
	{
		[Description("Normal")]
		Normal,
		[Description("Event Log")]
		EventLog
	}
}
