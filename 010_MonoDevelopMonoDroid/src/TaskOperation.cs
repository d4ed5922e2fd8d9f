/*
 * Adapts a Task to IAsyncOperation. A continuation records Success, any non-cancellation Exception
 * and, in the generic subclass, Result. It then marks completion under a lock and calls the
 * Completed handlers. A handler added after completion runs at once. Cancel signals the given
 * token source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MonoDevelop.Core;

namespace MonoDevelop.MonoDroid
{
	public class TaskOperation : IAsyncOperation
	{
		private readonly Task task;
		private readonly object lockObj = new object ();

		public TaskOperation (Task task, CancellationTokenSource cts)
		{
			this.cts = cts ?? new CancellationTokenSource ();
			// WaitForCompleted waits on this continuation rather than the original task, so it
			// returns only after TaskCompleted finishes. ExecuteSynchronously lets the
			// continuation run on the thread that completes the task.
			this.task = task.ContinueWith (TaskCompleted, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}

		private CancellationTokenSource cts;

		private AggregateException exception;

		private bool success;

		private bool fastCheckNotificationIsCompleted;

		public AggregateException Exception {
			get { return this.exception; }
			private set { this.exception = value; }
		}

		public bool Success {
			get { return this.success; }
			private set { this.success = value; }
		}

		// We don't have warnings
		public bool SuccessWithWarnings {
			get { return Success; }
		}

		public bool IsCompleted {
			get { return this.fastCheckNotificationIsCompleted; }
			private set { this.fastCheckNotificationIsCompleted = value; }
		}

		private void TaskCompleted (Task t)
		{
			// IsCompleted is set only below, once Success, Exception and Result are filled in.
			// A cancelled task ends with Success false and Exception null.
			if (t.Status == TaskStatus.RanToCompletion) {
				Success = true;
				OnTaskCompleted (t);
			} else if (t.IsFaulted) {
				try {
					// Handle swallows the cancellation exceptions and rethrows the rest in a new
					// AggregateException. Exception therefore stays null when every inner
					// exception was a cancellation.
					t.Exception.Flatten ().Handle (e => e is OperationCanceledException);
				} catch (AggregateException exception) {
					Exception = exception;
				}
			}

			OperationHandler handler;
			lock (lockObj) {
				handler = this.completed;
				IsCompleted = true;
			}

			// Only continue if we really have a handler
			try {
				if (handler != null) {
					handler (this);
				}
			} catch (Exception e) {
				LoggingService.LogError ("Error dispatching task completion event", e);
			}

			// Is supposed to free resources (see MSDN http://msdn.microsoft.com/en-us/library/dd321437.aspx)
			t.Dispose ();
		}

		protected virtual void OnTaskCompleted (Task t)
		{
		}

		public event OperationHandler Completed {
			add {
				lock (lockObj) {
					// This check shares the lock with TaskCompleted's flag update, so each handler
					// is either stored and called there or called here, exactly once.
					if (!IsCompleted) {
						completed += value;
						return;
					}
				}
				value (this);
			}

			remove {
				lock (lockObj)
					completed -= value;
			}
		}

		public void Cancel ()
		{
			cts.Cancel ();
		}

		public void WaitForCompleted ()
		{
			task.Wait ();
		}

		OperationHandler completed;
	}

	public class TaskOperation<T> : TaskOperation
	{
		private T result;

		public T Result {
			get { return this.result; }
			private set { this.result = value; }
		}

		public TaskOperation (Task<T> task, CancellationTokenSource cts)
			: base (task, cts)
		{
		}

		protected override void OnTaskCompleted (Task t)
		{
			Result = ((Task<T>)t).Result;
		}
	}
}
