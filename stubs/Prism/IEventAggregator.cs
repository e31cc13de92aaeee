// Stand-in for Prism (Prism.Events), outside code that no registry here serves: only the type that the parts name.
namespace Prism.Events
{
    /// <summary>Hands events between loosely coupled parts of an application.</summary>
    public interface IEventAggregator
    {
    }
}
