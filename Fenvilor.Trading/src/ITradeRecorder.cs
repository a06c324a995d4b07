/*
 * Declares a one-way batch operation whose endpoint must use queued delivery.
 */
using System.ServiceModel;

namespace Fenvilor
{
    [DeliveryRequirements(QueuedDeliveryRequirements = QueuedDeliveryRequirementsMode.Required)]
    [ServiceContract]
    public interface ITradeRecorder
    {
        [OperationContract(IsOneWay = true)]
        void RecordTrades(Trade[] trades);
    }
}
