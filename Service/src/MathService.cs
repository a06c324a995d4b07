/*
 * Exposes integer addition to remote clients as a WCF service operation.
 */
using System.ServiceModel;

namespace Service
{
    [ServiceContract]
    public class MathService
    {
        [OperationContract]
        public int Add(int x, int y)
        {
            // In an unchecked context, overflow wraps: int.MaxValue + 1 gives int.MinValue.
            return x + y;
        }
    }
}
