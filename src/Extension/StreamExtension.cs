/*
 * Reads a stream from its current position to its end into one byte array.
 */
using System.IO;

namespace Framework.Extension
{
    /// <summary>
    /// 流的扩展方法
    /// </summary>
    public static class StreamExtension
    {
        /// <summary>
        /// 读取流直到结束
        /// </summary>
        /// <param name="a_Stream">流</param>
        /// <param name="a_BufferSize">缓冲区大小</param>
        /// <returns>读取的全部字节</returns>
        public static byte[] ReadToEnd( this Stream a_Stream, int a_BufferSize )
        {
            using ( MemoryStream Result = new MemoryStream() )
            {
                a_Stream.CopyTo( Result, a_BufferSize );
                // ToArray returns a copy, so the array stays valid after the using block disposes
                // Result.
                return Result.ToArray();
            }
        }
    }
}
