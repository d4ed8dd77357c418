// Stand-ins for ABP's authorization and entity not found exceptions.
namespace Volo.Abp;

public class AbpAuthorizationException : Exception;
public class EntityNotFoundException : Exception;
