/*
 * Callback and property interfaces through which coders report progress and exchange
 * encoder/decoder settings, including writing properties to a stream.
 */
using System.IO;

namespace SevenZip
{
    public interface ICodeProgress
    {
		void SetProgress(long inSize, long outSize);
    };

    public interface ISetDecoderProperties
    {
		void SetDecoderProperties(byte[] properties);
    }

	public interface ISetCoderProperties
	{
		void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
	};

	public interface IWriteCoderProperties
	{
		void WriteCoderProperties(System.IO.Stream outStream);
	}
}
