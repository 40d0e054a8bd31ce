// Mono's message formatter takes an operation's known types only for async operations, so an
// object[] inside an object argument or result fails to serialize. Aplicar gives each operation
// of the endpoint a serializer that is handed that operation's own known types.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Description;

namespace KactusDiscovery
{
    public static class KnownTypes
    {
        public static void Aplicar(ServiceEndpoint endpoint)
        {
            foreach (OperationDescription operacion in endpoint.Contract.Operations)
            {
                operacion.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                operacion.Behaviors.Add(new Serializador(operacion));
            }
        }

        class Serializador : DataContractSerializerOperationBehavior
        {
            readonly OperationDescription operacion;

            public Serializador(OperationDescription operacion) : base(operacion)
            {
                this.operacion = operacion;
            }

            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, operacion.KnownTypes);
            }
        }
    }
}
