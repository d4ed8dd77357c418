// Stand-in for the sign-in server: signs the caller in from request headers.
using System.Security.Claims;

namespace Microsoft.AspNetCore.Builder;

public static class HeaderSignInExtensions
{
    public static IApplicationBuilder UseHeaderSignIn(this IApplicationBuilder app) => app.Use(async (context, next) =>
    {
        var headers = context.Request.Headers;
        if (!Guid.TryParse(headers["X-User-Id"], out var id))
        {
            context.Response.StatusCode = 401;
            return;
        }
        var claims = headers["X-Permissions"].ToString().Split(',').Select(x => new Claim("Permission", x.Trim()))
            .Append(new(ClaimTypes.NameIdentifier, id.ToString())).Append(new(ClaimTypes.Name, headers["X-User-Name"].ToString()));
        Thread.CurrentPrincipal = context.User = new ClaimsPrincipal(new ClaimsIdentity(claims, "Header"));
        await next();
    });
}
