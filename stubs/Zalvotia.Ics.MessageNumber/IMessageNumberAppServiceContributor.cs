// Stand-in for the Zalvotia toolbar module.
namespace Zalvotia.Ics.MessageNumber.Toolbars;

public interface IMessageNumberAppServiceContributor
{
    Task<MessageNumberInfo> GetInfoAsync();
}
