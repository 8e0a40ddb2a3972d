/*
 * Three-state resource status; Unknown, as member zero, is the default for any unassigned value.
 */
namespace OverseerLib
{
	[System.Serializable]
	public enum ResourceState
	{
		Unknown,
		Success,
		Failure
	}
}
