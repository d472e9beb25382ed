// Base of the stand-ins for the server's large module interfaces (e.g. the user manager): a
// transparent proxy of the interface that hands each call to the public method of the same name
// and parameter types declared by the stand-in class. Members that the stand-in does not declare
// throw NotSupportedException, as in every stand-in of this host.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization.Formatters.Binary;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Serves the interface a_interfaceType through the methods that the derived stand-in declares.
	/// </summary>
	public abstract class AtlasHostStandIn : RealProxy
	{
		/// <summary>
		/// Creates the stand-in of a_interfaceType.
		/// </summary>
		protected AtlasHostStandIn(Type a_interfaceType)
			: base(a_interfaceType)
		{
		}

		/// <summary>
		/// A copy of a_object, as a server module hands its objects across the remoting boundary:
		/// what it keeps and what the caller holds stay apart.
		/// </summary>
		protected static T Copy<T>(T a_object)
		{
			using (MemoryStream l_stream = new MemoryStream())
			{
				BinaryFormatter l_formatter = new BinaryFormatter();
				l_formatter.Serialize(l_stream, a_object);
				l_stream.Position = 0;
				return (T)l_formatter.Deserialize(l_stream);
			}
		}

		/// <summary>
		/// Runs a call made on the interface.
		/// </summary>
		public override IMessage Invoke(IMessage a_message)
		{
			IMethodCallMessage l_call = (IMethodCallMessage)a_message;
			Type[] l_types = l_call.MethodBase.GetParameters().Select(p => p.ParameterType).ToArray();
			MethodInfo l_method = GetType().GetMethod(l_call.MethodName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, l_types, null);
			if (l_method == null)
			{
				return new ReturnMessage(new NotSupportedException(l_call.MethodBase.DeclaringType.Name + "." + l_call.MethodName), l_call);
			}
			object[] l_args = l_call.Args;
			try
			{
				object l_result = l_method.Invoke(this, l_args);
				return new ReturnMessage(l_result, l_args, l_args.Length, l_call.LogicalCallContext, l_call);
			}
			catch (TargetInvocationException l_exception)
			{
				return new ReturnMessage(l_exception.InnerException, l_call);
			}
		}
	}
}
