using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Xml;

namespace Extensions
{
    public class XsdValidationInspector : IDispatchMessageInspector
    {
        private XmlSchemaSet schemas;

        public XsdValidationInspector(XmlSchemaSet schemas)
        {
            this.schemas = schemas;
        }

        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, 
            System.ServiceModel.IClientChannel channel, System.ServiceModel.InstanceContext instanceContext)
        {
            try
            {
                // Stvaramo novi XmlDocument koji cemo vratiti umesto originalnog request-a ako je
                // uspesna validacija i ostale provere
                XmlDocument doc = new XmlDocument();
                doc.Load(request.GetReaderAtBodyContents());

                // XmlReaderSettings specificira pravila prilikom citanja XMLa
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas.Add(schemas);
                settings.ValidationType = ValidationType.Schema;
                
                bool foundx = false;
                bool foundy = false;

                XmlReader reader = XmlReader.Create(new XmlNodeReader(doc), settings);

                while (reader.Read())
                {
                    if (reader.Name == "x")
                        foundx = true;

                    if (reader.Name == "y")
                        foundy = true;
                }

                if (!foundx)
                    throw new Exception("Element X is missing");

                if (!foundy)
                    throw new Exception("Element Y is missing");


                // Stvaranje nove poruke na osnovu validiranog XmlDocument-a, sa ciljem da
                // se to proslijedi dalje WCF framework-u; nastavak obrade

                System.ServiceModel.Channels.Message newMessage = 
                    System.ServiceModel.Channels.Message.CreateMessage(
                        request.Version, null, new XmlNodeReader(doc.DocumentElement));
                
                // Kopiranje nekih svojstava iz pocetne poruke - za WCF jezgro
                newMessage.Headers.CopyHeadersFrom(request);
                foreach(string key in request.Properties.Keys)
                {
                    newMessage.Properties.Add(key, request.Properties[key]);
                }

                // Poruka sad ima izmjenjeni sadržaj (body), prosledjuje se dalje i pregazujemo original
                request.Close();
                request = newMessage;

            }
            catch (Exception ex)
            {
                /* U slucaju da je izuzetak bacen
                 * 1) Kreiraj se nova SOAP greska sa odgovarajucim sadrzajem
                 * 2) Sva naredna prosledjivanja poruke preskacu se
                 * 3) Pri vraćanju odgovora automatizmom se preskačuju ostale etape obrade koje inače rade i opisane su ranije
                 */

                throw new FaultException<String>(ex.Message);
            }

            return null;
        }
        
        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            // Ovde se nece raditi nista
        }
    }
}
