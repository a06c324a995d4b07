/*
 * Declares the service contract whose single operation returns a greeting string.
 */
using System.ServiceModel;

namespace Service
{
    [ServiceContract]
    public interface IHelloWorld
    {
        [OperationContract]
        string GetGreetings();
    }
}
