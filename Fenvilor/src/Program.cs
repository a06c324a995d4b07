/*
 * Hosts the TradeRecorder service through WCF until a key is pressed, then disposes the host.
 */
using System;
using System.ServiceModel;

namespace Fenvilor
{
    public class Program
    {
        public static void Main(string[] args)
        {
            using (ServiceHost serviceHost = new ServiceHost(typeof(TradeRecorder)))
            {
                serviceHost.Open();
                Console.WriteLine("The trading service is available.");
                // Blocks here so the host stays open.
                Console.ReadKey();
            }
        }
    }
}
