/*
 * Tests a running service over basic HTTP on port 8085, calling its HelloWorld and Math endpoints.
 * The ServiceProgram fixture starts the service once for the class. Two client contracts share the
 * contract name MathService, so one of them can send an Add request without y. That request, and
 * one with a non-numeric argument, must each fail with a fault.
 */
using System;
using System.ServiceModel;
using Service;
using Xunit;

namespace Tests
{
    [ServiceContract(Name = "MathService")]
    public interface IMath
    {
        [OperationContract]
        int Add(string x, string y);
    }

    /// <summary>
    /// It uses the same contract name as IMath, so its Add request targets the same operation but
    /// leaves out y.
    /// </summary>
    [ServiceContract(Name = "MathService")]
    public interface IMathWithoutY
    {
        [OperationContract]
        int Add(string x);
    }

    public class ServiceProgram : RunningProgram
    {
        public ServiceProgram() : base("Service.exe", "Hello World Service is up.") { }
    }

    /// <summary>
    /// xUnit creates one ServiceProgram for all tests in this class and disposes it after they
    /// finish.
    /// </summary>
    public class ServiceTests : IClassFixture<ServiceProgram>
    {
        private static T Channel<T>(string path)
        {
            return new ChannelFactory<T>(new BasicHttpBinding(), "http://localhost:8085/" + path).CreateChannel();
        }

        [Fact]
        public void Greets()
        {
            Assert.Equal("Hi Buddy!", Channel<IHelloWorld>("HelloWorld").GetGreetings());
        }

        [Fact]
        public void Adds()
        {
            IMath math = Channel<IMath>("Math");
            Assert.Equal(5, math.Add("2", "3"));
            // The arguments are sent as strings, and the expected sums include negatives, for
            // example -4 + 1 = -3.
            Assert.Equal(-3, math.Add("-4", "1"));
        }

        [Fact]
        public void RefusesRequestsTheSchemaOrInspectorRejects()
        {
            Assert.ThrowsAny<FaultException>(() => Channel<IMathWithoutY>("Math").Add("1"));
            Assert.ThrowsAny<FaultException>(() => Channel<IMath>("Math").Add("a", "1"));
        }
    }
}
