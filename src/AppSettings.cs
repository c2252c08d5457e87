using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Framework.Extension;

namespace Framework
{
    /// <summary>
    /// 应用选项设置
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// The file holds JSON despite its extension.
        /// </summary>
        private const string c_SettingsFile    = "settings.xml";
        private static List<SettingItem> s_SettingItemList;
        private static object s_Lock = new object();
        /// <summary>
        /// 获取配置文件路径
        /// </summary>
        private static readonly string s_SettingsDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// 获取或设置默认值
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="a_Key">键</param>
        /// <param name="a_Default">默认值</param>
        /// <returns>返回设置的值或者默认值</returns>
        public static T GetOrSetDefault<T>( string a_Key, T a_Default )
        {
            lock ( s_Lock )
            {
                // 读取设置文件
                s_SettingItemList = LoadSettings();

                // 根据键查找设置项目
                SettingItem Setting =  s_SettingItemList.Where( item => item.Key == a_Key ).SingleOrDefault();

                // 如果设置项没有找到，则新建设置项目
                if ( Setting == null )
                {
                    s_SettingItemList.Add( new SettingItem()
                    {
                        Key   = a_Key,
                        Value = a_Default
                    } );

                    SaveSetting();

                    // If saving fails, SaveSetting throws. The new item stays in the cache.
                    return a_Default;
                }

                // 返回设置值
                return ( T )Setting.Value;
            }
        }

        /// <summary>
        /// 获取或默认，如果获取失败，返回默认值
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="a_Key">键</param>
        /// <returns>T</returns>
        public static T GetOrDefault<T>( string a_Key )
        {
            lock ( s_Lock )
            {
                // The first call caches the list. A missing or empty file caches an empty list, so
                // the file is not read again in this process. A file that can't be read throws.
                s_SettingItemList = LoadSettings();

                // 根据键查找设置项目
                SettingItem Setting =  s_SettingItemList.Where( item => item.Key == a_Key ).SingleOrDefault();

                // Unlike GetOrSetDefault, a missing key is neither added nor saved.
                if ( Setting == null ) return default( T );

                // Throws InvalidCastException when the stored value is not a T.
                return ( T )Setting.Value;
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="a_Key">键</param>
        /// <param name="a_Value">值</param>
        public static void Set( string a_Key, object a_Value )
        {
            lock ( s_Lock )
            {
                s_SettingItemList = LoadSettings();

                // SingleOrDefault throws if the loaded file holds the same key twice. Set itself
                // never adds a duplicate, because it updates an existing item.
                SettingItem Setting = s_SettingItemList.Where( item => item.Key == a_Key ).SingleOrDefault();

                if ( Setting == null )
                {
                    s_SettingItemList.Add( new SettingItem()
                    {
                        Key   = a_Key,
                        Value = a_Value
                    } );
                }
                else
                {
                    Setting.Value = a_Value;
                }

                SaveSetting();
            }
        }

        /// <summary>
        /// 读取设置文件
        /// </summary>
        /// <returns>返回设置文件列表</returns>
        private static List<SettingItem> LoadSettings()
        {
            // 如果配置文件已经读取过，直接返回列表，不读取配置文件
            if ( s_SettingItemList != null ) return s_SettingItemList;

            // 配置文件的完整路径
            string FullPath = Path.Combine( s_SettingsDir, c_SettingsFile );

            if ( File.Exists( FullPath ) )
            {
                try
                {
                    using ( FileStream OpenedFile = File.Open( FullPath, FileMode.Open, FileAccess.Read ) )
                    {
                        var bytes = OpenedFile.ReadToEnd( 32768 );

                        if ( bytes != null && bytes.Length > 0 )
                        {
                            var SettingItemList = bytes.DeserializeJson<List<SettingItem>>();
                            if ( SettingItemList != null ) return SettingItemList;
                        }
                    }
                }
                catch ( Exception Error ) when ( !( Error is IOException || Error is UnauthorizedAccessException ) )
                {
                    // Outside a debugger the error is swallowed and the caller gets an empty list.
                    // A locked or unreadable file throws instead, so its settings aren't saved over.
                    if ( Debugger.IsAttached ) Debugger.Break();
                }
            }

            // 如果配置文件被破坏，那么返回一个空的列表
            return new List<SettingItem>();
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        private static void SaveSetting()
        {
            // 配置文件的完整路径
            string FullPath = Path.Combine( s_SettingsDir, c_SettingsFile );

            try
            {
                // 删除配置文件
                if ( File.Exists( FullPath ) )
                {
                    File.Delete( FullPath );
                }

                // CreateNew fails if the file still exists, so the delete above must come first.
                // If the write fails after the delete, the file is gone while the cache keeps the
                // values, and the error reaches the caller.
                using ( FileStream OpenedFile = File.Open( FullPath, FileMode.CreateNew, FileAccess.Write ) )
                {
                    // Serializes the shared cache, so callers must hold s_Lock and have loaded the
                    // list first.
                    var Bytes = s_SettingItemList.SerializeJson().ToBytesUtf8();
                    OpenedFile.Write( Bytes, 0, Bytes.Length );
                }
            }
            catch ( Exception )
            {
                if ( Debugger.IsAttached ) Debugger.Break();
                throw;
            }
        }
    }
}
