/*
 * Hosts the greeting service over HTTP on the local machine, announces it is running, and closes
 * the host after the operator presses Enter.
 */
using System;
using System.ServiceModel;

namespace Service
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            Uri baseAddress = new Uri("http://localhost:8085/HelloWorld");
            Type contractType = typeof(HelloWorldService);
            ServiceHost svcHost = new ServiceHost(contractType, baseAddress);

            svcHost.Open();

            Console.WriteLine("Hello World Service is up.");
            Console.WriteLine("Press ENTER to exit.");

            // Blocks until Enter, so the open host keeps answering requests.
            Console.ReadLine();

            svcHost.Close();
        }
    }
}
