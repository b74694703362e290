/*
 * Login choices, numbered zero, one and two in declaration order.
 */
namespace WSClientLib
{
   public enum LoginMode
   {
      loginDefault, loginTryIntegrated, loginSingleAttempt
   }
}
