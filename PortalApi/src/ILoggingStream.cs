/*
 * Lets an implementer hand out the APIDebugStream its debug messages go to.
 */
namespace Portal.Api
{
    public interface ILoggingStream
    {
        APIDebugStream getDebugStream();
    }
}
