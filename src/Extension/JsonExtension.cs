using System.Text;
using Newtonsoft.Json;

namespace Framework.Extension
{
    /// <summary>
    /// JSON 序列化的扩展方法
    /// </summary>
    public static class JsonExtension
    {
        /// <summary>
        /// 把对象序列化为 JSON 文本
        /// </summary>
        /// <param name="a_Object">对象</param>
        /// <returns>JSON 文本</returns>
        public static string SerializeJson( this object a_Object )
        {
            return JsonConvert.SerializeObject( a_Object );
        }

        /// <summary>
        /// 把 UTF-8 编码的 JSON 反序列化为对象
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="a_Bytes">UTF-8 字节</param>
        /// <returns>T</returns>
        public static T DeserializeJson<T>( this byte[] a_Bytes )
        {
            return JsonConvert.DeserializeObject<T>( Encoding.UTF8.GetString( a_Bytes ) );
        }
    }
}
