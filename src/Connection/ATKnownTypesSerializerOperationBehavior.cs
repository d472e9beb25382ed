using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// The data contract serializer behavior of an operation whose serializers know the
    /// operation's known types; see <see cref="ATKnownTypesEndpointBehavior"/>.
    /// </summary>
    internal class ATKnownTypesSerializerOperationBehavior : DataContractSerializerOperationBehavior
    {
        private readonly OperationDescription m_operation;

        public ATKnownTypesSerializerOperationBehavior(OperationDescription a_operation)
            : base(a_operation)
        {
            m_operation = a_operation;
        }

        public override XmlObjectSerializer CreateSerializer(Type a_type, string a_name, string a_ns, IList<Type> a_knownTypes)
        {
            return base.CreateSerializer(a_type, a_name, a_ns, a_knownTypes.Union(m_operation.KnownTypes).ToList());
        }
    }
}
