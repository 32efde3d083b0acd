/*
 * Bootstrap's read-only result code and its private mutex field.
 */
using System.Threading;

namespace App
{
    public static partial class Bootstrap
    {
        public static readonly int ResultCode;

        private static Mutex mutex;
    }
}
