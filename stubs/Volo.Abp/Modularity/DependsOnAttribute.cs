// Stand-in for ABP's module dependency attribute.
namespace Volo.Abp.Modularity;

public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
{
    public Type[] DependedTypes => dependedTypes;
}
