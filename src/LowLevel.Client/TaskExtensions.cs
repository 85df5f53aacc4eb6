/*
 * Adapts a task for Begin/End callers by mirroring it into a TaskCompletionSource created with the
 * caller's state, from a continuation on the default scheduler.
 */
using System;
using System.Threading.Tasks;

namespace Elrolor.DataHub.Client
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Задача для модели APM (Begin/End): AsyncState равен state, завершается как task
        /// и по завершении вызывает callback
        /// </summary>
        public static Task<TResult> ToApm<TResult>(this Task<TResult> task, AsyncCallback callback, object state)
        {
            var completion = new TaskCompletionSource<TResult>(state);
            task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    // Passing the inner exceptions keeps them unwrapped, whereas passing
                    // t.Exception would nest one AggregateException inside another.
                    completion.TrySetException(t.Exception.InnerExceptions);
                }
                else if (t.IsCanceled)
                {
                    completion.TrySetCanceled();
                }
                else
                {
                    completion.TrySetResult(t.Result);
                }
                // The callback gets the proxy only after it is completed, so an End method reading
                // Result inside the callback does not block.
                callback?.Invoke(completion.Task);
            }, TaskScheduler.Default);
            return completion.Task;
        }
    }
}
