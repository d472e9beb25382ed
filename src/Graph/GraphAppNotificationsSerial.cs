/*
 * Holds an app's notification settings: whether notifications are activated, a listener host and
 * port, and a URL. Instances are mutable, are compared by value across all four fields, and can be
 * copied through the copy constructor or Clone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Graph
{
    [DataContract]
    public class GraphAppNotificationsSerial : ICloneable
    {
        public const int DefaultNotificationsListenerPort = 9700;
        public const string DefaultNotificationsListenerHost = "0.0.0.0";

        [DataMember]
        public bool Activated { get; set; }

        [DataMember]
        public string ListenerHost { get; set; }

        [DataMember]
        public int ListenerPort { get; set; }

        [DataMember]
        public string Url { get; set; }

        public GraphAppNotificationsSerial(bool activated, string listenerHost, int listenerPort, string url)
        {
            this.Activated = activated;
            this.ListenerPort = listenerPort;
            this.ListenerHost = listenerHost;
            this.Url = url;
        }

        /// <summary>
        /// Copies all four fields; since they are value types or strings, the copy shares no
        /// mutable state with the source. A null source throws NullReferenceException.
        /// </summary>
        public GraphAppNotificationsSerial(GraphAppNotificationsSerial notifications)
        {
            Activated = notifications.Activated;
            ListenerPort = notifications.ListenerPort;
            ListenerHost = notifications.ListenerHost;
            Url = notifications.Url;
        }

        public object Clone()
        {
            return new GraphAppNotificationsSerial(this);
        }

        public override bool Equals(object obj)
        {
            return obj is GraphAppNotificationsSerial graphAppNotificationSerial
                   && Activated == graphAppNotificationSerial.Activated
                   && ListenerHost == graphAppNotificationSerial.ListenerHost
                   && ListenerPort == graphAppNotificationSerial.ListenerPort
                   && Url == graphAppNotificationSerial.Url;
        }

        /// <summary>
        /// Combines the same four fields that Equals compares, so equal instances hash alike;
        /// changing a property after the instance is placed in a hashed collection changes its
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -1164350313;
            hashCode = hashCode * -1521134295 + Activated.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ListenerHost);
            hashCode = hashCode * -1521134295 + ListenerPort.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Url);
            return hashCode;
        }

        /// <summary>
        /// Notifications off, the default host and port, and an empty URL. This is one shared
        /// instance with settable properties, so a change made through it is seen by every reader.
        /// </summary>
        public static GraphAppNotificationsSerial Default =
            new GraphAppNotificationsSerial(false, DefaultNotificationsListenerHost, DefaultNotificationsListenerPort, string.Empty);
    }
}
