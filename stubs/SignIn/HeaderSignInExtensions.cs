// Stand-in for the sign-in server.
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
        var user = new ClaimsIdentity([new(ClaimTypes.NameIdentifier, id.ToString()), new(ClaimTypes.Name, headers["X-User-Name"].ToString())], "Header");
        user.AddClaims(headers["X-Permissions"].ToString().Split(',').Select(x => new Claim("Permission", x)));
        Thread.CurrentPrincipal = context.User = new(user);
        await next();
    });
}
