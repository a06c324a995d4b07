using System;
using System.ServiceModel;

namespace Service
{
    class Program
    {
        static void Main(string[] args)
        {
            Uri baseAddress = new Uri("http://localhost:8085/Math");
            ServiceHost host = new ServiceHost(typeof(MathService), baseAddress);
            
            host.Open();
            
            System.Console.WriteLine("Math Service is up.");
            System.Console.WriteLine("Press ENTER to exit.");
            System.Console.ReadLine();
            
            host.Close();
        }
    }
}
