using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CALBEREL.Atlas.GraphAppPool
{
    /// <summary>
    /// Informations required for Graph Webhook Mechanism
    /// </summary>
    [DataContract]
    [ServiceKnownType(typeof(ATGuid))]
    public class GraphSettings : ICloneable
    {
        /// <summary>
        /// Id must be non-empty for IsValid to pass.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Gets or sets the id of the ATLAS Instance
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public ATGuid Id { get; set; }

        /// <summary>
        /// When true, IsValid requires an absolute https NotificationUrl.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Gets or sets if the WebhookListener is activated.<br/>
        /// If it's true, the server will subscribe to WebHookListener of Graph
        /// </summary>
        /// <value>
        /// <c>true</c> if the webhook listener is activated; otherwise, <c>false</c>.
        /// </value>
        public bool WebhookListenerActivated { get; set; }

        [DataMember]
        /// <summary>
        /// Gets or sets the webhook listener host.
        /// </summary>
        /// <value>
        /// The webhook listener host.
        /// </value>
        public string WebhookListenerHost { get; set; }

        /// <summary>
        /// Unlike the database column, this value is not nullable, so a missing port reads as 0.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Gets or sets the webhook listener port.
        /// </summary>
        /// <value>
        /// The webhook listener port.
        /// </value>
        public int WebhookListenerPort { get; set; }

        /// <summary>
        /// IsValid rejects any value containing '@'; null or blank is accepted.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Gets or sets the Graph domain.
        /// </summary>
        /// <value>
        /// The domain.
        /// </value>
        public string Domain { get; set; }

        [DataMember]
        /// <summary>
        /// Gets or sets the graph webhook notification URL.
        /// </summary>
        /// <value>
        /// The notification URL.
        /// </value>
        public string NotificationUrl { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphSettings"/> class.
        /// </summary>
        /// <param name="a_graphWebhookInformation">Information to copy intoo this instance.</param>
        public GraphSettings(GraphSettings a_graphWebhookInformation)
        {
            // Id and the strings are copied by reference; the copy constructor does not validate
            // anything.
            Id = a_graphWebhookInformation.Id;
            WebhookListenerActivated = a_graphWebhookInformation.WebhookListenerActivated;
            NotificationUrl = a_graphWebhookInformation.NotificationUrl;
            WebhookListenerHost = a_graphWebhookInformation.WebhookListenerHost;
            WebhookListenerPort = a_graphWebhookInformation.WebhookListenerPort;
            Domain = a_graphWebhookInformation.Domain;
        }

        /// <summary>
        /// Needed for data contract use; all members keep their defaults, so Id is whatever ATGuid
        /// defaults to.
        /// </summary>
        public GraphSettings()
        {

        }

        /// <summary>Clones this instance.</summary>
        /// <returns>The cloned instance</returns>
        public object Clone()
        {
            return new GraphSettings(this);
        }

        /// <summary>
        /// Checks every rule without stopping at the first failure and returns false if any rule
        /// fails.
        /// </summary>
        public bool IsValid()
        {
            bool valid = true;
            valid &= !this.Id.IsEmptyGuid;

            if (this.WebhookListenerActivated)
            {
                // When the listener is on, a blank URL is invalid.
                bool hasBaseUrl = !string.IsNullOrWhiteSpace(NotificationUrl);

                if (hasBaseUrl)
                {
                    Uri notificationUri;
                    if (!Uri.TryCreate(NotificationUrl, UriKind.Absolute, out notificationUri) || notificationUri.Scheme != Uri.UriSchemeHttps)
                    {
                        valid = false;
                    }
                }
                else
                {
                    valid = false;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.Domain))
            {
                if (this.Domain.Contains("@"))
                {
                    valid = false;
                }
            }

            return valid;
        }
    }
}
