using System;

using CALBEREL.Atlas.Connection;
using Unity;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Resolves the server's shared objects from its container; the server fills the container at start.
	/// </summary>
	public class ATObjectFactory
	{
		private static readonly ATObjectFactory m_instance = new ATObjectFactory();

		private readonly IUnityContainer m_serverObjects = new UnityContainer();

		/// <summary>
		/// The one factory of the process.
		/// </summary>
		public static ATObjectFactory Instance
		{
			get { return m_instance; }
		}

		/// <summary>
		/// The container of the server's shared objects.
		/// </summary>
		public IUnityContainer ServerObjects
		{
			get { return m_serverObjects; }
		}

		/// <summary>
		/// Resolves T from the server's objects; with a_throwIfMissing, a missing T throws,
		/// otherwise the wrapper holds null.
		/// </summary>
		public ATContractWrapper<T> Resolve<T>(bool a_throwIfMissing) where T : class
		{
			if (!a_throwIfMissing && !m_serverObjects.IsRegistered<T>())
				return new ATContractWrapper<T>(null);
			return new ATContractWrapper<T>(m_serverObjects.Resolve<T>());
		}
	}
}
