// Stand-in for the Zalvotia toolbar module.
namespace Zalvotia.Ics.MessageNumber.Toolbars;

public class MessageNumberInfo
{
    public string Key { get; set; }
    public string Name { get; set; }
    public int Count { get; set; }
}
