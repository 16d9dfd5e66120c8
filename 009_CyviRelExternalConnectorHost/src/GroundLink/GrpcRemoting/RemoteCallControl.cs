namespace CyviRel.ExternalConnectorHost.GroundLink.GrpcRemoting
{
    using System;

    /// <summary>
    /// Extension methods used to adjust initial timeout for a group of remote calls.
    /// </summary>
    public static class RemoteCallControl
    {
        /// <summary>
        /// The current thread timeout.
        /// </summary>
        [ThreadStatic]
        private static RemoteCallTimeout timeout;

        /// <summary>
        /// The current thread timeout.
        /// </summary>
        public static RemoteCallTimeout Timeout
        {
            // The field is ThreadStatic, so each thread sees its own value. A thread that never
            // entered Call sees the enum's zero value.
            get { return timeout; }
        }

        /// <summary>
        /// Does the current thread have a call timeout, may wait forever if false.
        /// </summary>
        public static bool HasTimeout
        {
            // None means remote calls on this thread may wait without limit.
            get { return timeout != RemoteCallTimeout.None; }
        }

        /// <summary>
        /// Does the current thread have a call timeout of 0.
        /// </summary>
        public static bool TimeoutImmediately
        {
           get { return timeout == RemoteCallTimeout.Immediate; } 
        }


        /// <summary>
        /// Runs the specified function expecting a quick response using <see cref="RemoteCallTimeout.Quick"/>.
        /// </summary>
        /// <typeparam name="T">Return type.</typeparam>
        /// <param name="action">The function to run.</param>
        /// <returns>Function return value.</returns>
        public static T Quick<T>(Func<T> action)
        {
            return Call(action, RemoteCallTimeout.Quick);
        }

        /// <summary>
        /// Runs the specified function expecting a quick response using <see cref="RemoteCallTimeout.Quick"/>.
        /// </summary>
        /// <param name="action">The function to run.</param>
        public static void Quick(Action action)
        {
            Call(action, RemoteCallTimeout.Quick);
        }

        /// <summary>
        /// Runs the specified function expectin a longer response than normal, using <see cref="RemoteCallTimeout.Extended"/>.
        /// </summary>
        /// <typeparam name="T">Return type.</typeparam>
        /// <param name="action">The function to run.</param>
        /// <returns>Function return value.</returns>
        public static T Extended<T>(Func<T> action)
        {
            return Call(action, RemoteCallTimeout.Extended);
        }

        /// <summary>
        /// Runs the specified function expectin a longer response than normal, using <see cref="RemoteCallTimeout.Extended"/>.
        /// </summary>
        /// <param name="action">The function to run.</param>
        public static void Extended(Action action)
        {
            Call(action, RemoteCallTimeout.Extended);
        }

        /// <summary>
        /// Runs the specified function without a timeout, using <see cref="RemoteCallTimeout.None"/>.
        /// </summary>
        /// <typeparam name="T">Return type.</typeparam>
        /// <param name="action">The function to run.</param>
        /// <returns>Function return value.</returns>
        public static T NoTimeout<T>(Func<T> action)
        {
            return Call(action, RemoteCallTimeout.None);
        }  

        /// <summary>
        /// Runs the specified function without a timeout, using <see cref="RemoteCallTimeout.None"/>.
        /// </summary>
        /// <param name="action">The function to run.</param>
        public static void NoTimeout(Action action)
        {
            Call(action, RemoteCallTimeout.None);
        }

        /// <summary>
        /// Calls the specified action and restores the default timeout once done.
        /// </summary>
        /// <param name="action">Action to invoke.</param>
        /// <param name="timeout">Timeout mode.</param>
        public static void Call(Action action, RemoteCallTimeout timeout)
        {
            // The mode is set only for the current thread. It does not follow work that continues
            // on another thread, such as after an await.
            RemoteCallControl.timeout = timeout;

            try
            {
                action.Invoke();
            }
            finally
            {
                // The timeout is reset to Default, not to the value before the call. After a
                // nested Call returns, the rest of the outer action runs with Default.
                RemoteCallControl.timeout = RemoteCallTimeout.Default;
            }
        }

        /// <summary>
        /// Calls the specified action and restores the default timeout once done.
        /// </summary>
        /// <typeparam name="T">Function return type.</typeparam>
        /// <param name="action">Action to invoke.</param>
        /// <param name="timeout">Timeout mode.</param>
        /// <returns>Action return value.</returns>
        public static T Call<T>(Func<T> action, RemoteCallTimeout timeout)
        {
            RemoteCallControl.timeout = timeout;

            try
            {
                return action.Invoke();
            }
            finally
            {
                // Same reset as the Action overload, and it also runs when the function throws.
                RemoteCallControl.timeout = RemoteCallTimeout.Default;
            }
        }             
    }
}
