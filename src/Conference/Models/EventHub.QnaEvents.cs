/*
 * Publishes eleven notifications from the EventHub singleton, and each one carries a single
 * response object through the same three-part pattern. A private event owns each backing delegate
 * field. It updates the field with a compare-and-swap retry loop, so concurrent subscribe and
 * unsubscribe calls don't lose each other's changes and no lock is needed. The public event wraps
 * it and removes a handler before adding it, so subscribing the same handler again doesn't create
 * a second entry. An internal Raise method reads the field once and invokes whatever list it
 * finds, and does nothing when there are no subscribers. Raising needs no particular call order; a
 * raise sees only the handlers present when it reads the field.
 */
namespace Conference.Models
{
    public partial class EventHub : Singleton<EventHub>, System.IDisposable
    {
        /// <summary>
        /// Only the public Started event routes through this accessor pair, and it is the only code
        /// in this file that writes startedHandler; the ten private events below repeat the same
        /// loop for their own fields.
        /// </summary>
        private event EventHub.FallbackPolicy StartedSubscribers
        {
            add
            {
                // Takes a snapshot of the current list; delegates are immutable, so every change
                // below builds a new list instead of editing this one.
                EventHub.FallbackPolicy handler = startedHandler;
                EventHub.FallbackPolicy previous;
                do
                {
                    previous = handler;
                    // Combine appends value's invocation list after previous. With previous null
                    // the result is value itself, and with value null the result is previous
                    // unchanged, so subscribing null ends as a no-op.
                    EventHub.FallbackPolicy combined = (EventHub.FallbackPolicy)System.Delegate.Combine(previous, value);
                    // CompareExchange stores combined only if the field still holds previous, and
                    // it returns what it actually found. If another thread changed the field in
                    // between, the loop repeats on that newer list, so neither update is lost.
                    // Example: threads A and B both read [x]. A stores [x,a]. B's exchange sees
                    // [x,a], fails, and retries to store [x,a,b].
                    handler = System.Threading.Interlocked.CompareExchange(ref startedHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                // Same retry loop as add, but with Remove in place of Combine.
                EventHub.FallbackPolicy handler = startedHandler;
                EventHub.FallbackPolicy previous;
                do
                {
                    previous = handler;
                    // Remove drops the last occurrence of value. When value is absent it returns
                    // previous unchanged, so one pass writes the same list back and ends. Removing
                    // the only handler yields null, which makes RaiseStarted skip invocation
                    // afterwards.
                    EventHub.FallbackPolicy combined = (EventHub.FallbackPolicy)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref startedHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Callers subscribe here and never reach the private event or field directly.
        /// </summary>
        public event EventHub.FallbackPolicy Started
        {
            add
            {
                // Removing first means the handler is absent when it is added, so subscribing
                // twice still leaves one entry. Trace: with list [h], adding h removes it to null
                // and then combines back to [h]. A side effect is reordering: with [h,k], adding h
                // gives [k] and then [k,h], so re-subscribing moves h to the end of the call
                // order.
                StartedSubscribers -= value;
                StartedSubscribers += value;
            }
            remove
            {
                // Because the add path keeps a handler from being listed twice, one removal fully
                // unsubscribes it; removing a handler that was never added changes nothing.
                StartedSubscribers -= value;
            }
        }
        internal void RaiseStarted(SurveyTempSaveResponse response)
        {
            // The null-conditional reads the field once, so the null test and the call use the
            // same snapshot, and a concurrent unsubscribe cannot make it null between them.
            // Handlers removed after that read still run for this raise. Every handler runs
            // synchronously on the raising thread in invocation-list order, and an exception
            // thrown by one stops the rest.
            startedHandler?.Invoke(response);
        }
        /// <summary>
        /// Same lock-free loop as StartedSubscribers, applied to stoppedHandler, whose handlers
        /// receive a ConferenceQnAResponse.
        /// </summary>
        private event EventHub.BatchQueue StoppedSubscribers
        {
            add
            {
                EventHub.BatchQueue handler = stoppedHandler;
                EventHub.BatchQueue previous;
                do
                {
                    previous = handler;
                    EventHub.BatchQueue combined = (EventHub.BatchQueue)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref stoppedHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.BatchQueue handler = stoppedHandler;
                EventHub.BatchQueue previous;
                do
                {
                    previous = handler;
                    EventHub.BatchQueue combined = (EventHub.BatchQueue)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref stoppedHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Remove-then-add keeps Stopped free of repeated entries, just as Started does.
        /// </summary>
        public event EventHub.BatchQueue Stopped
        {
            add
            {
                StoppedSubscribers -= value;
                StoppedSubscribers += value;
            }
            remove
            {
                StoppedSubscribers -= value;
            }
        }
        /// <summary>
        /// Reads stoppedHandler once and invokes that snapshot; it has no effect while nobody is
        /// subscribed.
        /// </summary>
        internal void RaiseStopped(ConferenceQnAResponse response)
        {
            stoppedHandler?.Invoke(response);
        }
        /// <summary>
        /// Lock-free list for Paused. Paused and Failed both deliver a QnaDetailResponse but keep
        /// separate fields, so a handler on one never receives the other's raises.
        /// </summary>
        private event EventHub.ObserverList PausedSubscribers
        {
            add
            {
                EventHub.ObserverList handler = pausedHandler;
                EventHub.ObserverList previous;
                do
                {
                    previous = handler;
                    EventHub.ObserverList combined = (EventHub.ObserverList)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref pausedHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.ObserverList handler = pausedHandler;
                EventHub.ObserverList previous;
                do
                {
                    previous = handler;
                    EventHub.ObserverList combined = (EventHub.ObserverList)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref pausedHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Re-subscribing an existing Paused handler moves it to the end rather than adding a copy.
        /// </summary>
        public event EventHub.ObserverList Paused
        {
            add
            {
                PausedSubscribers -= value;
                PausedSubscribers += value;
            }
            remove
            {
                PausedSubscribers -= value;
            }
        }
        /// <summary>
        /// Invokes the pausedHandler snapshot with the given response, or does nothing if it is
        /// null.
        /// </summary>
        internal void RaisePaused(QnaDetailResponse response)
        {
            pausedHandler?.Invoke(response);
        }
        /// <summary>
        /// Lock-free list for Resumed. Stopped, Resumed and Saved all take ConferenceQnAResponse
        /// yet each has its own field, so raising one never reaches the others.
        /// </summary>
        private event EventHub.ResumedHandler ResumedSubscribers
        {
            add
            {
                EventHub.ResumedHandler handler = resumedHandler;
                EventHub.ResumedHandler previous;
                do
                {
                    previous = handler;
                    EventHub.ResumedHandler combined = (EventHub.ResumedHandler)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref resumedHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.ResumedHandler handler = resumedHandler;
                EventHub.ResumedHandler previous;
                do
                {
                    previous = handler;
                    EventHub.ResumedHandler combined = (EventHub.ResumedHandler)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref resumedHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Same duplicate-free wrapper as the other public events, over ResumedSubscribers.
        /// </summary>
        public event EventHub.ResumedHandler Resumed
        {
            add
            {
                ResumedSubscribers -= value;
                ResumedSubscribers += value;
            }
            remove
            {
                ResumedSubscribers -= value;
            }
        }
        /// <summary>
        /// Single read of resumedHandler, then invocation on the raising thread.
        /// </summary>
        internal void RaiseResumed(ConferenceQnAResponse response)
        {
            resumedHandler?.Invoke(response);
        }
        /// <summary>
        /// Backs the public Reset2 event; the private event, field and raiser here are named
        /// ResetSubscribers, reset2Handler and RaiseReset, and all three belong to that one event.
        /// </summary>
        private event EventHub.PendingOps ResetSubscribers
        {
            add
            {
                EventHub.PendingOps handler = reset2Handler;
                EventHub.PendingOps previous;
                do
                {
                    previous = handler;
                    EventHub.PendingOps combined = (EventHub.PendingOps)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref reset2Handler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.PendingOps handler = reset2Handler;
                EventHub.PendingOps previous;
                do
                {
                    previous = handler;
                    EventHub.PendingOps combined = (EventHub.PendingOps)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref reset2Handler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Subscribers attach to Reset2; its handlers receive a TextDataResponse like Completed,
        /// Loaded, Cancelled and Updated.
        /// </summary>
        public event EventHub.PendingOps Reset2
        {
            add
            {
                ResetSubscribers -= value;
                ResetSubscribers += value;
            }
            remove
            {
                ResetSubscribers -= value;
            }
        }
        /// <summary>
        /// Raiser for the Reset2 event despite its shorter name; it reads reset2Handler and no
        /// other field.
        /// </summary>
        internal void RaiseReset(TextDataResponse response)
        {
            reset2Handler?.Invoke(response);
        }
        /// <summary>
        /// Lock-free list for Failed, kept separate from Paused even though both carry a
        /// QnaDetailResponse.
        /// </summary>
        private event EventHub.ActiveJobs FailedSubscribers
        {
            add
            {
                EventHub.ActiveJobs handler = failedHandler;
                EventHub.ActiveJobs previous;
                do
                {
                    previous = handler;
                    EventHub.ActiveJobs combined = (EventHub.ActiveJobs)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref failedHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.ActiveJobs handler = failedHandler;
                EventHub.ActiveJobs previous;
                do
                {
                    previous = handler;
                    EventHub.ActiveJobs combined = (EventHub.ActiveJobs)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref failedHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Removing before adding means a handler registered twice for Failed is still called once
        /// per raise.
        /// </summary>
        public event EventHub.ActiveJobs Failed
        {
            add
            {
                FailedSubscribers -= value;
                FailedSubscribers += value;
            }
            remove
            {
                FailedSubscribers -= value;
            }
        }
        /// <summary>
        /// Calls the failedHandler snapshot with the response; a handler that throws prevents later
        /// Failed handlers from running.
        /// </summary>
        internal void RaiseFailed(QnaDetailResponse response)
        {
            failedHandler?.Invoke(response);
        }
        /// <summary>
        /// Same compare-and-swap loop, here over completedHandler.
        /// </summary>
        private event EventHub.CompletedHandler2 CompletedSubscribers
        {
            add
            {
                EventHub.CompletedHandler2 handler = completedHandler;
                EventHub.CompletedHandler2 previous;
                do
                {
                    previous = handler;
                    EventHub.CompletedHandler2 combined = (EventHub.CompletedHandler2)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref completedHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.CompletedHandler2 handler = completedHandler;
                EventHub.CompletedHandler2 previous;
                do
                {
                    previous = handler;
                    EventHub.CompletedHandler2 combined = (EventHub.CompletedHandler2)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref completedHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Public subscription point for Completed, deduplicated by remove-then-add.
        /// </summary>
        public event EventHub.CompletedHandler2 Completed
        {
            add
            {
                CompletedSubscribers -= value;
                CompletedSubscribers += value;
            }
            remove
            {
                CompletedSubscribers -= value;
            }
        }
        /// <summary>
        /// A no-op when completedHandler is null, so callers need not check for subscribers first.
        /// </summary>
        internal void RaiseCompleted(TextDataResponse response)
        {
            completedHandler?.Invoke(response);
        }
        /// <summary>
        /// Lock-free list for Saved over savedHandler.
        /// </summary>
        private event EventHub.SavedHandler SavedSubscribers
        {
            add
            {
                EventHub.SavedHandler handler = savedHandler;
                EventHub.SavedHandler previous;
                do
                {
                    previous = handler;
                    EventHub.SavedHandler combined = (EventHub.SavedHandler)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref savedHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.SavedHandler handler = savedHandler;
                EventHub.SavedHandler previous;
                do
                {
                    previous = handler;
                    EventHub.SavedHandler combined = (EventHub.SavedHandler)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref savedHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Each distinct Saved handler is held once; re-adding only changes its position to last.
        /// </summary>
        public event EventHub.SavedHandler Saved
        {
            add
            {
                SavedSubscribers -= value;
                SavedSubscribers += value;
            }
            remove
            {
                SavedSubscribers -= value;
            }
        }
        /// <summary>
        /// Invokes the savedHandler snapshot on the caller's thread with the ConferenceQnAResponse.
        /// </summary>
        internal void RaiseSaved(ConferenceQnAResponse response)
        {
            savedHandler?.Invoke(response);
        }
        /// <summary>
        /// Lock-free list for Loaded over loadedHandler.
        /// </summary>
        private event EventHub.LoadedHandler LoadedSubscribers
        {
            add
            {
                EventHub.LoadedHandler handler = loadedHandler;
                EventHub.LoadedHandler previous;
                do
                {
                    previous = handler;
                    EventHub.LoadedHandler combined = (EventHub.LoadedHandler)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref loadedHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.LoadedHandler handler = loadedHandler;
                EventHub.LoadedHandler previous;
                do
                {
                    previous = handler;
                    EventHub.LoadedHandler combined = (EventHub.LoadedHandler)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref loadedHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Public Loaded event; a single remove fully unsubscribes a handler added through it.
        /// </summary>
        public event EventHub.LoadedHandler Loaded
        {
            add
            {
                LoadedSubscribers -= value;
                LoadedSubscribers += value;
            }
            remove
            {
                LoadedSubscribers -= value;
            }
        }
        /// <summary>
        /// Reads loadedHandler once; handlers removed after that read still receive this response.
        /// </summary>
        internal void RaiseLoaded(TextDataResponse response)
        {
            loadedHandler?.Invoke(response);
        }
        /// <summary>
        /// Lock-free list for Cancelled over cancelledHandler.
        /// </summary>
        private event EventHub.CancelledHandler CancelledSubscribers
        {
            add
            {
                EventHub.CancelledHandler handler = cancelledHandler;
                EventHub.CancelledHandler previous;
                do
                {
                    previous = handler;
                    EventHub.CancelledHandler combined = (EventHub.CancelledHandler)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref cancelledHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.CancelledHandler handler = cancelledHandler;
                EventHub.CancelledHandler previous;
                do
                {
                    previous = handler;
                    EventHub.CancelledHandler combined = (EventHub.CancelledHandler)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref cancelledHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Duplicate-free wrapper for Cancelled, built the same way as the other public events.
        /// </summary>
        public event EventHub.CancelledHandler Cancelled
        {
            add
            {
                CancelledSubscribers -= value;
                CancelledSubscribers += value;
            }
            remove
            {
                CancelledSubscribers -= value;
            }
        }
        /// <summary>
        /// Invokes the cancelledHandler snapshot, or nothing if there are no subscribers.
        /// </summary>
        internal void RaiseCancelled(TextDataResponse response)
        {
            cancelledHandler?.Invoke(response);
        }
        /// <summary>
        /// Last of the eleven private loops, over updatedHandler.
        /// </summary>
        private event EventHub.Formatter UpdatedSubscribers
        {
            add
            {
                EventHub.Formatter handler = updatedHandler;
                EventHub.Formatter previous;
                do
                {
                    previous = handler;
                    EventHub.Formatter combined = (EventHub.Formatter)System.Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref updatedHandler, combined, previous);
                } while (handler != previous);
            }
            remove
            {
                EventHub.Formatter handler = updatedHandler;
                EventHub.Formatter previous;
                do
                {
                    previous = handler;
                    EventHub.Formatter combined = (EventHub.Formatter)System.Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref updatedHandler, combined, previous);
                } while (handler != previous);
            }
        }
        /// <summary>
        /// Public Updated event; subscribing null is absorbed as a no-op by the Combine and Remove
        /// calls underneath.
        /// </summary>
        public event EventHub.Formatter Updated
        {
            add
            {
                UpdatedSubscribers -= value;
                UpdatedSubscribers += value;
            }
            remove
            {
                UpdatedSubscribers -= value;
            }
        }
        /// <summary>
        /// Last of the eleven raisers; like the others it returns without effect when
        /// updatedHandler is null.
        /// </summary>
        internal void RaiseUpdated(TextDataResponse response)
        {
            updatedHandler?.Invoke(response);
        }
    }
}
