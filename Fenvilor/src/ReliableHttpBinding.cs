/*
 * Builds a WCF custom binding of reliable session, text encoding and HTTP transport, reporting
 * ordered, unqueued delivery.
 */
using System.ServiceModel.Channels;

namespace Fenvilor
{
    public class ReliableHttpBinding : CustomBinding, IBindingDeliveryCapabilities
    {
        public ReliableHttpBinding() : base()
        {
            // A simple, reliable (WS-ReliableMessaging), HTTP service.
            Elements.Add(new ReliableSessionBindingElement(true));
            // Transport must come last in a custom binding's element stack.
            Elements.Add(new TextMessageEncodingBindingElement());
            Elements.Add(new HttpTransportBindingElement());
        }

        /// <summary>
        /// Matches the session's ordered flag.
        /// </summary>
        bool IBindingDeliveryCapabilities.AssuresOrderedDelivery
        {
            get { return true; }
        }
        bool IBindingDeliveryCapabilities.QueuedDelivery
        {
            get { return false; }
        }
    }
}
