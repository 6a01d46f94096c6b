/*
 * Defines an exception type whose parameterless and inner-only constructors fall back to the fixed
 * message "No_Restart_Exception" instead of a caller-supplied one.
 */
namespace Landanor.ApiClient.Exceptions;

public class NoRestartException : Exception
{
    public NoRestartException() : base("No_Restart_Exception")
    {

    }

    public NoRestartException(string message) : base(message)
    {

    }

    public NoRestartException(Exception inner) : base("No_Restart_Exception", inner)
    {

    }

    public NoRestartException(string message, Exception inner) : base(message, inner)
    {

    }
}
