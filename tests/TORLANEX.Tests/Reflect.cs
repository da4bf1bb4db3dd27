/*
 * Lets tests read private instance fields and call private instance methods of an object by name.
 */
using System.Reflection;

namespace TORLANEX.Tests
{
    /// <summary>Reaches the forms' private controls and handlers, as their own events do.</summary>
    internal static class Reflect
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] arguments)
        {
            try
            {
                owner.GetType().GetMethod(name, Private).Invoke(owner, arguments);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception with its original stack, so Assert.Throws
                // and failures see it rather than the TargetInvocationException wrapper.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
