using System;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Helpers for raising events and releasing resources without letting a failure reach the
	/// caller.
	/// </summary>
	public static class ATCSServices
	{
		/// <summary>
		/// Raises a_handler, where it has subscribers, with a_sender and a_args. Each subscriber is
		/// called on its own, so one that throws does not keep the others from the event.
		/// </summary>
		public static void SaveInvoke(EventHandler a_handler, object a_sender, EventArgs a_args)
		{
			if (a_handler == null)
				return;
			foreach (EventHandler subscriber in a_handler.GetInvocationList())
			{
				try
				{
					subscriber(a_sender, a_args);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The same for an event with arguments of type T, called as an extension of the handler.
		/// </summary>
		public static void SaveInvoke<T>(this EventHandler<T> a_handler, object a_sender, T a_args)
		{
			if (a_handler == null)
				return;
			foreach (EventHandler<T> subscriber in a_handler.GetInvocationList())
			{
				try
				{
					subscriber(a_sender, a_args);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Disposes a_object where it is set; an exception from Dispose is dropped. Callable as extension method.
		/// </summary>
		public static void SafeDispose(this IDisposable a_object)
		{
			if (a_object == null)
				return;
			try
			{
				a_object.Dispose();
			}
			catch (Exception)
			{
			}
		}
	}
}
