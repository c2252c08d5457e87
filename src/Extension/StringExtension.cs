using System.Text;

namespace Framework.Extension
{
    /// <summary>
    /// 字符串的扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 把字符串编码为 UTF-8 字节
        /// </summary>
        /// <param name="a_String">字符串</param>
        /// <returns>UTF-8 字节</returns>
        public static byte[] ToBytesUtf8( this string a_String )
        {
            return Encoding.UTF8.GetBytes( a_String );
        }
    }
}
