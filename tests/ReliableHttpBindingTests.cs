/*
 * Checks that a ReliableHttpBinding stacks an ordered reliable session, text encoding and an HTTP
 * transport, in that order, and that it reports ordered, unqueued delivery over the http scheme.
 */
using System.ServiceModel.Channels;
using Fenvilor;
using Xunit;

namespace Tests
{
    public class ReliableHttpBindingTests
    {
        [Fact]
        public void PromisesOrderedUnqueuedDeliveryOverHttp()
        {
            ReliableHttpBinding binding = new ReliableHttpBinding();

            // Assert.Collection requires exactly three elements, in this order.
            Assert.Collection(binding.Elements,
                e => Assert.True(Assert.IsType<ReliableSessionBindingElement>(e).Ordered),
                e => Assert.IsType<TextMessageEncodingBindingElement>(e),
                e => Assert.IsType<HttpTransportBindingElement>(e));
            // This assignment compiles only because the binding implements
            // IBindingDeliveryCapabilities.
            IBindingDeliveryCapabilities capabilities = binding;
            Assert.True(capabilities.AssuresOrderedDelivery);
            Assert.False(capabilities.QueuedDelivery);
            // Mono's CustomBinding.Scheme stays empty; the transport gives the scheme.
            Assert.Equal("http", binding.Elements.Find<TransportBindingElement>().Scheme);
        }
    }
}
