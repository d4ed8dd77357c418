// Stand-in for ABP.
namespace Volo.Abp.Modularity;

public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
{
    public Type[] DependedTypes => dependedTypes;
}
