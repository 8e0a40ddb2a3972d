/*
 * Wraps the LZMA encoder and decoder in a self-describing stream format: five coder property
 * bytes, then the uncompressed length as eight little-endian bytes, then the compressed data.
 * CompressStream writes that header. GetDecompressedSize and DeCompressStream read it back, so all
 * three must agree on the layout.
 */
using System;
using System.IO;
using System.Text;
using SevenZip.Compression.LZMA;
using SevenZip;

namespace NorroVio
{
    public class Compress
    {
        public static void CompressStream(Stream pInStream, Stream pOutStream, ICodeProgress pProgress)
        {
            SevenZip.Compression.LZMA.Encoder enc = new SevenZip.Compression.LZMA.Encoder();
            enc.WriteCoderProperties(pOutStream);
            // Writes the input length low byte first. For example, a 300-byte input (0x12C) gives
            // 2C 01 00 00 00 00 00 00. It reads Length, so the input stream must know its length.
            for (int i = 0; i < 8; i++)
                pOutStream.WriteByte((Byte)(pInStream.Length >> (8 * i)));
            enc.Code(pInStream, pOutStream, -1, -1, pProgress);
        }
        public static long GetDecompressedSize(Stream pInStream)
        {
            byte[] properties = new byte[5];
            pInStream.Read(properties, 0, 5);
            long fileLength = 0;
            for (int i = 0; i < 8; i++)
            {
                int v = pInStream.ReadByte();
                if (v < 0)
                    throw (new Exception("Can't Read 1"));
                fileLength |= ((long)(byte)v) << (8 * i);
            }
            // Rewinds to offset 0, so the header is assumed to start there and can be read again
            // by DeCompressStream. The stream must be seekable.
            pInStream.Position = 0;
            return fileLength;
        }
        public static void DeCompressStream(Stream pInStream, Stream pOutStream, ICodeProgress pProgress)
        {
            byte[] properties = new byte[5];
            pInStream.Read(properties, 0, 5);
            SevenZip.Compression.LZMA.Decoder decoder = new SevenZip.Compression.LZMA.Decoder();
            decoder.SetDecoderProperties(properties);

            long outSize = 0;
            for (int i = 0; i < 8; i++)
            {
                int v = pInStream.ReadByte();
                if (v < 0)
                    throw (new Exception("Can't Read 1"));
                outSize |= ((long)(byte)v) << (8 * i);
            }
            // Everything after the 13 header bytes is treated as compressed input. This needs a
            // seekable stream whose remaining bytes belong to the compressed data.
            long compressedSize = pInStream.Length - pInStream.Position;
            decoder.Code(pInStream, pOutStream, compressedSize, outSize, pProgress);
        }
    }
}
