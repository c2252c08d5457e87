// Example program for the Framework library: counts its runs and stores or prints settings given as
// arguments, kept in settings.xml in the Personal folder so that a later run reads them back.
using System;
using Framework;

namespace Example
{
    /// <summary>
    /// 示例程序
    /// </summary>
    public class Program
    {
        /// <summary>
        /// KEY=VALUE stores a value; a bare KEY prints it.
        /// </summary>
        /// <param name="a_Args">参数</param>
        public static void Main( string[] a_Args )
        {
            long Runs = AppSettings.GetOrSetDefault( "Runs", 0L ) + 1;
            AppSettings.Set( "Runs", Runs );
            Console.WriteLine( "Run " + Runs );

            foreach ( string Arg in a_Args )
            {
                int Split = Arg.IndexOf( '=' );

                if ( Split >= 0 )
                {
                    AppSettings.Set( Arg.Substring( 0, Split ), Arg.Substring( Split + 1 ) );
                }
                else
                {
                    Console.WriteLine( Arg + " = " + AppSettings.GetOrDefault<string>( Arg ) );
                }
            }
        }
    }
}
