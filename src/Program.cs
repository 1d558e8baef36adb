/*
 * Runs a slow cache flush asynchronously through a delegate, waits for Enter, and prints the
 * flush's return value from a completion callback.
 */
using System;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            DataCache cache = new DataCache();
            CacheFlusher d = new CacheFlusher(cache.FlushToDisk);
            // The delegate is passed as the state object so the callback can recover it and call
            // EndInvoke.
            d.BeginInvoke("data.dat", new AsyncCallback(CallbackMethod), d);
            Console.WriteLine("Press enter to exit");
            // Pressing Enter before the ten-second flush ends exits before the result prints.
            Console.ReadLine();
        }

        static void CallbackMethod(IAsyncResult result)
        {
            CacheFlusher del = (CacheFlusher)result.AsyncState;
            int val = del.EndInvoke(result);
            Console.WriteLine("The result was " + val);
        }

        delegate int CacheFlusher(string fileName);
    }

    class DataCache
    {
        public int FlushToDisk(String fileName)
        {
            // Blocks the pool thread ten seconds, then returns 0.
            System.Threading.Thread.Sleep(10000);
            return 0;
        }
    }
}
