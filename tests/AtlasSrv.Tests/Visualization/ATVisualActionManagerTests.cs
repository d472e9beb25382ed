/*
 * Runs one administrator-level Update action through an action manager, both directly and through
 * the WCF facade, which finds the manager by module ID and name. Register starts the host on a
 * fresh atlas.xml and then puts the manager into the class factory, so the facade finds it only
 * after that call. A manager built with the admin function passes the authorization check. A
 * manager built with the parameterless constructor gets authorization errors instead. One test
 * serves the facade over HTTP to check that the error survives the round trip.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Transactions;

using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Visualization;
using CALBEREL.Atlas.Visualization.Wcf;
using CALBEREL.Atlas.Visualization.Wcf.Contracts;
using Xunit;

namespace CALBEREL.Atlas.Tests.Visualization
{
	public class ATVisualActionManagerTests
	{
		private const string ManagerName = "ActionManager.Test";

		private class OkResult : IATVisualActionResult
		{
			public ATVisualServices.EnActionResult Result
			{
				get { return ATVisualServices.EnActionResult.ResultOk; }
			}
		}

		/// <summary>
		/// The Administrator level makes the outcome depend on whether the manager was given an
		/// admin function.
		/// </summary>
		[ATVisualActionType(ActionAuthorizationLevel = ATVisualActionAuthorizationLevels.Administrator, ActionType = ATVisualActionTypes.Update)]
		private class UpdateAction : ATVisualAction
		{
			/// <summary>
			/// These are fixed instances, so Assert.Same can show that the facade returns exactly
			/// what the action produced.
			/// </summary>
			public readonly OkResult Result = new OkResult();
			public readonly ATVisualParamObject Parameter = new ATVisualParamObject();

			public override string ActionID
			{
				get { return "Action.Update"; }
			}

			public override string DisplayName
			{
				get { return "Update"; }
			}

			public override IATVisualActionResult Execute(string containerID, string objectID, IATVisualParamObject param)
			{
				return Result;
			}

			public override ATVisualActionInfo GetActionInfo(string objectID, string objectType, object objectInfo)
			{
				// Enabled is true whenever an object ID is given, and the tests pass "o".
				return new ATVisualActionInfo(ActionID, DisplayName, objectID != null);
			}

			public override IATVisualParamObject GetParameter(string containerID, string objectID)
			{
				return Parameter;
			}
		}

		private class Manager : ATVisualActionManager
		{
			public Manager(Func<ATGuid, string, bool, bool> a_isAdmin) : base(a_isAdmin)
			{
				AddNewAction(Action);
			}

			public Manager()
			{
				AddNewAction(Action);
			}

			/// <summary>
			/// Field initializers run before either constructor body, so Action already exists when
			/// AddNewAction registers it. The DisplayOrder of 7 is read back later through the
			/// facade.
			/// </summary>
			public readonly UpdateAction Action = new UpdateAction { DisplayOrder = 7 };

			public override string ModuleId
			{
				get { return ATLoaderServices.ModuleIdAtlas; }
			}

			public override string Name
			{
				get { return ManagerName; }
			}
		}

		private static Manager Register(Manager a_manager)
		{
			TestHost.Start();
			// The facade looks up managers here by Name, which is why every facade call passes
			// ManagerName.
			AtlasHostServer.ClassFactory[ManagerName] = a_manager;
			return a_manager;
		}

		[Fact]
		public void ExecuteAction_ThroughTheFacade_ReturnsTheActionResultToAnAdministrator()
		{
			// The admin function ignores its arguments and returns true, so every caller counts as
			// an administrator.
			Manager l_manager = Register(new Manager((a_guid, a_name, a_flag) => true));
			ATVisualActionManagerWcf l_facade = ATVisualActionManagerWcf.Instance;

			Assert.Same(l_manager.Action.Result, l_facade.ExecuteAction(ATLoaderServices.ModuleIdAtlas, ManagerName, "c", "o", "user", "Action.Update", new ATVisualParamObject()));
			Assert.Same(l_manager.Action.Parameter, l_facade.GetActionParameter(ATLoaderServices.ModuleIdAtlas, ManagerName, "c", "o", "Action.Update"));
			IATVisualActionInfo l_info = l_facade.GetActionInfo(ATLoaderServices.ModuleIdAtlas, ManagerName, "o", "user", null, "Action.Update");
			Assert.Equal(7, l_info.DisplayOrder);
			Assert.True(l_info.Enabled);
			Assert.Single(l_manager.GetActionInfos("o", "user", null));
		}

		[Fact]
		public void ExecuteAction_WithoutTheAdminFunction_ReturnsTheAuthorizationError()
		{
			Manager l_manager = Register(new Manager());

			// Without an admin function, executing returns an error result instead of throwing,
			// and the message holds the resource key of the authorization failure.
			ATVisualActionResultError l_error = Assert.IsType<ATVisualActionResultError>(l_manager.ExecuteAction("c", "o", "user", "Action.Update", new ATVisualParamObject()));
			Assert.Equal(ATVisualServices.EnActionResult.ResultError, l_error.Result);
			Assert.Contains("ids_Log_ActionAuthorizationLevel_Inappropriate_Details", l_error.Error.ErrorMessage);
			Assert.IsType<ATVisualParamObjectError>(l_manager.GetActionParameter("c", "o", "Action.Update"));
			Assert.NotNull(l_manager.GetActionGenericParameter("c", "o", "Action.Update").ErrorMessage);
		}

		[Fact]
		public void ExecuteAction_OverWcf_ReturnsTheAuthorizationError()
		{
			Register(new Manager());
			// Binding to port 0 lets the system pick a free port. The listener is stopped at once
			// so the service host can take that port.
			TcpListener l_probe = new TcpListener(IPAddress.Loopback, 0);
			l_probe.Start();
			Uri l_address = new Uri("http://127.0.0.1:" + ((IPEndPoint)l_probe.LocalEndpoint).Port + "/actions");
			l_probe.Stop();
			ServiceHost l_host = new ServiceHost(ATVisualActionManagerWcf.Instance, l_address);
			// A ServiceHost built from an object instance opens only when the service behavior
			// uses InstanceContextMode.Single.
			l_host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
			// The same behavior is added to the client endpoint below, so both ends are set up
			// alike for the exchanged types.
			l_host.AddServiceEndpoint(typeof(IATVisualActionManagerContract), new BasicHttpBinding(), "").EndpointBehaviors.Add(new ATKnownTypesEndpointBehavior());
			ChannelFactory<IATVisualActionManagerContract> l_factory = new ChannelFactory<IATVisualActionManagerContract>(new BasicHttpBinding(), new EndpointAddress(l_address));
			l_factory.Endpoint.EndpointBehaviors.Add(new ATKnownTypesEndpointBehavior());
			try
			{
				l_host.Open();
				// Mono's Open() leaves an ambient transaction on this thread, which later tests would inherit.
				Transaction.Current = null;
				IATVisualActionResult l_result = l_factory.CreateChannel().ExecuteAction(ATLoaderServices.ModuleIdAtlas, ManagerName, "c", "o", "user", "Action.Update", new ATVisualParamObject());
				Assert.Contains("ids_Log_ActionAuthorizationLevel_Inappropriate_Details", Assert.IsType<ATVisualActionResultError>(l_result).Error.ErrorMessage);
			}
			finally
			{
				// Abort closes both ends at once without a graceful shutdown, even after a failed
				// assert.
				l_factory.Abort();
				l_host.Abort();
			}
		}

		[Fact]
		public void UnknownActionOrManager_Throws()
		{
			Manager l_manager = Register(new Manager((a_guid, a_name, a_flag) => true));

			// Assert.Throws requires the exact type, so these calls must throw a plain Exception
			// and not a subclass.
			Assert.Throws<Exception>(() => l_manager.ExecuteAction("c", "o", "user", "Action.Unknown", null));
			Assert.Throws<Exception>(() => ATVisualActionManagerWcf.Instance.ExecuteAction(ATLoaderServices.ModuleIdAtlas, "ActionManager.Missing", "c", "o", "user", "Action.Update", null));
			// An unknown action ID gives null here instead of throwing.
			Assert.Null(l_manager.GetActionInfo("o", "user", null, "Action.Unknown"));
		}
	}
}
