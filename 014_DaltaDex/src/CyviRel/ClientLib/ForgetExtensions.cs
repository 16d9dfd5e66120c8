namespace CyviRel.ClientLib
{
    using System.Threading.Tasks;
    using Grpc.Core;

    /// <summary>
    ///     Extension methods for allowing tasks to complete asynchronously.
    /// </summary>
    internal static class ForgetExtensions
    {
        /// <summary>
        /// Allows a call to be completed asynchronously.
        /// </summary>
        /// <param name="task">The task to forget.</param>
        public static void Forget(this Task task)
        {
        }

        /// <summary>
        /// Allows a call to be completed asynchronously.
        /// </summary>
        /// <param name="task">The task to forget.</param>
        public static void Forget<TResponse>(this AsyncUnaryCall<TResponse> task)
        {
        }
    }
}
