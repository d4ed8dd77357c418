// Stand-in for ABP.
namespace Volo.Abp;

public class AbpAuthorizationException() : BadHttpRequestException("Forbidden", 403);
public class EntityNotFoundException() : BadHttpRequestException("Not found", 404);
