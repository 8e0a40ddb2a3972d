/*
 * Names the kinds of action; its one member, program execution, carries a display label.
 */
namespace OverseerLib
{
	using System.ComponentModel;

	[System.Serializable]
	public enum ActionType
	{
		[Description("Execute Program")]
		ExecuteProgram,
	}
}
