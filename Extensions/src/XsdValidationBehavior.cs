/*
 * Adds an XsdValidationInspector with the given schemas to each endpoint it is applied to.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml.Schema;

namespace Extensions
{
    /// <summary>
    /// An endpoint behavior that works on the service side only: for each endpoint it is applied
    /// to, it adds an XsdValidationInspector built from the schema set given at construction to
    /// that endpoint's dispatcher. The client, binding-parameter and validation hooks do nothing.
    /// </summary>
    public class XsdValidationBehavior : IEndpointBehavior
    {
        private XmlSchemaSet schemas;

        public XsdValidationBehavior(XmlSchemaSet schemas)
        {
            this.schemas = schemas;
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            // A new inspector is created for each endpoint dispatcher, and each one is given the
            // same schema set reference held in the field.
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new XsdValidationInspector(schemas));
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }

        public void Validate(ServiceEndpoint endpoint) { }
    }
}
