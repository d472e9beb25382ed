namespace CALBEREL.Atlas.ExternalProcess
{
	/// <summary>
	/// This object provides a connection task without a payload that is simply in a controlled queue.
	/// </summary>
	public class ATWcfConnectionTask : IWcfConnectionTask
	{
		// -----------------------------------------------------------------------
		// --- member variables -------------------------------------------------
		// -----------------------------------------------------------------------
		#region Member variables

		private readonly WcfConnectionTaskType m_taskType;

		#endregion Member variables

		//





		// -----------------------------------------------------------------------
		// --- object lifecycle -------------------------------------------------
		// -----------------------------------------------------------------------
		#region Object lifecycle

		public ATWcfConnectionTask(WcfConnectionTaskType a_type)
		{
			// The task type is the only state. CancelTasks(type) uses it to pick which tasks are
			// removed.
			m_taskType = a_type;
		}

		public WcfConnectionTaskType TaskType
		{
			get
			{
				return m_taskType; 
			}
		}

		/// <summary>
		/// Has no payload, so there is nothing to release when it is cancelled.
		/// </summary>
		public void Cancel()
		{
		}

		#endregion Object lifecycle
	}
}
