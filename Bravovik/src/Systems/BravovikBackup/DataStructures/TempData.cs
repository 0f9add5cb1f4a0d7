/*
 * Holds one password in a static field shared across the process.
 */
namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    public class TempData
    {
        public static string password;
    }
}
