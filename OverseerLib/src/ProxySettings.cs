/*
 * Lists the proxy modes: none, auto-detect, or an explicitly specified proxy, each labelled for
 * display.
 */
namespace OverseerLib
{
	using System.ComponentModel;

	[System.Serializable]
	public enum ProxySettings
	{
		[Description("No Proxy")]
		NoProxy,
		[Description("Auto-detect")]
		AutoDetect,
		[Description("Specify")]
		Specify
	}
}
