/*
 * Holds application details as static properties that any code can set and read, shared across the
 * whole process.
 */
using System;

namespace Framework.Common
{
    /// <summary>
    /// 应用程序信息类
    /// </summary>
    public class AppInfo
    {
        public static string Name { get; set; }
        public static string DisplayName { get; set; }
        public static string Version { get; set; }
        public static string Platform { get; set; }
        public static DateTime Start { get; set; }
        public static bool IsTrial { get; set; }
        public static bool IsLight { get; set; }
        /// <summary>
        /// True only when neither IsTrial nor IsLight is set; both default to false, so this reads
        /// true until either is set.
        /// </summary>
        public static bool IsFull { get { return !IsTrial && !IsLight;} }
        public static string UserId { get { return string.Empty; } }
    }
}
