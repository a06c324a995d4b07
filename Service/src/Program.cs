/*
 * Hosts the greeting and math services over HTTP on the local machine, validates math requests
 * against Add.xsd, announces they are running, and closes the hosts after the operator presses Enter.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Xml.Schema;
using Extensions;

namespace Service
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            Uri baseAddress = new Uri("http://localhost:8085/HelloWorld");
            ServiceHost helloWorldHost = new ServiceHost(typeof(HelloWorldService), baseAddress);

            Uri mathBaseAddress = new Uri("http://localhost:8085/Math");
            ServiceHost mathHost = new ServiceHost(typeof(MathService), mathBaseAddress);
            XmlSchemaSet schemas = new XmlSchemaSet();
            schemas.Add(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Add.xsd"));
            mathHost.AddServiceEndpoint(typeof(MathService), new BasicHttpBinding(), "").Behaviors.Add(new XsdValidationBehavior(schemas));

            helloWorldHost.Open();
            mathHost.Open();

            Console.WriteLine("Hello World Service is up.");
            Console.WriteLine("Math Service is up.");
            Console.WriteLine("Press ENTER to exit.");

            // Blocks until Enter, so the open hosts keep answering requests.
            Console.ReadLine();

            helloWorldHost.Close();
            mathHost.Close();
        }
    }
}
