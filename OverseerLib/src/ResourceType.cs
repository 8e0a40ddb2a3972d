/*
 * Enumerates the kinds of resource that can be checked, and most members carry a Description
 * display label.
 */
namespace OverseerLib
{
	using System.ComponentModel;

	[System.Serializable]
	public enum ResourceType
	{
		/// <summary>
		/// Unknown has no label and, as member zero, is the default value.
		/// </summary>
		Unknown,
		[Description("HTTP")]
		HTTP,
		[Description("Ping")]
		Ping,
		[Description("Windows Service")]
		Service,
		[Description("Event Log")]
		EventLog,
		[Description("Disk Space")]
		DiskSpace,
		[Description("Sensatronics")]
		EM1,
		[Description("Process Monitor")]
		ProcessMonitor,
		[Description("Database Query")]
		DBQuery,
		[Description("FTP")]
		FTP,
		[Description("TCP Socket")]
		TCPSocket
	}
}
