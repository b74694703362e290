/*
 * Replaces every unhandled Web API exception with a 500 response whose body is a fixed plain-text
 * message in UTF-8, so the exception text is never part of the body.
 */
using System.Web.Http;
using System.Web.Http.ExceptionHandling;

namespace EntLite.ExceptionHandling
{
  public class GenericTextExceptionHandler : ExceptionHandler 
  {
    public override void Handle(ExceptionHandlerContext context)
    {
      context.Result = new EntLite.ExceptionHandling.InternalServerErrorTextPlainResult(
          "An unhandled exception occurred; check the log for more information.",
          System.Text.Encoding.UTF8,
          context.Request);
    }
  }
}
