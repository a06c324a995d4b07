/*
 * Implements the greeting operation, which returns one fixed message on every call.
 */
namespace Service
{
    public class HelloWorldService : IHelloWorld
    {
        public string GetGreetings()
        {
            return "Hi Buddy!";
        }
    }
}
