#region Using Directives

using System;

using CALBEREL.Atlas.Resource;

#endregion

namespace CALBEREL.Atlas
{
    /// <summary>
    ///		Internal class with resource access to ResourceAtlasClt Ressources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ResX", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class ResX
    {
        /// <summary>
        ///		Returns the resource text 'ids_Ex_ATObjectWithoutATMarshalByRefObject' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Type '{0}' has no reference on ATMarshalByRefObject".
        /// </returns>
        public static string Ids_Ex_ATObjectWithoutATMarshalByRefObject(object arg0)
        {
            // Format looks the text up in the "AtlasClt" catalog at once and fills {0} with arg0,
            // so the result is finished text fixed to the culture in effect at this call. The key
            // literal here spells "ids_ex_" in lowercase while the summary names 'ids_Ex_'. Only
            // the literal reaches the lookup, so it must keep matching the catalog entry whatever
            // the method is called.
            return ATResourceServices.Format("AtlasClt", "ids_ex_ATObjectWithoutATMarshalByRefObject", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_ATObjectWithoutATMarshalByRefObject'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Type '{0}' has no reference on ATMarshalByRefObject".
        /// </returns>
        public static ATResourceString Ids_Ex_ATObjectWithoutATMarshalByRefObjectObj(object arg0)
        {
            // Unlike the method above, this does no lookup here. It stores catalog, key and arg0
            // in a new ATResourceString, so the culture in effect when that object is later turned
            // into text decides the language. The key must stay identical to the string variant,
            // or the two forms of this message drift apart.
            return new ATResourceString("AtlasClt", "ids_ex_ATObjectWithoutATMarshalByRefObject", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ATResourceException1' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <param name="arg2"> Resource string parameter 'arg2'.</param>
        /// <param name="arg3"> Resource string parameter 'arg3'.</param>
        /// <returns>
        ///     Format("Localized resource '{0}' missing in catalog '{1}' for culture '{2}' and parent cultures '{3}'.".
        /// </returns>
        public static string Ids_ATResourceException1(object arg0, object arg1, object arg2, object arg3)
        {
            // Arguments fill the placeholders by position: arg0 is the missing resource, arg1 the
            // catalog, arg2 the requested culture and arg3 the parent cultures tried. With the
            // default text, "ids_X", "AtlasClt", "de-AT" and "de" give "Localized resource 'ids_X'
            // missing in catalog 'AtlasClt' for culture 'de-AT' and parent cultures 'de'."
            return ATResourceServices.Format("AtlasClt", "ids_ATResourceException1", arg0, arg1, arg2, arg3);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ATResourceException1'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <param name="arg2"> Resource string parameter 'arg2'.</param>
        /// <param name="arg3"> Resource string parameter 'arg3'.</param>
        /// <returns>
        ///     ATResourceString("Localized resource '{0}' missing in catalog '{1}' for culture '{2}' and parent cultures '{3}'.".
        /// </returns>
        public static ATResourceString Ids_ATResourceException1Obj(object arg0, object arg1, object arg2, object arg3)
        {
            // The four parameters are all typed object, so swapping two of them at a call site
            // compiles and runs. It only shows up as values in the wrong places of the text, so
            // keep the order arg0 resource, arg1 catalog, arg2 culture, arg3 parent cultures.
            return new ATResourceString("AtlasClt", "ids_ATResourceException1", arg0, arg1, arg2, arg3);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ATResourceException2' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Localized resource '{0}' missing either as a single catalog or as a parent catalog for provisioning manifest resources.".
        /// </returns>
        public static string Ids_ATResourceException2(object arg0)
        {
            // Takes a single argument, the resource that could be found neither as a single
            // catalog nor as a parent catalog. It is placed at {0} inside the quotes.
            return ATResourceServices.Format("AtlasClt", "ids_ATResourceException2", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ATResourceException2'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Localized resource '{0}' missing either as a single catalog or as a parent catalog for provisioning manifest resources.".
        /// </returns>
        public static ATResourceString Ids_ATResourceException2Obj(object arg0)
        {
            // Stores the key with arg0 only. The culture is chosen when the object is resolved,
            // not here.
            return new ATResourceString("AtlasClt", "ids_ATResourceException2", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ATResourceLoader' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     Format("Cannot create ATResourceManager for resource '{0}' in assembly '{1}'.".
        /// </returns>
        public static string Ids_ATResourceLoader(object arg0, object arg1)
        {
            // arg0 is the resource name and arg1 the assembly. "AtlasClt" and "AtlasClt.dll" give
            // "Cannot create ATResourceManager for resource 'AtlasClt' in assembly
            // 'AtlasClt.dll'."
            return ATResourceServices.Format("AtlasClt", "ids_ATResourceLoader", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ATResourceLoader'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     ATResourceString("Cannot create ATResourceManager for resource '{0}' in assembly '{1}'.".
        /// </returns>
        public static ATResourceString Ids_ATResourceLoaderObj(object arg0, object arg1)
        {
            // Deferred form of the loader message. Both arguments are held until the object is
            // turned into text, in the same order as the string variant.
            return new ATResourceString("AtlasClt", "ids_ATResourceLoader", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingLoginAppLockException' locale specific.
        /// </summary>
        /// <returns>
        ///     "App lock exception is set.".
        /// </returns>
        public static string Ids_Ex_RemotingLoginAppLockException
        {
            get
            {
                // Parameterless messages are properties rather than methods. Each get performs a
                // fresh lookup, and nothing is cached in this class. Two reads on either side of a
                // culture change can therefore return texts in different languages.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_RemotingLoginAppLockException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingLoginAppLockException'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("App lock exception is set.".
        /// </returns>
        public static ATResourceString Ids_Ex_RemotingLoginAppLockExceptionObj
        {
            get
            {
                // Each get creates a new ATResourceString, so two reads are never the same
                // reference. Compare the resolved texts, not the objects.
                return new ATResourceString("AtlasClt", "ids_ex_RemotingLoginAppLockException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingSequenceErrorException' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Wrong login sequence in step '{0}'.".
        /// </returns>
        public static string Ids_Ex_RemotingSequenceErrorException(object arg0)
        {
            // arg0 names the login step. A value of 2 gives "Wrong login sequence in step '2'."
            return ATResourceServices.Format("AtlasClt", "ids_ex_RemotingSequenceErrorException", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingSequenceErrorException'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Wrong login sequence in step '{0}'.".
        /// </returns>
        public static ATResourceString Ids_Ex_RemotingSequenceErrorExceptionObj(object arg0)
        {
            // Deferred form of the sequence message. The step value is held together with the key
            // until resolution.
            return new ATResourceString("AtlasClt", "ids_ex_RemotingSequenceErrorException", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingUserAbortException' locale specific.
        /// </summary>
        /// <returns>
        ///     "Log on sequence has been cancelled from the user.".
        /// </returns>
        public static string Ids_Ex_RemotingUserAbortException
        {
            get
            {
                // Lookup key again uses lowercase "ids_ex_", unlike the summary.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_RemotingUserAbortException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingUserAbortException'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Log on sequence has been cancelled from the user.".
        /// </returns>
        public static ATResourceString Ids_Ex_RemotingUserAbortExceptionObj
        {
            get
            {
                // Returns a new object on every read, with no arguments stored, since the text has
                // no placeholder.
                return new ATResourceString("AtlasClt", "ids_ex_RemotingUserAbortException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingAnonymousNotAllowedException' locale specific.
        /// </summary>
        /// <returns>
        ///     "Login for anonymous is not allowed.".
        /// </returns>
        public static string Ids_Ex_RemotingAnonymousNotAllowedException
        {
            get
            {
                // The default text matches 'ids_LogonMessage_AnonymousNotAllowed', but the key
                // here uses lowercase "ids_ex_". The two are distinct catalog entries that have to
                // be kept in step by hand.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_RemotingAnonymousNotAllowedException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingAnonymousNotAllowedException'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Login for anonymous is not allowed.".
        /// </returns>
        public static ATResourceString Ids_Ex_RemotingAnonymousNotAllowedExceptionObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_RemotingAnonymousNotAllowedException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_NoLogonHandlerAvailableException' locale specific.
        /// </summary>
        /// <returns>
        ///     "No logon server available.".
        /// </returns>
        public static string Ids_Ex_NoLogonHandlerAvailableException
        {
            get
            {
                // Key spelled "ids_ex_" in lowercase, matching the catalog rather than the summary
                // or member name.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_NoLogonHandlerAvailableException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_NoLogonHandlerAvailableException'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("No logon server available.".
        /// </returns>
        public static ATResourceString Ids_Ex_NoLogonHandlerAvailableExceptionObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_NoLogonHandlerAvailableException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_NoError' locale specific.
        /// </summary>
        /// <returns>
        ///     "".
        /// </returns>
        public static string Ids_LogonMessage_NoError
        {
            get
            {
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_NoError");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_NoError'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_NoErrorObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_NoError");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_Locked' locale specific.
        /// </summary>
        /// <returns>
        ///     "User is locked.".
        /// </returns>
        public static string Ids_LogonMessage_Locked
        {
            get
            {
                // Properties in the 'ids_LogonMessage_' group use the key casing shown in their
                // summaries. Only the 'ids_ex_' entries differ from their member names.
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_Locked");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_Locked'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("User is locked.".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_LockedObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_Locked");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_WrongUser' locale specific.
        /// </summary>
        /// <returns>
        ///     "User is unknown or password is wrong.".
        /// </returns>
        public static string Ids_LogonMessage_WrongUser
        {
            get
            {
                // The default text covers both an unknown user and a wrong password in one
                // message. Callers cannot learn from the text which of the two applied.
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_WrongUser");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_WrongUser'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("User is unknown or password is wrong.".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_WrongUserObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_WrongUser");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_SessionTimeout' locale specific.
        /// </summary>
        /// <returns>
        ///     "Session expired.".
        /// </returns>
        public static string Ids_LogonMessage_SessionTimeout
        {
            get
            {
                // This key and 'ids_LogonMessage_Timeout' carry the same default text, "Session
                // expired.", but they are separate catalog entries. Changing or translating one
                // leaves the other as it was, so both have to be edited to keep them equal.
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_SessionTimeout");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_SessionTimeout'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Session expired.".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_SessionTimeoutObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_SessionTimeout");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_NonceTimeout' locale specific.
        /// </summary>
        /// <returns>
        ///     "Session expired, nonce expired.".
        /// </returns>
        public static string Ids_LogonMessage_NonceTimeout
        {
            get
            {
                // The default text extends the plain session-expiry message with the nonce reason.
                // Callers that compare texts to tell the timeouts apart would break once
                // translations differ, so branch on the key or caller state instead.
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_NonceTimeout");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_NonceTimeout'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Session expired, nonce expired.".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_NonceTimeoutObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_NonceTimeout");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_Unknown' locale specific.
        /// </summary>
        /// <returns>
        ///     "Wrong session handle.".
        /// </returns>
        public static string Ids_LogonMessage_Unknown
        {
            get
            {
                // The key reads 'Unknown' while the default text speaks of a wrong session handle.
                // The displayed wording comes from the catalog, not from the key name.
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_Unknown");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_Unknown'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Wrong session handle.".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_UnknownObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_Unknown");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_Timeout' locale specific.
        /// </summary>
        /// <returns>
        ///     "Session expired.".
        /// </returns>
        public static string Ids_LogonMessage_Timeout
        {
            get
            {
                // Same default text as 'ids_LogonMessage_SessionTimeout' under a different key. A
                // caller picking between the two gets identical wording today, but the entries can
                // diverge per culture.
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_Timeout");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_Timeout'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Session expired.".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_TimeoutObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_Timeout");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_Internal' locale specific.
        /// </summary>
        /// <returns>
        ///     "Internal error occured.".
        /// </returns>
        public static string Ids_LogonMessage_Internal
        {
            get
            {
                // The default text gives no detail. Any extra information has to travel outside
                // this message.
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_Internal");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_Internal'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Internal error occured.".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_InternalObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_Internal");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_InvalidPackage' locale specific.
        /// </summary>
        /// <returns>
        ///     "Login package is invalid.".
        /// </returns>
        public static string Ids_LogonMessage_InvalidPackage
        {
            get
            {
                // Parameterless like the other logon messages. Each read is a fresh lookup in the
                // "AtlasClt" catalog.
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_InvalidPackage");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_InvalidPackage'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Login package is invalid.".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_InvalidPackageObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_InvalidPackage");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_AnonymousNotAllowed' locale specific.
        /// </summary>
        /// <returns>
        ///     "Login for anonymous is not allowed.".
        /// </returns>
        public static string Ids_LogonMessage_AnonymousNotAllowed
        {
            get
            {
                // Same wording as 'ids_ex_RemotingAnonymousNotAllowedException' but a separate
                // key. A translation added for only one of them leaves the other in the fallback
                // language.
                return ATResourceServices.GetString("AtlasClt", "ids_LogonMessage_AnonymousNotAllowed");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_LogonMessage_AnonymousNotAllowed'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Login for anonymous is not allowed.".
        /// </returns>
        public static ATResourceString Ids_LogonMessage_AnonymousNotAllowedObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_LogonMessage_AnonymousNotAllowed");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_SSPIErrorException' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("SSPI error occured while establishing security context, returncode = '{0}'.".
        /// </returns>
        public static string Ids_Ex_SSPIErrorException(object arg0)
        {
            // arg0 is the return code from establishing the security context, placed inside quotes
            // after "returncode =". It appears as whatever arg0 renders to, with no formatting
            // applied in this class.
            return ATResourceServices.Format("AtlasClt", "ids_ex_SSPIErrorException", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_SSPIErrorException'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("SSPI error occured while establishing security context, returncode = '{0}'.".
        /// </returns>
        public static ATResourceString Ids_Ex_SSPIErrorExceptionObj(object arg0)
        {
            // Holds the return code with the key so the message can be resolved later in the
            // reader's culture.
            return new ATResourceString("AtlasClt", "ids_ex_SSPIErrorException", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingInvalidActionException' locale specific.
        /// </summary>
        /// <returns>
        ///     "Exect login is not possible in the current login sequence. Close login and do it again".
        /// </returns>
        public static string Ids_Ex_RemotingInvalidActionException
        {
            get
            {
                // Key literal uses lowercase "ids_ex_". The default text asks the user to close
                // the login and start again.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_RemotingInvalidActionException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_RemotingInvalidActionException'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Exect login is not possible in the current login sequence. Close login and do it again".
        /// </returns>
        public static ATResourceString Ids_Ex_RemotingInvalidActionExceptionObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_RemotingInvalidActionException");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_noValidIdentity' locale specific.
        /// </summary>
        /// <returns>
        ///     "No valid identity available.".
        /// </returns>
        public static string Ids_Ex_noValidIdentity
        {
            get
            {
                return ATResourceServices.GetString("AtlasClt", "ids_ex_noValidIdentity");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_noValidIdentity'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("No valid identity available.".
        /// </returns>
        public static ATResourceString Ids_Ex_noValidIdentityObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_noValidIdentity");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_parameterCanNotBeNull' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Parameter '{0}' must not be null or empty.".
        /// </returns>
        public static string Ids_Ex_parameterCanNotBeNull(object arg0)
        {
            // arg0 is the parameter name. The same text is used for both null and empty values, so
            // the message does not say which one occurred.
            return ATResourceServices.Format("AtlasClt", "ids_ex_parameterCanNotBeNull", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_parameterCanNotBeNull'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Parameter '{0}' must not be null or empty.".
        /// </returns>
        public static ATResourceString Ids_Ex_parameterCanNotBeNullObj(object arg0)
        {
            // Deferred form with the parameter name stored. Resolution happens when the object is
            // converted to text.
            return new ATResourceString("AtlasClt", "ids_ex_parameterCanNotBeNull", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_wrongCollectionType' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     Format("Wrong collection type for property '{0}' in class '{1}'.".
        /// </returns>
        public static string Ids_Ex_wrongCollectionType(object arg0, object arg1)
        {
            // arg0 is the property and arg1 the class. "Items" and "Order" give "Wrong collection
            // type for property 'Items' in class 'Order'."
            return ATResourceServices.Format("AtlasClt", "ids_ex_wrongCollectionType", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_wrongCollectionType'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     ATResourceString("Wrong collection type for property '{0}' in class '{1}'.".
        /// </returns>
        public static ATResourceString Ids_Ex_wrongCollectionTypeObj(object arg0, object arg1)
        {
            // Same argument order as the string variant: property first, class second.
            return new ATResourceString("AtlasClt", "ids_ex_wrongCollectionType", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_remotingWithoutSecurityCannel' locale specific.
        /// </summary>
        /// <returns>
        ///     "Cannel has no security sink provider.".
        /// </returns>
        public static string Ids_Ex_remotingWithoutSecurityCannel
        {
            get
            {
                // Key and member name carry the same spelling as the catalog entry. Renaming the
                // member alone does not change which entry is read.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_remotingWithoutSecurityCannel");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_remotingWithoutSecurityCannel'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Cannel has no security sink provider.".
        /// </returns>
        public static ATResourceString Ids_Ex_remotingWithoutSecurityCannelObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_remotingWithoutSecurityCannel");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_unknownedKey' locale specific.
        /// </summary>
        /// <returns>
        ///     "Unknowed key used for encrypted data.".
        /// </returns>
        public static string Ids_Ex_unknownedKey
        {
            get
            {
                // Key and member name keep the catalog's spelling. Correcting it in the literal
                // would point the lookup at a different entry.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_unknownedKey");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_unknownedKey'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Unknowed key used for encrypted data.".
        /// </returns>
        public static ATResourceString Ids_Ex_unknownedKeyObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_unknownedKey");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_invalidType' locale specific.
        /// </summary>
        /// <returns>
        ///     "Data is not from type BoundChangePasswordData.".
        /// </returns>
        public static string Ids_Ex_invalidType
        {
            get
            {
                // The default text names BoundChangePasswordData directly, so it is tied to that
                // type whatever check raises it.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_invalidType");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_invalidType'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Data is not from type BoundChangePasswordData.".
        /// </returns>
        public static ATResourceString Ids_Ex_invalidTypeObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_invalidType");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_pricipalWithOutSesionHandler' locale specific.
        /// </summary>
        /// <returns>
        ///     "Client principal has no session handler set.".
        /// </returns>
        public static string Ids_Ex_pricipalWithOutSesionHandler
        {
            get
            {
                // The member name follows the key's spelling. The literal has to match the catalog
                // exactly.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_pricipalWithOutSesionHandler");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_pricipalWithOutSesionHandler'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Client principal has no session handler set.".
        /// </returns>
        public static ATResourceString Ids_Ex_pricipalWithOutSesionHandlerObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_pricipalWithOutSesionHandler");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_noBeginEncode' locale specific.
        /// </summary>
        /// <returns>
        ///     "Output writer has no beginned encoding.".
        /// </returns>
        public static string Ids_Ex_noBeginEncode
        {
            get
            {
                // No placeholder, so no argument is stored or formatted.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_noBeginEncode");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_noBeginEncode'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Output writer has no beginned encoding.".
        /// </returns>
        public static ATResourceString Ids_Ex_noBeginEncodeObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_noBeginEncode");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_noPinForObject' locale specific.
        /// </summary>
        /// <returns>
        ///     "No pin set for passed object.".
        /// </returns>
        public static string Ids_Ex_noPinForObject
        {
            get
            {
                // Parameterless message; each read performs its own lookup.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_noPinForObject");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_noPinForObject'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("No pin set for passed object.".
        /// </returns>
        public static ATResourceString Ids_Ex_noPinForObjectObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_noPinForObject");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_unknownedFilterElement' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Unknowed XML tag for filter element '{0}'".
        /// </returns>
        public static string Ids_Ex_unknownedFilterElement(object arg0)
        {
            // arg0 is the XML tag name that was not recognised. "Range" gives "Unknowed XML tag
            // for filter element 'Range'".
            return ATResourceServices.Format("AtlasClt", "ids_ex_unknownedFilterElement", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_unknownedFilterElement'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Unknowed XML tag for filter element '{0}'".
        /// </returns>
        public static ATResourceString Ids_Ex_unknownedFilterElementObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_ex_unknownedFilterElement", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_invalidCompareOperator' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     Format("Type '{0}' cant compared for operator '{1}', only string properties allowed".
        /// </returns>
        public static string Ids_Ex_invalidCompareOperator(object arg0, object arg1)
        {
            // arg0 is the type and arg1 the operator. "Int32" and "Like" give "Type 'Int32' cant
            // compared for operator 'Like', only string properties allowed".
            return ATResourceServices.Format("AtlasClt", "ids_ex_invalidCompareOperator", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_invalidCompareOperator'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     ATResourceString("Type '{0}' cant compared for operator '{1}', only string properties allowed".
        /// </returns>
        public static ATResourceString Ids_Ex_invalidCompareOperatorObj(object arg0, object arg1)
        {
            // Keep the type first and the operator second, as in the string variant. Both
            // parameters are object, so a swap is not caught by the compiler.
            return new ATResourceString("AtlasClt", "ids_ex_invalidCompareOperator", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_notImplementedFilterClass' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Unknown filter element class '{0}' for serialization".
        /// </returns>
        public static string Ids_Ex_notImplementedFilterClass(object arg0)
        {
            // arg0 is the filter element class that serialization has no case for. It is placed
            // inside quotes.
            return ATResourceServices.Format("AtlasClt", "ids_ex_notImplementedFilterClass", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_notImplementedFilterClass'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Unknown filter element class '{0}' for serialization".
        /// </returns>
        public static ATResourceString Ids_Ex_notImplementedFilterClassObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_ex_notImplementedFilterClass", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_genericParmNullNotAllowed' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Null is not allowed as method parameter type '{0}'".
        /// </returns>
        public static string Ids_Ex_genericParmNullNotAllowed(object arg0)
        {
            // arg0 is the method parameter type that received null. "String" gives "Null is not
            // allowed as method parameter type 'String'".
            return ATResourceServices.Format("AtlasClt", "ids_ex_genericParmNullNotAllowed", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_genericParmNullNotAllowed'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Null is not allowed as method parameter type '{0}'".
        /// </returns>
        public static ATResourceString Ids_Ex_genericParmNullNotAllowedObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_ex_genericParmNullNotAllowed", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_genericParmWrongType' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     Format("Parameter type '{0}' &lt;&gt; '{1}' is not allowed as method parameter type'".
        /// </returns>
        public static string Ids_Ex_genericParmWrongType(object arg0, object arg1)
        {
            // The summary writes the angle brackets as the XML escapes "&lt;&gt;", so the text
            // itself contains "<>". Arguments "Int32" and "String" give "Parameter type 'Int32' <>
            // 'String' is not allowed as method parameter type'". arg0 goes left of the brackets
            // and arg1 right.
            return ATResourceServices.Format("AtlasClt", "ids_ex_genericParmWrongType", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_genericParmWrongType'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     ATResourceString("Parameter type '{0}' &lt;&gt; '{1}' is not allowed as method parameter type'".
        /// </returns>
        public static ATResourceString Ids_Ex_genericParmWrongTypeObj(object arg0, object arg1)
        {
            // Keeps arg0 and arg1 in the same order as the string variant. Swapping them would
            // reverse the two types around "<>" in the message.
            return new ATResourceString("AtlasClt", "ids_ex_genericParmWrongType", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_invalidParameter' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Parameter '{0}' not valid.".
        /// </returns>
        public static string Ids_Ex_invalidParameter(object arg0)
        {
            // arg0 is the parameter name placed inside the quotes. For example, "timeout" gives
            // "Parameter 'timeout' not valid."
            return ATResourceServices.Format("AtlasClt", "ids_ex_invalidParameter", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_invalidParameter'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Parameter '{0}' not valid.".
        /// </returns>
        public static ATResourceString Ids_Ex_invalidParameterObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_ex_invalidParameter", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_invalidParameterOrParamNull' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Parameter '{0}' not valid or parameter on client is null. Use KnownType attribute to server implementation".
        /// </returns>
        public static string Ids_Ex_invalidParameterOrParamNull(object arg0)
        {
            // The default text both names the parameter and suggests the KnownType attribute on
            // the server implementation. arg0 fills the quoted name only.
            return ATResourceServices.Format("AtlasClt", "ids_ex_invalidParameterOrParamNull", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_invalidParameterOrParamNull'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Parameter '{0}' not valid or parameter on client is null. Use KnownType attribute to server implementation".
        /// </returns>
        public static ATResourceString Ids_Ex_invalidParameterOrParamNullObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_ex_invalidParameterOrParamNull", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_cantFindParameter' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Parameter '{0}' not valid.".
        /// </returns>
        public static string Ids_Ex_cantFindParameter(object arg0)
        {
            // The default text is word for word that of 'ids_ex_invalidParameter'. A reader of the
            // message alone cannot tell which of the two was raised; only the key differs.
            return ATResourceServices.Format("AtlasClt", "ids_ex_cantFindParameter", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_cantFindParameter'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Parameter '{0}' not valid.".
        /// </returns>
        public static ATResourceString Ids_Ex_cantFindParameterObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_ex_cantFindParameter", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_noChangeListenerInstalled' locale specific.
        /// </summary>
        /// <returns>
        ///     "No change listener installed in the session handler.".
        /// </returns>
        public static string Ids_Ex_noChangeListenerInstalled
        {
            get
            {
                // Parameterless text; the key matches the catalog entry with lowercase "ids_ex_".
                return ATResourceServices.GetString("AtlasClt", "ids_ex_noChangeListenerInstalled");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_noChangeListenerInstalled'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("No change listener installed in the session handler.".
        /// </returns>
        public static ATResourceString Ids_Ex_noChangeListenerInstalledObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_noChangeListenerInstalled");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_reauthenticationNotSupported' locale specific.
        /// </summary>
        /// <returns>
        ///     "Session handler does not support reauthentication.".
        /// </returns>
        public static string Ids_Ex_reauthenticationNotSupported
        {
            get
            {
                // Parameterless text. Every get returns the text for the culture current at that
                // moment.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_reauthenticationNotSupported");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_reauthenticationNotSupported'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Session handler does not support reauthentication.".
        /// </returns>
        public static ATResourceString Ids_Ex_reauthenticationNotSupportedObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_reauthenticationNotSupported");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_sessionHandlerWithoutSecuteInterface' locale specific.
        /// </summary>
        /// <returns>
        ///     "Session handler does not implement the ISessionHandlerSecure interface.".
        /// </returns>
        public static string Ids_Ex_sessionHandlerWithoutSecuteInterface
        {
            get
            {
                // The key keeps the catalog spelling "Secute", while the default text names
                // ISessionHandlerSecure. The literal, not the text, selects the entry.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_sessionHandlerWithoutSecuteInterface");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_sessionHandlerWithoutSecuteInterface'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Session handler does not implement the ISessionHandlerSecure interface.".
        /// </returns>
        public static ATResourceString Ids_Ex_sessionHandlerWithoutSecuteInterfaceObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_sessionHandlerWithoutSecuteInterface");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_SessionHandlerWithoutSecureCltPnPWnd' locale specific.
        /// </summary>
        /// <returns>
        ///     "Session handler does not implement the ISecureATClientPnPWndSession interface.".
        /// </returns>
        public static string Ids_Ex_SessionHandlerWithoutSecureCltPnPWnd
        {
            get
            {
                // The text names the interface ISecureATClientPnPWndSession; the key and member
                // only abbreviate it.
                return ATResourceServices.GetString("AtlasClt", "ids_ex_SessionHandlerWithoutSecureCltPnPWnd");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_SessionHandlerWithoutSecureCltPnPWnd'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Session handler does not implement the ISecureATClientPnPWndSession interface.".
        /// </returns>
        public static ATResourceString Ids_Ex_SessionHandlerWithoutSecureCltPnPWndObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ex_SessionHandlerWithoutSecureCltPnPWnd");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_WrongDateTimeInFilterElement' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("String '{0}' does not represent a valid DateTime in WhereFilter.".
        /// </returns>
        public static string Ids_Ex_WrongDateTimeInFilterElement(object arg0)
        {
            // arg0 is the string that failed to parse as a DateTime. It appears inside quotes
            // exactly as passed.
            return ATResourceServices.Format("AtlasClt", "ids_ex_WrongDateTimeInFilterElement", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Ex_WrongDateTimeInFilterElement'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("String '{0}' does not represent a valid DateTime in WhereFilter.".
        /// </returns>
        public static ATResourceString Ids_Ex_WrongDateTimeInFilterElementObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_ex_WrongDateTimeInFilterElement", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionWrongCollectionTypeForObjectStoreStreamCollection' locale specific.
        /// </summary>
        /// <returns>
        ///     "String can't be loaded into collection of 'ObjectStoreStream' type.".
        /// </returns>
        public static string Ids_ExceptionWrongCollectionTypeForObjectStoreStreamCollection
        {
            get
            {
                // The key literal begins with lowercase "ids_exception" while the summary writes
                // 'ids_Exception'. The literal is what is looked up.
                return ATResourceServices.GetString("AtlasClt", "ids_exceptionWrongCollectionTypeForObjectStoreStreamCollection");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionWrongCollectionTypeForObjectStoreStreamCollection'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("String can't be loaded into collection of 'ObjectStoreStream' type.".
        /// </returns>
        public static ATResourceString Ids_ExceptionWrongCollectionTypeForObjectStoreStreamCollectionObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_exceptionWrongCollectionTypeForObjectStoreStreamCollection");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionATQueryOperantMissing' locale specific.
        /// </summary>
        /// <returns>
        ///     "Operant(s) missing".
        /// </returns>
        public static string Ids_ExceptionATQueryOperantMissing
        {
            get
            {
                // Key literal in lowercase "ids_exception" form, as with the other query messages
                // below.
                return ATResourceServices.GetString("AtlasClt", "ids_exceptionATQueryOperantMissing");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionATQueryOperantMissing'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Operant(s) missing".
        /// </returns>
        public static ATResourceString Ids_ExceptionATQueryOperantMissingObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_exceptionATQueryOperantMissing");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionATQueryWrongOperantCount' locale specific.
        /// </summary>
        /// <returns>
        ///     "Wrong number of operants".
        /// </returns>
        public static string Ids_ExceptionATQueryWrongOperantCount
        {
            get
            {
                // Parameterless message; the key must keep its lowercase "ids_exception" prefix.
                return ATResourceServices.GetString("AtlasClt", "ids_exceptionATQueryWrongOperantCount");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionATQueryWrongOperantCount'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Wrong number of operants".
        /// </returns>
        public static ATResourceString Ids_ExceptionATQueryWrongOperantCountObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_exceptionATQueryWrongOperantCount");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionATQueryAttributeNameMissing' locale specific.
        /// </summary>
        /// <returns>
        ///     "Attributname / -query is missing in querystring".
        /// </returns>
        public static string Ids_ExceptionATQueryAttributeNameMissing
        {
            get
            {
                // Same lowercase key prefix as the neighbouring query messages.
                return ATResourceServices.GetString("AtlasClt", "ids_exceptionATQueryAttributeNameMissing");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionATQueryAttributeNameMissing'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Attributname / -query is missing in querystring".
        /// </returns>
        public static ATResourceString Ids_ExceptionATQueryAttributeNameMissingObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_exceptionATQueryAttributeNameMissing");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionATQueryStringMissing' locale specific.
        /// </summary>
        /// <returns>
        ///     "Querysequence is missing in querystring".
        /// </returns>
        public static string Ids_ExceptionATQueryStringMissing
        {
            get
            {
                // Parameterless; each get does a new lookup in "AtlasClt".
                return ATResourceServices.GetString("AtlasClt", "ids_exceptionATQueryStringMissing");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionATQueryStringMissing'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Querysequence is missing in querystring".
        /// </returns>
        public static ATResourceString Ids_ExceptionATQueryStringMissingObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_exceptionATQueryStringMissing");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionWrongValueTypeForCollection' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     Format("String value can't loaded, wrong typ of value for '{0}' collection '{1}'.".
        /// </returns>
        public static string Ids_ExceptionWrongValueTypeForCollection(object arg0, object arg1)
        {
            // arg0 names the value's kind and arg1 the collection. "Int32" and "Tags" give "String
            // value can't loaded, wrong typ of value for 'Int32' collection 'Tags'."
            return ATResourceServices.Format("AtlasClt", "ids_exceptionWrongValueTypeForCollection", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ExceptionWrongValueTypeForCollection'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     ATResourceString("String value can't loaded, wrong typ of value for '{0}' collection '{1}'.".
        /// </returns>
        public static ATResourceString Ids_ExceptionWrongValueTypeForCollectionObj(object arg0, object arg1)
        {
            // Same argument order as the string variant; arg0 precedes "collection" in the text.
            return new ATResourceString("AtlasClt", "ids_exceptionWrongValueTypeForCollection", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionConnectedAsUser' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     Format("Connected as user '{0}' in domain '{1}'.".
        /// </returns>
        public static string Ids_ConnectionConnectedAsUser(object arg0, object arg1)
        {
            // arg0 is the user and arg1 the domain. "user1" and "CORP" give "Connected as user
            // 'user1' in domain 'CORP'."
            return ATResourceServices.Format("AtlasClt", "ids_ConnectionConnectedAsUser", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionConnectedAsUser'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     ATResourceString("Connected as user '{0}' in domain '{1}'.".
        /// </returns>
        public static ATResourceString Ids_ConnectionConnectedAsUserObj(object arg0, object arg1)
        {
            // The deferred form of the connection status text. The same two arguments are stored
            // and placed when the object is resolved, so the domain must stay second.
            return new ATResourceString("AtlasClt", "ids_ConnectionConnectedAsUser", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvariantUcUsername' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     Format("Username '{0}' has to be specified in UC domain format '{1}'.".
        /// </returns>
        public static string Ids_ConnectionInvariantUcUsername(object arg0, object arg1)
        {
            return ATResourceServices.Format("AtlasClt", "ids_ConnectionInvariantUcUsername", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvariantUcUsername'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <param name="arg1"> Resource string parameter 'arg1'.</param>
        /// <returns>
        ///     ATResourceString("Username '{0}' has to be specified in UC domain format '{1}'.".
        /// </returns>
        public static ATResourceString Ids_ConnectionInvariantUcUsernameObj(object arg0, object arg1)
        {
            return new ATResourceString("AtlasClt", "ids_ConnectionInvariantUcUsername", arg0, arg1);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionLoginModeNotAllowed' locale specific.
        /// </summary>
        /// <returns>
        ///     "Login mode is not allowed.".
        /// </returns>
        public static string Ids_ConnectionLoginModeNotAllowed
        {
            get
            {
                // Parameterless connection message. The key uses "ids_Connection" casing,
                // identical to the summary.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionLoginModeNotAllowed");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionLoginModeNotAllowed'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Login mode is not allowed.".
        /// </returns>
        public static ATResourceString Ids_ConnectionLoginModeNotAllowedObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionLoginModeNotAllowed");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionNotConnected' locale specific.
        /// </summary>
        /// <returns>
        ///     "ATLAS client is not connected.".
        /// </returns>
        public static string Ids_ConnectionNotConnected
        {
            get
            {
                // Paired with 'ids_ConnectionAlreadyConnected' as its opposite state. Both are
                // plain texts without arguments.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionNotConnected");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionNotConnected'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("ATLAS client is not connected.".
        /// </returns>
        public static ATResourceString Ids_ConnectionNotConnectedObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionNotConnected");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvalidWindowsCredentials' locale specific.
        /// </summary>
        /// <returns>
        ///     "Not possible to create impersonation for sso, because of no DomainName, UserName or Password available".
        /// </returns>
        public static string Ids_ConnectionInvalidWindowsCredentials
        {
            get
            {
                // The default text lists DomainName, UserName and Password together. It does not
                // say which of them was absent.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionInvalidWindowsCredentials");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvalidWindowsCredentials'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Not possible to create impersonation for sso, because of no DomainName, UserName or Password available".
        /// </returns>
        public static ATResourceString Ids_ConnectionInvalidWindowsCredentialsObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionInvalidWindowsCredentials");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_Empty' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Parameter '{0}' must not be empty".
        /// </returns>
        public static string Ids_Empty(object arg0)
        {
            // Differs from 'ids_ex_parameterCanNotBeNull' in wording: only "empty" is mentioned.
            // "name" gives "Parameter 'name' must not be empty".
            return ATResourceServices.Format("AtlasClt", "ids_Empty", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_Empty'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Parameter '{0}' must not be empty".
        /// </returns>
        public static ATResourceString Ids_EmptyObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_Empty", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionAlreadyConnected' locale specific.
        /// </summary>
        /// <returns>
        ///     "ATLAS client is already connected.".
        /// </returns>
        public static string Ids_ConnectionAlreadyConnected
        {
            get
            {
                // Opposite state of 'ids_ConnectionNotConnected'. It has its own key, so both need
                // translations.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionAlreadyConnected");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionAlreadyConnected'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("ATLAS client is already connected.".
        /// </returns>
        public static ATResourceString Ids_ConnectionAlreadyConnectedObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionAlreadyConnected");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionCouldNotStartUcSso' locale specific.
        /// </summary>
        /// <returns>
        ///     "Unexpected error occurred while starting client application Unified Communications SSO.".
        /// </returns>
        public static string Ids_ConnectionCouldNotStartUcSso
        {
            get
            {
                // Parameterless; the text names Unified Communications SSO.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionCouldNotStartUcSso");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionCouldNotStartUcSso'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Unexpected error occurred while starting client application Unified Communications SSO.".
        /// </returns>
        public static ATResourceString Ids_ConnectionCouldNotStartUcSsoObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionCouldNotStartUcSso");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionDiscoveryNoResult' locale specific.
        /// </summary>
        /// <returns>
        ///     "Could not determine Atlas Server endpoint(s) via discovery.".
        /// </returns>
        public static string Ids_ConnectionDiscoveryNoResult
        {
            get
            {
                // Covers discovery returning no endpoint at all. More than one endpoint has its
                // own key, 'ids_ConnectionDiscoveryTooMuchResults'.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionDiscoveryNoResult");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionDiscoveryNoResult'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Could not determine Atlas Server endpoint(s) via discovery.".
        /// </returns>
        public static ATResourceString Ids_ConnectionDiscoveryNoResultObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionDiscoveryNoResult");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionDiscoveryTooMuchResults' locale specific.
        /// </summary>
        /// <returns>
        ///     "Atlas Server discovery resulted in more than one Atlas Server endpoint.".
        /// </returns>
        public static string Ids_ConnectionDiscoveryTooMuchResults
        {
            get
            {
                // Counterpart of 'ids_ConnectionDiscoveryNoResult' for discovery returning several
                // endpoints, where exactly one is needed.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionDiscoveryTooMuchResults");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionDiscoveryTooMuchResults'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("Atlas Server discovery resulted in more than one Atlas Server endpoint.".
        /// </returns>
        public static ATResourceString Ids_ConnectionDiscoveryTooMuchResultsObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionDiscoveryTooMuchResults");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionFailedCheckSettingsOrTryLater' locale specific.
        /// </summary>
        /// <returns>
        ///     "It seems that the logon server is either unavailable or does not answer.".
        /// </returns>
        public static string Ids_ConnectionFailedCheckSettingsOrTryLater
        {
            get
            {
                // The key mentions checking settings or trying later, but the default text only
                // states that the logon server is unavailable or silent.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionFailedCheckSettingsOrTryLater");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionFailedCheckSettingsOrTryLater'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("It seems that the logon server is either unavailable or does not answer.".
        /// </returns>
        public static ATResourceString Ids_ConnectionFailedCheckSettingsOrTryLaterObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionFailedCheckSettingsOrTryLater");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvalidConfigurationFile' locale specific.
        /// </summary>
        /// <returns>
        ///     "The configuration file is invalid.".
        /// </returns>
        public static string Ids_ConnectionInvalidConfigurationFile
        {
            get
            {
                // General configuration message without detail.
                // 'ids_ConnectionInvalidConfigurationFileSectionMissing' names the missing element
                // instead.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionInvalidConfigurationFile");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvalidConfigurationFile'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("The configuration file is invalid.".
        /// </returns>
        public static ATResourceString Ids_ConnectionInvalidConfigurationFileObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionInvalidConfigurationFile");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvalidConfigurationFileSectionMissing' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("A required elemeent of the configuration file is missing: {0}.".
        /// </returns>
        public static string Ids_ConnectionInvalidConfigurationFileSectionMissing(object arg0)
        {
            // Unlike most texts here, {0} is not wrapped in quotes. The section name follows the
            // colon directly, so a value of "server" yields "A required elemeent of the
            // configuration file is missing: server."
            return ATResourceServices.Format("AtlasClt", "ids_ConnectionInvalidConfigurationFileSectionMissing", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvalidConfigurationFileSectionMissing'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("A required elemeent of the configuration file is missing: {0}.".
        /// </returns>
        public static ATResourceString Ids_ConnectionInvalidConfigurationFileSectionMissingObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_ConnectionInvalidConfigurationFileSectionMissing", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvalidServerAddress' locale specific.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     Format("Invalid URI specification used for the server address: '{0}'.".
        /// </returns>
        public static string Ids_ConnectionInvalidServerAddress(object arg0)
        {
            // arg0 is the address exactly as configured, placed inside quotes. Leading or trailing
            // blanks in it therefore stay visible in the message.
            return ATResourceServices.Format("AtlasClt", "ids_ConnectionInvalidServerAddress", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionInvalidServerAddress'.
        /// </summary>
        /// <param name="arg0"> Resource string parameter 'arg0'.</param>
        /// <returns>
        ///     ATResourceString("Invalid URI specification used for the server address: '{0}'.".
        /// </returns>
        public static ATResourceString Ids_ConnectionInvalidServerAddressObj(object arg0)
        {
            return new ATResourceString("AtlasClt", "ids_ConnectionInvalidServerAddress", arg0);
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionKeepAliveFails' locale specific.
        /// </summary>
        /// <returns>
        ///     "KeepAlive fails.".
        /// </returns>
        public static string Ids_ConnectionKeepAliveFails
        {
            get
            {
                // Parameterless text; each read is a fresh lookup.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionKeepAliveFails");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionKeepAliveFails'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("KeepAlive fails.".
        /// </returns>
        public static ATResourceString Ids_ConnectionKeepAliveFailsObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionKeepAliveFails");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionNoAccessToUcSso' locale specific.
        /// </summary>
        /// <returns>
        ///     "An unexpected error occurred while accessing Unified Communications SSO.".
        /// </returns>
        public static string Ids_ConnectionNoAccessToUcSso
        {
            get
            {
                // Parameterless; distinct key from 'ids_ConnectionCouldNotStartUcSso', which
                // covers starting rather than accessing.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionNoAccessToUcSso");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionNoAccessToUcSso'.
        /// </summary>
        /// <returns>
        ///     ATResourceString("An unexpected error occurred while accessing Unified Communications SSO.".
        /// </returns>
        public static ATResourceString Ids_ConnectionNoAccessToUcSsoObj
        {
            get
            {
                return new ATResourceString("AtlasClt", "ids_ConnectionNoAccessToUcSso");
            }
        }

        /// <summary>
        ///		Returns the resource text 'ids_ConnectionServerEndpointNotAvailable' locale specific.
        /// </summary>
        /// <returns>
        ///     "No valid logon server is available.".
        /// </returns>
        public static string Ids_ConnectionServerEndpointNotAvailable
        {
            get
            {
                // Only the finished-text form of this message is offered in this class. The lookup
                // happens on every get, in the current culture.
                return ATResourceServices.GetString("AtlasClt", "ids_ConnectionServerEndpointNotAvailable");
            }
        }
    }
}
