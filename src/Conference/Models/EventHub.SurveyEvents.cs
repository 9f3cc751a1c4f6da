/*
 * Eleven survey events, each exposed through a public event whose add first removes and then adds
 * the handler, so repeating a subscription leaves one copy of it. Behind each is a private event
 * whose accessors update a backing delegate field declared in EventHub.cs with a compare-and-swap
 * loop instead of a lock. Each internal Raise method checks its field and, when any handler is
 * subscribed, calls the multicast delegate on the caller's thread, running handlers in
 * invocation-list order. A handler that throws stops the later ones and passes the exception to
 * whoever called Raise.
 */
using System;
using System.Threading;
namespace Conference.Models
{
	public partial class EventHub : Singleton<EventHub>, System.IDisposable
	{
	
		#region Change
		
		/// <summary>
		/// Subscribing a handler that is already present removes it and appends it again, so it
		/// keeps one entry but moves to the end of the invocation order. Removing a handler that
		/// was never added leaves the list unchanged, because Delegate.Remove then returns the
		/// source as it was.
		/// </summary>
		public event ChangeHandler Changed
		{
			add	{ ChangeListeners -= value; ChangeListeners += value; }
			remove { ChangeListeners -= value; }
		}
		
		/// <summary>
		/// Delegates are immutable, so each change builds a new combined delegate and publishes it
		/// only if the field still holds the snapshot it was built from.
		/// </summary>
		private event	ChangeHandler	ChangeListeners
		{
			add
			{
				// Race example: this thread reads null and builds a delegate holding only its
				// handler, but another thread stores its own handler first. CompareExchange then
				// returns that handler rather than null, the check fails, and the loop retries
				// with it as the new snapshot, ending with both handlers combined.
				for ( ChangeHandler current = changeHandlers;;)
				{
					ChangeHandler snapshot = current;
					ChangeHandler combined = (ChangeHandler)System.Delegate.Combine(snapshot, value);
					// CompareExchange writes combined only when changeHandlers still equals
					// snapshot, and returns the value it found, which becomes the next snapshot if
					// the swap did not happen.
					current = Interlocked.CompareExchange(ref changeHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( ChangeHandler current = changeHandlers;;)
				{
					ChangeHandler snapshot = current;
					// Removing the only subscribed handler yields null, which returns the field to
					// the no-subscriber state that RaiseChanged checks for.
					ChangeHandler combined = (ChangeHandler)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref changeHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		/// <summary>
		/// With no subscribers the args are ignored; otherwise every Changed handler receives the
		/// same args reference.
		/// </summary>
		internal void RaiseChanged(ChangeArgs args)
		{
			if (changeHandlers != null)
			{
				changeHandlers(args);
			}
		}
		#endregion
		
		#region Reset
		
		/// <summary>
		/// Same pattern as Changed: re-adding a handler keeps a single copy, and resetHandlers is
		/// swapped without a lock by the loops below.
		/// </summary>
		public event ResetHandler Reset
		{
			add	{ ResetListeners -= value; ResetListeners += value; }
			remove { ResetListeners -= value; }
		}
		
		private event	ResetHandler	ResetListeners
		{
			add
			{
				for ( ResetHandler current = resetHandlers;;)
				{
					ResetHandler snapshot = current;
					ResetHandler combined = (ResetHandler)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref resetHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( ResetHandler current = resetHandlers;;)
				{
					ResetHandler snapshot = current;
					ResetHandler combined = (ResetHandler)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref resetHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		/// <summary>
		/// Invokes Reset handlers synchronously; nothing is raised when resetHandlers is null.
		/// </summary>
		internal void RaiseReset(ResetArgs args)
		{
			if (resetHandlers != null)
			{
				resetHandlers(args);
			}
		}
		#endregion
		
		#region Select
		
		/// <summary>
		/// Selected uses the EventLog delegate type, and RaiseSelected passes it a
		/// SurveyCreateResponse.
		/// </summary>
		public event EventLog Selected
		{
			add	{ SelectListeners -= value; SelectListeners += value; }
			remove { SelectListeners -= value; }
		}
		
		private event	EventLog	SelectListeners
		{
			add
			{
				for ( EventLog current = selectHandlers;;)
				{
					EventLog snapshot = current;
					EventLog combined = (EventLog)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref selectHandlers, combined ,snapshot);
					// A mismatch means another thread changed selectHandlers in between; retrying
					// recombines with that newer value so neither change is lost.
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( EventLog current = selectHandlers;;)
				{
					EventLog snapshot = current;
					EventLog combined = (EventLog)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref selectHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		internal void RaiseSelected(SurveyCreateResponse args)
		{
			if (selectHandlers != null)
			{
				selectHandlers(args);
			}
		}
		#endregion
		
		#region Update
		
		/// <summary>
		/// Updated2 handlers are RequestBuilder delegates; RaiseUpdated feeds them a
		/// SurveyEmptyResponse.
		/// </summary>
		public event RequestBuilder Updated2
		{
			add	{ UpdateListeners -= value; UpdateListeners += value; }
			remove { UpdateListeners -= value; }
		}
		
		private event	RequestBuilder	UpdateListeners
		{
			add
			{
				for ( RequestBuilder current = updateHandlers;;)
				{
					RequestBuilder snapshot = current;
					RequestBuilder combined = (RequestBuilder)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref updateHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( RequestBuilder current = updateHandlers;;)
				{
					RequestBuilder snapshot = current;
					RequestBuilder combined = (RequestBuilder)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref updateHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		internal void RaiseUpdated(SurveyEmptyResponse args)
		{
			if (updateHandlers != null)
			{
				updateHandlers(args);
			}
		}
		#endregion
		
		#region Close
		
		/// <summary>
		/// Closed is paired with RaiseClosed, which passes a SurveyFinishResponse.
		/// </summary>
		public event ClosedHandler Closed
		{
			add	{ ClosedListeners -= value; ClosedListeners += value; }
			remove { ClosedListeners -= value; }
		}
		
		private event	ClosedHandler	ClosedListeners
		{
			add
			{
				for ( ClosedHandler current = closedHandlers;;)
				{
					ClosedHandler snapshot = current;
					ClosedHandler combined = (ClosedHandler)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref closedHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( ClosedHandler current = closedHandlers;;)
				{
					ClosedHandler snapshot = current;
					ClosedHandler combined = (ClosedHandler)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref closedHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		internal void RaiseClosed(SurveyFinishResponse args)
		{
			if (closedHandlers != null)
			{
				closedHandlers(args);
			}
		}
		#endregion
		
		#region Open
		
		/// <summary>
		/// Opened handlers are CredentialProvider delegates and receive the SurveyModifyResponse
		/// given to RaiseOpened.
		/// </summary>
		public event CredentialProvider Opened
		{
			add	{ OpenedListeners -= value; OpenedListeners += value; }
			remove { OpenedListeners -= value; }
		}
		
		private event	CredentialProvider	OpenedListeners
		{
			add
			{
				for ( CredentialProvider current = openHandlers;;)
				{
					CredentialProvider snapshot = current;
					CredentialProvider combined = (CredentialProvider)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref openHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( CredentialProvider current = openHandlers;;)
				{
					CredentialProvider snapshot = current;
					CredentialProvider combined = (CredentialProvider)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref openHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		internal void RaiseOpened(SurveyModifyResponse args)
		{
			if (openHandlers != null)
			{
				openHandlers(args);
			}
		}
		#endregion
		
		#region Load
		
		/// <summary>
		/// Loaded2 takes Clock delegates; RaiseLoaded passes them a SurveyRestartResponse.
		/// </summary>
		public event Clock Loaded2
		{
			add	{ LoadListeners -= value; LoadListeners += value; }
			remove { LoadListeners -= value; }
		}
		
		private event	Clock	LoadListeners
		{
			add
			{
				for ( Clock current = loadHandlers;;)
				{
					Clock snapshot = current;
					Clock combined = (Clock)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref loadHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( Clock current = loadHandlers;;)
				{
					Clock snapshot = current;
					Clock combined = (Clock)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref loadHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		internal void RaiseLoaded(SurveyRestartResponse args)
		{
			if (loadHandlers != null)
			{
				loadHandlers(args);
			}
		}
		#endregion
		
		#region Save
		
		/// <summary>
		/// Saved2 takes IdGenerator delegates; RaiseSaved passes them a SurveyShareEndResponse.
		/// </summary>
		public event IdGenerator Saved2
		{
			add	{ SaveListeners -= value; SaveListeners += value; }
			remove { SaveListeners -= value; }
		}
		
		private event	IdGenerator	SaveListeners
		{
			add
			{
				for ( IdGenerator current = saveHandlers;;)
				{
					IdGenerator snapshot = current;
					IdGenerator combined = (IdGenerator)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref saveHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( IdGenerator current = saveHandlers;;)
				{
					IdGenerator snapshot = current;
					IdGenerator combined = (IdGenerator)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref saveHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		internal void RaiseSaved(SurveyShareEndResponse args)
		{
			if (saveHandlers != null)
			{
				saveHandlers(args);
			}
		}
		#endregion
		
		#region Delete
		
		/// <summary>
		/// Deleted is raised by RaiseDeleted with a SurveyShareStartResponse.
		/// </summary>
		public event DeleteHandler Deleted
		{
			add	{ DeleteListeners -= value; DeleteListeners += value; }
			remove { DeleteListeners -= value; }
		}
		
		private event	DeleteHandler	DeleteListeners
		{
			add
			{
				for ( DeleteHandler current = deleteHandlers;;)
				{
					DeleteHandler snapshot = current;
					DeleteHandler combined = (DeleteHandler)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref deleteHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( DeleteHandler current = deleteHandlers;;)
				{
					DeleteHandler snapshot = current;
					DeleteHandler combined = (DeleteHandler)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref deleteHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		internal void RaiseDeleted(SurveyShareStartResponse args)
		{
			if (deleteHandlers != null)
			{
				deleteHandlers(args);
			}
		}
		#endregion
		
		#region Refresh
		
		/// <summary>
		/// Refreshed takes RateLimiter delegates and receives the SurveyStartResponse given to
		/// RaiseRefreshed.
		/// </summary>
		public event RateLimiter Refreshed
		{
			add	{ RefreshListeners -= value; RefreshListeners += value; }
			remove { RefreshListeners -= value; }
		}
		
		private event	RateLimiter	RefreshListeners
		{
			add
			{
				for ( RateLimiter current = refreshHandlers;;)
				{
					RateLimiter snapshot = current;
					RateLimiter combined = (RateLimiter)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref refreshHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( RateLimiter current = refreshHandlers;;)
				{
					RateLimiter snapshot = current;
					RateLimiter combined = (RateLimiter)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref refreshHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		internal void RaiseRefreshed(SurveyStartResponse args)
		{
			if (refreshHandlers != null)
			{
				refreshHandlers(args);
			}
		}
		#endregion
		
		#region Exit
		
		/// <summary>
		/// Exited takes CircuitBreaker delegates; RaiseExited passes them a SurveySubmitResponse.
		/// </summary>
		public event CircuitBreaker Exited
		{
			add	{ ExitListeners -= value; ExitListeners += value; }
			remove { ExitListeners -= value; }
		}
		
		private event	CircuitBreaker	ExitListeners
		{
			add
			{
				for ( CircuitBreaker current = exitHandlers;;)
				{
					CircuitBreaker snapshot = current;
					CircuitBreaker combined = (CircuitBreaker)System.Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref exitHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
			remove
			{
				for ( CircuitBreaker current = exitHandlers;;)
				{
					CircuitBreaker snapshot = current;
					CircuitBreaker combined = (CircuitBreaker)System.Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref exitHandlers, combined ,snapshot);
					if (current == snapshot) break;
				}
			}
		}

		/// <summary>
		/// Like the other raise methods, this does nothing when exitHandlers is null and otherwise
		/// runs every handler before returning.
		/// </summary>
		internal void RaiseExited(SurveySubmitResponse args)
		{
			if (exitHandlers != null)
			{
				exitHandlers(args);
			}
		}
		#endregion
	}
}
