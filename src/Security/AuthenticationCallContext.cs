using System;
using System.Security.Principal;
using System.Security.Permissions;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.Security
{
	/// <summary>
	/// This terrible class is used to stack authentication information in the thread context.
	/// This works along the same lines as the new middle ware stuff, however this should be obsolete
	/// in the future as this is all handled in a different way.
	/// DO NOT USE THIS!!!
	/// </summary>
	[Serializable]
	public class AuthenticationCallContext : ILogicalThreadAffinative, ISerializable	
	{
		private const string AuthenticationContextName = "AT_AuthenticationCallContext";
		

    private ATClientIdentity      m_clientidentity;
    private string                m_wcfSessionId;
    private Stack                 m_tokenStack = new Stack();

		// Others
		private bool				          m_modified      = false;
		private int					          m_initialStackSize = 0;
    private bool                  m_isExpanded = true;
		private	byte[]				        m_serialized    = null;
		private	AuthenticationCallContext m_revertContext = null;

    private object m_sync = new object();
		
    //Constructors

    internal AuthenticationCallContext(
                ATSecurityAccessToken   a_clienttoken, 
                ATClientIdentity        a_clientIdentity,
                string                  a_wcfSessionId = "")
    {
      m_isExpanded = true;
      m_clientidentity = a_clientIdentity;
      m_wcfSessionId = string.IsNullOrEmpty(a_wcfSessionId) ? string.Empty : a_wcfSessionId;
      this.PushToken(a_clienttoken);
    }


		/// <summary>
		/// Constructor used by the serialization to create
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected AuthenticationCallContext(SerializationInfo info, StreamingContext context)
		{
			m_isExpanded = false;	// Will be filled lazy on demand
			m_modified = false;
      m_serialized = info.GetValue("serialized", typeof(byte[])) as byte[];
		}

    /// <summary>
    /// Implement ISerialize
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Make sure that the serialized version is up to date.
      ToStream();
      // Only need to serialize the binary stream
      info.AddValue("serialized", m_serialized, m_serialized.GetType());
    }


    // internal members that may be used by ATDirectoryServices
    internal ATClientIdentity   ClientIdentity
    {
      get 
      { 
        FromStream();
        return m_clientidentity; 
      }
    }

    internal string             WcfSessionId
    {
      get 
      {
        FromStream();  
        return m_wcfSessionId; 
      }
    }

    /// <summary>To retrieve the client token</summary>
    internal ATSecurityAccessToken SecurityAccessToken
    {
      get
      {
        FromStream();
        return m_tokenStack.Peek() as ATSecurityAccessToken;
      }
    }


    // internal members for managing the stack
    /// <summary>To push a client access token</summary>
		internal void PushToken(ATSecurityAccessToken a_token)
		{
      if (a_token == null)
        throw new ArgumentNullException("a_token", "PushToken called with empty token");
			FromStream();
			m_tokenStack.Push(a_token);
		}

    /// <summary>To pop a client access token</summary>
		internal bool PopToken()
		{
			FromStream();
			if (m_tokenStack.Count == 0)
				return true; // Original implementation crashes whenever stack was empty

			m_tokenStack.Pop();
			if (m_initialStackSize > m_tokenStack.Count)
				m_modified = true;
			return (m_tokenStack.Count == 0);
		}

    // internal members for managing the call context
    internal void SetContext()
    {
      CallContext.SetData(AuthenticationContextName, this);
    }

    internal static AuthenticationCallContext GetContext()
    {
      AuthenticationCallContext sta_context = null;
      try
      {
        sta_context = CallContext.GetData(AuthenticationContextName) as AuthenticationCallContext;
      }
      catch{}
      
      return sta_context;
    }

    public static void DeleteContext()
    {
      try
      {
        CallContext.FreeNamedDataSlot(AuthenticationContextName);
      }
      catch{}
    }

    internal bool ImpersonateContext()
    {
      if (m_revertContext != null) // improper s. revert
      {
        return false;
      }
      AuthenticationCallContext sta_oldContext = AuthenticationCallContext.GetContext();
      if (sta_oldContext == this) 
      {
        return false;
      }
      m_revertContext = sta_oldContext;
      this.SetContext();
      return true;
    }

    internal static AuthenticationCallContext RevertContext()
    {
      AuthenticationCallContext sta_oldContext = AuthenticationCallContext.GetContext();
      if (sta_oldContext == null) 
      {
        return null;
      }
      // revert
      AuthenticationCallContext sta_current = sta_oldContext;
      sta_oldContext = sta_oldContext.m_revertContext;
      sta_current.m_revertContext = null;
      if (sta_oldContext == null) 
      {
        DeleteContext();
      } 
      else 
      {
        sta_oldContext.SetContext();
      }
      return sta_oldContext;
    }

    internal void SetMessageContext(IMessage a_msg)
    {
      System.Runtime.Remoting.Messaging.LogicalCallContext sta_callCtx = null;
      sta_callCtx = a_msg.Properties["__CallContext"] as LogicalCallContext;
      sta_callCtx.SetData(AuthenticationContextName, this);
    }

    internal static void DeleteMessageContext(IMessage a_msg)
    {
      System.Runtime.Remoting.Messaging.LogicalCallContext sta_callCtx = null;
      try 
      {
        sta_callCtx = a_msg.Properties["__CallContext"] as LogicalCallContext;
      } 
      catch{}
      if (sta_callCtx != null)
      {
        sta_callCtx.FreeNamedDataSlot(AuthenticationContextName);
      }
    }

    private void ToStream()
    {
      lock(m_sync)
      {
        // Serialize when changed
        if (m_modified || m_serialized == null || m_initialStackSize != m_tokenStack.Count) 
        {
          MemoryStream sta_memStream = new MemoryStream();
          BinaryFormatter sta_bFormatter = new BinaryFormatter();
          sta_bFormatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
          sta_bFormatter.Serialize(sta_memStream, m_tokenStack);
          sta_bFormatter.Serialize(sta_memStream, this.m_clientidentity);
          sta_bFormatter.Serialize(sta_memStream, m_wcfSessionId);
          m_serialized = sta_memStream.ToArray();
        }
      }
    }

    private void FromStream()
    {
      lock (m_sync)
      {
        // Already filled ?
        if (m_isExpanded == true) 
        {
          return;
        }

        // Deserialize stream
        MemoryStream sta_memStream = new MemoryStream(m_serialized);
        BinaryFormatter sta_bFormatter = new BinaryFormatter();
        sta_bFormatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
        sta_bFormatter.Binder = new ContextTypeBinder();
        m_tokenStack = sta_bFormatter.Deserialize(sta_memStream) as Stack;
        m_clientidentity = sta_bFormatter.Deserialize(sta_memStream) as ATClientIdentity;
        m_wcfSessionId = sta_bFormatter.Deserialize(sta_memStream) as string;
        m_initialStackSize = m_tokenStack.Count;
        m_isExpanded = true;
      }
    }

    /// <summary>
    /// Lets the deserialization create only the types that ToStream writes, so the bytes of a
    /// remote call context cannot make it create any other type.
    /// </summary>
    private sealed class ContextTypeBinder : SerializationBinder
    {
      private static readonly Type[] m_allowedTypes = { typeof(Stack), typeof(ArrayList), typeof(Guid), typeof(ATGuid), typeof(ATPrivilegeBits),
        typeof(ATSecurityAccessToken), typeof(ATSecurityAccessToken.UserTypeEnum), typeof(ATClientIdentity) };

      public override Type BindToType(string a_assemblyName, string a_typeName)
      {
        string sta_assemblyName = new System.Reflection.AssemblyName(a_assemblyName).Name;
        foreach (Type sta_type in m_allowedTypes)
        {
          if (sta_type.FullName == a_typeName && sta_type.Assembly.GetName().Name == sta_assemblyName)
          {
            return sta_type;
          }
        }
        throw new SerializationException(a_typeName);
      }
    }

	}
}
