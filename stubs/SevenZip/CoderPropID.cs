// Stand-in for the CoderPropID enum of the LZMA SDK (not its code), which the excerpt in
// NorroVio/src/SevenZip/ICoder.cs names but does not hold. No code names any of its values.
namespace SevenZip
{
	public enum CoderPropID
	{
	}
}
