// Stand-in for the Zalvotia toolbar module's contributor.
namespace Zalvotia.Ics.MessageNumber.Toolbars;

public interface IMessageNumberAppServiceContributor
{
    Task<MessageNumberInfo> GetInfoAsync();
}
